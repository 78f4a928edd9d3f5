/*
 * Registers a metaclass for TActionControlForm, in the same pattern as the other form classes
 * here. One _Class Instance is made in the static constructor and carries the form's type handle,
 * with TForm's metaclass as parent. Because Create and CreateNew override TForm._Class, either
 * call made through that Instance builds a TActionControlForm.
 */
using Borland.Delphi;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace ActionControlFormUnit
{
    [Borland.Delphi.TUnitName("ActionControlFormUnit")]
    public partial class TActionControlForm : Borland.Vcl.TForm
    {
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public partial class _Class : Borland.Vcl.TForm._Class
        {
            public _Class()
            {
                FInstanceTypeHandle = typeof(TActionControlForm).TypeHandle;
                FClassParent = Borland.Vcl.TForm._Class.Instance;
            }
            
            static _Class()
            {
                Instance = new TActionControlForm.@_Class();
                // Forces TActionControlForm's static constructor after Instance is set;
                // RunClassConstructor does nothing if that constructor has already run.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TActionControlForm).TypeHandle);
            }

            public override object Create(Component AOwner)
            {
                return new TActionControlForm(AOwner);
            }

            public override object CreateNew(Component AOwner, [DefaultParameterValue(0)] System.Int32 Dummy, [DefaultParameterValue(default(Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310))] Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310 a)
            {
                return new TActionControlForm(AOwner, Dummy, a);
            }
        }
    }
}
