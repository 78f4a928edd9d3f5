/*
 * Wraps a byte array as a value type that converts implicitly to and from byte[] and formats
 * itself through helper routines in Borland.Delphi.Units.System.
 */
namespace ReTypes
{
	using System;
	using System.Runtime.InteropServices;

	using Borland.Delphi;

	[StructLayout(LayoutKind.Auto)]
	[Borland.Delphi.TShortString(10)]
	[Borland.Delphi.TUnitName("ReTypes")]
	public struct TReVersion : IFormattable
	{
		public byte[] Data;
	
		public TReVersion(byte[] Value)
		{
			// Stores the caller's array reference without copying it, so later changes to that
			// array show through this value.
			this.Data = Value;
		}
	
		public static implicit operator TReVersion(byte[] Value)
		{
			TReVersion result;
			result.Data = Value;
			return result;
		}
	
		public static implicit operator byte[] (TReVersion Value)
		{
			return Value.Data;
		}
	
		public override string ToString()
		{
			return Borland.Delphi.Units.System.__n433a4fb8f6cf7cb9320e9275(this.Data);
		}
	
		public string ToString(string AFormat, IFormatProvider AProvider)
		{
			return Borland.Delphi.Units.System.__nfec5edf5bb838e1b1db4365e(this.Data, AFormat, AProvider);
		}
	} // record TReVersion
}//namespace
