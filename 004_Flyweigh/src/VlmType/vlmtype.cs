/*
 * Defines two plain data records. PRECT_STRUCT is byte-packed with a sequential layout, so its
 * field order and sizes stay fixed. TPrnRec has an automatic layout and holds points, integers and
 * a pointer-sized DC field.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace VlmType
{
  /// <summary>
  /// Pack = 1 removes padding, so two TPoints are followed directly by two 2-byte ushorts.
  /// </summary>
  [StructLayoutAttribute(LayoutKind.Sequential, Pack = 1)]
  [TUnitNameAttribute("VlmType")]
  public struct PRECT_STRUCT
  {
    public TPoint ptPosition;
    public TPoint ptSize;
    public ushort wStyle;
    public ushort wPattern;
  }
  
  [StructLayoutAttribute(LayoutKind.Auto)]
  internal struct TPrnRec
  {
    public TPoint Cur;
    public TPoint Finish;
    public int Height;
    public int Left;
    public IntPtr DC;
  }
}
