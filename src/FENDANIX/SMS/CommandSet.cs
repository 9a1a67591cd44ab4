namespace FENDANIX.SMS
{
    ///<summary>SMPP 3.4 command_id values.</summary>
    public enum CommandSet : uint
    {
        ///<summary>cancel_sm.</summary>
        CancelSm = 0x00000008,
        ///<summary>cancel_sm_resp.</summary>
        CancelSmResp = 0x80000008,
        ///<summary>query_sm_resp.</summary>
        QuerySmResp = 0x80000003,
        ///<summary>data_sm.</summary>
        DataSm = 0x00000103,
        ///<summary>data_sm_resp.</summary>
        DataSmResp = 0x80000103
    }
}
