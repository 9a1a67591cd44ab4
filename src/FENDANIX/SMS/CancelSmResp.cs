using System.Security;
using System.Resources;

namespace FENDANIX.SMS
{
    ///<summary>CancelSm_resp is used to reply to cancel_sm.</summary>
    public class CancelSmResp : Header
    {
        ///<summary>cancel_sm_resp constructor.</summary>
        public CancelSmResp()
        { }
        ///<summary>cancel_sm_resp constructor with its properties initialized.</summary>
        ///<param name="status">SMSC error code.</param>
        public CancelSmResp(CommandStatus status)
        {
            this.commandLength = 16;
            this.commandId = CommandSet.CancelSmResp;
            this.commandStatus = status;
            this.sequenceNumber = 0;
        }
        internal static CancelSmResp Decode(ByteBuffer buffer, ref int offset)
        {
            CancelSmResp response = new CancelSmResp();
            try
            {
                response.commandLength = buffer.ReadUInt32(ref offset);
                response.commandId = (CommandSet)buffer.ReadUInt32(ref offset);
                response.commandStatus = (CommandStatus)buffer.ReadUInt32(ref offset);
                response.sequenceNumber = buffer.ReadUInt32(ref offset);
            }
            catch
            {
                response = null;
            }
            return response;
        }
        ///<summary>Deserializes the specified array of bytes of a packet into a new instance of the CancelSmResp class.</summary>
        ///<param name="data">Packet byte array to deserialize.</param>
        public static CancelSmResp Deserialize(byte[] data)
        {
            int start = 0;
            ByteBuffer buffer = new ByteBuffer(data);
            return CancelSmResp.Decode(buffer, ref start);
        }
    }
}
