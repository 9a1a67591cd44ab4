namespace FENDANIX.SMS
{
    ///<summary>Identifiers of the information elements of a User Data Header.</summary>
    public enum InformationElementIdentifiers : byte
    {
        ///<summary>Concatenated short messages, 8-bit reference number.</summary>
        ConcatenatedShortMessages8bit = 0x00,
        ///<summary>Concatenated short messages, 16-bit reference number.</summary>
        ConcatenatedShortMessages16bit = 0x08
    }
}
