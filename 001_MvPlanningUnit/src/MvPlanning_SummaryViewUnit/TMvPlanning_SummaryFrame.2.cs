using System.ComponentModel;
using System.Windows.Forms;

using MvNavigationTreeUnit;
using AuditMvViewUnit;
using MvControls1_0_R_Namespace;
using BitmapHandler;
using LanguageHandler;
using MessageBoxHandler;
using MessageIf;
using Microsoft.Win32;
using ApplicationRegistryManager;
using ApplicationConnection;
using UuRegInfo;
using ICategoryList;
using SvdUtils;
using FileUtils;
using SystemUtils;
using INamelessClassHandler;
using ACompClasses;
using ExternalDocumentHandler;
using ExternalDocumentUnit;
using TextFileHandler;
using WordAppMainUnit;
using StringUtils;
using WordAppAidUnit;
using CyveviaCopyDocDataUnit;
using BaseAppStorageUnit;
using DropTargetUnit;

using DCPcrypt;
using KeyRatio;
using MwFormProfileUnit;
using AuditMainUnit;
using AuditModels;
using AuditInformation;
using AppEnv;
using BudgetInformationUnit;
using DelfModel3;
using LicenseUnit;
using StructuredInfo_eventsAndObservations;
using AuditKeyOnPlanningUnit;
using FileHandlingMessage;
using MvModelUnit;
using AccountRowHandler;
using MvSummaryReviewUnit;
using Models;
using DataModel;
using MvSummaryReviewModelsUnit;
using SieUnit;
using NavigationViewTypesUnit;
using StructuredInfoFrameBaseUnit;

namespace MvPlanning_SummaryViewUnit
{
#pragma warning disable 109
    public partial class TMvPlanning_SummaryFrame :
        Borland.Vcl.TFrame, IAuditViewGui
    {

        /// <summary>
        /// Frame for the planning summary view. Like the other planning frames, it is a VCL frame
        /// implementing IAuditViewGui and passes its owner straight to the base.
        /// </summary>
        public TMvPlanning_SummaryFrame(System.ComponentModel.Component AOwner)
        : base(AOwner)
        {
        }
    }
}
