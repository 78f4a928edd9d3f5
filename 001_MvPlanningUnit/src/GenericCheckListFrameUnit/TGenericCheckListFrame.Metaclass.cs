/*
 * Supplies TGenericCheckListFrame's metaclass. A single Instance is made in the static constructor
 * and tied to TFrame's metaclass as parent, and its Create override builds this frame for a given
 * owner.
 */
using Borland.Delphi;
using System.ComponentModel;

namespace GenericCheckListFrameUnit
{
    [Borland.Delphi.TUnitName("GenericCheckListFrameUnit")]
    public partial class TGenericCheckListFrame : Borland.Vcl.TFrame
    {
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public partial class _Class : Borland.Vcl.TFrame._Class
        {
            public _Class()
            {
                FInstanceTypeHandle = typeof(TGenericCheckListFrame).TypeHandle;
                FClassParent = Borland.Vcl.TFrame._Class.Instance;
            }
            
            static _Class()
            {
                Instance = new TGenericCheckListFrame.@_Class();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TGenericCheckListFrame).TypeHandle);
            }

            /// <summary>
            /// Because this overrides TFrame._Class.Create, creation through a TFrame metaclass
            /// reference set to this Instance produces a TGenericCheckListFrame.
            /// </summary>
            public override object Create(Component aOwner)
            {
                return new TGenericCheckListFrame(aOwner);
            }
        }
    }
}
