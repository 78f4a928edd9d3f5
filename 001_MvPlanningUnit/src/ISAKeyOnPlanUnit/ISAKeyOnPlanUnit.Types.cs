/*
 * Declares three small value types, holding a pair of TDateTime bounds, a single string and a
 * radio button name, plus a byte-backed enum of six row kinds numbered 0 through 5.
 */
namespace ISAKeyOnPlanUnit
{
	using System.Runtime.InteropServices;
	using Borland.Delphi;

	/// <summary>
	/// Interface part of Delphi unit 'ISAKeyOnPlanUnit'
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
	internal struct PeriodRange
	{
		public TDateTime StartDate;
		public TDateTime EndDate;
	}
	[StructLayout(LayoutKind.Auto)]
	internal struct StrFrame
	{
		public string Str;
	}
	[StructLayout(LayoutKind.Auto)]
	internal struct RadioButtonFrame
	{
		public string RadiobuttonName;
	}
	[TUnitNameAttribute("ISAKeyOnPlanUnit")]
	public enum TKeyAmRowType : byte
	{
		KARow1 = 0x0, // 0
		KARow2 = 0x1,
		KARow3 = 0x2,
		KARow4 = 0x3,
		KARow5 = 0x4,
		KARow6 = 0x5,
	}
}
