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

namespace MvPlanning_EventsAndObservationsPlanningViewUnit
{
#pragma warning disable 109
    public partial class TMvPlanning_EventsAndObservationsPlanningFrame :
        Borland.Vcl.TFrame, IAuditViewGui
    {

        /// <summary>
        /// Frame for the first events-and-observations planning view. It must keep the
        /// IAuditViewGui interface and the owner-only constructor the frame base expects; nothing
        /// else is declared in this part of the class.
        /// </summary>
        public TMvPlanning_EventsAndObservationsPlanningFrame(System.ComponentModel.Component AOwner)
        : base(AOwner)
        {
        }
    }
}
