using System.Collections.ObjectModel;

namespace FENDANIX.SMS
{
    ///<summary>The information elements of a User Data Header.</summary>
    public class UserDataHeaderCollection : Collection<UserDataHeader>
    {
        ///<summary>Gets the first information element with the given identifier, or null when there is none.</summary>
        ///<param name="identifier">The identifier to look for.</param>
        public UserDataHeader this[InformationElementIdentifiers identifier]
        {
            get
            {
                foreach (UserDataHeader header in this)
                {
                    if (header.Identifier == identifier)
                        return header;
                }
                return null;
            }
        }
    }
}
