/*
 * Checks a data_sm_resp's octets, and that a response built from a data_sm copies the request's
 * sequence. The expected status is ESME_RINVSRCADR for a null or empty source_addr and ESME_ROK
 * otherwise.
 */
using System;
using FENDANIX.SMS;
using Xunit;

namespace FENDANIX.SMS.Tests
{
    public class DataSmRespTests
    {
        [Fact]
        public void EncodesHeaderMessageIdAndOptionalParameters()
        {
            DataSmResp packet = new DataSmResp(CommandStatus.ESME_ROK, 7);
            // delivery_failure_reason, 1
            packet.Optional.Add(new TLV((OptionalTags)0x0425, new byte[] { 0x01 }));

            // 0x16 is 22 octets: the 16-octet header, one 00 for the empty message_id, then the
            // TLV's 2-octet tag, its 2-octet length of 1, and its single value octet.
            byte[] expected = Convert.FromHexString("00000016" + "80000103" + "00000000" + "00000007" + "00" + "0425" + "0001" + "01");
            Assert.Equal(expected, ((IPacket)packet).GetBytes());
        }

        [Theory]
        [InlineData("", CommandStatus.ESME_RINVSRCADR)]
        [InlineData(null, CommandStatus.ESME_RINVSRCADR)]
        [InlineData("12345", CommandStatus.ESME_ROK)]
        public void AnswersADataSmWithItsSequence(string sourceAddr, CommandStatus status)
        {
            DataSm request = new DataSm();
            request.SourceAddr = sourceAddr;

            DataSmResp response = new DataSmResp(request);

            Assert.Equal(request.Sequence, response.Sequence);
            Assert.Equal(status, response.Status);
            Assert.Equal(CommandSet.DataSmResp, response.Command);
        }
    }
}
