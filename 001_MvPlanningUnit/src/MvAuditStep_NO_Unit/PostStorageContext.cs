namespace MvAuditStep_NO_Unit
{
	using System.Runtime.InteropServices;
	using AuditStorageUnit;

	/// <summary>
	/// Interface part of Delphi unit 'MvAuditStep_NO_Unit'
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
	internal struct PostStorageContext
	{
		public TAuditStorageUnit AuditStorageUnit;
		public string CurrPost;
	}
}
