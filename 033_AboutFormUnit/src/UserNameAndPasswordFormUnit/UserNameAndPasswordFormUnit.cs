/*
 * Gives TUserNameAndPasswordForm a MetaClass that builds instances from an owner, optionally with
 * Dummy and CreateMode. It also defines the unit class that holds the cPasswordsNotSameMsg
 * resource key. The unit's static constructor initializes the framework units, then HelpSystemUnit
 * and CYVEVIAMessagesUnit, and finally calls the empty Initialize. PasswordFormUnit requests this
 * unit's class constructor, so this sequence also runs as part of PasswordFormUnit's
 * initialization.
 */
namespace UserNameAndPasswordFormUnit {
	using System;
	using System.ComponentModel;
	using Borland.Delphi;
	using Borland.Vcl;
	[TUnitName("UserNameAndPasswordFormUnit")]
	public partial class TUserNameAndPasswordForm : TForm {
		[CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
		new public class MetaClass : TForm.__n5b1e0a34e8ae09a62a0eb5a3 {
			public MetaClass() {
				// Names TUserNameAndPasswordForm as the created type and sets the class parent
				// from the TForm metaclass member.
				FInstanceTypeHandle = typeof(TUserNameAndPasswordForm).TypeHandle;
				FClassParent = TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
			}
			static MetaClass() {
				// Stored before TUserNameAndPasswordForm's class constructor runs, so that
				// constructor sees MetaClassInstance already set.
				MetaClassInstance = new TUserNameAndPasswordForm.MetaClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TUserNameAndPasswordForm).TypeHandle);
			}
			public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner) {
				// Owner-only path to the one-argument constructor.
				return new TUserNameAndPasswordForm(AOwner);
			}
			public override object __n031d950c2947446590b0e203(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(default(int))] int Dummy, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue((TCustomForm.__n0be0df517a220723ab663310)default(int))] TCustomForm.__n0be0df517a220723ab663310 CreateMode) {
				// Dummy and CreateMode default to zero and are passed through unchanged.
				return new TUserNameAndPasswordForm(AOwner, Dummy, CreateMode);
			}
		}
	}
}
namespace UserNameAndPasswordFormUnit.Units {
	using System;
	using System.ComponentModel;
	using Borland.Delphi;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	public sealed partial class UserNameAndPasswordFormUnit {
		/// <summary>
		/// The value is a lookup key made of the unit name, a colon and the constant name, not the
		/// message text shown to the user.
		/// </summary>
		[TResourceKeyString()]
		public const string cPasswordsNotSameMsg = "UserNameAndPasswordFormUnit:cPasswordsNotSameMsg";
		/// <summary>
		/// Runs each listed unit's static constructor in order before Initialize. HelpSystemUnit
		/// and CYVEVIAMessagesUnit come last.
		/// </summary>
		static UserNameAndPasswordFormUnit() {
			// Returns at once because this class constructor is already running on the current
			// thread.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(UserNameAndPasswordFormUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle); {
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
				// In this list Messages is requested after SysUtils. Any unit already initialized
				// by another caller returns immediately, so the order only decides first-time
				// setup.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(HelpSystemUnit.Units.HelpSystemUnit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
				Initialize();
			}
		}
		/// <summary>
		/// Empty body, so the call above runs nothing yet.
		/// </summary>
		public static void Initialize() {
		}
		private static class Variables {
			/// <summary>
			/// Private static slot named after its type.
			/// </summary>
			private static TUserNameAndPasswordForm TUserNameAndPasswordForm;
		}
	}
}
