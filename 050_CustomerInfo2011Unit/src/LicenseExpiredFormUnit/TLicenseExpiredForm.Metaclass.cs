/*
 * Defines the class-reference type for TLicenseExpiredForm, built the same way as the other form
 * metaclasses. It ties itself to the form's type handle and the TForm metaclass, stores one
 * instance from its static constructor, and creates forms from an owner.
 */
using System;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using CyveviaSystemTypes;

namespace LicenseExpiredFormUnit {
    [TUnitName("LicenseExpiredFormUnit")]
    public partial class TLicenseExpiredForm : TForm {
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public class TLicenseExpiredFormClass : TForm.__n5b1e0a34e8ae09a62a0eb5a3 {
            public TLicenseExpiredFormClass() {
                FInstanceTypeHandle = typeof(TLicenseExpiredForm).TypeHandle;
                FClassParent = TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
            }
            static TLicenseExpiredFormClass() {
                TLicenseExpiredForm.aq = new TLicenseExpiredForm.TLicenseExpiredFormClass();
                RuntimeHelpers.RunClassConstructor(typeof(TLicenseExpiredForm).TypeHandle);
            }
            public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner) {
                return new TLicenseExpiredForm(AOwner);
            }
            /// <summary>
            /// Dummy defaults to 0 and Env to its default, and all three arguments are handed
            /// unchanged to the form constructor.
            /// </summary>
            public override object __n031d950c2947446590b0e203(System.ComponentModel.Component AOwner, int Dummy = 0, TCustomForm.__n0be0df517a220723ab663310 Env = default(TCustomForm.__n0be0df517a220723ab663310)) {
                return new TLicenseExpiredForm(AOwner, Dummy, Env);
            }
        }
    }
}
