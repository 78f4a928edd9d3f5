/*
 * Gives TAccountClaimConnectionsForm its runtime metaclass. The static constructor builds the
 * single _Class Instance, and that constructor records the form's type handle and links TForm's
 * metaclass as parent. The Create and CreateNew overrides construct the form, so code holding a
 * TForm._Class reference that points at this Instance gets a TAccountClaimConnectionsForm back,
 * not a plain TForm.
 */
using Borland.Delphi;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace AccountClaimConnectionFormUnit
{
    [Borland.Delphi.TUnitName("AccountClaimConnectionFormUnit")]
    public partial class TAccountClaimConnectionsForm : Borland.Vcl.TForm
    {
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public partial class _Class : Borland.Vcl.TForm._Class
        {
            public _Class()
            {
                FInstanceTypeHandle = typeof(TAccountClaimConnectionsForm).TypeHandle;
                // Parent link to TForm's metaclass singleton, which continues the class chain
                // upward from this form.
                FClassParent = Borland.Vcl.TForm._Class.Instance;
            }
            
            static _Class()
            {
                Instance = new TAccountClaimConnectionsForm.@_Class();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TAccountClaimConnectionsForm).TypeHandle);
            }

            public override object Create(Component AOwner)
            {
                return new TAccountClaimConnectionsForm(AOwner);
            }

            public override object CreateNew(Component AOwner, [DefaultParameterValue(0)] System.Int32 Dummy, [DefaultParameterValue(default(Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310))] Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310 a)
            {
                return new TAccountClaimConnectionsForm(AOwner, Dummy, a);
            }
        }
    }
}
