/*
 * Builds deliver_sm packets from hex pieces and checks what DeliverSm.Deserialize reads from them.
 * The tests cover the mandatory fields, the bit groups packed into esm_class and
 * registered_delivery, and optional parameters. They also cover concatenation data taken from
 * either a User Data Header or sar_ parameters, and null for packets whose lengths run past their
 * octets. Finally, they check that Serialize and a DataContractSerializer round trip give back the
 * same octets.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using FENDANIX.SMS;
using Xunit;

namespace FENDANIX.SMS.Tests
{
    public class DeliverSmTests
    {
        // service_type "", source 1/1 "12345", destination 2/8 "678"
        private const string Addresses = "00" + "0101" + "313233343500" + "0208" + "36373800";

        // A deliver_sm with sequence 9: the header with its command_length, then the body.
        private static byte[] Pdu(string body)
        {
            byte[] octets = Convert.FromHexString(body);
            // command_id 5 is deliver_sm and the status is 0. The length is 16 plus the body, so
            // Plain's 33-octet body gives 0x31.
            return Convert.FromHexString((16 + octets.Length).ToString("X8") + "00000005" + "00000000" + "00000009").Concat(octets).ToArray();
        }

        // esm_class 0x86: Forward, SMSC delivery receipt, reply path; registered_delivery 0x15; "Hi"; one TLV 0x0204.
        private static readonly byte[] Plain = Pdu(Addresses + "86" + "0000" + "0000" + "15" + "00" + "00" + "00" + "02" + "4869" + "0204" + "0002" + "0001");

        [Fact]
        public void DecodesTheMandatoryFieldsAndOptionalParameters()
        {
            DeliverSm packet = DeliverSm.Deserialize(Plain);

            Assert.Equal(9u, packet.Sequence);
            Assert.Equal((uint)Plain.Length, packet.Length);
            Assert.Equal(1, packet.SourceAddrTon);
            Assert.Equal(1, packet.SourceAddrNpi);
            Assert.Equal("12345", packet.SourceAddr);
            Assert.Equal(2, packet.DestAddrTon);
            Assert.Equal(8, packet.DestAddrNpi);
            Assert.Equal("678", packet.DestAddr);
            Assert.Equal(0, packet.DataCoding);
            // esm_class 0x86 splits into 0x80 ReplyPath, 0x04 SMSCDeliveryReceipt and 0x02
            // Forward. registered_delivery 0x15 splits into 0x10 Requested, 0x04
            // DeliveryAcknowledgement and 0x01 OnSuccessOrFailure.
            Assert.Equal(MessageModes.Forward, packet.MessageMode);
            Assert.Equal(MessageTypes.SMSCDeliveryReceipt, packet.MessageType);
            Assert.Equal(GSMSpecificFeatures.ReplyPath, packet.MessageFeature);
            Assert.Equal(SMSCDeliveryReceipt.OnSuccessOrFailure, packet.SMSCReceipt);
            Assert.Equal(SMEAcknowledgement.DeliveryAcknowledgement, packet.Acknowledgement);
            Assert.Equal(IntermediateNotification.Requested, packet.Notification);
            Assert.Equal("Hi", Encoding.ASCII.GetString(packet.UserDataPdu.ShortMessage));
            Assert.Empty(packet.UserDataPdu.Headers);
            Assert.Single(packet.Optional);
            // The tag indexer returns the first match, and null for an absent tag such as
            // message_payload here.
            Assert.Equal(new byte[] { 0x00, 0x01 }, packet.Optional[(OptionalTags)0x0204].Value);
            Assert.Null(packet.Optional[OptionalTags.MessagePayload]);
        }

        /// <summary>
        /// In row one, esm_class 0x40 sets UDHI, and sm_length 8 holds UDHL 05, element 00 with 3
        /// octets 2A 03 02 (reference, total, segment), then Hi. In row two, 0xC0 adds the reply
        /// path, and element 08 carries a 2-octet reference 01 02.
        /// </summary>
        [Theory]
        [InlineData("40", "08" + "050003" + "2A0302" + "4869", 0x2A, 3, 2)]
        [InlineData("C0", "09" + "060804" + "01020301" + "4869", 0x0102, 3, 1)]
        public void ReadsConcatenationFromTheUserDataHeader(string esmClass, string shortMessage, int reference, int total, int segment)
        {
            DeliverSm packet = DeliverSm.Deserialize(Pdu(Addresses + esmClass + "0000" + "0000" + "00" + "00" + "00" + "00" + shortMessage));

            Assert.Equal(reference, packet.MessageReferenceNumber);
            Assert.Equal(total, packet.TotalSegments);
            Assert.Equal(segment, packet.SegmentNumber);
            Assert.Single(packet.UserDataPdu.Headers);
            Assert.Equal("Hi", Encoding.ASCII.GetString(packet.UserDataPdu.ShortMessage));
        }

        [Fact]
        public void ReadsTheMessageAndConcatenationFromOptionalParametersWhenSmLengthIsZero()
        {
            // sm_length is 0 and data_coding is 8, so the message comes from message_payload 00 48
            // 00 69 and the segment data comes from 020C, 020E and 020F. All four parameters stay
            // in Optional.
            DeliverSm packet = DeliverSm.Deserialize(Pdu(Addresses + "00" + "0000" + "0000" + "00" + "00" + "08" + "00" + "00"
                + "020C" + "0002" + "0102" + "020E" + "0001" + "03" + "020F" + "0001" + "02" + "0424" + "0004" + "00480069"));

            Assert.Equal(0x0102, packet.MessageReferenceNumber);
            Assert.Equal(3, packet.TotalSegments);
            Assert.Equal(2, packet.SegmentNumber);
            Assert.Equal(8, packet.DataCoding);
            Assert.Equal("Hi", Encoding.BigEndianUnicode.GetString(packet.UserDataPdu.ShortMessage));
            Assert.Equal(4, packet.Optional.Count);
        }

        /// <summary>
        /// In the first case, dropping the last octet leaves command_length 49 with only 48 octets
        /// present. In the third case, sm_length 3 holds UDHL 05 and an element of length 3 with no
        /// octets left after it.
        /// </summary>
        [Fact]
        public void GivesNullForATruncatedPdu()
        {
            // command_length beyond the octets
            Assert.Null(DeliverSm.Deserialize(Plain.Take(Plain.Length - 1).ToArray()));
            // a TLV length beyond the octets
            byte[] overrun = (byte[])Plain.Clone();
            // Sets the low octet of the last TLV's length to 03, claiming three value octets where
            // only two remain.
            overrun[overrun.Length - 3] = 0x03;
            Assert.Null(DeliverSm.Deserialize(overrun));
            // a UDH length beyond the short message
            Assert.Null(DeliverSm.Deserialize(Pdu(Addresses + "40" + "0000" + "0000" + "00" + "00" + "00" + "00" + "03" + "050003")));
        }

        [Fact]
        public void KeepsADeliverSmThroughSerialization()
        {
            DeliverSm packet = DeliverSm.Deserialize(Plain);
            // Serialize must rebuild exactly the octets that were parsed. The
            // DataContractSerializer copy must keep the fields and serialize to the same octets.
            Assert.Equal(Plain, DeliverSm.Serialize(packet));

            DataContractSerializer serializer = new DataContractSerializer(typeof(DeliverSm));
            MemoryStream stream = new MemoryStream();
            serializer.WriteObject(stream, packet);
            stream.Position = 0;
            DeliverSm copy = (DeliverSm)serializer.ReadObject(stream);

            Assert.Equal(9u, copy.Sequence);
            Assert.Equal("12345", copy.SourceAddr);
            Assert.Equal("Hi", Encoding.ASCII.GetString(copy.UserDataPdu.ShortMessage));
            Assert.Equal(Plain, DeliverSm.Serialize(copy));
        }
    }
}
