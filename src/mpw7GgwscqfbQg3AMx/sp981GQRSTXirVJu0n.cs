using System;
using System.Text;

namespace mpw7GgwscqfbQg3AMx
	{
		internal class sp981GQRSTXirVJu0n
		{
			private byte[] data;

			internal sp981GQRSTXirVJu0n()
				: this(new byte[0])
			{
			}

			internal sp981GQRSTXirVJu0n(byte[] data)
			{
				this.data = data;
			}

			public static sp981GQRSTXirVJu0n operator +(sp981GQRSTXirVJu0n first, sp981GQRSTXirVJu0n second)
			{
				byte[] result = new byte[first.data.Length + second.data.Length];
				Array.Copy(first.data, result, first.data.Length);
				Array.Copy(second.data, 0, result, first.data.Length, second.data.Length);
				return new sp981GQRSTXirVJu0n(result);
			}

			internal static sp981GQRSTXirVJu0n bz(uint value)
			{
				return new sp981GQRSTXirVJu0n(new byte[] { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value });
			}

			internal static sp981GQRSTXirVJu0n Ny8SojgkU(byte value)
			{
				return new sp981GQRSTXirVJu0n(new byte[] { value });
			}

			internal static sp981GQRSTXirVJu0n LV4CBrlg4(string text)
			{
				return new sp981GQRSTXirVJu0n(Encoding.ASCII.GetBytes(text ?? "")) + Ny8SojgkU(0);
			}

			internal int bx()
			{
				return this.data.Length;
			}

			internal byte[] yt9OLIpGm()
			{
				return this.data;
			}

			internal uint iFxhiJ03x(ref int offset)
			{
				byte[] octets = this.cb(ref offset, 4);
				return (uint)(octets[0] << 24 | octets[1] << 16 | octets[2] << 8 | octets[3]);
			}

			internal byte StUNI2dtu(ref int offset)
			{
				return this.cb(ref offset, 1)[0];
			}

			internal string c58A4MQLf(ref int offset)
			{
				int end = Array.IndexOf(this.data, (byte)0, offset);
				if (end < 0)
				{
					throw new ArgumentOutOfRangeException("offset");
				}
				string text = Encoding.ASCII.GetString(this.cb(ref offset, end - offset));
				offset++;
				return text;
			}

			internal byte[] cb(ref int offset, int count)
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

			internal static ushort ca(byte[] data, int index)
			{
				return (ushort)(data[index] << 8 | data[index + 1]);
			}
		}
	}
