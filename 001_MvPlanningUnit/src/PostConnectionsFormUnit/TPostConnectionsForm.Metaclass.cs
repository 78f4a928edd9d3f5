/*
 * Metaclass for the TPostConnectionsForm window, derived from TForm.__n5b1e0a34e8ae09a62a0eb5a3,
 * with FClassParent taken from that type's static member and its shared instance kept in bpn. Both
 * factories override the base ones, so form creation through a base-typed reference holding this
 * instance creates a TPostConnectionsForm. One factory needs only the owner component; the other
 * also passes Dummy and CreateMode.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Windows.Forms;
using Borland.Vcl;
using ReTypes;
using BaseAppStorageUnit;

namespace PostConnectionsFormUnit
{
    [Borland.Delphi.TUnitName("PostConnectionsFormUnit")]
    public partial class TPostConnectionsForm : TForm
    {
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public new partial class MetaTPostConnectionsForm : TForm.__n5b1e0a34e8ae09a62a0eb5a3
        {
            public MetaTPostConnectionsForm()
            {
                this.FInstanceTypeHandle = typeof(TPostConnectionsForm).TypeHandle;
                this.FClassParent = TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
            }

            static MetaTPostConnectionsForm()
            {
bpn = new TPostConnectionsForm.MetaTPostConnectionsForm();
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TPostConnectionsForm).TypeHandle);
            }

            public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
            {
                return new TPostConnectionsForm(AOwner);
            }

            public override object __n031d950c2947446590b0e203(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue(default(TCustomForm.__n0be0df517a220723ab663310))] TCustomForm.__n0be0df517a220723ab663310 CreateMode)
            {
                // Dummy is recorded with default 0, and CreateMode with default(...), which is the
                // zero value of that enum. Both are passed on untouched.
                return new TPostConnectionsForm(AOwner, Dummy, CreateMode);
            }
        }
    }
}
