/*
 * Declares sixteen string constants used as model names, an XPath-style location, and control or
 * action keys. A static constructor runs the static constructors of the listed units in order,
 * then calls the empty InitializeUnit hook. The constants are compiled into whatever code reads
 * them. Using them never triggers the constructor, and changing a value requires rebuilding every
 * assembly that reads it.
 */
namespace MvSummaryJudgeMentListUnit.Units
{
    using System.Runtime.CompilerServices;

    public sealed class MvSummaryJudgeMentListUnit
    {
        /// <summary>
        /// The base path below ends in this same text but spells it out separately, so editing one
        /// does not update the other.
        /// </summary>
        public const string cSummaryJudgementListModel = "summary-judgement";
        /// <summary>
        /// XPath positions start at 1, so "years[1]" selects the first years child of root. The
        /// path therefore addresses the summary-judgement node under the first year only.
        /// </summary>
        public const string cSummaryJudgementListBaseModel = "/root/years[1]/summary-judgement";
        public const string CDescriptiontext_memo = "descriptiontext-memo";
        public const string CNotetext_memo = "notetext-memo";
        public const string CToplist_endless = "toplist-endless";
        public const string CBottomlist_endless = "bottomlist-endless";
        public const string CLabeltext_edit = "labeltext-edit";
        public const string CValue_chkbox = "YNchkbox";
        /// <summary>
        /// The six add-… keys pair "description" or "note" with "pm", "letter" or "modified",
        /// giving one key per combination. The pattern must stay aligned if a target is added.
        /// </summary>
        public const string cDescriptionToPM = "add-description-to-pm";
        public const string cDescriptionToLetter = "add-description-to-letter";
        public const string cDescriptionToModified = "add-description-to-modified";
        public const string cNoteToPM = "add-note-to-pm";
        public const string cNoteToLetter = "add-note-to-letter";
        public const string cNoteToModified = "add-note-to-modified";
        /// <summary>
        /// These two values end in "_intedit" with an underscore, while most other keys here use
        /// hyphens. Callers must match the strings exactly.
        /// </summary>
        public const string CAuditRelatedEdit = "auditrelated_intedit";
        public const string CNonAuditEdit = "nonaudit_intedit";

        static MvSummaryJudgeMentListUnit()
        {
            // Requesting this type's own constructor from inside it is a no-op on the running
            // thread.
            RuntimeHelpers.RunClassConstructor(typeof(MvSummaryJudgeMentListUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(NjFormActionUnit.Units.NjFormActionUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ActnList).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditConstUnit.Units.AuditConstUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SignatureFrameUnit.Units.SignatureFrameUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(NavigationUtilsUnit.Units.NavigationUtilsUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvNavigationTreeUnit.Units.MvNavigationTreeUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvFundamentalDataUnit.Units.MvFundamentalDataUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ReTypes.Units.ReTypes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(PrintOwnReportUnit.Units.PrintOwnReportUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditFormMdUnit.Units.AuditFormMdUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditReportGeneratorUnit.Units.AuditReportGeneratorUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDoc).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TopPanelFrameUnit.Units.TopPanelFrameUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvDocumentationGuideUnit.Units.MvDocumentationGuideUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvUtilsUnit.Units.MvUtilsUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CustMsgUnit.Units.CustMsgUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ExtentEndlessFrameUnit.Units.ExtentEndlessFrameUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TemplatesUnit.Units.TemplatesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(PrintSummaryJudgement.Units.PrintSummaryJudgement).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.DateUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditStrings.Units.AuditStrings).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(RePaths.Units.RePaths).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(PrintDlgUnit.Units.PrintDlgUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditBasicUnit.Units.AuditBasicUnit).TypeHandle);
            // MvSummaryJudgementListViewUnit's constructor also lists this type. When this one
            // starts first, that unit completes its setup while this one is still midway through
            // the list.
            RuntimeHelpers.RunClassConstructor(typeof(MvSummaryJudgementListViewUnit.Units.MvSummaryJudgementListViewUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditMessageDlg.Units.AuditMessageDlg).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            // Reached only if none of the constructors above threw. A throwing constructor makes
            // RunClassConstructor raise TypeInitializationException and stops here.
            InitializeUnit();
        }

        /// <summary>
        /// Calling this directly triggers the static constructor first, which itself calls this
        /// method, so the first external call runs the body twice.
        /// </summary>
        public static void InitializeUnit()
        {
        }
    }
}
