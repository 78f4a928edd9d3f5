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
using AuditMvViewUnit;


namespace MideTec
{
#pragma warning disable 109
	
	/// <summary>
	/// Form shell in this namespace, separate from the key-on-plan and base forms. It has no
	/// members of its own, so all behaviour comes from the VCL form base.
	/// </summary>
	public class TTellanexISAForm : Borland.Vcl.TForm
    {
        /// <summary>
        /// The owner is handed to the VCL base unchanged. The base decides what happens to the
        /// form's lifetime when its owner goes away.
        /// </summary>
        public TTellanexISAForm(Component AOwner)
        : base(AOwner)
        {
        } // }}
    }
}
