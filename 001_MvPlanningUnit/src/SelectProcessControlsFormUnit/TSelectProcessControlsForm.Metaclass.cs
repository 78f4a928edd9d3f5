/*
 * Registers the metaclass for TSelectProcessControlsForm, following the form pattern used
 * throughout. The static constructor creates the single Instance and triggers the form's static
 * initialization, and the instance constructor records the type handle and TForm's metaclass. The
 * overridden Create and CreateNew return this form type from metaclass-based creation.
 */
using Borland.Delphi;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace SelectProcessControlsFormUnit
{
    [Borland.Delphi.TUnitName("SelectProcessControlsFormUnit")]
    public partial class TSelectProcessControlsForm : Borland.Vcl.TForm
    {
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public partial class _Class : Borland.Vcl.TForm._Class
        {
            public _Class()
            {
                FInstanceTypeHandle = typeof(TSelectProcessControlsForm).TypeHandle;
                // Parent link to TForm's metaclass singleton, as in the other form metaclasses.
                FClassParent = Borland.Vcl.TForm._Class.Instance;
            }
            
            static _Class()
            {
                Instance = new TSelectProcessControlsForm.@_Class();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSelectProcessControlsForm).TypeHandle);
            }

            public override object Create(Component AOwner)
            {
                // AOwner goes unchanged to the one-argument form constructor.
                return new TSelectProcessControlsForm(AOwner);
            }

            public override object CreateNew(Component AOwner, [DefaultParameterValue(0)] System.Int32 Dummy, [DefaultParameterValue(default(Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310))] Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310 a)
            {
                return new TSelectProcessControlsForm(AOwner, Dummy, a);
            }
        }
    }
}
