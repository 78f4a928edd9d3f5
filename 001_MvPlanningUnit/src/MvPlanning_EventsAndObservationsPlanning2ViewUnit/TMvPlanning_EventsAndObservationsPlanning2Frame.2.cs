using System.ComponentModel;
using System.Windows.Forms;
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

using MvNavigationTreeUnit;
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

namespace MvPlanning_EventsAndObservationsPlanning2ViewUnit
{
#pragma warning disable 109
    public partial class TMvPlanning_EventsAndObservationsPlanning2Frame :
        Borland.Vcl.TFrame, IAuditViewGui
    {

        /// <summary>
        /// Frame for the second events-and-observations planning view. It implements IAuditViewGui,
        /// so the owner-only constructor must stay for VCL to create it; all frame behaviour comes
        /// from the VCL base.
        /// </summary>
        public TMvPlanning_EventsAndObservationsPlanning2Frame(System.ComponentModel.Component AOwner)
        : base(AOwner)
        {
        }
    }
}
