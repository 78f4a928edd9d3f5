namespace ImportFileDlgUnit
{
	using Borland.Delphi;

	/// <summary>
	/// Interface part of Delphi unit 'ImportFileDlgUnit'
	/// </summary>
	[TUnitNameAttribute("ImportFileDlgUnit")]
	public enum TImportFrom : sbyte
	{
		/// <summary>
		/// -1 means no source was chosen; real sources begin at 0.
		/// </summary>
		ifNone = -1, // 0xFF
		ifClosingTheBooks = 0x0, // 0
		ifSieFile = 0x1,
	}
}
