/*
 * Gives TCaseLimiterDeleteForm a class-reference object derived from the TForm metaclass. Its
 * static constructor builds one instance and stores it on the form type. The two factory overrides
 * forward their arguments to the matching form constructors and return the new form as object,
 * which the caller must cast.
 */
using System;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using CyveviaSystemTypes;

namespace CaseLimiterDeleteFormUnit {
    [TUnitName("CaseLimiterDeleteFormUnit")]
    public partial class TCaseLimiterDeleteForm : TForm {
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class TCaseLimiterDeleteFormClass : TForm.__n5b1e0a34e8ae09a62a0eb5a3 {
            public TCaseLimiterDeleteFormClass() {
                FInstanceTypeHandle = typeof(TCaseLimiterDeleteForm).TypeHandle;
                FClassParent = TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
            }
            /// <summary>
            /// The metaclass instance is stored first, and then RunClassConstructor makes sure the
            /// form's own type initializer has run; the runtime runs that initializer at most once.
            /// </summary>
            static TCaseLimiterDeleteFormClass() {
                TCaseLimiterDeleteForm.aj = new TCaseLimiterDeleteForm.TCaseLimiterDeleteFormClass();
                RuntimeHelpers.RunClassConstructor(typeof(TCaseLimiterDeleteForm).TypeHandle);
            }
            public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner) {
                return new TCaseLimiterDeleteForm(AOwner);
            }
            public override object __n031d950c2947446590b0e203(System.ComponentModel.Component AOwner, int Dummy = 0, TCustomForm.__n0be0df517a220723ab663310 Env = default(TCustomForm.__n0be0df517a220723ab663310)) {
                return new TCaseLimiterDeleteForm(AOwner, Dummy, Env);
            }
        }
    }
}
