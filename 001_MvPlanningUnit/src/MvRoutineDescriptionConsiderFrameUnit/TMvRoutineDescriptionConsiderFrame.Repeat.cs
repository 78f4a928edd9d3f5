/*
 * VCL frame for the routine-description consider view that implements IAuditViewGui; its
 * constructor only forwards the owner to TFrame.
 */
using System.ComponentModel;
using System.Windows.Forms;

using AuditMvViewUnit;
using BaseAppStorageUnit;
using MvNavigationTreeUnit;
using MvModelUnit;


namespace MvRoutineDescriptionConsiderFrameUnit
{
#pragma warning disable 109
    public partial class TMvRoutineDescriptionConsiderFrame :
            Borland.Vcl.TFrame, IAuditViewGui
    {

        public TMvRoutineDescriptionConsiderFrame(System.ComponentModel.Component AOwner)
            : base(AOwner)
        {
        }


       
    }
}
