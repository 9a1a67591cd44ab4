namespace FENDANIX.SMS
{
    ///<summary>Messaging mode, esm_class bits 1-0.</summary>
    public enum MessageModes : byte
    {
        ///<summary>Default SMSC mode.</summary>
        Default = 0x00,
        ///<summary>Datagram mode.</summary>
        Datagram = 0x01,
        ///<summary>Forward (transaction) mode.</summary>
        Forward = 0x02,
        ///<summary>Store and forward mode.</summary>
        StoreAndForward = 0x03
    }
}
