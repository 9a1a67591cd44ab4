namespace FENDANIX.SMS
{
    ///<summary>GSM network specific features, esm_class bits 7-6.</summary>
    public enum GSMSpecificFeatures : byte
    {
        ///<summary>No specific features.</summary>
        None = 0x00,
        ///<summary>User Data Header indicator.</summary>
        UDHI = 0x40,
        ///<summary>Reply path.</summary>
        ReplyPath = 0x80,
        ///<summary>User Data Header indicator and reply path.</summary>
        UDHIandReplyPath = 0xC0
    }
}
