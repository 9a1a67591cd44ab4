/*
 * Decodes a 16-octet cancel_sm_resp with status 0x0A and sequence 5 and checks each header field.
 * It also checks that the first 10 octets give null rather than an exception, and that the
 * status-only constructor still sets command_id.
 */
using System;
using System.Linq;
using FENDANIX.SMS;
using Xunit;

namespace FENDANIX.SMS.Tests
{
    public class CancelSmRespTests
    {
        [Fact]
        public void DecodesACancelSmRespAndGivesNullWhenTruncated()
        {
            byte[] octets = Convert.FromHexString("00000010" + "80000008" + "0000000A" + "00000005");

            CancelSmResp packet = CancelSmResp.Deserialize(octets);

            Assert.Equal(16u, packet.Length);
            Assert.Equal(CommandSet.CancelSmResp, packet.Command);
            Assert.Equal(CommandStatus.ESME_RINVSRCADR, packet.Status);
            Assert.Equal(5u, packet.Sequence);
            Assert.Null(CancelSmResp.Deserialize(octets.Take(10).ToArray()));
            Assert.Equal(CommandSet.CancelSmResp, new CancelSmResp(CommandStatus.ESME_ROK).Command);
        }
    }
}
