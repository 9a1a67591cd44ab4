namespace FENDANIX.SMS
{
    ///<summary>SMPP 3.4 command_status values.</summary>
    public enum CommandStatus : uint
    {
        ///<summary>No error.</summary>
        ESME_ROK = 0x00000000,
        ///<summary>Invalid source address.</summary>
        ESME_RINVSRCADR = 0x0000000A
    }
}
