/*
 * Lists the stored procedure cache's ten parameter kinds as byte ordinals, from psptByte = 0 to
 * psptDateTime = 9.
 */
using Borland.Delphi;

namespace StoredProcedureCacheUnit
{
	[TUnitName("StoredProcedureCacheUnit")]
	public enum TPSParamType : byte
	{
		psptByte,
		psptSmallInt,
		psptInteger,
		psptCurrency,
		psptSingle,
		psptDouble,
		psptBoolean,
		psptString,
		psptMemo,
		psptDateTime
	};
}
