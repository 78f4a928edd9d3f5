namespace KeyRatioDlgUnit
{
	using Borland.Delphi;

	/// <summary>
	/// Interface part of Delphi unit 'KeyRatioDlgUnit'
	/// </summary>
	[TUnitNameAttribute("KeyRatioDlgUnit")]
	public enum TKeyRatioDialogType : byte
	{
		/// <summary>
		/// Value 0, so a default-initialised field reads as this type.
		/// </summary>
		krdtAdditionalInfoNeeded = 0x0, // 0
		krdtKeyRatio = 0x1,
		krdtIncomeStatement = 0x2,
		krdtBalanceSheet = 0x3,
	}
}
