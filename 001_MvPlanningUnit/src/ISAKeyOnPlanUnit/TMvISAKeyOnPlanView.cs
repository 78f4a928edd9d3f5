using System.ComponentModel;
using System.Windows.Forms;

using ACompClasses;
using ApplicationConnection;
using TellanexClasses;
using TellanexInformation;
using ZalteVan;
using TellanexReport;
using AuditInformation;
using AuditMvViewUnit;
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
using WordAppAidUnit;
using WordAppMainUnit;
using XmlFuncUnit;


namespace ISAKeyOnPlanUnit
{
#pragma warning disable 109
    /// <summary>
    /// Form shell for the ISA key-on-plan view. It sits in the ISAKeyOnPlanUnit namespace, not in
    /// the folder-named one, so callers have to import that namespace.
    /// </summary>
    public class TKeyOnPlanISAForm : Borland.Vcl.TForm
    {
        /// <summary>
        /// Owner-only constructor, handed straight to the VCL form base.
        /// </summary>
        public TKeyOnPlanISAForm(Component AOwner)
        : base(AOwner)
        {
        } // }}

    }

    /// <summary>
    /// Internal printout for the ISA key-on-plan view, visible only inside its assembly. Like the
    /// other normal printouts, it just forwards all five constructor arguments to the audit
    /// printout base.
    /// </summary>
    internal class TISAReport : TAuditNormalPrintout
    {
        /// <summary>
        /// Argument order must match the audit printout base, because every parameter is a plain
        /// string apart from the storage unit, so a swap would still compile.
        /// </summary>
        public TISAReport(
            string ReportName,
            TBaseAppStorageUnit AppStorageUnit,
            string Ind,
            string SignStr,
            string DateStr
        )
        : base(ReportName, AppStorageUnit, Ind, SignStr, DateStr)
        {

        } // }}
    }
}
