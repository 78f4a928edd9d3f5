/*
 * Holds no state: its static constructor forces the VCL form units, the Mv model-view units and
 * the account-row units to initialize in the listed order, then calls an empty Initialization. It
 * sits in an initialization cycle with SplitAccountRowAttributeUnit, which runs this type's static
 * constructor and is run by it in turn. Whichever of the two is touched first finishes last.
 */
namespace SplitAccountRowAttributeFormUnit.Units
{


	public sealed class SplitAccountRowAttributeFormUnit
	{
		/// <summary>
		/// Empty, so touching this type has no effect beyond initializing its dependencies.
		/// </summary>
		public static void Initialization()
		{
		}

		static SplitAccountRowAttributeFormUnit()
		{
			// The type's own initializer is already in progress on this thread, so this call
			// returns without doing anything.
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SplitAccountRowAttributeFormUnit).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
			// From here on the account-row units are initialized. Each RunClassConstructor call
			// finishes that type's static constructor, including any Initialization it calls,
			// before the next line runs, unless that type is already initializing on this thread.
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountVisualRows.Units.AccountVisualRows).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RowAccountUnit.Units.RowAccountUnit).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRowIntervalUnit.Units.AccountRowIntervalUnit).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.AppEvnts).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomVisualRows.Units.CustomVisualRows).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvModelViewControlsUnit.Units.MvModelViewControlsUnit).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvViewUnit.Units.MvViewUnit).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Grids).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvEndlessControlUnit.Units.MvEndlessControlUnit).TypeHandle);
			// Closes the cycle with SplitAccountRowAttributeUnit. If that type started
			// initialization, this call returns immediately, and its Initialization, which
			// registers the split-account attribute and frame, has not run yet.
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SplitAccountRowAttributeUnit.Units.SplitAccountRowAttributeUnit).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerTypes.Units.AccountRowManagerTypes).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RowUnit.Units.RowUnit).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RowAttributeUnit.Units.RowAttributeUnit).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRows.Units.AccountRows).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CYVEVIASettingsUnit.Units.CYVEVIASettingsUnit).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerStrings.Units.AccountRowManagerStrings).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(HelpSystemUnit.Units.HelpSystemUnit).TypeHandle);
			// CustomDataRows reaches this type indirectly through SplitAccountRowAttributeUnit;
			// when the chain began there, this call also returns early and AllRowManagers is still
			// null at this point.
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomDataRows.Units.CustomDataRows).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountIntervalUnit.Units.AccountIntervalUnit).TypeHandle);
			// Called only after all listed types, so anything added here could rely on them,
			// except a type caught mid-initialization in a cycle.
			SplitAccountRowAttributeFormUnit.Initialization();
		}

	}
}
