// Cyvevia.Security.Crc32 (the vendor's security library, not in the repository): the CRC-32 of a file that the SIE
// import keeps to tell whether the same file is imported again. Computed with SharpZipLib's CRC-32, as 8 hex digits.
namespace Cyvevia.Security
{
  public static partial class Crc32
  {
    public static string Crc(string FileName)
    {
      var C = new ICSharpCode.SharpZipLib.Checksum.Crc32();
      C.Update(System.IO.File.ReadAllBytes(FileName));
      return C.Value.ToString("X8");
    }
  }
}
