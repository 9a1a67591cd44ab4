namespace FENDANIX.SMS
{
    ///<summary>SMSC delivery receipt, registered_delivery bits 1-0.</summary>
    public enum SMSCDeliveryReceipt : byte
    {
        ///<summary>No SMSC delivery receipt.</summary>
        NoReceipt = 0x00,
        ///<summary>Receipt on success or failure of delivery.</summary>
        OnSuccessOrFailure = 0x01,
        ///<summary>Receipt on failure of delivery.</summary>
        OnFailure = 0x02
    }
}
