/*
 * Static string helpers. q decodes Base64 into bytes and reads them as UTF-16 little-endian text,
 * and p maps each character to 255 minus its low byte. The other methods return constant values or
 * do nothing.
 */
using FENDANIX.SMS;
using System;
using System.Runtime.CompilerServices;
using System.Security;
using System.Net.Sockets;
using System.Resources;
using System.Text;

internal class e
	{
		private static bool firstFlag;

		private static bool secondFlag;

		private static bool thirdFlag;

		private static bool fourthFlag;

		internal static void o(bool value)
		{
		}

		internal static string p(string text)
		{
			string result = "";
			for (int i = 0; i < text.Length; i++)
			{
				// Only the low byte of each char counts, so every result character falls in 0-255.
				result += (char)(255 - (byte)text[i]);
			}
			return result;
		}

		internal static string q(string text)
		{
			byte[] bytes = Convert.FromBase64String(text);
			string result;
			System.Text.Encoding encoding = System.Text.Encoding.Unicode;
			result = encoding.GetString(bytes, 0, bytes.Length);
			return result;
		}

		internal static int r()
		{
			return 0;
		}

		internal static object s()
		{
			return null;
		}

		internal static void t()
		{
		}
	}
