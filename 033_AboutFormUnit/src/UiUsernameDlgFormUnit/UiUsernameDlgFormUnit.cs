/*
 * Gives TUserNameDlgForm a MetaClass that creates instances from an owner, with or without Dummy
 * and CreateMode, and defines the UiUsernameDlgFormUnit class. That class's static constructor
 * initializes the framework units and then HelpSystemUnit, in that order, before it calls the
 * empty Initialize.
 */
namespace UiUsernameDlgFormUnit {
	using System;
	using System.ComponentModel;
	using Borland.Delphi;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using HelpSystemUnit.Units;
	using UiUsernameDlgFormUnit;
	using HelpSystemUnit;
	[TUnitName("UiUsernameDlgFormUnit")]
	public partial class TUserNameDlgForm : TForm {
		[CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
		new public class MetaClass : TForm.__n5b1e0a34e8ae09a62a0eb5a3 {
			public MetaClass() {
				// Ties this metaclass to TUserNameDlgForm and takes its parent from
				// TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c.
				FInstanceTypeHandle = typeof(TUserNameDlgForm).TypeHandle;
				FClassParent = TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
			}
			static MetaClass() {
				// MetaClassInstance is assigned before TUserNameDlgForm's class constructor is
				// run, so that constructor can read it.
				MetaClassInstance = new TUserNameDlgForm.MetaClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TUserNameDlgForm).TypeHandle);
			}
			public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner) {
				return new TUserNameDlgForm(AOwner);
			}
			public override object __n031d950c2947446590b0e203(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(default(int))] int Dummy, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue((TCustomForm.__n0be0df517a220723ab663310)default(int))] TCustomForm.__n0be0df517a220723ab663310 CreateMode) {
				// Both trailing parameters default to zero and are forwarded as given.
				return new TUserNameDlgForm(AOwner, Dummy, CreateMode);
			}
		}
	}
}
namespace UiUsernameDlgFormUnit.Units {
	using System;
	using System.ComponentModel;
	using Borland.Delphi;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using HelpSystemUnit;
	public sealed partial class UiUsernameDlgFormUnit {
		static UiUsernameDlgFormUnit() {
			// A request for the class's own constructor while it is running returns without
			// recursion.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(UiUsernameDlgFormUnit).TypeHandle);
			// If a unit below has already been initialized elsewhere, its request returns at once,
			// so the order here matters only for units that have not yet run.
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
				// HelpSystemUnit is the only project unit requested, and it comes after every
				// framework unit.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(HelpSystemUnit.Units.HelpSystemUnit).TypeHandle);
				// Runs after every request above has completed.
				Initialize();
			}
		}
		public static void Initialize() {
		}
		private static class Variables {
			/// <summary>
			/// Private static slot named after its type.
			/// </summary>
			private static TUserNameDlgForm TUserNameDlgForm;
		}
	}
}
