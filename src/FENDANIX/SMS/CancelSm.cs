using FENDANIX.SMS;
using System;
using System.Security;
using System.Resources;

namespace FENDANIX.SMS
{
    ///<summary>Cancel the specified message(s).</summary>
    public class CancelSm : Header, IPacket
    {
        private string serviceType;
        private string messageId;
        private byte sourceTon;
        private byte sourceNpi;
        private string sourceAddr;
        private byte destTon;
        private byte destNpi;
        private string destAddr;
        ///<summary>Instaces a new instance of the CancelSm class.</summary>
        public CancelSm()
        {
            this.commandId = CommandSet.CancelSm;
            sequenceNumber = SequenceGenerator.Next();
        }
        ///<summary>Creates a new instance of the CancelSm class.</summary>
        ///<param name="serviceType">The service_type parameter can be used to indicate the SMS Application service, associated with the message. 
        ///Specifying the service_type allows the ESME to: - Avail of enhanced messaging services such as "replace by service_type" 
        ///(this is the ESME analogue of the Replace-If-Present facility) or control the teleservice used on the air interface.
        ///</param>
        ///<param name="messageId">The SMSC message ID of the message to be cancelled.</param>
        ///<param name="srcTon">Type of Number for message originating address.</param>
        ///<param name="srcNpi">Numbering Plan Indicator for message originating address.</param>
        ///<param name="srcAddr">Message Originating Address.</param>
        ///<param name="dstTon">Type of Number for destination.</param>
        ///<param name="dstNpi">Numbering Plan Indicator for destination.</param>
        ///<param name="dstAddr">Destination Address (i.e. CDMA / TDMA / GSM number, short code or alphanumeric #), of message / messages to be cancelled.</param>
        public CancelSm(string serviceType, string messageId, byte srcTon, byte srcNpi, string srcAddr, byte dstTon, byte dstNpi, string dstAddr)
            : this()
        {
            this.ServiceType = serviceType;
            this.MessageId = messageId;
            this.SrcTon = srcTon;
            this.SrcNpi = srcNpi;
            this.SrcAddr = srcAddr;
            this.DestTon = dstTon;
            this.DestNpi = dstNpi;
            this.DestAddr = dstAddr;
        }

        ///<summary>The service_type parameter can be used to indicate the SMS Application service, associated with the message.<br></br> 
        ///Specifying the service_type allows the ESME to: - Avail of enhanced messaging services such as "replace by service_type" 
        ///(this is the ESME analogue of the Replace-if-Present facility) or control the teleservice used on the air interface. </summary>
        public string ServiceType
        {
            get
            {
                return this.serviceType;
            }
            set
            {
                int maxLength = 5;
                if (value != null && value.Length > maxLength)
                {
                    throw new System.ArgumentOutOfRangeException(e.q("UwBlAHIAdgBpAGMAZQBUAHkAcABlAA=="), e.q("TABlAG4AZwB0AGgAIAB0AG8AbwAgAGwAbwBuAGcALgAgAFMAaABvAHUAbABkACAAYgBlACAAbgBvAHQAIABtAG8AcgBlACAAdABoAGEAbgAgAA==") + maxLength + e.q("LgA="));
                }
                this.serviceType = value;
            }
        }
        ///<summary>The SMSC message ID of the message to be cancelled.</summary>
        public string MessageId
        {
            get
            {
                return this.messageId;
            }
            set
            {
                this.messageId = value;
            }
        }
        ///<summary>Type of Number for message originating address. If not known, set to NULL (Unknown).</summary>
        public byte SrcTon
        {
            get
            {
                return this.sourceTon;
            }
            set
            {
                this.sourceTon = value;
            }
        }
        ///<summary>Numbering Plan Indicator for message originating address. If not known, set to NULL (Unknown).</summary>
        public byte SrcNpi
        {
            get
            {
                return this.sourceNpi;
            }
            set
            {
                this.sourceNpi = value;
            }
        }
        ///<summary>Message Originating Address.</summary>
        public string SrcAddr
        {
            get
            {
                return this.sourceAddr;
            }
            set
            {
                this.sourceAddr = value;
            }
        }
        ///<summary>Type of Number for destination.</summary>
        public byte DestTon
        {
            get
            {
                return this.destTon;
            }
            set
            {
                this.destTon = value;
            }
        }
        ///<summary>Numbering Plan Indicator for destination.</summary>
        public byte DestNpi
        {
            get
            {
                return this.destNpi;
            }
            set
            {
                this.destNpi = value;
            }
        }
        ///<summary>Destination Address (i.e. CDMA / TDMA / GSM number, short code or alphanumeric #), of message / messages to be cancelled.</summary>
        public string DestAddr
        {
            get
            {
                return this.destAddr;
            }
            set
            {
                int maxLength = 20;
                if (value != null && value.Length > maxLength)
                {
                    throw new System.ArgumentOutOfRangeException(e.q("UwBlAHIAdgBpAGMAZQBUAHkAcABlAA=="), e.q("TABlAG4AZwB0AGgAIAB0AG8AbwAgAGwAbwBuAGcALgAgAFMAaABvAHUAbABkACAAYgBlACAAbgBvAHQAIABtAG8AcgBlACAAdABoAGEAbgAgAA==") + maxLength + e.q("LgA="));
                }
                this.destAddr = value;
            }
        }
        internal ByteBuffer Encode()
        {
            ByteBuffer buffer = ByteBuffer.FromUInt32((uint)this.commandId) + ByteBuffer.FromUInt32((uint)this.commandStatus) + ByteBuffer.FromUInt32(sequenceNumber) + ByteBuffer.FromCOctetString(this.serviceType) + ByteBuffer.FromCOctetString(this.messageId) + ByteBuffer.FromByte(this.sourceTon) + ByteBuffer.FromByte(this.sourceNpi) + ByteBuffer.FromCOctetString(this.sourceAddr) + ByteBuffer.FromByte(this.destTon) + ByteBuffer.FromByte(this.destNpi) + ByteBuffer.FromCOctetString(this.destAddr);
            this.commandLength = System.Convert.ToUInt32(buffer.Length()) + 4;
            buffer = ByteBuffer.FromUInt32(this.commandLength) + buffer;
            return buffer;
        }

        byte[] IPacket.GetBytes()
        {
            return this.Encode().ToArray();
        }
    }
}
