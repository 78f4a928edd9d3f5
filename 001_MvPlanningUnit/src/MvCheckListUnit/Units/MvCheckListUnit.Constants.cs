/*
 * Holds the string keys used to reach checklist models in the model tree, plus the names of their
 * grid columns and text fields.
 */
using System.Windows.Forms;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using MvModelUnit.Units;
using NjFormActionUnit.Units;
using MvAuditStepModelsUnit.Units;
using AuditConstUnit.Units;
using AuditStrings.Units;
using ReTypes.Units;
using BaseAppStorageUnit.Units;
using AuditFormMdUnit.Units;
using MvNavigationTreeUnit.Units;
using MvUtilsUnit.Units;
using AuditStorageUnit.Units;
using AuditAppUnit.Units;
using TemplatesUnit.Units;
using AuditBasicUnit.Units;
using TopPanelFrameUnit.Units;
using SignatureFrameUnit.Units;
using AuditMessageDlg.Units;

namespace MvCheckListUnit.Units
{
    public sealed partial class MvCheckListUnit
    {
        public const string cCheckListModels = "check-lists";
        /// <summary>
        /// Absolute path form of cCheckListModels beneath the first years element. years[1] is
        /// one-based, as in XPath.
        /// </summary>
        public const string cFullCheckListModels = "/root/years[1]/check-lists";
        public const string CId = "id";
        public const string CHelpText = "help-text";
        public const string CCheckListGrid = "checklist";
        /// <summary>
        /// Has the same value as CId, so either constant reaches the same key.
        /// </summary>
        public const string CIdCol = "id";
        public const string CIsMenu = "menu";
        public const string CCaptionCol = "caption";
        public const string CTextCol = "description";
        /// <summary>
        /// CCommentCol and CNote share the value note, so the grid's comment column and the note
        /// field use one key.
        /// </summary>
        public const string CCommentCol = "note";
        public const string CAnswerCol = "answer";
        public const string CRefCol = "ref";
        public const string CNote = "note";
        public const string CNoteCaption = "note-caption";
        public const string CConclusion = "conclusion";
        public const string CConclusionCaption = "conclusion-caption";
        /// <summary>
        /// Paired by name with CConclusion, in the same way that CAdd_to_pm_summary is paired with
        /// CSummary.
        /// </summary>
        public const string CAdd_to_pm_conclusion = "add-to-pm-conclusion";
        public const string CSummary = "summary";
        public const string CSummaryCaption = "summary-caption";
        public const string CAdd_to_pm_summary = "add-to-pm-summary";
        public const string CCaptionTextMemo = "caption-textmemo";
    }
}
