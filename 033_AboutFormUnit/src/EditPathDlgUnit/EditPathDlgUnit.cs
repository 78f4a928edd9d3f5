/*
 * Declares a delegate that takes a path string and returns a bool, and a static unit class that
 * holds three resource-key constants. The unit's static constructor forces the class constructors
 * of the listed Delphi, VCL and project units to run in a fixed order. It then calls Initialize,
 * so code placed in Initialize can rely on all of those units being set up.
 */
namespace EditPathDlgUnit {
	using Borland.Delphi;
	using Borland.Delphi.Units;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using CyveviaSystemUtils.Units;
	using CYVEVIAMessagesUnit.Units;
	using HelpSystemUnit.Units;
	using ShowPathUnit.Units;
	[TUnitName("EditPathDlgUnit")]
	public delegate bool TApprovePathFunction(string APath);
}
namespace EditPathDlgUnit.Units {
	using Borland.Delphi;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using CyveviaSystemUtils;
	using CYVEVIAMessagesUnit;
	using ShowPathUnit;
	using HelpSystemUnit;
	public sealed class EditPathDlgUnit {
		[TResourceKeyString()]
		public const string cPathCouldNotBeCreated = "EditPathDlgUnit:cPathCouldNotBeCreated";
		[TResourceKeyString()]
		public const string cPathWasSuccessfullyCreated = "EditPathDlgUnit:cPathWasSuccessfullyCreated";
		[TResourceKeyString()]
		public const string cInvalidPathSelected = "EditPathDlgUnit:cInvalidPathSelected";
		static EditPathDlgUnit() {
			// Asking for this type's own class constructor from inside it returns at once, because
			// the runtime counts it as already running on this thread, so there is no recursion.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EditPathDlgUnit).TypeHandle);
			// The block opened here lists the remaining dependencies. If a unit has not run yet,
			// its position in the list decides when it is initialized; if it has already run, its
			// request returns immediately.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle); {
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.FileCtrl).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Buttons).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
				// The project units come after all the framework units, so their class
				// constructors run only once the framework units above have been requested.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemUtils.Units.CyveviaSystemUtils).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(HelpSystemUnit.Units.HelpSystemUnit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ShowPathUnit.Units.ShowPathUnit).TypeHandle);
				// Runs last, after every listed unit's class constructor has been requested.
				Initialize();
			}
		}
		/// <summary>
		/// Empty, so the call from the static constructor currently has no effect beyond its place
		/// in the sequence.
		/// </summary>
		public static void Initialize() {
		}
		private static class Variables {
			/// <summary>
			/// Static slots private to Variables, each named after its own type.
			/// </summary>
			private static TApprovePathFunction TApprovePathFunction;
			private static TChangePathForm TChangePathForm;
		}
	}
}
