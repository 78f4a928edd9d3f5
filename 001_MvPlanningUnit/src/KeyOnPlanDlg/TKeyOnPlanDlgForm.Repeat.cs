/*
 * Key-on-plan dialog form whose constructor only forwards its owner component to the VCL TForm
 * base; TKeyOnPlanReport takes an instance of it as its form.
 */
using System.ComponentModel;
using System.Windows.Forms;

using ZalteVan;
using AuditPrint;
using BaseAppStorageUnit;
using ExternalDocumentUnit;
using Microsoft.Win32;
using MvModelUnit;
using MvNavigationTreeUnit;
using NavigationViewTypesUnit;
using AuditMvViewUnit;

namespace KeyOnPlanDlg
{
#pragma warning disable 109
    public partial class TKeyOnPlanDlgForm : Borland.Vcl.TForm
    {
        public TKeyOnPlanDlgForm(Component AOwner)
        : base(AOwner)
        {

        } // }}
    }
}
