/*
 * VCL frame for the planning summary view that implements IAuditViewGui; its constructor only
 * passes the owner component to the TFrame base.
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

namespace MvPlanning_SummaryViewUnit
{
#pragma warning disable 109
    public partial class TMvPlanning_SummaryFrame :
        Borland.Vcl.TFrame, IAuditViewGui
    {

        public TMvPlanning_SummaryFrame(System.ComponentModel.Component AOwner)
        : base(AOwner)
        {
        }
    }
}
