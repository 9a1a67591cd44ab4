namespace FENDANIX.SMS
{
    ///<summary>SME originated acknowledgement, registered_delivery bits 3-2.</summary>
    public enum SMEAcknowledgement : byte
    {
        ///<summary>No acknowledgement.</summary>
        NoAcknowledgement = 0x00,
        ///<summary>Delivery acknowledgement.</summary>
        DeliveryAcknowledgement = 0x04,
        ///<summary>Manual/user acknowledgement.</summary>
        ManualUserAcknowledgement = 0x08,
        ///<summary>Delivery and manual/user acknowledgement.</summary>
        Both = 0x0C
    }
}
