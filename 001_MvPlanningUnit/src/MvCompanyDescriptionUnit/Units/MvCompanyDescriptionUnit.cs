/*
 * Holds the string identifiers used for memos, grids, grid columns, checklists, edit fields and
 * materiality values, together with the add-to-PM, add-to-letter and add-to-modified flag keys for
 * each section. It also runs one-time setup when the class is first touched. The static
 * constructor forces the class constructors of a long list of types to run in a fixed order. It
 * then hands Finalization, wrapped in a _FinalizeHandler, to
 * Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75 and calls ctv, which registers a company
 * risks error handler with the shared error seeker. Reading one of the constants does not trigger
 * that setup, because C# substitutes const values at each place they are used.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Vcl;

namespace MvCompanyDescriptionUnit.Units
{
    /// <summary>
    /// Every member is const or static, and only the static constructor, Finalization and ctv run
    /// any code.
    /// </summary>
    public sealed class MvCompanyDescriptionUnit
    {
        /// <summary>
        /// Uses a lowercase c prefix like the materiality constants further down, while most
        /// constants here start with an uppercase C, so search by the exact name when renaming.
        /// </summary>
        public const string cCompanyDescriptionBaseModel = "company-description";

        public const string CDescriptiontext_memo = "descriptiontext-memo";

        /// <summary>
        /// Each section gets up to three flag keys, built as add-to-&lt;target&gt;-&lt;section&gt;
        /// with targets pm, letter and modified; these three belong to the main description text.
        /// </summary>
        public const string CAddToPmDescription = "add-to-pm-description";
        public const string CAddToLetterDescription = "add-to-letter-description";
        public const string CAddToModifiedDescription = "add-to-modified-description";

        /// <summary>
        /// The numbered variants 1 to 9 have only pm and letter keys and no add-to-modified key, so
        /// code that handles them in a loop must not expect a third flag for any of them.
        /// </summary>
        public const string CAddToPmDescription1 = "add-to-pm-description1";
        public const string CAddToLetterDescription1 = "add-to-letter-description1";

        public const string CAddToPmDescription2 = "add-to-pm-description2";
        public const string CAddToLetterDescription2 = "add-to-letter-description2";

        public const string CAddToPmDescription3 = "add-to-pm-description3";
        public const string CAddToLetterDescription3 = "add-to-letter-description3";

        public const string CAddToPmDescription4 = "add-to-pm-description4";
        public const string CAddToLetterDescription4 = "add-to-letter-description4";

        public const string CAddToPmDescription5 = "add-to-pm-description5";
        public const string CAddToLetterDescription5 = "add-to-letter-description5";

        public const string CAddToPmDescription6 = "add-to-pm-description6";
        public const string CAddToLetterDescription6 = "add-to-letter-description6";

        public const string CAddToPmDescription7 = "add-to-pm-description7";
        public const string CAddToLetterDescription7 = "add-to-letter-description7";

        public const string CAddToPmDescription8 = "add-to-pm-description8";
        public const string CAddToLetterDescription8 = "add-to-letter-description8";

        public const string CAddToPmDescription9 = "add-to-pm-description9";
        public const string CAddToLetterDescription9 = "add-to-letter-description9";

        /// <summary>
        /// The conclusion and other sections keep the full set of three flags, unlike the numbered
        /// description variants above.
        /// </summary>
        public const string CAddToPmConclusion = "add-to-pm-conclusion";
        public const string CAddToLetterConclusion = "add-to-letter-conclusion";
        public const string CAddToModifiedConclusion = "add-to-modified-conclusion";

        public const string CAddToPmOther = "add-to-pm-other";
        public const string CAddToLetterOther = "add-to-letter-other";
        public const string CAddToModifiedOther = "add-to-modified-other";

        //Verksamhetsmål.
        public const string CBusinessGoalMemo = "businessgoal-memo";
        // Should be equal Berörs
        public const string CAddToPmBusiness = "add-to-pm-business";
        // Should be equal Kommenteras
        public const string CAddToLetterBusiness = "add-to-letter-business";
        // Should be equal Ändrat
        public const string CAddToModifiedBusiness = "add-to-modified-business";

        //Ledningsmål. 
        public const string CManagementGoalMemo = "managementgoal-memo";
        // Should be equal Berörs
        public const string CAddToPmManagement = "add-to-pm-management";
        // Should be equal Kommenteras
        public const string CAddToLetterManagement = "add-to-letter-management";
        // Should be equal Ändrat
        public const string CAddToModifiedManagement = "add-to-modified-management";

        //Särskilda intressen.
        public const string CSpecialInterestMemo = "specialinterest-memo";
        // Should be equal Berörs
        public const string CAddToPmSpecialInterest = "add-to-pm-special-interest";
        // Should be equal Kommenteras
        public const string CAddToLetterSpecialInterest = "add-to-letter-special-interest";
        // Should be equal Ändrat
        public const string CAddToModifiedSpecialInterest = "add-to-modified-special-interest";

        //Allmänna förutsättningar.
        public const string CGeneralConditionMemo = "generalcondition-memo";
        // Should be equal Berörs
        public const string CAddToPmGeneralCondition = "add-to-pm-general-condition";
        // Should be equal Kommenteras
        public const string CAddToLetterGeneralCondition = "add-to-letter-general-condition";
        // Should be equal Ändrat
        public const string CAddToModifiedGeneralCondition = "add-to-modified-general-condition";

        /// <summary>
        /// The countermeasure group uses the same layout as the goal and interest groups above it:
        /// one memo key followed by the three add-to flag keys.
        /// </summary>
        public const string CCountermeasureMemo = "countermeasure-memo";
        // Should be equal Berörs
        public const string CAddToPmCountermeasure = "add-to-pm-countermeasure";
        // Should be equal Kommenteras
        public const string CAddToLetterCountermeasure = "add-to-letter-countermeasure";
        // Should be equal Ändrat
        public const string CAddToModifiedCountermeasure = "add-to-modified-countermeasure";

        /// Note memo
        public const string CNoteMemo = "note-memo";
        // Should be equal Berörs
        public const string CAddToPmNote = "add-to-pm-note";
        // Should be equal Kommenteras
        public const string CAddToLetterNote = "add-to-letter-note";
        // Should be equal Ändrat
        public const string CAddToModifiedNote = "add-to-modified-note";

        /// <summary>
        /// These memo keys have no add-to flags. The values do not always follow the constant name:
        /// CChangesMemo is stored as changesandupdates-memo and CConnectedToProcesses as
        /// connections, so search stored data by value rather than by constant name.
        /// </summary>
        public const string CAuditormemo = "auditor-memo";
        public const string CSystemManagerMemo = "systemmanager-memo";
        public const string CHardwareMemo = "hardware-memo";
        public const string CAddmissionMemo = "admission-memo";
        public const string CBackupMemo = "backup-memo";
        public const string CChangesMemo = "changesandupdates-memo";
        public const string COperatingsystemMemo = "operatingsystem-memo";
        /// <summary>
        /// CApplicationGrid is stored as applications, the plural, while CApplication uses
        /// application, so the two keys differ only by the final letter.
        /// </summary>
        public const string CApplicationGrid = "applications";
        public const string CEffective = "effective";
        public const string CApplication = "application";
        public const string CConnectedToProcesses = "connections";

        /// <summary>
        /// Summary memo (Informationspecifik analys revisionsbrevet.)
        /// </summary>
        public const string CSummaryMemo = "summary-memo";

        /// <summary>
        /// The prior-year summary key is summary-last-year with no -memo suffix, unlike
        /// CSummaryMemo, even though its constant name ends in Memo.
        /// </summary>
        public const string CSummary_LastYearMemo = "summary-last-year";

        /// <summary>
        ///  Fjolårets.
        /// </summary>
        public const string CResult1Memo = "result1-memo";

        /// <summary>
        ///  Årets.
        /// </summary>
        public const string CResult2Memo = "result2-memo";

        /// <summary>
        /// The two grid keys end without a -grid suffix, even though their constant names end in
        /// Grid.
        /// </summary>
        public const string CSmallCompanyMemo = "smallcompany-memo";
        public const string CFinancialReportErrorsGrid = "financial-report-errors";
        public const string COwnerErrorsGrid = "owner-errors";
        /// <summary>
        /// CColPress, CColReason and CColBehaviour are short values with no grid prefix, so they do
        /// not say which grid they belong to.
        /// </summary>
        public const string CColPress = "press";
        public const string CColReason = "reason";
        public const string CColBehaviour = "behaviour";
        /// <summary>
        /// CUnexpectedMemo and CConclusionMemo follow the plain lowercase-plus-memo pattern, unlike
        /// CConclusion_LastYearMemo below.
        /// </summary>
        public const string CUnexpectedMemo = "unexpected-memo";
        public const string CConclusionMemo = "conclusion-memo";
        
        /// <summary>
        /// Fjolårets
        /// </summary>
        public const string CConclusion_LastYearMemo = "conclusion-last-year";

        /// <summary>
        /// CCLastYearMemo and CCEvaluation have a doubled C prefix. Their values,
        /// lastyearevaluation-memo and evaluation-memo, are what actually appears in stored data.
        /// </summary>
        public const string CCLastYearMemo = "lastyearevaluation-memo";
        public const string CCEvaluation = "evaluation-memo";
        /// <summary>
        /// Each use-...-checklist key sits next to the key of the checklist it names, in pairs for
        /// evaluation and observation.
        /// </summary>
        public const string CUseEvaluationCheckList = "use-evaluation-checklist";
        public const string CEvaluationChecklist = "evaluation-checklist";
        public const string CCObservation = "observation";
        public const string CUseObservationCheckList = "use-observation-checklist";
        public const string CObservationCheckList = "observation-checklist";
        public const string CControl = "control";
        /// <summary>
        /// The value use-table-format does not follow the constant name CUseControlEndless, while
        /// the related CControl_Endless is stored as controls-model-endless.
        /// </summary>
        public const string CUseControlEndless = "use-table-format";
        public const string CControl_Endless = "controls-model-endless";
        /// <summary>
        /// The four edit keys share the -edit suffix, and CAccountClaims_Edit drops the word
        /// boundary in its value as accountclaims-edit.
        /// </summary>
        public const string CDescription_Edit = "description-edit";
        public const string CPlanned_Edit = "planned-edit";
        public const string CPosts_Edit = "posts-edit";
        public const string CAccountClaims_Edit = "accountclaims-edit";

        #region Constants used to store model id's, component names etc.
        /// <summary>
        /// The form id value is PascalCase MaterialityNumber, unlike the hyphenated lowercase keys
        /// everywhere else, so it must keep that exact casing when compared.
        /// </summary>
        public const string cMaterialityNumberFormId = "MaterialityNumber";
        public const string cMaterialityNumberLabel = "matcaption-label";
        public const string cMaterialityNumberLimitForEssentialBalanceSheetItem = "limit-balance-sheet-item";
        /// <summary>
        /// Constant used as key in the additional codes collection
        /// </summary>
        public const string cMaterialityNumberTotalResultErrorLimit = "total-result-error-limit";
        /// <summary>
        /// This is a separate key from cMaterialityNumberTotalResultErrorLimit above, although the
        /// two share a prefix.
        /// </summary>
        public const string cMaterialityNumberTotalResultErrorInQualifiedOpinion = "total-result-error-in-qualified-opinion";
        /// <summary>
        /// Constant used as key in the additional codes collection
        /// </summary>
        public const string cUseAptaDlg = "use-apta-dlg";
        /// <summary>
        /// The overall work materiality key and the remaining materiality keys below have no
        /// cMaterialityNumber prefix in their values, for example classification-error and other.
        /// </summary>
        public const string cOverallWorkMateriality = "overall-work-materiality";
        public const string cMaterialityNumberClassificationError = "classification-error";
        public const string cMaterialityNumberDistributionAmountSinglePost = "distribution-amount-single-post";
        public const string cMaterialityNumberAnnotations = "annotations";
        public const string cMaterialityNumberOther = "other";
        /// <summary>
        /// Constant used as key in the additional codes collection
        /// </summary>        
        public const string CMaterialityNumberTaxLimit = "taxlimit";
        #endregion

        /// <summary>
        /// Used in initialization.
        /// </summary>
        static MvCompanyDescriptionUnit()
        {
            // RuntimeHelpers.RunClassConstructor runs a type's static constructor only if it has
            // not run yet. This sequence therefore makes sure each listed type is initialized
            // before this class finishes setting up. When none has run before, the order of these
            // calls is the order their initializers run in. Removing an entry can leave that type
            // uninitialized by the time ctv runs, unless something else touched it first.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ActnList).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditReportGeneratorUnit.Units.AuditReportGeneratorUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvCheckListUnit.Units.MvCheckListUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(NavigationUtilsUnit.Units.NavigationUtilsUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvNavigationTreeUnit.Units.MvNavigationTreeUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(PostConnectionUnit.Units.PostConnectionUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CheckListAnswer_InfoSystBaseUnit.Units.CheckListAnswer_InfoSystBaseUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ReTypes.Units.ReTypes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(PrintOwnReportUnit.Units.PrintOwnReportUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditFormMdUnit.Units.AuditFormMdUnit).TypeHandle);
            // This call has to stay ahead of the ctv call at the end, because ctv fetches
            // TRegisterErrorSeeker.GetInstance from this type.
            RuntimeHelpers.RunClassConstructor(typeof(ErrorRegistrationUnit.Units.ErrorRegistrationUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(NavigationViewTypesUnit.Units.NavigationViewTypesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(HelpSystemUnit.Units.HelpSystemUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CompDataUnit.Units.CompDataUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(PrintCompanyDescriptionUnit.Units.PrintCompanyDescriptionUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvUtilsUnit.Units.MvUtilsUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TopPanelFrameUnit.Units.TopPanelFrameUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(RiskFrameUnit.Units.RiskFrameUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SignatureFrameUnit.Units.SignatureFrameUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CustMsgUnit.Units.CustMsgUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(KeyRatioFrameUnit.Units.KeyRatioFrameUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(KeyOnPlanDlg.Units.KeyOnPlanDlg).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(KeyOnPlanDlg2.Units.KeyOnPlanDlg2).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CheckListAnswer_InfoSystDanUnit.Units.CheckListAnswer_InfoSystDanUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CheckListAnswer_InfoSystDan2Unit.Units.CheckListAnswer_InfoSystDan2Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(RePaths.Units.RePaths).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(GenericCheckListFrameUnit.Units.GenericCheckListFrameUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZalteVan.Units.ZalteVan).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CheckListFrameUnit.Units.CheckListFrameUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.DateUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ReMultiUser.Units.ReMultiUser).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CountrySpecificBaseUnit.Units.CountrySpecificBaseUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MideTec.Units.MideTec).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CheckListAnswer_InfoSystSveUnit.Units.CheckListAnswer_InfoSystSveUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CheckListAnswer_InfoSystNorUnit.Units.CheckListAnswer_InfoSystNorUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvCompanyDescriptionViewUnit.Units.MvCompanyDescriptionViewUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditConstUnit.Units.AuditConstUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ISAKeyOnPlanUnit.Units.ISAKeyOnPlanUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditStrings.Units.AuditStrings).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvAuditStepModelsUnit.Units.MvAuditStepModelsUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvPlanning_MaterialityNumberViewUnit.Units.MvPlanning_MaterialityNumberViewUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditModelManagerUnit.Units.AuditModelManagerUnit).TypeHandle);
            // Passes Finalization, wrapped in a _FinalizeHandler delegate, before ctv runs.
            // Finalization's body is empty, so nothing happens whenever that handler is invoked.
            Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new _FinalizeHandler(Finalization));

            // Runs last, after every listed class constructor has been forced, so the error seeker
            // and the types above are initialized before the handler is registered.
            ctv();
        }

        /// <summary>
        /// Used in finalization
        /// </summary>
        public static void Finalization()
        {
            // Empty.
        }

        /// <summary>
        /// Creates a new TCompanyRisksErrorHandler on each call and passes it to Register on the
        /// TRegisterErrorSeeker instance returned by GetInstance. The static constructor calls it
        /// once. Because ctv is public, any further call passes another fresh instance instead of
        /// reusing the first one.
        /// </summary>
        public static void ctv()
        {
            ErrorRegistrationUnit.TRegisterErrorSeeker.GetInstance().Register(new TCompanyRisksErrorHandler());
        }
    }
}
