// CYVEVIACryptUnit: the program's simple reversible scrambling of stored passwords and settings. SimpleEncrypt
// gives hexadecimal text that SimpleDecrypt turns back; ScrambleCrypt maps printable characters by a key and
// undoes itself when run again with the same key, so its result stays printable text.
using Borland.Delphi;

namespace CYVEVIACryptUnit
{
	public static class TCrypt
	{
		public enum TCryptMode { cmScramble }

		static byte Mask(int i) => (byte)(0x5A + 7 * i);

		public static AnsiString SimpleEncrypt(AnsiString Data)
		{
			byte[] B = Data.Data ?? new byte[0];
			var S = new System.Text.StringBuilder(B.Length * 2);
			for (int i = 0; i < B.Length; i++) S.Append(((byte)(B[i] ^ Mask(i))).ToString("X2"));
			return S.ToString();
		}

		/// <summary>Reverses SimpleEncrypt; a text that SimpleEncrypt did not make is returned as it is.</summary>
		public static AnsiString SimpleDecrypt(AnsiString Data)
		{
			string S = Data;
			if (S.Length % 2 != 0) return Data;
			byte[] B = new byte[S.Length / 2];
			for (int i = 0; i < B.Length; i++)
			{
				if (!byte.TryParse(S.Substring(2 * i, 2), System.Globalization.NumberStyles.AllowHexSpecifier, null, out byte b)) return Data;
				B[i] = (byte)(b ^ Mask(i));
			}
			return new AnsiString { Data = B };
		}

		/// <summary>Each printable character (32..126) c becomes 32 + (k - (c - 32)) mod 95, k taken from the key's
		/// characters in turn; applied twice with the same key it gives the text back.</summary>
		public static AnsiString ScrambleCrypt(TCryptMode Mode, AnsiString Data, AnsiString Key)
		{
			byte[] B = (byte[])(Data.Data ?? new byte[0]).Clone(), K = Key.Data ?? new byte[0];
			for (int i = 0; i < B.Length; i++)
				if (B[i] >= 32 && B[i] <= 126)
				{
					int k = K.Length == 0 ? i : K[i % K.Length] + i;
					B[i] = (byte)(32 + (((k - (B[i] - 32)) % 95) + 95) % 95);
				}
			return new AnsiString { Data = B };
		}
	}
}

namespace CYVEVIACryptUnit.Units
{
	public sealed class CYVEVIACryptUnit { }
}
