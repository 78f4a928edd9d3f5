/*
 * Declares the format kind enum and a record that pairs a string list with an integer counter.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace NjXMLFieldFormatManagerUnit
{
    #region Delphi type TXMLFormatKind

    [TUnitName("NjXMLFieldFormatManagerUnit")]
    public enum TXMLFormatKind : byte { fkDefault, fkNumeric, fkBoolean, fkDate, fkTime, fkEnum }

    #endregion


    #region Delphi record StringListCounterFrame

    /// <summary>
    /// Auto layout lets the runtime choose field order, so the record has no fixed binary layout
    /// for interop.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    internal struct StringListCounterFrame
    {
      public Borland.Vcl.TStringList StringList;
      public System.Int32 Counter;
    }

    #endregion


}
