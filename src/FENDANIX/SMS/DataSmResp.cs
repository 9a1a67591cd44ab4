/*
 * Represents the reply to a DataSm and turns it into bytes. A constructor sets the command id,
 * sequence number and status, and the caller fills the Optional collection. Encode then lays out
 * the header fields, one message-id byte and every optional TLV, and prefixes the total length.
 * IPacket.GetBytes returns that array.
 */
using System;
using System.Security;
using System.Text;
using System.Resources;

namespace FENDANIX.SMS
{
    ///<summary>Response to DataSm.</summary>
    public class DataSmResp : Header, IPacket
    {
        /// <summary>
        /// Encoded as exactly one byte after the sequence number.
        /// </summary>
        private byte messageId;
        private TLVCollection optional;
        ///<summary>Constructs a new instance of the DataSmResp class.</summary>
        public DataSmResp()
        {
            this.optional = new TLVCollection();
            this.commandId = CommandSet.DataSmResp;
            // Draws a fresh sequence number; the other two constructors copy one instead, so the
            // reply pairs with its request.
            sequenceNumber = SequenceGenerator.Next();
        }
        ///<summary>Constructs a new instance of the DataSmResp class.</summary>
        ///<param name="status">Command status.</param>
        ///<param name="sequence">Sequence number.</param>
        public DataSmResp(CommandStatus status, uint sequence)
        {
            this.commandId = CommandSet.DataSmResp;
            sequenceNumber = sequence;
            this.commandStatus = status;
            this.optional = new TLVCollection();
        }
        ///<summary>Constructs a new instance of the DataSmResp class.</summary>
        ///<param name="dp">DataSm packet to reference for the new instance.</param>
        public DataSmResp(DataSm dp)
        {
            this.commandId = CommandSet.DataSmResp;
            sequenceNumber = dp.Sequence;
            // Only an empty or null source address changes the status; otherwise commandStatus
            // keeps its default value.
            if (dp.SourceAddr == string.Empty || dp.SourceAddr == null)
                this.commandStatus = CommandStatus.ESME_RINVSRCADR;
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
        internal ByteBuffer Encode()
        {
            ByteBuffer buffer = ByteBuffer.FromUInt32((uint)this.commandId) + ByteBuffer.FromUInt32((uint)this.commandStatus) + ByteBuffer.FromUInt32(sequenceNumber) + ByteBuffer.FromByte(this.messageId);
            // With no TLVs the body is 13 bytes (three 4-byte fields plus the message-id byte), so
            // commandLength becomes 17.
            if (this.optional.Count > 0)
            {
                ByteBuffer options = new ByteBuffer();
                foreach (TLV item in this.optional)
                {
                    options += item.Encode();
                }
                buffer += options;
            }
            // The length counts itself, hence the extra 4 before it is prepended.
            this.commandLength = System.Convert.ToUInt32(buffer.Length());
            this.commandLength += 4;
            buffer = ByteBuffer.FromUInt32(this.commandLength) + buffer;
            return buffer;
        }

        byte[] IPacket.GetBytes()
        {
            return this.Encode().ToArray();
        }
    }
}
