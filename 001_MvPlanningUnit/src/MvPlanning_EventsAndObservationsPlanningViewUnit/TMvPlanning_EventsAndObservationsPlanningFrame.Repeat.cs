/*
 * VCL frame for the events-and-observations planning view that also implements IAuditViewGui; its
 * constructor passes the owner component to the TFrame base and does nothing more.
 */
using System.ComponentModel;
using System.Windows.Forms;

using MvNavigationTreeUnit;
using AuditMvViewUnit;
using Microsoft.Win32;
using ExternalDocumentUnit;
using BaseAppStorageUnit;

using MvModelUnit;
using MvSummaryReviewUnit;
using NavigationViewTypesUnit;

namespace MvPlanning_EventsAndObservationsPlanningViewUnit
{
#pragma warning disable 109
    public partial class TMvPlanning_EventsAndObservationsPlanningFrame :
        Borland.Vcl.TFrame, IAuditViewGui
    {

        public TMvPlanning_EventsAndObservationsPlanningFrame(System.ComponentModel.Component AOwner)
        : base(AOwner)
        {
        }
    }
}
