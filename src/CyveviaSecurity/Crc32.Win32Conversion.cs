// Cyvevia.Security.Crc32 (the vendor's security library, not in the repository): the conversion of a checksum that
// the Win32 program stored (IntToStr of the signed CRC-32, CYVEVIACrc32Unit) to the .NET form (Crc: 8 hex digits).
namespace Cyvevia.Security
{
  public static partial class Crc32
  {
    public static string Win32CrcConversion(string Win32Crc) =>
      long.TryParse(Win32Crc, out long V) ? unchecked((uint)V).ToString("X8") : Win32Crc;
  }
}
