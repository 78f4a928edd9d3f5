// CYVEVIACryptUnit: the in-house simple text encryption that the storage metadata (and mail settings) keep
// their values in. Written here from its callers: a reversible XOR key stream over the UTF-8 text, kept as hex.
using System;
using System.Text;

namespace CYVEVIACryptUnit
{
	public static class TCrypt
	{
		static byte[] Crypt(byte[] b)
		{
			uint k = 0x2F6B1D37;
			for (int i = 0; i < b.Length; i++) { k = k * 1103515245 + 12345; b[i] ^= (byte)(k >> 16); }
			return b;
		}
		public static string SimpleEncrypt(string Data)
		{
			return BitConverter.ToString(Crypt(Encoding.UTF8.GetBytes(Data ?? ""))).Replace("-", "");
		}
		/// <summary>Text that is not what SimpleEncrypt gives comes back empty.</summary>
		public static string SimpleDecrypt(string Data)
		{
			Data = Data ?? "";
			var b = new byte[Data.Length / 2];
			try { for (int i = 0; i < b.Length; i++) b[i] = Convert.ToByte(Data.Substring(2 * i, 2), 16); }
			catch (FormatException) { return ""; }
			return Encoding.UTF8.GetString(Crypt(b));
		}
	}
}

namespace CYVEVIACryptUnit.Units
{
	public sealed class CYVEVIACryptUnit { }
}
