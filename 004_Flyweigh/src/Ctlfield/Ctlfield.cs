/*
 * Declares the field alignment choices and a flag set over CtlType.TFieldKind.
 */
using System;
using Borland.Delphi;

namespace Ctlfield
{
  [TUnitName("Ctlfield")]
  public enum TFieldAlign : byte
  {
    faDefault,
    faRightJustify,
    faLeftJustify,
    NoneAlign
  }

  /// <summary>
  /// Each member is a single bit from 1 to 1024. Eleven bits do not fit in a byte, so the set is
  /// stored as a ushort.
  /// </summary>
  [Serializable]
  [TSetElementType(typeof(CtlType.TFieldKind))]
  [Flags]
  internal enum FieldKindSet : ushort
  {
    fkNumeric = 1,
    fkAmount = 2,
    fkCurrency = 4,
    fkDate = 8,
    fkEnclCon = 16,
    fkEnclNo = 32,
    fkPercent = 64,
    fkShare = 128,
    fkSSN = 256,
    fkText = 512,
    fkInstanceNo = 1024,
  }
}
