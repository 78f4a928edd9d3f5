/*
 * Owns the lifetime of the shared TDelfPackageData.FInstance object: nothing is created at
 * initialization, and at program finalization the instance is freed and the field set to null. The
 * static constructor initializes the units it depends on, among them the zip-file, sorted-list,
 * MelneDex and string-resource units. It then queues Finalization with the runtime and runs the
 * empty initialization section.
 */
using System;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;

namespace DelfPackageDataUnit.Units
{
	/// <summary>
	/// Unit DelfPackageDataUnit
	/// </summary>
	public sealed class DelfPackageDataUnit
	{
		
		public static void Finalization()
		{
			// FreeAndNil takes a ref Object, and C# will not pass a field of a different declared
			// type by ref. The field is therefore routed through an Object local.
			Object TDelfPackageData_tempvar_1 = TDelfPackageData.FInstance;
			Borland.Vcl.Units.SysUtils.FreeAndNil(ref TDelfPackageData_tempvar_1);
			// After FreeAndNil the local is null, so the as cast writes null back and later code
			// sees no instance rather than a freed one.
			TDelfPackageData.FInstance = TDelfPackageData_tempvar_1 as TDelfPackageData;
		}

		/// <summary>
		/// Unit initialization
		/// </summary>
		public static void initialization_section()
		{
		}
		
		private static class TDataStatics
		{
			 private static TDelfPageData TDelfPageData;
			 private static Borland.Delphi.AnsiChar[] TPages;
			 private static TDelfFormData TDelfFormData;
			 private static TDelfTargetData TDelfTargetData;
			 private static TDelfTargetData[] TDelfTargetArr;
			 private static UInt16[] TEndlessFields;
			 private static TDelfEndlessData TDelfEndlessData;
			 private static TDelfPackageData TDelfPackageData;

		}

		// If this class has an initialization section, it will call the method
		// "initialization_section" during its static constructor.
		static DelfPackageDataUnit()
		{
			RuntimeHelpers.RunClassConstructor(typeof(DelfPackageDataUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAZipFileUnit.Units.CYVEVIAZipFileUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SortedObjectListUnit.Units.SortedObjectListUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(MelneDex.Units.MelneDex).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DelfTypesUnit.Units.DelfTypesUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.WinUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemUtils.Units.CyveviaSystemUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DelfModelManagerStrings.Units.DelfModelManagerStrings).TypeHandle);
			// Finalization is queued before initialization_section, so the free is scheduled
			// whatever the initialization does.
			Borland.Delphi.Units.System.AddFinalization(new _FinalizeHandler(Finalization));
			initialization_section();
		}
	}
}
