namespace FENDANIX.SMS
{
    ///<summary>Intermediate notification, registered_delivery bit 4.</summary>
    public enum IntermediateNotification : byte
    {
        ///<summary>No intermediate notification.</summary>
        NotRequested = 0x00,
        ///<summary>Intermediate notification requested.</summary>
        Requested = 0x10
    }
}
