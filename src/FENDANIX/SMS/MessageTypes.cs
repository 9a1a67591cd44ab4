namespace FENDANIX.SMS
{
    ///<summary>Message type, esm_class bits 5-2.</summary>
    public enum MessageTypes : byte
    {
        ///<summary>Default message type.</summary>
        Default = 0x00,
        ///<summary>SMSC delivery receipt.</summary>
        SMSCDeliveryReceipt = 0x04,
        ///<summary>SME delivery acknowledgement.</summary>
        ESMEDeliveryAcknowledgement = 0x08,
        ///<summary>SME manual/user acknowledgement.</summary>
        ManualUserAcknowledgement = 0x10,
        ///<summary>Conversation abort.</summary>
        ConversationAbort = 0x18,
        ///<summary>Intermediate delivery notification.</summary>
        IntermediateDeliveryNotification = 0x20
    }
}
