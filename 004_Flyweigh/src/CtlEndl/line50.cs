/*
 * Wraps a raw byte array in a value type marked as a 50-length short string. It converts
 * implicitly to and from byte[], and it produces text through helpers in
 * Borland.Delphi.Units.System.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace CtlEndl
{
  [StructLayoutAttribute(LayoutKind.Auto)]
  [TShortStringAttribute(50)]
  [TUnitNameAttribute("CtlEndl")]
  public struct line50 : IFormattable
  {
    public byte[] Data;
    
    public line50(byte[] Value)
    {
      // Stores the array reference, not a copy, so later writes to the caller's array show through
      // Data.
      Data = Value;
    }

    public static implicit operator line50 (byte[] Value)
    {
      line50 Result;
      
      Result .Data = Value;
      return Result;
    }

    public static implicit operator byte[] (line50 Value)
    {
      return Value.Data;
    }
    
    /// <summary>
    /// The conversion is done by the library helper; Data may be null when the struct is
    /// default-initialized.
    /// </summary>
    public override string ToString()
    {
      return Borland.Delphi.Units.System.__n433a4fb8f6cf7cb9320e9275(Data);
    }
    
    public string ToString(string AFormat, IFormatProvider AProvider)
    {
      return Borland.Delphi.Units.System.__nfec5edf5bb838e1b1db4365e(Data, AFormat, AProvider);
    }
  }
}
