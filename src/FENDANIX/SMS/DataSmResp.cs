using System;
using System.Security;
using System.Text;
using System.Resources;

namespace FENDANIX.SMS
{
    ///<summary>Response to DataSm.</summary>
    public class DataSmResp : Header, IPacket
    {
        private byte messageId;
        private TLVCollection optional;
        ///<summary>Constructs a new instance of the DataSmResp class.</summary>
        public DataSmResp()
        {
            this.optional = new TLVCollection();
            this.nXgLZIso8 = CommandSet.DataSmResp;
            aq = SequenceGenerator.Next();
        }
        ///<summary>Constructs a new instance of the DataSmResp class.</summary>
        ///<param name="status">Command status.</param>
        ///<param name="sequence">Sequence number.</param>
        public DataSmResp(CommandStatus status, uint sequence)
        {
            this.nXgLZIso8 = CommandSet.DataSmResp;
            aq = sequence;
            this.ATAkui8T0 = status;
            this.optional = new TLVCollection();
        }
        ///<summary>Constructs a new instance of the DataSmResp class.</summary>
        ///<param name="dp">DataSm packet to reference for the new instance.</param>
        public DataSmResp(DataSm dp)
        {
            this.nXgLZIso8 = CommandSet.DataSmResp;
            aq = dp.Sequence;
            if (dp.SourceAddr == string.Empty || dp.SourceAddr == null)
                this.ATAkui8T0 = CommandStatus.ESME_RINVSRCADR;
            this.optional = new TLVCollection();
        }
        ///<summary>Optional parameters.</summary>
        public TLVCollection Optional
        {
            get
            {
                return this.optional;
            }
        }
        internal ByteBuffer FJCt3u4l7()
        {
            ByteBuffer buffer = ByteBuffer.FromUInt32((uint)this.nXgLZIso8) + ByteBuffer.FromUInt32((uint)this.ATAkui8T0) + ByteBuffer.FromUInt32(aq) + ByteBuffer.FromByte(this.messageId);
            if (this.optional.Count > 0)
            {
                ByteBuffer options = new ByteBuffer();
                foreach (System.Object item in this.optional)
                {
                    options += (item as TLV).br();
                }
                buffer += options;
            }
            this.eSqhS8Ggc = System.Convert.ToUInt32(buffer.Length());
            this.eSqhS8Ggc += System.Convert.ToUInt32(4);
            buffer = ByteBuffer.FromUInt32(this.eSqhS8Ggc) + buffer;
            return buffer;
        }

        byte[] IPacket.GetBytes()
        {
            return this.FJCt3u4l7().ToArray();
        }
    }
}
