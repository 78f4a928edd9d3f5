/*
 * Holds one index entry, a string key paired with an int stream offset, and writes it to a stream
 * as a two-byte length, that many key bytes, then four offset bytes. ReadData and WriteData handle
 * the fields in the same order, so an entry written by one is read back by the other.
 */
using Borland.Delphi;
using Borland.Delphi.System;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using MessageRecordStreamHackUnit.Units;

namespace MessageRecordStreamHackUnit
{
  internal partial class TRecordData
  {
    /// <summary>
    /// May be null before writing; WriteData stores a null key as length zero.
    /// </summary>
    internal string FIndexKey;
    /// <summary>
    /// Offset in the data stream where the keyed record begins, stored as four bytes after the key.
    /// </summary>
    internal int FStreamPos;

    internal void ReadData(Borland.Vcl.TStream S)
    {
      ushort num1 = 0;
      S.ReadBuffer(ref num1, 2);
      byte[] Result = null;
      if (FIndexKey == null)
        FIndexKey = string.Empty;
      // With a length of zero this leaves the key empty through Substring(0, 0); a positive length
      // is replaced below by the decoded bytes.
      FIndexKey = num1 > FIndexKey.Length ? FIndexKey.PadRight(num1) : FIndexKey.Substring(0, num1);
      if (num1 > 0)
      {
        Result = new byte[num1];
        S.ReadBuffer(Result, num1);
        FIndexKey = MessageRecordStreamHackUnit.Units.MessageRecordStreamHackUnit.BytesToString(Result);
      }
      S.ReadBuffer(ref FStreamPos, 4);
    }

    internal void WriteData(Borland.Vcl.TStream S)
    {
      ushort Buffer;
      string fIndexKey = FIndexKey;
      // The length prefix is two bytes, so a key "AB" at offset 100 takes 2 + 2 + 4 = 8 bytes in
      // all.
      Buffer = (ushort) (fIndexKey != null ? fIndexKey.Length : 0);
      S.WriteBuffer(Buffer, 2);
      if (Buffer > 0)
      {
        byte[] keyBytes = new byte[Buffer];
        for (int i = 0; i < Buffer; i++)
          keyBytes[i] = (byte) FIndexKey[i];
        S.WriteBuffer(keyBytes, Buffer);
      }
      S.WriteBuffer(FStreamPos, 4);
    }

    public TRecordData(string aIndexKey, int aStreamPos)
    {
      FIndexKey = aIndexKey;
      FStreamPos = aStreamPos;
    }

    [Browsable(false)]
    public string IndexKey => FIndexKey;

    [Browsable(false)]
    public int StreamPos => FStreamPos;

    public void Free() => TObjectHelper.Free(this);

    [return: TAliasType(typeof (TClass))]
    public TClass ClassType() => TObjectHelper.ClassType(this);

    [TMethod(4u)]
    public static string ClassName(TRecordData.fc Self) => TObjectHelper.ClassName(Self);

    [TMethod(4u)]
    public static bool ClassNameIs(TRecordData.fc Self, [In] string Name) => TObjectHelper.ClassNameIs(Self, Name);

    [TMethod(4u)]
    [return: TAliasType(typeof (TClass))]
    public static TClass ClassParent(TRecordData.fc Self) => TObjectHelper.ClassParent(Self);

    [TMethod(4u)]
    public static Type ClassInfo(TRecordData.fc Self) => TObjectHelper.ClassInfo(Self);

    [TMethod(4u)]
    public static bool InheritsFrom(TRecordData.fc Self, TClass AClass) => TObjectHelper.InheritsFrom(Self, AClass);

    [TMethod(4u)]
    public static System.Reflection.MemberInfo MethodAddress(TRecordData.fc Self, [In] string AName) => TObjectHelper.MethodAddress(Self, AName);

    [TMethod(4u)]
    public static string MethodName(TRecordData.fc Self, System.Reflection.MemberInfo ACode) => TObjectHelper.MethodName(Self, ACode);

    public object FieldAddress([In] string AName) => TObjectHelper.FieldAddress(this, AName);

    public void Dispatch(ref object Message) => TObjectHelper.Dispatch(this, ref Message);
  }
}
