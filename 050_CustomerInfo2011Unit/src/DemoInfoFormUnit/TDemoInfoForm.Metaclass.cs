/*
 * Defines the class-reference type for TDemoInfoForm, following the same pattern as the other form
 * metaclasses. The constructor sets the type handle and the TForm parent link, and the static
 * constructor creates one shared instance. The factories forward the owner, Dummy and Env to the
 * form constructors.
 */
using System;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using CyveviaSystemTypes;

namespace DemoInfoFormUnit {
    [TUnitName("DemoInfoFormUnit")]
    public partial class TDemoInfoForm : TForm {
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class TDemoInfoFormClass : TForm.__n5b1e0a34e8ae09a62a0eb5a3 {
            public TDemoInfoFormClass() {
                FInstanceTypeHandle = typeof(TDemoInfoForm).TypeHandle;
                FClassParent = TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
            }
            /// <summary>
            /// Runs once per application domain, when the metaclass is first used;
            /// RunClassConstructor then triggers the form's type initializer.
            /// </summary>
            static TDemoInfoFormClass() {
                TDemoInfoForm.ap = new TDemoInfoForm.TDemoInfoFormClass();
                RuntimeHelpers.RunClassConstructor(typeof(TDemoInfoForm).TypeHandle);
            }
            public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner) {
                return new TDemoInfoForm(AOwner);
            }
            public override object __n031d950c2947446590b0e203(System.ComponentModel.Component AOwner, int Dummy = 0, TCustomForm.__n0be0df517a220723ab663310 Env = default(TCustomForm.__n0be0df517a220723ab663310)) {
                return new TDemoInfoForm(AOwner, Dummy, Env);
            }
        }
    }
}
