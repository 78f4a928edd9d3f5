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
    internal string FIndexKey;
    internal int FStreamPos;

    internal void ReadData(Borland.Vcl.TStream S)
    {
      ushort num1 = 0;
      // On-disk entry: a 2-byte key length, that many key bytes, then a 4-byte stream offset.
      S.ReadBuffer(ref num1, 2);
      byte[] Result = (byte[]) null;
      if (FIndexKey == null)
        FIndexKey = string.Empty;
      // This resize is overwritten below whenever the length is nonzero; a zero length leaves an
      // empty key.
      FIndexKey = (int) num1 > FIndexKey.Length ? FIndexKey.PadRight((int) num1) : FIndexKey.Substring(0, (int) num1);
      if (num1 > (ushort) 0)
      {
        Result = new byte[(int) num1];
        S.ReadBuffer(Result, (int) num1);
        // The key bytes go through BytesToString, one byte per stored character, matching
        // WriteData.
        FIndexKey = MessageRecordStreamHackUnit.Units.MessageRecordStreamHackUnit.BytesToString(Result);
      }
      S.ReadBuffer(ref FStreamPos, 4);
    }

    internal void WriteData(Borland.Vcl.TStream S)
    {
      ushort Buffer;
      string fIndexKey = FIndexKey;
      // The length is cut to 16 bits, so keys longer than 65535 characters have a length that
      // wraps and no longer matches the stored bytes.
      Buffer = (ushort) (fIndexKey != null ? fIndexKey.Length : 0);
      S.WriteBuffer(Buffer, 2);
      if (Buffer > (ushort) 0)
      {
        byte[] keyBytes = new byte[(int) Buffer];
        for (int i = 0; i < (int) Buffer; i++)
          keyBytes[i] = (byte) FIndexKey[i];
        S.WriteBuffer(keyBytes, (int) Buffer);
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

    public void Free() => TObjectHelper.Free((object) this);

    [return: TAliasType(typeof (TClass))]
    public TClass ClassType() => TObjectHelper.ClassType((object) this);

    [TMethod(4u)]
    public static string ClassName(TRecordData.fc Self) => TObjectHelper.ClassName((TClass) Self);

    [TMethod(4u)]
    public static bool ClassNameIs(TRecordData.fc Self, [In] string Name) => TObjectHelper.ClassNameIs((TClass) Self, Name);

    [TMethod(4u)]
    [return: TAliasType(typeof (TClass))]
    public static TClass ClassParent(TRecordData.fc Self) => TObjectHelper.ClassParent((TClass) Self);

    [TMethod(4u)]
    public static Type ClassInfo(TRecordData.fc Self) => TObjectHelper.ClassInfo((TClass) Self);

    [TMethod(4u)]
    public static bool InheritsFrom(TRecordData.fc Self, TClass AClass) => TObjectHelper.InheritsFrom((TClass) Self, AClass);

    [TMethod(4u)]
    public static System.Reflection.MemberInfo MethodAddress(TRecordData.fc Self, [In] string AName) => TObjectHelper.MethodAddress((TClass) Self, AName);

    [TMethod(4u)]
    public static string MethodName(TRecordData.fc Self, System.Reflection.MemberInfo ACode) => TObjectHelper.MethodName((TClass) Self, ACode);

    public object FieldAddress([In] string AName) => TObjectHelper.FieldAddress(this, AName);

    public void Dispatch(ref object Message) => TObjectHelper.Dispatch(this, ref Message);
  }
}
