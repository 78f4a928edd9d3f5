namespace MessageRecordStreamHackUnit
{
	using Borland.Delphi;

	/// <summary>
	/// Interface part of Delphi unit 'MessageRecordStreamHackUnit'
	/// </summary>
	[TUnitNameAttribute("MessageRecordStreamHackUnit")]
	public enum TRsOpenState : byte
	{
		/// <summary>
		/// One value per direction, so a stream is opened either for reading or for writing.
		/// </summary>
		rsOpenRead = 0x0, // 0
		rsOpenWrite = 0x1,
	}
}
