/*
 * Provides the metaclass for TMvRoutineDescriptionFrame, a TFrame that also implements
 * IAuditViewGui. One Instance, made in the static constructor, carries the frame's type handle and
 * TFrame's metaclass as parent.
 */
using Borland.Delphi;
using System.ComponentModel;

namespace MvRoutineDescriptionViewUnit
{
    [Borland.Delphi.TUnitName("MvRoutineDescriptionViewUnit")]
    public partial class TMvRoutineDescriptionFrame : Borland.Vcl.TFrame, AuditMvViewUnit.IAuditViewGui
    {
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public partial class _Class : Borland.Vcl.TFrame._Class
        {
            public _Class()
            {
                FInstanceTypeHandle = typeof(TMvRoutineDescriptionFrame).TypeHandle;
                FClassParent = Borland.Vcl.TFrame._Class.Instance;
            }
            
            static _Class()
            {
                Instance = new TMvRoutineDescriptionFrame.@_Class();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMvRoutineDescriptionFrame).TypeHandle);
            }

            /// <summary>
            /// Overrides TFrame._Class.Create, so owner-based creation through this Instance
            /// returns the routine-description frame typed as object.
            /// </summary>
            public override object Create(Component AOwner)
            {
                return new TMvRoutineDescriptionFrame(AOwner);
            }
        }
    }
}
