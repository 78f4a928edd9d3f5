/*
 * Declares value types holding a storage unit, or a tree node with a user name, and a byte-backed
 * merge result enum with three outcomes numbered 0 to 2.
 */
namespace MvAssignmentEntryViewUnit
{
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	using AuditStorageUnit;
	using MvModelUnit;

	/// <summary>
	/// Interface part of Delphi unit 'MvAssignmentEntryViewUnit'
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
	internal struct MergeTargetStorageContext
	{
		public TAuditStorageUnit LTargetAppStorage;
	}
	[StructLayout(LayoutKind.Auto)]
	internal struct MergeTargetTreeContext
	{
		public TMd LTargetTreeMd;
		public string AUserName;
	}
	[TUnitNameAttribute("MvAssignmentEntryViewUnit")]
	public enum TMergeResult : byte
	{
		mrNone = 0,
		mrCompleted = 1,
		mrUnused = 2,
	}
}
