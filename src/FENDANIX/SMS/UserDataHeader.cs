namespace FENDANIX.SMS
{
    ///<summary>One information element of a User Data Header.</summary>
    public class UserDataHeader
    {
        private InformationElementIdentifiers identifier;
        private byte[] data;
        internal UserDataHeader(InformationElementIdentifiers identifier, byte[] data)
        {
            this.identifier = identifier;
            this.data = data;
        }
        ///<summary>The information element's identifier.</summary>
        public InformationElementIdentifiers Identifier
        {
            get
            {
                return this.identifier;
            }
        }
        ///<summary>The information element's data octets.</summary>
        public byte[] Data
        {
            get
            {
                return this.data;
            }
        }
    }
}
