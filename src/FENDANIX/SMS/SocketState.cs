/*
 * Bundles a socket with a fixed 1024-octet byte buffer and an initially empty memory stream, all
 * as public fields.
 */
using System.IO;
using System.Net.Sockets;
using FENDANIX.SMS;
using System.Resources;

namespace FENDANIX.SMS
{
    internal class SocketState
    {
        public Socket Socket;
        public const int BufferSize = 1024;
        public byte[] Buffer = new byte[BufferSize];
        public MemoryStream Stream = new MemoryStream();
    }
}
