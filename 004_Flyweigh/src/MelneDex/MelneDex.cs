/*
 * Declares the declaration, field style, module, toggle and version enumerations. Three of them
 * are paired with a flag set type whose bits follow the element ordinals.
 */
using System;
using Borland.Vcl;
using Borland.Delphi;

namespace MelneDex
{
  /// <summary>
  /// Bit n belongs to the TDeklarationsTyp with ordinal n. For example, Forenklad has ordinal 9, so
  /// its bit is 1 shifted left by 9, which is 512. Ten bits need a ushort.
  /// </summary>
  [Serializable]
  [Flags]
  [TUnitName("MelneDex")]
  [TSetElementType(typeof(TDeklarationsTyp))]
  public enum TDeklarationSet : ushort
  {
    Allman = 1,
    Bolag = 2,
    Stiftelse = 4,
    FD = 8,
    Preliminar = 16,
    UndefDeklMode = 32,
    HB = 64,
    Rederi = 128,
    RederiAs = 256,
    Forenklad = 512,
  }


  [TUnitName("MelneDex")]
  public enum TDeklarationsTyp : byte
  {
    Allman,
    Bolag,
    Stiftelse,
    FD,
    Preliminar,
    UndefDeklMode,
    HB,
    Rederi,
    RederiAs,
    Forenklad
  }

  [TUnitName("MelneDex")]
  public enum TFieldStyle : byte
  {
    fsPositiveOnly,
    fsNoZero,
    fsNoThousand,
    fsSummation,
    fsShowDec,
    fsAlignOpposit
  }

  /// <summary>
  /// Bits 1 to 32 match the TFieldStyle ordinals 0 to 5. The value fsNotSummation at 64 exists only
  /// in this set type.
  /// </summary>
  [Serializable]
  [Flags]
  [TSetElementType(typeof(TFieldStyle))]
  [TUnitName("MelneDex")]
  public enum TFieldStyles : byte
  {
    fsPositiveOnly = 1,
    fsNoZero = 2,
    fsNoThousand = 4,
    fsSummation = 8,
    fsShowDec = 16,
    fsAlignOpposit = 32,
    fsNotSummation = 64,
  }

  [TUnitName("MelneDex")]
  public enum TModuleTyp : byte
  {
    Zero,
    B,
    F,
    G,
    U,
    S,
    A,
    L,
    K,
    O,
    C,
    J,
    R,
    N,
    H,
    Y,
    Q,
    P,
    T,
    D,
    Z,
    X,
    M,
    E
  }

  [TUnitName("MelneDex")]
  public enum TToggleKind : byte
  {
    tkCheck,
    tkCustomText,
    tkRadio,
    tkTaxCheck,
    tkTip,
    tkYesNo,
  }


  /// <summary>
  /// Privat, 1, and Proffs, 2, are the bits for TVersionsTyp ordinals 0 and 1.
  /// </summary>
  [Serializable]
  [TUnitName("MelneDex")]
  [TSetElementType(typeof(TVersionsTyp))]
  [Flags]
  public enum TVersionSet : byte
  {
    Privat = 1,
    Proffs = 2,
  }

  [TUnitName("MelneDex")]
  public enum TVersionsTyp : byte
  {
    Privat,
    Proffs
  }
}
