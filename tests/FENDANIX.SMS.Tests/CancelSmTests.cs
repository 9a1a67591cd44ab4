/*
 * Checks cancel_sm's octet layout and the length limits on service_type and dest_addr.
 */
using System;
using FENDANIX.SMS;
using Xunit;

namespace FENDANIX.SMS.Tests
{
    public class CancelSmTests
    {
        [Fact]
        public void EncodesEveryFieldInOrder()
        {
            CancelSm packet = new CancelSm(null, "msg1", 1, 2, "12345", 3, 4, "678");

            // 0x24 is 36 octets: the 16-octet header, 00, 5 for msg1, two octets of 1 and 2, 6 for
            // 12345, two octets of 3 and 4, then 4 for 678. The sequence is read from the packet
            // rather than fixed.
            byte[] expected = Convert.FromHexString("00000024" + "00000008" + "00000000" + packet.Sequence.ToString("X8")
                + "00" + "6D73673100" + "01" + "02" + "313233343500" + "03" + "04" + "36373800");
            Assert.Equal(expected, ((IPacket)packet).GetBytes());

            CancelSm byMessageId = new CancelSm(null, "msg1", 0, 0, null, 0, 0, null);
            // 28 is 16 header octets, 5 for msg1 and seven single octets, because each null string
            // encodes as a lone 00.
            Assert.Equal(28, ((IPacket)byMessageId).GetBytes().Length);
        }

        [Fact]
        public void RejectsOverLongServiceTypeAndDestAddr()
        {
            CancelSm packet = new CancelSm();
            Assert.Throws<ArgumentOutOfRangeException>(() => packet.ServiceType = "ABCDEF");
            Assert.Throws<ArgumentOutOfRangeException>(() => packet.DestAddr = new string('1', 21));
        }
    }
}
