namespace FENDANIX.SMS
{
    ///<summary>A packet that can be sent as SMPP octets.</summary>
    public interface IPacket
    {
        ///<summary>Gets the wire octets of the packet.</summary>
        byte[] GetBytes();
    }
}
