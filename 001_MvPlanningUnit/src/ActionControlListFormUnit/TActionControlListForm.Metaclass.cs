/*
 * Supplies TActionControlListForm's metaclass. The static constructor creates the one _Class
 * Instance and then runs the form's own static initialization, and the instance constructor
 * records the type handle and TForm's metaclass as parent. The Create and CreateNew overrides make
 * metaclass-based creation yield this form type.
 */
using Borland.Delphi;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace ActionControlListFormUnit
{
    [Borland.Delphi.TUnitName("ActionControlListFormUnit")]
    public partial class TActionControlListForm : Borland.Vcl.TForm
    {
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public partial class _Class : Borland.Vcl.TForm._Class
        {
            public _Class()
            {
                FInstanceTypeHandle = typeof(TActionControlListForm).TypeHandle;
                FClassParent = Borland.Vcl.TForm._Class.Instance;
            }
            
            static _Class()
            {
                Instance = new TActionControlListForm.@_Class();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TActionControlListForm).TypeHandle);
            }

            public override object Create(Component AOwner)
            {
                return new TActionControlListForm(AOwner);
            }

            /// <summary>
            /// Passes AOwner, Dummy and the third argument straight through; no value is checked or
            /// changed here.
            /// </summary>
            public override object CreateNew(Component AOwner, [DefaultParameterValue(0)] System.Int32 Dummy, [DefaultParameterValue(default(Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310))] Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310 a)
            {
                return new TActionControlListForm(AOwner, Dummy, a);
            }
        }
    }
}
