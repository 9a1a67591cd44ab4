namespace FENDANIX.SMS
{
    ///<summary>SMPP 3.4 tags of optional parameters.</summary>
    public enum OptionalTags : ushort
    {
        ///<summary>sar_msg_ref_num: reference number of a concatenated message.</summary>
        SarMsgRefNum = 0x020C,
        ///<summary>sar_total_segments: segments in a concatenated message.</summary>
        SarTotalSegments = 0x020E,
        ///<summary>sar_segment_seqnum: number of this segment.</summary>
        SarSegmentSeqnum = 0x020F,
        ///<summary>message_payload: the message, in place of short_message.</summary>
        MessagePayload = 0x0424
    }
}
