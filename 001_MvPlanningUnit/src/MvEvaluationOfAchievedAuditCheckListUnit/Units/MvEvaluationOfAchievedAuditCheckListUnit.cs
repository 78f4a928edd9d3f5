/*
 * Defines the string names used to address a checklist data tree and its grid columns, and forces
 * a long list of units to initialize before this one. The names are plain const strings, so they
 * are compiled into each caller and reading them never triggers the static constructor. Two of
 * them are full slash-separated paths built from the shorter names as separate literals, so those
 * must be kept in step by hand. The static constructor works through its dependencies in order,
 * then calls the empty InitializeUnit.
 */
namespace MvEvaluationOfAchievedAuditCheckListUnit.Units
{
    using System.Runtime.CompilerServices;

    public sealed class MvEvaluationOfAchievedAuditCheckListUnit
    {
        /// <summary>
        /// Section name that also appears inside both full path constants below. Editing it alone
        /// leaves those paths unchanged.
        /// </summary>
        public const string cEvaluationOfAchievedAuditCheckListModels = "evaluation-of-achieved-audit";
        
        /// <summary>
        /// Spelled out as "/root/years[1]/" followed by the section name above. In XPath, years[1]
        /// selects the first years child of root, since positions count from 1, not 0.
        /// </summary>
        public const string cFullEvaluationOfAchievedAuditCheckListModels = "/root/years[1]/evaluation-of-achieved-audit";
        
        /// <summary>
        /// Same text as CIdCol below. The two are separate constants, so one can be changed without
        /// the other.
        /// </summary>
        public const string CId = "id";
        
        public const string CHelpText = "help-text";
        
        /// <summary>
        /// Also the last step of CFullCheckListAddress, so the two must change together.
        /// </summary>
        public const string CCheckListGrid = "checklist";
        
        public const string CIdCol = "id";
        
        public const string CIsMenu = "menu";
        
        public const string CCaptionCol = "caption";
        
        public const string CTextCol = "description";
        
        /// <summary>
        /// Differs from CNote ("note") by its "col-" prefix. The two do not match each other in
        /// string comparisons.
        /// </summary>
        public const string CCommentCol = "col-note";
        
        public const string CAnswerCol = "answer";
        
        public const string CRefCol = "ref";
        
        public const string CNote = "note";
        
        public const string CNoteCaption = "note-caption";
        
        public const string CConclusion = "conclusion";
        
        /// <summary>
        /// Starts with the same text as CConclusion plus "-last-year". A prefix match on
        /// "conclusion" would accept both names.
        /// </summary>
        public const string CConclusionLastYear = "conclusion-last-year";
        
        public const string CConclusionCaption = "conclusion-caption";
        
        /// <summary>
        /// This name and the letter variant below differ only in the middle word, "pm" or "letter".
        /// CAdd_to_pm_summary follows the same pattern with "summary".
        /// </summary>
        public const string CAdd_to_pm_conclusion = "add-to-pm-conclusion";
        
        public const string CAdd_to_letter_conclusion = "add-to-letter-conclusion";
        
        public const string CSummary = "summary";
        
        public const string CSummaryCaption = "summary-caption";
        
        public const string CAdd_to_pm_summary = "add-to-pm-summary";
        
        public const string CDescriptiontext_memo = "descriptiontext-memo";
        
        public const string CCaptionTextMemo = "caption-textmemo";
        
        /// <summary>
        /// Row key name. Like the others it is only a string here, with no GUID handling in this
        /// class.
        /// </summary>
        public const string CRowGUID = "row-guid";
        
        /// <summary>
        /// Equals cFullEvaluationOfAchievedAuditCheckListModels + "/" + CCheckListGrid. That is
        /// "/root/years[1]/evaluation-of-achieved-audit" + "/" + "checklist", written as one
        /// literal rather than composed at run time.
        /// </summary>
        public const string CFullCheckListAddress = "/root/years[1]/evaluation-of-achieved-audit/checklist";
        
        /// <summary>
        /// Runs once, before the first call to InitializeUnit. A failing dependency makes this type
        /// throw TypeInitializationException from then on.
        /// </summary>
        static MvEvaluationOfAchievedAuditCheckListUnit()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(NjFormActionUnit.Units.NjFormActionUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDoc).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDom).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            // Dependencies that are already initialized return at once, so this order only governs
            // the first load of the process.
            RuntimeHelpers.RunClassConstructor(typeof(AuditReportGeneratorUnit.Units.AuditReportGeneratorUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(NavigationUtilsUnit.Units.NavigationUtilsUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvNavigationTreeUnit.Units.MvNavigationTreeUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SignatureFrameUnit.Units.SignatureFrameUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ReTypes.Units.ReTypes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(PrintOwnReportUnit.Units.PrintOwnReportUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditFormMdUnit.Units.AuditFormMdUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditConstUnit.Units.AuditConstUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(RiskFrameUnit.Units.RiskFrameUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TemplatesUnit.Units.TemplatesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvUtilsUnit.Units.MvUtilsUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TopPanelFrameUnit.Units.TopPanelFrameUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CustMsgUnit.Units.CustMsgUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(PrintEvaluationOfAchievedAuditUnit.Units.PrintEvaluationOfAchievedAuditUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvSummaryReviewUnit.Units.MvSummaryReviewUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.DateUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(RePaths.Units.RePaths).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditBasicUnit.Units.AuditBasicUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditMessageDlg.Units.AuditMessageDlg).TypeHandle);
            // InitializeUnit runs only after all the requests above have returned, so anything
            // added to it can assume they have at least started.
            InitializeUnit();
        }

        /// <summary>
        /// Empty hook. An outside first call triggers the static constructor, which calls this as
        /// well, so an added body would run twice then.
        /// </summary>
        public static void InitializeUnit()
        {
        }
        
    }
}
