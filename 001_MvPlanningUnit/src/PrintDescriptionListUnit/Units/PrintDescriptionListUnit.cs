/*
 * Forces its dependencies to initialize in order when the class is first used.
 * MvDescriptionListUnit lists this class back, forming a cycle.
 */
namespace PrintDescriptionListUnit.Units
{
	using System.Runtime.CompilerServices;
	using Borland.Delphi;
	using Borland.Vcl;
	using Borland.Delphi.Units;
	using Borland.Vcl.Units;
	
	public sealed class PrintDescriptionListUnit
	{
		#region Initialization
		static PrintDescriptionListUnit()
		{
			RuntimeHelpers.RunClassConstructor(typeof(PrintDescriptionListUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemTypes.Units.CyveviaSystemTypes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(MvNavigationTreeUnit.Units.MvNavigationTreeUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AuditPrint.Units.AuditPrint).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(MvUtilsUnit.Units.MvUtilsUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(RePaths.Units.RePaths).TypeHandle);
			// If MvDescriptionListUnit started this constructor, its own constructor is still in
			// progress on this thread. This call then returns immediately, and this class finishes
			// with MvDescriptionListUnit only partly initialized.
			RuntimeHelpers.RunClassConstructor(typeof(MvDescriptionListUnit.Units.MvDescriptionListUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ExtentEndlessFrameUnit.Units.ExtentEndlessFrameUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ReportTypesUnit.Units.ReportTypesUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AlreVia.Units.AlreVia).TypeHandle);
			// Runs after the list, including the possibly short-circuited entries.
			coz();
		}
		
		/// <summary>
		/// Empty. A call from elsewhere first completes the static constructor.
		/// </summary>
		public static void coz()
		{
		}
		#endregion
	}
}
