/*
 * Turns command-line arguments into SMPP work. The first argument picks an action, and the
 * argument count must match that action exactly, or the usage line is printed with exit code 2.
 * Hex arguments go through Convert.FromHexString, which throws FormatException on odd-length or
 * non-hex text, and that exception is not caught here. Each action returns 0 on success, or
 * returns 1 through Fail when the library gives null or refuses a value.
 */
using System;
using System.Text;
using FENDANIX.SMS;

namespace Example
{
    ///<summary>Decodes and encodes SMPP packets given on the command line, their octets as hex digits.</summary>
    public static class Program
    {
        ///<summary>Runs the command named by the first argument.</summary>
        public static int Main(string[] args)
        {
            string command = args.Length > 0 ? args[0] : "";
            if (command == "deliver" && args.Length == 2)
            {
                DeliverSm deliver = DeliverSm.Deserialize(Convert.FromHexString(args[1]));
                if (deliver == null)
                    return Fail("not a whole deliver_sm");
                // data_coding 8 is read as big-endian UCS-2, and every other value, including 0,
                // falls back to ASCII.
                Encoding encoding = deliver.DataCoding == 8 ? Encoding.BigEndianUnicode : Encoding.ASCII;
                Console.WriteLine("sequence " + deliver.Sequence + ", from " + deliver.SourceAddr + " to " + deliver.DestAddr);
                Console.WriteLine(encoding.GetString(deliver.UserDataPdu.ShortMessage));
                if (deliver.TotalSegments > 0)
                    Console.WriteLine("part " + deliver.SegmentNumber + " of " + deliver.TotalSegments + " (ref " + deliver.MessageReferenceNumber + ")");
                return 0;
            }
            if (command == "cancel" && args.Length == 4)
            {
                try
                {
                    // The packet gets an empty service_type and takes message_id from args[1]. TON
                    // and NPI are set to 1 for both the source and the destination address.
                    IPacket cancel = new CancelSm("", args[1], 1, 1, args[2], 1, 1, args[3]);
                    Console.WriteLine(Convert.ToHexString(cancel.GetBytes()));
                    return 0;
                }
                catch (ArgumentOutOfRangeException error)
                {
                    return Fail(error.Message);
                }
            }
            if (command == "cancel-resp" && args.Length == 2)
            {
                CancelSmResp response = CancelSmResp.Deserialize(Convert.FromHexString(args[1]));
                if (response == null)
                    return Fail("not a whole cancel_sm_resp");
                Console.WriteLine(response.Command + " " + response.Status + ", sequence " + response.Sequence);
                return 0;
            }
            if (command == "data-resp" && args.Length == 2)
            {
                DataSm request = new DataSm();
                request.SourceAddr = args[1];
                // The response takes the request's sequence. Its status is ESME_RINVSRCADR for an
                // empty source_addr and ESME_ROK otherwise, so "data-resp 12345" prints ESME_ROK
                // before the hex.
                DataSmResp answer = new DataSmResp(request);
                Console.WriteLine(answer.Status + " " + Convert.ToHexString(((IPacket)answer).GetBytes()));
                return 0;
            }
            Console.WriteLine("usage: deliver <hex> | cancel <message_id> <source_addr> <dest_addr> | cancel-resp <hex> | data-resp <source_addr>");
            return 2;
        }

        private static int Fail(string message)
        {
            Console.WriteLine(message);
            return 1;
        }
    }
}
