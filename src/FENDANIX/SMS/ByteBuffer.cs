/*
 * Builds and parses SMPP octets in network order. Encoders make small buffers and join them with
 * +, and each join allocates a fresh array. Decoders share one buffer and advance a caller-held
 * offset passed by ref, so consecutive reads walk a packet field by field. A read past the end
 * throws ArgumentOutOfRangeException before the offset is moved.
 */
using System;
using System.Text;

namespace FENDANIX.SMS
{
    internal class ByteBuffer
    {
        private byte[] data;

        internal ByteBuffer()
            : this(new byte[0])
        {
        }

        internal ByteBuffer(byte[] data)
        {
            // Keeps the given array itself, and ToArray hands that same array back.
            this.data = data;
        }

        public static ByteBuffer operator +(ByteBuffer first, ByteBuffer second)
        {
            byte[] result = new byte[first.data.Length + second.data.Length];
            Array.Copy(first.data, result, first.data.Length);
            Array.Copy(second.data, 0, result, first.data.Length, second.data.Length);
            return new ByteBuffer(result);
        }

        internal static ByteBuffer FromUInt32(uint value)
        {
            // Big-endian, so 0x00000024 becomes 00 00 00 24.
            return new ByteBuffer(new byte[] { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value });
        }

        internal static ByteBuffer FromByte(byte value)
        {
            return new ByteBuffer(new byte[] { value });
        }

        internal static ByteBuffer FromCOctetString(string text)
        {
            // Null is treated as empty text, so it encodes as a lone 00, while "msg1" gives 6D 73
            // 67 31 00.
            return new ByteBuffer(Encoding.ASCII.GetBytes(text ?? "")) + FromByte(0);
        }

        internal int Length()
        {
            return this.data.Length;
        }

        internal byte[] ToArray()
        {
            return this.data;
        }

        internal uint ReadUInt32(ref int offset)
        {
            byte[] octets = this.ReadBytes(ref offset, 4);
            return (uint)(octets[0] << 24 | octets[1] << 16 | octets[2] << 8 | octets[3]);
        }

        internal byte ReadByte(ref int offset)
        {
            return this.ReadBytes(ref offset, 1)[0];
        }

        internal string ReadCOctetString(ref int offset)
        {
            // The terminator is searched for from offset onward, and without one nothing is read.
            int end = Array.IndexOf(this.data, (byte)0, offset);
            if (end < 0)
            {
                throw new ArgumentOutOfRangeException("offset");
            }
            string text = Encoding.ASCII.GetString(this.ReadBytes(ref offset, end - offset));
            // Steps over the 00 so the next read starts after it.
            offset++;
            return text;
        }

        internal byte[] ReadBytes(ref int offset, int count)
        {
            if (offset + count > this.data.Length)
            {
                throw new ArgumentOutOfRangeException("count");
            }
            byte[] result = new byte[count];
            Array.Copy(this.data, offset, result, 0, count);
            offset += count;
            return result;
        }

        internal static ushort ToUInt16(byte[] data, int index)
        {
            // Reads a big-endian pair, so 02 0C gives 0x020C.
            return (ushort)(data[index] << 8 | data[index + 1]);
        }
    }
}
