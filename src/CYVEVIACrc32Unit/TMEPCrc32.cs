// CYVEVIACrc32Unit.TMEPCrc32: CRC-32 (the zip polynomial, SharpZipLib's Crc32) of a file or of a stream's
// next Count bytes (-1: to its end).
using System.IO;
using ICSharpCode.SharpZipLib.Checksum;

namespace CYVEVIACrc32Unit
{
  public static class TMEPCrc32
  {
    public static uint Crc32OfStream(Stream S, long Count)
    {
      var C = new Crc32(); var B = new byte[65536];
      for (int N; Count != 0 && (N = S.Read(B, 0, Count < 0 || Count > B.Length ? B.Length : (int)Count)) > 0; Count -= Count < 0 ? 0 : N) C.Update(new System.ArraySegment<byte>(B, 0, N));
      return (uint)C.Value;
    }
    public static uint Crc32OfFile(string FileName) { using (var S = File.OpenRead(FileName)) return Crc32OfStream(S, -1); }
  }
}
