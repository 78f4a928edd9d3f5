/*
 * Gives TSplashForm a nested MetaClass. Its constructor records TSplashForm's type handle and
 * class parent, and its two overrides create a TSplashForm from an owner alone or together with
 * Dummy and CreateMode.
 */
namespace SplashFormUnit {
	using System;
	using Borland.Delphi;
	using Borland.Vcl;
	[TUnitName("SplashFormUnit")]
	public partial class TSplashForm : TForm {
		[CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
		new public class MetaClass : TForm.__n5b1e0a34e8ae09a62a0eb5a3 {
			public MetaClass() {
				FInstanceTypeHandle = typeof(TSplashForm).TypeHandle;
				FClassParent = TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
			}
			static MetaClass() {
				// The instance is stored first, so TSplashForm's class constructor, which runs
				// next, already sees MetaClassInstance assigned.
				MetaClassInstance = new TSplashForm.MetaClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSplashForm).TypeHandle);
			}
			public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner) {
				return new TSplashForm(AOwner);
			}
			/// <summary>
			/// Dummy and CreateMode default to zero when omitted and are passed unchanged to the
			/// constructor.
			/// </summary>
			public override object __n031d950c2947446590b0e203(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(default(int))] int Dummy, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue((TCustomForm.__n0be0df517a220723ab663310)default(int))] TCustomForm.__n0be0df517a220723ab663310 CreateMode) {
				return new TSplashForm(AOwner, Dummy, CreateMode);
			}
		}
	}
}
