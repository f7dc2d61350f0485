/*
 * Recovers a plain string from a scrambled one and accepts it only when an embedded hex checksum
 * matches. The input is laid out as payload, then six hex digits, then a final seed character. The
 * low bytes of all but the last character are unscrambled, and the payload is then checked with
 * Checksum. Any mismatch or exception yields an empty string.
 */
using BI.Model;
using System;

namespace BI.Controller
{
    public static class DecryptionHelper
    {

		public static string Decrypt(string sText)
		{
			bool isValid = false;
			string sData = "";
			try
			{
				// string to byte array
				byte[] baData = StringToBytes(sText);

				// decrypt
				long lShifter = (int)baData[sText.Length * 2 - 2];
				// Shifter stays within 0..255; from seed 0 the first masks are 31, then 178 & 31 =
				// 18.
				for (int n = 0; n < sText.Length - 1; n++)
				{
					lShifter *= 13;
					lShifter += 31;
					lShifter &= 0xFF;

					int iData = baData[n * 2];
					iData ^= (int)(lShifter & 31);
					baData[n * 2] = (byte)iData;
				}

				// byte array to string
				sData = StringFromBytes(baData);

				// get checksum
				ulong ulChecksum = Convert.ToUInt32(sData.Substring(sData.Length - 7, 6), 16);
				// Drops the six checksum digits and the trailing seed character.
				sData = sData.Substring(0, sData.Length - 7);

				// calculate checksum
				Checksum Checksum = new Checksum();
				Checksum.Clear();
				Checksum.Add(StringToBytes(sData), sData.Length);

				// verify checksum
				if (Checksum.Get() == ulChecksum)
				{
					isValid = true;
				}
			}
			catch (Exception)
			{
				isValid = false;
			}

			if (isValid)
			{
				return sData;
			}

			return "";
		}

		private static byte[] StringToBytes(string str)
		{
			byte[] b = new byte[str.Length * 2];
			for (int i = 0; i < str.Length; i++)
			{
				char ch = str[i];
				b[i * 2] = (byte)(ch & 0xFF);
				b[i * 2 + 1] = (byte)((ch & 0xFF00) >> 8);
			}
			return b;
		}

		private static string StringFromBytes(byte[] arr)
		{
			char[] ch = new char[arr.Length / 2];
			for (int i = 0; i < ch.Length; i++)
			{
				ch[i] = (char)(arr[i * 2] + (arr[i * 2 + 1] << 8));
			}
			return new string(ch);
		}
	}
}
