/*
 * Supplies the class-reference type for TLicenseInformationForm. Its constructor records the
 * form's type handle and takes FClassParent from the TForm metaclass. Its static constructor
 * stores one shared instance on the form type before forcing the form's type initializer, and its
 * factories return new forms from an owner.
 */
using System;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using CyveviaSystemTypes;

namespace LicenseInformationFormUnit {
    [TUnitName("LicenseInformationFormUnit")]
    public partial class TLicenseInformationForm : TForm {
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public class TLicenseInformationFormClass : TForm.__n5b1e0a34e8ae09a62a0eb5a3 {
            public TLicenseInformationFormClass() {
                FInstanceTypeHandle = typeof(TLicenseInformationForm).TypeHandle;
                FClassParent = TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
            }
            static TLicenseInformationFormClass() {
                TLicenseInformationForm.ao = new TLicenseInformationForm.TLicenseInformationFormClass();
                RuntimeHelpers.RunClassConstructor(typeof(TLicenseInformationForm).TypeHandle);
            }
            public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner) {
                return new TLicenseInformationForm(AOwner);
            }
            /// <summary>
            /// Overload for the constructor that takes Dummy and Env; both have defaults, so
            /// callers may omit them.
            /// </summary>
            public override object __n031d950c2947446590b0e203(System.ComponentModel.Component AOwner, int Dummy = 0, TCustomForm.__n0be0df517a220723ab663310 Env = default(TCustomForm.__n0be0df517a220723ab663310)) {
                return new TLicenseInformationForm(AOwner, Dummy, Env);
            }
        }
    }
}
