namespace MvAuditStep_Swe_Unit
{
	using System.Runtime.InteropServices;
	using AuditStorageUnit;
	using MvAuditStepModelsUnit;
	using MvModelUnit;

	/// <summary>
	/// Interface part of Delphi unit 'MvAuditStep_Swe_Unit'
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
	internal struct StepContext
	{
		public TAuditStorageUnit AuditStorageUnit;
		public TPostMd PostMd;
		public TMd PostList;
		public TStepMd Step;
	}
}
