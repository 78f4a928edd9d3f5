namespace MvAuditStep_Enu_Unit
{
	using System.Runtime.InteropServices;
	using AuditStorageUnit;

	/// <summary>
	/// Interface part of Delphi unit 'MvAuditStep_Enu_Unit'
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
	internal struct AuditStorageContext
	{
		public TAuditStorageUnit AuditStorageUnit;
	}
}
