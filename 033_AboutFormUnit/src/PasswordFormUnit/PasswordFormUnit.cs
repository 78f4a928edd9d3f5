/*
 * Gives TPasswordForm a MetaClass that creates instances and defines the PasswordFormUnit class,
 * whose static constructor initializes the units it depends on before it calls Initialize. Setup
 * runs the framework units first, then CYVEVIAMessagesUnit, UserNameAndPasswordFormUnit and
 * HelpSystemUnit.
 */
namespace PasswordFormUnit {
	using System;
	using System.ComponentModel;
	using Borland.Delphi;
	using Borland.Vcl;
	[TUnitName("PasswordFormUnit")]
	public partial class TPasswordForm : TForm {
		[CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
		new public class MetaClass : TForm.__n5b1e0a34e8ae09a62a0eb5a3 {
			public MetaClass() {
				// Records which type this metaclass creates and links its class parent to
				// TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c.
				FInstanceTypeHandle = typeof(TPasswordForm).TypeHandle;
				FClassParent = TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
			}
			static MetaClass() {
				// The instance is stored before TPasswordForm's class constructor runs, so code in
				// that constructor already sees MetaClassInstance set.
				MetaClassInstance = new TPasswordForm.MetaClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TPasswordForm).TypeHandle);
			}
			public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner) {
				// This is the owner-only creation path; it forwards AOwner to TPasswordForm's
				// one-argument constructor.
				return new TPasswordForm(AOwner);
			}
			public override object __n031d950c2947446590b0e203(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(default(int))] int Dummy, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue((TCustomForm.__n0be0df517a220723ab663310)default(int))] TCustomForm.__n0be0df517a220723ab663310 CreateMode) {
				// Forwards all three arguments; when they are omitted, Dummy and CreateMode both
				// default to zero.
				return new TPasswordForm(AOwner, Dummy, CreateMode);
			}
		}
	}
}
namespace PasswordFormUnit.Units {
	using System;
	using System.ComponentModel;
	using Borland.Delphi;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	public sealed partial class PasswordFormUnit {
		static PasswordFormUnit() {
			// Asking for this class's own class constructor while it is running returns
			// immediately instead of recursing.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PasswordFormUnit).TypeHandle);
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
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
				// UserNameAndPasswordFormUnit's static constructor itself requests HelpSystemUnit
				// and CYVEVIAMessagesUnit. As a result, the HelpSystemUnit request on the next
				// line finds that unit already run and returns at once.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(UserNameAndPasswordFormUnit.Units.UserNameAndPasswordFormUnit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(HelpSystemUnit.Units.HelpSystemUnit).TypeHandle);
				// Called only after every dependency above has been requested.
				Initialize();
			}
		}
		/// <summary>
		/// Has no body, so the call in the static constructor only fixes where any future setup
		/// code would run.
		/// </summary>
		public static void Initialize() {
		}
		private static class Variables {
			/// <summary>
			/// Private static slot named after its type, TPasswordForm.
			/// </summary>
			private static TPasswordForm TPasswordForm;
		}
	}
}
