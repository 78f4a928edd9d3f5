namespace MvFollowUpCheckListUnit
{
	using System.Runtime.InteropServices;
	using BaseAppStorageUnit;
	using AuditStorageUnit;

	/// <summary>
	/// Interface part of Delphi unit 'MvFollowUpCheckListUnit'
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
	internal struct StorageUnitsContext
	{
		/// <summary>
		/// Carries both storage units, the base one and the audit one, for the checklist routines.
		/// </summary>
		public TBaseAppStorageUnit AppStorageUnit;
		public TAuditStorageUnit AuditStorageUnit;
	}
}
