using System.Collections.ObjectModel;

namespace FENDANIX.SMS
{
    ///<summary>The optional parameters of a packet.</summary>
    public class TLVCollection : Collection<TLV>
    {
        ///<summary>Gets the first optional parameter with the given tag, or null when there is none.</summary>
        ///<param name="tag">The tag to look for.</param>
        public TLV this[OptionalTags tag]
        {
            get
            {
                foreach (TLV tlv in this)
                {
                    if (tlv.Tag == tag)
                        return tlv;
                }
                return null;
            }
        }
    }
}
