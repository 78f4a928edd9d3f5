/*
 * Supplies TRiskPanel_Frame's metaclass: one Instance from the static constructor, linked to
 * TFrame's metaclass, with a Create override that builds the panel frame for a given owner.
 */
using Borland.Delphi;
using System.ComponentModel;

namespace RiskPanelFrameUnit {

    [Borland.Delphi.TUnitName("RiskPanelFrameUnit")]
    public partial class TRiskPanel_Frame : Borland.Vcl.TFrame
    {
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public partial class _Class : Borland.Vcl.TFrame._Class
        {
            public _Class()
            {
                FInstanceTypeHandle = typeof(TRiskPanel_Frame).TypeHandle;
                FClassParent = Borland.Vcl.TFrame._Class.Instance;
            }
            
            static _Class()
            {
                Instance = new TRiskPanel_Frame.@_Class();
                // Instance is stored before the frame's static constructor is forced to run.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRiskPanel_Frame).TypeHandle);
            }

            public override object Create(Component AOwner)
            {
                return new TRiskPanel_Frame(AOwner);
            }
        }
    }
}
