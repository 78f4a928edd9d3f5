/*
 * VCL frame for the second events-and-observations planning view that also implements
 * IAuditViewGui; its constructor passes the owner component to the TFrame base and does nothing
 * more.
 */
using System.ComponentModel;
using System.Windows.Forms;
using AuditMvViewUnit;
using Microsoft.Win32;
using ExternalDocumentUnit;
using BaseAppStorageUnit;

using MvNavigationTreeUnit;
using MvModelUnit;
using MvSummaryReviewUnit;
using NavigationViewTypesUnit;

namespace MvPlanning_EventsAndObservationsPlanning2ViewUnit
{
#pragma warning disable 109
    public partial class TMvPlanning_EventsAndObservationsPlanning2Frame :
        Borland.Vcl.TFrame, IAuditViewGui
    {

        public TMvPlanning_EventsAndObservationsPlanning2Frame(System.ComponentModel.Component AOwner)
        : base(AOwner)
        {
        }
    }
}
