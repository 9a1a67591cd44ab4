/*
 * Parses a deliver_sm packet from bytes into read-only fields. Decode or Deserialize runs
 * ReadFrom, which reads the length-prefixed header and the mandatory fields in a fixed order and
 * collects the trailing TLVs into Optional. It takes the message from short_message or the
 * message_payload TLV. It pulls the concatenation reference, total and segment number from SAR
 * TLVs or from user data headers. ReadFrom also keeps a copy of the raw packet, and both
 * IPacket.GetBytes and .NET serialization reuse those bytes rather than re-encoding the fields, so
 * properties changed after decoding do not reach the output.
 */
using FENDANIX.SMS;
using System;
using System.Security;
using System.Runtime.Serialization;
using System.Resources;

namespace FENDANIX.SMS
{
    ///<summary>Packet used to send SMS to ESME.</summary>
    [System.Serializable]
    public class DeliverSm : Header, ISerializable, IPacket
    {
        private string serviceType;
        private byte sourceAddrTon;
        private byte sourceAddrNpi;
        private string sourceAddr;
        private byte destAddrTon;
        private byte destAddrNpi;
        private string destAddr;
        private byte esmClass;
        private byte protocolId;
        private byte priorityFlag;
        private string scheduleDeliveryTime;
        private string validityPeriod;
        private byte registeredDelivery;
        private byte replaceIfPresentFlag;
        private byte dataCoding;
        private byte smDefaultMsgId;
        /// <summary>
        /// Raw length byte from the packet; zero means the text, if any, arrives in the
        /// message_payload TLV.
        /// </summary>
        private byte smLength;
        private ByteBuffer shortMessage;
        private UserData userData;
        private TLVCollection optional;
        /// <summary>
        /// Filled from SAR TLVs (only when smLength is zero) or from a concatenation user data
        /// header; the header takes precedence when both exist.
        /// </summary>
        private ushort messageReferenceNumber;
        private byte totalSegments;
        private byte segmentNumber;
        /// <summary>
        /// Exact bytes of the decoded packet, length prefix included; null until ReadFrom has run.
        /// </summary>
        private byte[] packetBytes;

        #region Constructors

        ///<summary>Constructs a new instance of the DeliverSm class.</summary>
        public DeliverSm()
        {
            optional = new TLVCollection();
        }

        /// <summary>
        /// Copies only the header values; it leaves the optional collection and all body fields
        /// unset.
        /// </summary>
        internal DeliverSm(Header head, ByteBuffer buf)
        {
            this.commandLength = head.Length;
            this.commandId = head.Command;
            this.commandStatus = head.Status;
            sequenceNumber = head.Sequence;
        }
        #endregion

        #region Properties

        ///<summary>Service type.</summary>
        public string ServiceType
        {
            get
            {
                return this.serviceType;
            }
            set
            {
                // Up to 5 characters are accepted; longer values throw before the field changes.
                int maxLength = 5;
                if (value.Length > maxLength)
                {
                    throw new System.ArgumentOutOfRangeException(e.q("UwBlAHIAdgBpAGMAZQBUAHkAcABlAA=="), e.q("TABlAG4AZwB0AGgAIAB0AG8AbwAgAGwAbwBuAGcALgAgAFMAaABvAHUAbABkACAAYgBlACAAbgBvAHQAIABtAG8AcgBlACAAdABoAGEAbgAgAA==") + maxLength + e.q("LgA="));
                }
                this.serviceType = value;
            }
        }

        ///<summary>Type of Number for source address.</summary>
        public byte SourceAddrTon
        {
            get
            {
                return this.sourceAddrTon;
            }
        }

        ///<summary>Numbering Plan Indicator for source address.</summary>
        public byte SourceAddrNpi
        {
            get
            {
                return this.sourceAddrNpi;
            }
        }

        ///<summary>Source address</summary>
        public string SourceAddr
        {
            get
            {
                return this.sourceAddr;
            }
        }

        ///<summary>Type of Number for destination address.</summary>
        public byte DestAddrTon
        {
            get
            {
                return this.destAddrTon;
            }
        }

        ///<summary>Numbering Plan Indicator for destination address.</summary>
        public byte DestAddrNpi
        {
            get
            {
                return this.destAddrNpi;
            }
        }

        ///<summary>Destination address</summary>
        public string DestAddr
        {
            get
            {
                return this.destAddr;
            }
        }

        ///<summary>Data_coding parameter.</summary>
        public byte DataCoding
        {
            get
            {
                return this.dataCoding;
            }
        }

        ///<summary>Concatenated short message msg_ref_num parameter..</summary>
        public ushort MessageReferenceNumber
        {
            get
            {
                return this.messageReferenceNumber;
            }
        }

        ///<summary>Concatenated short message total_segments parameter.</summary>
        public byte TotalSegments
        {
            get
            {
                return this.totalSegments;
            }
        }

        ///<summary>Concatenated short message segment_seqnum parameter.</summary>
        public byte SegmentNumber
        {
            get
            {
                return this.segmentNumber;
            }
        }

        ///<summary>Gets or sets this packet's User data section.</summary>
        public UserData UserDataPdu
        {
            get
            {
                return this.userData;
            }
            set
            {
                this.userData = value;
            }
        }

        ///<summary>Gets or sets the message mode of this packet.</summary>
        public MessageModes MessageMode
        {
            get
            {
                // esm_class bits 0-1 hold the mode, bits 2-5 the type and bits 6-7 the GSM
                // features. Each getter masks without shifting, so esmClass 0x43 gives mode 3,
                // type 0 and feature 0x40.
                return (MessageModes)(this.esmClass & 0x03);
            }
            set
            {
                // The new value is OR'd in unshifted and unmasked, so it must use only bits 0-1 or
                // it will alter the neighbouring fields.
                this.esmClass = (byte)((this.esmClass & ~0x03) | System.Convert.ToByte(value));
            }
        }

        ///<summary>Gets or sets the message type of this packet.</summary>
        public MessageTypes MessageType
        {
            get
            {
                return (MessageTypes)(this.esmClass & 0x3C);
            }
            set
            {
                this.esmClass = (byte)((this.esmClass & ~0x3C) | System.Convert.ToByte(value));
            }
        }

        ///<summary>Return the GSM-specific message attribute of the packet.</summary>
        public GSMSpecificFeatures MessageFeature
        {
            get
            {
                return (GSMSpecificFeatures)(this.esmClass & 0xC0);
            }
        }

        ///<summary>Gets or sets the SMSC Delivery Receipt of this packet.</summary>
        public SMSCDeliveryReceipt SMSCReceipt
        {
            get
            {
                // registered_delivery is split the same way: bits 0-1 hold the receipt, bits 2-3
                // the acknowledgement and bit 4 the notification, all returned and set at their
                // original positions.
                return (SMSCDeliveryReceipt)(this.registeredDelivery & 0x3);
            }
            set
            {
                this.registeredDelivery = (byte)((this.registeredDelivery & ~0x3) | System.Convert.ToByte(value));
            }
        }

        ///<summary>Gets or sets the SME Acknowledgement of this packet.</summary>
        ///<seealso cref="Acknowledgement" />
        public SMEAcknowledgement Acknowledgement
        {
            get
            {
                return (SMEAcknowledgement)(this.registeredDelivery & 0xC);
            }
            set
            {
                this.registeredDelivery = (byte)((this.registeredDelivery & ~0xC) | System.Convert.ToByte(value));
            }
        }

        ///<summary>Gets or sets the Intermediate Notification of this packet.</summary>
        ///<seealso cref="Notification" />
        public IntermediateNotification Notification
        {
            get
            {
                return (IntermediateNotification)(this.registeredDelivery & 0x10);
            }
            set
            {
                this.registeredDelivery = (byte)((this.registeredDelivery & ~0x10) | System.Convert.ToByte(value));
            }
        }

        ///<summary>Optional parameters. You can attach as much as you want.</summary>
        public TLVCollection Optional
        {
            get
            {
                return this.optional;
            }
        }

        ///<summary>Gets the serialized bytes of this packet instance.</summary>
        public byte[] PacketBytes
        {
            get
            {
                return this.packetBytes;
            }
        }
        #endregion
        /// <summary>
        /// Any exception during parsing, including one from a truncated buffer, is swallowed and
        /// reported as a null result, so callers must check for null.
        /// </summary>
        static internal DeliverSm Decode(ByteBuffer buffer, ref int offset)
        {
            DeliverSm packet = new DeliverSm();
            try
            {
                packet.ReadFrom(buffer, ref offset);
            }
            catch
            {
                packet = null;
            }
            return packet;
        }

        private void ReadFrom(ByteBuffer buffer, ref int offset)
        {
            // Remembered so the length check and the TLV loop measure from the start of this
            // packet, which may sit mid-buffer.
            int start = offset;

            this.commandLength = buffer.ReadUInt32(ref offset);
            // Example: a 100-byte buffer with this packet at offset 20 leaves 80 bytes, so a
            // declared length of 90 throws and Decode returns null.
            long available = System.Convert.ToInt64(buffer.Length()) - start;
            if (this.commandLength > available)
            {
                throw new System.ArgumentOutOfRangeException("buffer");
            }
            this.packetBytes = new byte[this.commandLength];
            // offset has already moved past the 4-byte length, so offset - 4 + i walks the packet
            // from its first byte.
            for (int i = 0; i < this.commandLength; i++)
            {
                this.packetBytes[i] = buffer.ToArray()[offset - 4 + i];
            }
            this.commandId = (CommandSet)buffer.ReadUInt32(ref offset);
            this.commandStatus = (CommandStatus)buffer.ReadUInt32(ref offset);
            sequenceNumber = buffer.ReadUInt32(ref offset);
            this.serviceType = buffer.ReadCOctetString(ref offset);
            this.sourceAddrTon = buffer.ReadByte(ref offset);
            this.sourceAddrNpi = buffer.ReadByte(ref offset);
            this.sourceAddr = buffer.ReadCOctetString(ref offset);
            this.destAddrTon = buffer.ReadByte(ref offset);
            this.destAddrNpi = buffer.ReadByte(ref offset);
            this.destAddr = buffer.ReadCOctetString(ref offset);
            this.esmClass = buffer.ReadByte(ref offset);
            this.protocolId = buffer.ReadByte(ref offset);
            this.priorityFlag = buffer.ReadByte(ref offset);
            this.scheduleDeliveryTime = buffer.ReadCOctetString(ref offset);
            this.validityPeriod = buffer.ReadCOctetString(ref offset);
            this.registeredDelivery = buffer.ReadByte(ref offset);
            this.replaceIfPresentFlag = buffer.ReadByte(ref offset);
            this.dataCoding = buffer.ReadByte(ref offset);
            this.smDefaultMsgId = buffer.ReadByte(ref offset);
            this.smLength = buffer.ReadByte(ref offset);
            // The short message is read only when its length is non-zero; otherwise shortMessage
            // stays null at this point.
            if (this.smLength > 0)
                this.shortMessage = new ByteBuffer(buffer.ReadBytes(ref offset, this.smLength));

            // Everything after the mandatory fields up to commandLength is treated as TLVs. Each
            // TLV constructor advances offset, and the loop stops once the packet end is reached
            // or passed.
            while ((offset - start) < this.commandLength)
            {
                optional.Add(new TLV(buffer, ref offset));
            }

            // SAR TLVs are consulted only in this branch, so a packet with an inline short message
            // ignores them.
            if (this.smLength == 0)
            {
                TLV tlv = optional[OptionalTags.MessagePayload];
                if (tlv != null)
                    this.shortMessage = new ByteBuffer(tlv.Value);
                TLV mr = optional[OptionalTags.SarMsgRefNum];
                if (mr != null)
                    this.messageReferenceNumber = ByteBuffer.ToUInt16(mr.Value, 0);
                TLV ts = optional[OptionalTags.SarTotalSegments];
                if (ts != null)
                    this.totalSegments = ts.Value[0];
                TLV sn = optional[OptionalTags.SarSegmentSeqnum];
                if (sn != null)
                    this.segmentNumber = sn.Value[0];
            }

            // obtains user data headers
            if (this.shortMessage != null && this.shortMessage.Length() > 0)
            {
                // A user data header is parsed only when esm_class bits 6-7 signal UDHI, alone or
                // with reply path.
                bool hasHeader = (this.MessageFeature == GSMSpecificFeatures.UDHI || this.MessageFeature == GSMSpecificFeatures.UDHIandReplyPath);
                this.userData = UserData.Decode(shortMessage.ToArray(), hasHeader);

                UserDataHeader udh = this.userData.Headers[InformationElementIdentifiers.ConcatenatedShortMessages8bit];
                if (udh != null)
                {
                    // 8-bit concatenation data is reference, total and segment in three bytes, so
                    // the reference fits in one byte.
                    this.messageReferenceNumber = udh.Data[0];
                    this.totalSegments = udh.Data[1];
                    this.segmentNumber = udh.Data[2];
                }

                // Checked after the 8-bit element, so if both are present the 16-bit values win.
                udh = this.userData.Headers[InformationElementIdentifiers.ConcatenatedShortMessages16bit];
                if (udh != null)
                {
                    // Here the first two bytes form the reference, and the total and segment move
                    // to indices 2 and 3.
                    this.messageReferenceNumber = ByteBuffer.ToUInt16(udh.Data, 0);
                    this.totalSegments = udh.Data[2];
                    this.segmentNumber = udh.Data[3];
                }
            }
            //Message part is not present.
            else
            {
                // Gives an empty UserData so UserDataPdu is non-null after decoding even when
                // there is no message text.
                userData = new UserData();
            }
        }

        #region Serialization
        ///<summary>Serializes the specified DeliverSm instance into a byte array.</summary>
        ///<param name="deliver">The DeliverSm instance to serialize.</param>
        public static byte[] Serialize(DeliverSm deliver)
        {
            // Returns the bytes captured at decode time, not a fresh encoding.
            return ((IPacket)deliver).GetBytes();
        }
        ///<summary>Deserializes the specified array of bytes of a packet into a new instance of the DeliverSm class.</summary>
        ///<param name="data">Packet byte array to deserialize.</param>
        public static DeliverSm Deserialize(byte[] data)
        {
            int start = 0;
            ByteBuffer buffer = new ByteBuffer(data);
            return DeliverSm.Decode(buffer, ref start);
        }
        #endregion
        byte[] IPacket.GetBytes()
        {
            // A DeliverSm built with the public constructor and never decoded returns null here.
            return this.packetBytes;
        }
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            if (info == null)
            {
                throw new System.ArgumentNullException(e.q("aQBuAGYAbwA="));
            }
            // Stores the whole raw packet under one key; the protected constructor reads it back
            // and reparses it.
            info.AddValue(e.q("YgB5AHQAZQBzAA=="), DeliverSm.Serialize(this));
        }
        /// <summary>
        /// Hidden constructor for Serializer
        /// </summary>
        protected DeliverSm(SerializationInfo info, StreamingContext context)
        {
            if (info == null)
            {
                throw new System.ArgumentNullException(e.q("aQBuAGYAbwA="));
            }
            // Must be created before ReadFrom because the TLV loop adds to it.
            optional = new TLVCollection();
            ByteBuffer buff = new ByteBuffer((byte[])info.GetValue(e.q("YgB5AHQAZQBzAA=="), typeof(byte[])));
            int start = 0;
            // Reparsing restores every field, including packetBytes, exactly as the original
            // decode produced them.
            this.ReadFrom(buff, ref start);
        }
    }
}
