/*
 * Provides TLicenseExpiredExceptionForm with a TForm-derived class reference. Its static
 * constructor stores one shared instance on the form type and forces the form's type initializer.
 * Its two factories forward an owner, and optionally Dummy and Env, to the matching form
 * constructors and return the form as object.
 */
using System;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using CyveviaSystemTypes;

namespace LicenseExpiredExceptionFormUnit {
    [TUnitName("LicenseExpiredExceptionFormUnit")]
    public partial class TLicenseExpiredExceptionForm : TForm {
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class TLicenseExpiredExceptionFormClass : TForm.__n5b1e0a34e8ae09a62a0eb5a3 {
            /// <summary>
            /// FClassParent comes from the TForm metaclass's static __nb235c1e93c71e7796b98d39c,
            /// which links this class reference to its parent.
            /// </summary>
            public TLicenseExpiredExceptionFormClass() {
                FInstanceTypeHandle = typeof(TLicenseExpiredExceptionForm).TypeHandle;
                FClassParent = TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
            }
            static TLicenseExpiredExceptionFormClass() {
                TLicenseExpiredExceptionForm.ar = new TLicenseExpiredExceptionForm.TLicenseExpiredExceptionFormClass();
                RuntimeHelpers.RunClassConstructor(typeof(TLicenseExpiredExceptionForm).TypeHandle);
            }
            public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner) {
                return new TLicenseExpiredExceptionForm(AOwner);
            }
            public override object __n031d950c2947446590b0e203(System.ComponentModel.Component AOwner, int Dummy = 0, TCustomForm.__n0be0df517a220723ab663310 Env = default(TCustomForm.__n0be0df517a220723ab663310)) {
                return new TLicenseExpiredExceptionForm(AOwner, Dummy, Env);
            }
        }
    }
}
