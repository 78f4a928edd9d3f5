/*
 * Byte enum of systems; arsInfoDelfi shares value 3 with sysRevisjon, and sysEnd (8) follows the
 * last system.
 */
namespace DorviLio
{
	#region Types
	
	[Borland.Delphi.TUnitNameAttribute("DorviLio")]
	public enum TAkRegSystem : byte
	{
		sysInvalid = 0,
		sysSkatt = 1,
		sysAkslutt = 2,
		sysRevisjon = 3,
		arsInfoDelfi = sysRevisjon,
		sysDokument = 4,
		sysAnalyse = 5,
		sysBureau = 6,
		sysKonsern = 7,
		sysEnd = 8
	}
	#endregion
}
