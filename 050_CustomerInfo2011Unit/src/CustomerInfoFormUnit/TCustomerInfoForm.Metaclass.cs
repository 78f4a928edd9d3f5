/*
 * Gives TCustomerInfoForm a class-reference object under the TForm metaclass. The constructor
 * records the form's type handle and parent link, and the static constructor stores one instance
 * on the form type. The factory overrides return new forms built from an owner, optionally with
 * Dummy and Env.
 */
using System;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using CustomerInfoUnit;

namespace CustomerInfoFormUnit {
    [TUnitName("CustomerInfoFormUnit")]
    public partial class TCustomerInfoForm : TForm {
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class TCustomerInfoFormClass : TForm.__n5b1e0a34e8ae09a62a0eb5a3 {
            public TCustomerInfoFormClass() {
                FInstanceTypeHandle = typeof(TCustomerInfoForm).TypeHandle;
                FClassParent = TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
            }
            static TCustomerInfoFormClass() {
                TCustomerInfoForm.am = new TCustomerInfoForm.TCustomerInfoFormClass();
                RuntimeHelpers.RunClassConstructor(typeof(TCustomerInfoForm).TypeHandle);
            }
            /// <summary>
            /// Returns object, so callers cast the result to TCustomerInfoForm or a base form type.
            /// </summary>
            public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner) {
                return new TCustomerInfoForm(AOwner);
            }
            public override object __n031d950c2947446590b0e203(System.ComponentModel.Component AOwner, int Dummy = 0, TCustomForm.__n0be0df517a220723ab663310 Env = default(TCustomForm.__n0be0df517a220723ab663310)) {
                return new TCustomerInfoForm(AOwner, Dummy, Env);
            }
        }
    }
}
