/*
 * Holds byte and string constants, three thin wrappers over Delphi string routines, and a comparer
 * for TRecordData items. The position helper wraps AnsiPos. The delete and insert helpers pass a
 * local string variable's Data to System unit routines and return that variable. The static
 * constructor first starts System, Classes, SortedObjectListUnit, Forms, SysUtils and Windows.
 */
namespace MessageRecordStreamHackUnit.Units
{
  using System;
  using System.Drawing.Drawing2D;
  using System.Drawing.Printing;
  using System.Runtime.CompilerServices;
  using System.Windows.Forms;
  using Borland.Delphi;
  using Borland.Delphi.Classes;
  using Borland.Delphi.Exceptions;
  using Borland.Vcl.Classes;
  using Borland.Vcl.Forms;
  using Borland.Vcl.SysUtils;


  public sealed partial class MessageRecordStreamHackUnit
  {
    /// <summary>
    /// These are byte constants, so each must fit in 0 to 255. As C# const values they are embedded
    /// in any assembly that uses them, which must be rebuilt when a value changes.
    /// </summary>
    public const byte StoredMessageCacheSize = 10;
    public const byte rsCurrentVersion = 2;
    public const string cMessageArrFile = "ERR";
    static MessageRecordStreamHackUnit()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SortedObjectListUnit.Units.SortedObjectListUnit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
}

    /// <summary>
    /// Returns whether S occurs in P and sets Pos to the 1-based position, or to 0 when it does not
    /// occur. For example, with P "abcd" and S "cd", Pos becomes 3.
    /// </summary>
    internal static System.Boolean systoolscopy_StrStPosL(Borland.Delphi.AnsiString P, Borland.Delphi.AnsiString S, ref System.UInt32 Pos)
    {
      Pos = (System.UInt32)Borland.Vcl.Units.SysUtils.AnsiPos(S, P);
      return Pos != 0;
    }

    /// <summary>
    /// Passes the Data of a local variable set from S by reference to a System unit routine,
    /// together with Pos and Count, then returns that variable. Both values are cast to Int32, so
    /// in an unchecked context a value above Int32.MaxValue becomes negative.
    /// </summary>
    internal static Borland.Delphi.AnsiString systoolscopy_StrStDeleteL(Borland.Delphi.AnsiString S, System.UInt32 Pos, System.UInt32 Count)
    {
      Borland.Delphi.AnsiString StrStDelete = S;
      Borland.Delphi.Units.System.__na6d3727ff76db0647facb014(ref StrStDelete.Data, (System.Int32)Pos, (System.Int32)Count);
      return StrStDelete;
    }

    internal static Borland.Delphi.AnsiString systoolscopy_StrStInsertL(Borland.Delphi.AnsiString S1, Borland.Delphi.AnsiString S2, System.UInt32 Pos)
    {
      Borland.Delphi.AnsiString StrStInsert = S1;
      Borland.Delphi.Units.System.__n87ccb61e1cfd683085994ba4(S2.Data, ref StrStInsert.Data, (System.Int32)Pos);
      return StrStInsert;
    }

    /// <summary>
    /// Case-insensitive string.Compare of the two items' index keys gives a negative, zero or
    /// positive result as Item1 sorts before, equal to or after Item2; for example "abc" and "ABC"
    /// give 0. An argument that is not a TRecordData becomes null through as, and the member access
    /// then throws.
    /// </summary>
    internal static System.Int32 IndexListCompare(System.Object Item1, System.Object Item2)
    {
      return string.Compare((Item1 as TRecordData).FIndexKey, (Item2 as TRecordData).IndexKey, true);
    }
  }
}
