/*
 * Defines the class-reference type for TCaseLimiterForm in the same shape as the other form
 * metaclasses. The constructor ties it to the form's type handle and to the TForm metaclass as
 * parent, and the static constructor stores one instance on the form type.
 */
using System;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using CyveviaSystemTypes;

namespace CaseLimiterFormUnit {
    [TUnitName("CaseLimiterFormUnit")]
    public partial class TCaseLimiterForm : TForm {
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public class TCaseLimiterFormClass : TForm.__n5b1e0a34e8ae09a62a0eb5a3 {
            public TCaseLimiterFormClass() {
                FInstanceTypeHandle = typeof(TCaseLimiterForm).TypeHandle;
                FClassParent = TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
            }
            static TCaseLimiterFormClass() {
                TCaseLimiterForm.al = new TCaseLimiterForm.TCaseLimiterFormClass();
                RuntimeHelpers.RunClassConstructor(typeof(TCaseLimiterForm).TypeHandle);
            }
            public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner) {
                return new TCaseLimiterForm(AOwner);
            }
            /// <summary>
            /// Dummy defaults to 0 and Env to its default value, so a caller passing only the owner
            /// still reaches this three-argument form constructor.
            /// </summary>
            public override object __n031d950c2947446590b0e203(System.ComponentModel.Component AOwner, int Dummy = 0, TCustomForm.__n0be0df517a220723ab663310 Env = default(TCustomForm.__n0be0df517a220723ab663310)) {
                return new TCaseLimiterForm(AOwner, Dummy, Env);
            }
        }
    }
}
