// CYVEVIACrc32Unit: CRC-32 (polynomial EDB88320) of streams and files. Crc32OfStream returns the running register
// (started at $FFFFFFFF, not inverted: callers invert it), Crc32OfFile the finished CRC of the file's bytes.
using System.IO;
using Borland.Delphi;

namespace CYVEVIACrc32Unit
{
  public static class TMEPCrc32
  {
    static readonly uint[] Table = MakeTable();
    static uint[] MakeTable()
    {
      var t = new uint[256];
      for (uint n = 0; n < 256; n++) { uint c = n; for (int k = 0; k < 8; k++) c = (c & 1) != 0 ? 0xEDB88320 ^ (c >> 1) : c >> 1; t[n] = c; }
      return t;
    }

    /// <summary>From the stream's position, Count bytes (-1: to the end).</summary>
    public static int Crc32OfStream(Stream AStream, long Count)
    {
      uint crc = 0xFFFFFFFF; var buf = new byte[8192];
      long left = Count < 0 ? long.MaxValue : Count;
      int n;
      while (left > 0 && (n = AStream.Read(buf, 0, (int)System.Math.Min(buf.Length, left))) > 0)
      {
        for (int i = 0; i < n; i++) crc = Table[(crc ^ buf[i]) & 0xFF] ^ (crc >> 8);
        left -= n;
      }
      return unchecked((int)crc);
    }

    /// <summary>The file's CRC; 0 when it can't be read.</summary>
    public static int Crc32OfFile(string FileName)
    {
      if (!File.Exists(FileName)) return 0;
      using (var f = File.OpenRead(FileName)) return ~Crc32OfStream(f, -1);
    }
  }
}
