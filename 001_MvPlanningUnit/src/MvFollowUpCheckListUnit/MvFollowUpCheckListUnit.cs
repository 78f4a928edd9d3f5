/*
 * Holds the fixed text keys for the follow-up checklist as public string constants on one sealed
 * class. The class has no fields that change and no methods; other code reads the constants by
 * name. Most values are short lowercase hyphenated keys, and one is a full slash-separated path.
 * Because C# compiles const values into each assembly that uses them, changing a value takes
 * effect elsewhere only after those assemblies are rebuilt.
 */
using Borland.Vcl;
using NavigationViewTypesUnit.Units;
using System.Windows.Forms;
using PrintDlgUnit.Units;
using Borland.Delphi;
using BaseAppStorageUnit;
using MvModelUnit;
using MvFundamentalDataUnit.Units;
using MvFundamentalDataUnit;
using ErrorRegistrationUnit;
using TopPanelFrameUnit.Units;
using RePaths.Units;
using NavigationUtilsUnit.Units;
using MvNavigationTreeUnit.Units;
using SignatureFrameUnit.Units;
using ReTypes.Units;
using PrintOwnReportUnit.Units;
using AuditFormMdUnit.Units;
using AuditStrings.Units;
using AuditConstUnit.Units;
using PrintFollowUpUnit.Units;
using AuditReportGeneratorUnit.Units;
using AuditPrint.Units;
using WordProcessorModelUnit;
using RiskFrameUnit.Units;
using TemplatesUnit.Units;
using ModifyedAuditReportHandlerUnit.Units;
using MvUtilsUnit.Units;
using PrintEvaluationOfAchievedAuditUnit.Units;
using AuditReportDanDocumentUnit.Units;
using MvSummaryReviewUnit.Units;
using WordProcessorModelManagerUnit.Units;
using AuditStorageUnit.Units;
using PrintDlgUnit;
using AuditBasicUnit.Units;
using AuditMessageDlg.Units;
#pragma warning disable 1591

namespace MvFollowUpCheckListUnit
{
    namespace Units
    {
        /// <summary>
        /// Only constants and an empty static constructor are declared here, so there is no state
        /// to set up and no order in which members must be called.
        /// </summary>
        public sealed class MvFollowUpCheckListUnit
        {
            #region Constant definitions
            /// <summary>
            /// The full path below ends with this same segment, so changing one without the other
            /// makes them point at different nodes.
            /// </summary>
            public const string cFollowUpCheckListModel = "followup";

            /// <summary>
            /// Written in XPath form, where [1] picks the first years element because XPath
            /// positions start at 1, not 0.
            /// </summary>
            public const string cFullFollowUpCheckListModel = "/root/years[1]/followup";

            public const string CId = "id";

            public const string CHelpText = "help-text";

            public const string CIsMenu = "menu";

            public const string CFollowUpEndless = "followup-endless";

            /// <summary>
            /// Of the column keys, this one has no col- prefix, unlike the note, ref, edit, status,
            /// hasmod, status2, clear and letter keys.
            /// </summary>
            public const string CCaptionCol = "caption";

            public const string CCommentCol = "col-note";

            public const string CColRef = "col-ref";

            public const string CColEdit = "col-edit";

            public const string CShowOnlyRN = "show-rn";

            public const string CShowOnlyBTL = "show-btl";

            public const string CColStatus = "col-status";

            public const string CColHasMod = "col-hasmod";

            public const string CColStatus2 = "col-status2";

            public const string CColClear = "col-clear";

            /// <summary>
            /// This value does not start with the followup-endless prefix that the two related keys
            /// below share.
            /// </summary>
            public const string CConclusionF = "followup-summation";

            public const string CFollowUpEndlessManagment = "followup-endless-managment";

            public const string CColLetter = "col-letter";

            public const string CFollowUpEndlessModified = "followup-endless-modified";

            /// <summary>
            /// The three splitter keys differ only in their digit, so they can be told apart only
            /// by that number.
            /// </summary>
            public const string CSplitter1 = "splitter1-pos";

            public const string CSplitter2 = "splitter2-pos";

            public const string CSplitter3 = "splitter3-pos";

            public const string CCaptionTextMemo = "caption-textmemo";

            public const string CRowGUID = "row-guid";

            public const string CNumberedLetter = "numbered-letter";
            #endregion
            
            #region initialization
            /// <summary>
            /// Has no body, so loading the type runs no setup code.
            /// </summary>
            static MvFollowUpCheckListUnit()
            {
            }
            #endregion
        }
    }
}
