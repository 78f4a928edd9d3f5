namespace MvCalculationUnit
{
	using System.Runtime.InteropServices;
	using AuditStorageUnit;

	/// <summary>
	/// Interface part of Delphi unit 'MvCalculationUnit'
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
	internal struct FirstCalculationContext
	{
		public TAuditStorageUnit AuditStorageUnit;
	}
	[StructLayout(LayoutKind.Auto)]
	internal struct SecondCalculationContext
	{
		public TAuditStorageUnit AuditStorageUnit;
	}
}
