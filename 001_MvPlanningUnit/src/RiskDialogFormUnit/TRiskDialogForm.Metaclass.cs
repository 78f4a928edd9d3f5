/*
 * Defines TRiskDialogForm's metaclass. The static constructor builds one _Class Instance, which
 * stores the dialog's type handle and TForm's metaclass as parent, and then runs TRiskDialogForm's
 * static constructor. Create and CreateNew override the TForm factories, so calls through this
 * Instance return a TRiskDialogForm.
 */
using Borland.Delphi;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace RiskDialogFormUnit
{
    [Borland.Delphi.TUnitName("RiskDialogFormUnit")]
    public partial class TRiskDialogForm : Borland.Vcl.TForm
    {
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public partial class _Class : Borland.Vcl.TForm._Class
        {
            public _Class()
            {
                FInstanceTypeHandle = typeof(TRiskDialogForm).TypeHandle;
                FClassParent = Borland.Vcl.TForm._Class.Instance;
            }
            
            static _Class()
            {
                Instance = new TRiskDialogForm.@_Class();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRiskDialogForm).TypeHandle);
            }

            public override object Create(Component AOwner)
            {
                return new TRiskDialogForm(AOwner);
            }

            public override object CreateNew(Component AOwner, [DefaultParameterValue(0)] System.Int32 Dummy, [DefaultParameterValue(default(Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310))] Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310 a)
            {
                // All three arguments, including Dummy, pass unchanged to the three-argument form
                // constructor.
                return new TRiskDialogForm(AOwner, Dummy, a);
            }
        }
    }
}
