namespace MvPlanning_MaterialityNumberViewUnit
{
	using Borland.Delphi;

	/// <summary>
	/// Interface part of Delphi unit 'MvPlanning_MaterialityNumberViewUnit'
	/// </summary>
	[TUnitNameAttribute("MvPlanning_MaterialityNumberViewUnit")]
	public enum TKeyDlgChoise : byte
	{
		/// <summary>
		/// Value 1 means both kinds together, between the two single choices.
		/// </summary>
		kAPTA = 0x0, // 0
		kAPTAISA = 0x1,
		kISA = 0x2,
	}
}
