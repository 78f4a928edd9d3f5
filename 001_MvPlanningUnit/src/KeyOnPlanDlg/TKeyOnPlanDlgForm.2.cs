using System.ComponentModel;
using System.Windows.Forms;

using ACompClasses;
using ApplicationConnection;
using TellanexClasses;
using TellanexInformation;
using ZalteVan;
using TellanexReport;
using AuditInformation;
using AuditPrint;
using BaseAppStorageUnit;
using BitmapHandler;
using DCPcrypt;
using DropTargetUnit;
using ExternalDocumentHandler;
using ExternalDocumentUnit;
using FileHandlingMessage;
using FileUtils;
using INamelessClassHandler;
using LanguageHandler;
using CyveviaCopyDocDataUnit;
using MessageBoxHandler;
using MessageIf;
using Microsoft.Win32;
using MvControls1_0_R_Namespace;
using MvModelUnit;
using MvNavigationTreeUnit;
using MwFormProfileUnit;
using NavigationViewTypesUnit;
using ResDialogHandlerUnit;
using SelectDocFormViewUnit;
using SvdUtils;
using SystemUtils;
using WordAppMainUnit;
using AuditMvViewUnit;

namespace KeyOnPlanDlg
{
#pragma warning disable 109
    /// <summary>
    /// Dialog form shell used by the key-on-plan report, whose constructor takes this exact type.
    /// Renaming or moving it breaks that report.
    /// </summary>
    public class TKeyOnPlanDlgForm : Borland.Vcl.TForm
    {
        /// <summary>
        /// Owner-only constructor, handed straight to the VCL form base.
        /// </summary>
        public TKeyOnPlanDlgForm(Component AOwner)
        : base(AOwner)
        {

        } // }}
    }
}
