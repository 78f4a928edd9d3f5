// placeholder, replaced at merge: the least that parts 067/056 need of names other helpers write
// (Borland.Vcl.Units.Dialogs: vcl; CyveviaSystemUtils.TStreamHelper: units2's src/CyveviaSystemUtils, same behaviour).
using System;
using System.IO;
using System.Text;
using Borland.Delphi;

namespace Borland.Vcl.Units
{
  public static class Dialogs { }
}
namespace CyveviaSystemUtils
{
  public static class TStreamHelper
  {
    public static string ReadString(Stream Stream) { int Len = BitConverter.ToInt32(ReadBytes(Stream, 4), 0); return Encoding.Unicode.GetString(ReadBytes(Stream, Len * 2)); }
    public static void WriteShortString(Stream Stream, ShortString S) { byte[] B = S.Data ?? new byte[0]; int Len = Math.Min(B.Length, 255); Stream.WriteByte((byte)Len); Stream.Write(B, 0, Len); }
    public static ShortString ReadShortString(Stream Stream) => new ShortString { Data = ReadBytes(Stream, ReadBytes(Stream, 1)[0]) };
    static byte[] ReadBytes(Stream Stream, int Count) { byte[] B = new byte[Count]; for (int Done = 0, N; Done < Count; Done += N) if ((N = Stream.Read(B, Done, Count - Done)) <= 0) throw new Borland.Vcl.EReadError("Stream read error"); return B; }
  }
}
namespace CyveviaSystemUtils.Units
{
  public sealed class CyveviaSystemUtils { }
}
namespace Borland.Vcl
{
  public enum TAlignment { taLeftJustify, taRightJustify, taCenter }
}
namespace Borland.Vcl.Units
{
  public static class ADODB { }
  public static class Db { }
}
