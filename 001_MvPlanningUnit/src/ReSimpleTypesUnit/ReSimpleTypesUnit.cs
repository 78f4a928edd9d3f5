/*
 * Declares TNumbers, a set type over byte, and TReUser, a record marked TShortString(6) that wraps
 * a byte array. TReUser converts implicitly to and from byte[], and its ToString overloads pass
 * Data to runtime helpers to get text.
 */
namespace ReSimpleTypesUnit
{
  using System;
  using System.Runtime.InteropServices;
  using Borland.Delphi;

                      
  [TSetElementType(typeof(byte))]
  public class TNumbers : TUniqueTypeModifier
  {
    public TNumbers() : base() {
    }
    
  }
  
  /// <summary>
  /// Represents the Delphi type of record ReSimpleTypesUnit.
  /// TReUser
  /// </summary>
  [StructLayout(LayoutKind.Auto), TShortString(6), TUnitName("ReSimpleTypesUnit")]
  public struct TReUser : IFormattable
  {
    /// <summary>
    /// The implicit conversions assign this array reference directly, so the record and the byte[]
    /// it came from share one array.
    /// </summary>
    public byte[] Data;
    
    
    public TReUser(byte[] Value)
    {this.Data = Value;}
    
    public static implicit operator TReUser(byte[] Value)
    {
      ReSimpleTypesUnit.TReUser Result = new ReSimpleTypesUnit.TReUser();
      Result.Data = Value;
      return Result;
    }
    
    public static implicit operator byte[](ReSimpleTypesUnit.TReUser Value) {return Value.Data;}
    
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
