/*
 * Defines the metaclass object for TActionWcgwForm. A single Instance, made once in the static
 * constructor, holds the form's type handle and points to TForm's metaclass. Its overridden Create
 * and CreateNew turn a call through a TForm._Class reference into a new TActionWcgwForm.
 */
using Borland.Delphi;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace ActionWcgwFormUnit
{
    [Borland.Delphi.TUnitName("ActionWcgwFormUnit")]
    public partial class TActionWcgwForm : Borland.Vcl.TForm
    {
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public partial class _Class : Borland.Vcl.TForm._Class
        {
            public _Class()
            {
                FInstanceTypeHandle = typeof(TActionWcgwForm).TypeHandle;
                FClassParent = Borland.Vcl.TForm._Class.Instance;
            }
            
            static _Class()
            {
                // The singleton is assigned before RunClassConstructor, so the form's static
                // initialization can already reach it.
                Instance = new TActionWcgwForm.@_Class();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TActionWcgwForm).TypeHandle);
            }

            public override object Create(Component AOwner)
            {
                return new TActionWcgwForm(AOwner);
            }

            public override object CreateNew(Component AOwner, [DefaultParameterValue(0)] System.Int32 Dummy, [DefaultParameterValue(default(Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310))] Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310 a)
            {
                return new TActionWcgwForm(AOwner, Dummy, a);
            }
        }
    }
}
