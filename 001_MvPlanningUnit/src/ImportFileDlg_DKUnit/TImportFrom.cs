namespace ImportFileDlg_DKUnit
{
	using Borland.Delphi;

	/// <summary>
	/// Interface part of Delphi unit 'ImportFileDlg_DKUnit'
	/// </summary>
	[TUnitNameAttribute("ImportFileDlg_DKUnit")]
	public enum TImportFrom : sbyte
	{
		/// <summary>
		/// Same layout as the other TImportFrom, but value 0 here means a text file instead of
		/// closing the books.
		/// </summary>
		ifNone = -1, // 0xFF
		ifTextFile = 0x0, // 0
		ifSieFile = 0x1,
	}
}
