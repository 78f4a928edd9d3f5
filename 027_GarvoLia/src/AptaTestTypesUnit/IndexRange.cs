/*
 * Declares an internal pair of ints, Index and Offset, whose field layout is left to the runtime.
 */
using System;
using StorageTypes;
using Borland.Delphi;
using Borland.Vcl;
using StorageXmlIndexUnit;
namespace AptaTestTypesUnit
{
  #region Local declarations
  [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
  internal struct IndexRange {
    public int Index;
    public int Offset;
  }
  #endregion
}
