/*
 * Declares a sealed class that holds only public string constants: a base model name, identifiers
 * for a work paper's label, memo, edit and float-edit fields, flags for adding conclusions and
 * summaries to three targets, risk and sign-off names, and the keys of an error notation folder
 * with its grid and entry fields. Because they are const, their values are compiled into every
 * referencing assembly, which must be rebuilt when a string changes.
 */
namespace MvWorkPaperUnit.Units {
    using AccountUnit.Units;
    using AccountVisualRows.Units;
    using ActionControlListFormUnit.Units;
    using GarvoLia.Units;
    using AuditAppRes.Properties;
    using AuditAppUnit.Units;
    using AuditBasicUnit.Units;
    using AuditConstUnit.Units;
    using AuditFormMdUnit.Units;
    using AuditMvViewUnit.Units;
    using AuditReportGeneratorUnit.Units;
    using AuditStorageUnit.Units;
    using AuditStrings.Units;
    using AuditWpAttributeUnit.Units;
    using AuditWpRoutinesUnit.Units;
    using BaseAppStorageUnit.Units;
    using BasicFunctionsUnit.Units;
    using Borland.Delphi.Units;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using CompDataUnit.Units;
    using ControlUtilsUnit.Units;
    using CustomVisualRows.Units;
    using GraphDotNetImplementationAssembly;
    using CYVEVIAMessagesUnit.Units;
    using TorvaVio.Units;
    using CYVEVIASettingsUnit.Units;
    using Cyvevia.Utils.Exchange.Net2;
    using MvAccountReferenceModelUnit.Units;
    using MvAuditStepModelsUnit.Units;
    using MvCompanyDescriptionUnit.Units;
    using MvErrorOnPostFormUnit.Units;
    using MvErrorOnPostUnit.Units;
    using MvModelUnit.Units;
    using MvNavigationTreeUnit.Units;
    using MvUtilsUnit.Units;
    using MvWorkPaperViewUnit.Units;
    using NavigationUtilsUnit.Units;
    using PrintOwnReportUnit.Units;
    using ProcessRowAttributeUnit.Units;
    using RePaths.Units;
    using ReTypes.Units;
    using RowAttributeUnit.Units;
    using RePrintWorkPaperUnit.Units;
    using SelectWokPaperPrintoutOptionsFormUnit.Units;
    using SignatureFrameUnit.Units;
    using Borland.Vcl.Units;
    using SplitAccountRowAttributeUnit.Units;
    using SplitRowAttributeUnit.Units;
    using SysUtils = Borland.Delphi.SysUtils;
    using TopPanelFrameUnit.Units;
    using Types = Borland.Vcl.Types;
    using Variants = Borland.Delphi.Variants;
    using WordProcessorModelManagerUnit.Units;
    using WordProcessorModelUnit.Units;
    using WorkPageRowAttributeUnit.Units;
    using XmlIntf = Borland.Vcl.Units.XmlIntf;
    using WordProcessorModelUnit.Units;
    
    
    public sealed class MvWorkPaperUnit {
        public const string cWorkPaperBaseModel = "workpaper";

        /// <summary>
        /// Most values equal the constant's name lower-cased with underscores turned into dashes,
        /// e.g. CCaption_label gives "caption-label"; the error notation grid key further down does
        /// not follow this.
        /// </summary>
        public const string CCaption_label = "caption-label";

        public const string CHelptext_memo = "helptext-memo";

        public const string CDescriptiontext_memo = "descriptiontext-memo";

        public const string CAccount_edit = "account-edit";

        public const string Cterm_edit = "term-edit";

        /// <summary>
        /// Three separate float-edit keys for period end, variation and period start; their order
        /// here does not match the order of the words.
        /// </summary>
        public const string Cperiodend_floatedit = "periodend-floatedit";

        public const string Cvariation_floatedit = "variation-floatedit";

        public const string Cperiodstart_floatedit = "periodstart-floatedit";

        public const string Cref_edit = "ref-edit";

        /// <summary>
        /// The only value in this class with upper-case letters, so a comparison that respects case
        /// must use "showPU" exactly.
        /// </summary>
        public const string cShowPU = "showPU";

        public const string CConclusiontext_memo = "conclusiontext-memo";

        public const string CSummarytext_memo = "summarytext-memo";

        /// <summary>
        /// Each last-year key is the current-year memo key with "-last-year" appended, e.g.
        /// "conclusiontext-memo" becomes "conclusiontext-memo-last-year".
        /// </summary>
        public const string CConclusiontext_memo_LastYear = "conclusiontext-memo-last-year";

        public const string CSummarytext_memo_LastYear = "summarytext-memo-last-year";

        /// <summary>
        /// The same three targets, pm, letter and modified, appear for conclusion and again for
        /// summary, giving six distinct keys.
        /// </summary>
        public const string CAdd_to_pm_conclusion = "add-to-pm-conclusion";

        public const string CAdd_to_letter_conclusion = "add-to-letter-conclusion";

        public const string CAdd_to_modified_conclusion = "add-to-modified-conclusion";

        public const string CAdd_to_pm_summary = "add-to-pm-summary";

        public const string CAdd_to_letter_summary = "add-to-letter-summary";

        public const string CAdd_to_modified_summary = "add-to-modified-summary";

        public const string CWorkprogramme_model_endless = "workprogramme-model-endless";

        /// <summary>
        /// The value keeps an underscore in "control_question", unlike the dashes elsewhere, so
        /// text written with a dash there would not match.
        /// </summary>
        public const string CControl_question_model_endless = "control_question-model-endless";

        /// <summary>
        /// This and the next constant differ only by the dash: "intermediate-goal" and
        /// "intermediategoal" are distinct strings and never compare equal.
        /// </summary>
        public const string CIntermediate_goal = "intermediate-goal";

        public const string CIntermediategoal = "intermediategoal";

        /// <summary>
        /// Three risk keys, control, inherent and combined, each a plain hyphenated name with no
        /// control-type suffix.
        /// </summary>
        public const string CControl_risk = "control-risk";

        public const string CInherent_risk = "inherent-risk";

        public const string CCombined_risk = "combined-risk";

        public const string CFulfillment = "fulfillment";

        public const string CDate = "date";

        public const string CSign = "sign";

        /// <summary>
        /// CRef "ref" is a different string from Cref_edit "ref-edit" above.
        /// </summary>
        public const string CRef = "ref";

        public const string cEssential = "essential";

        public const string CErrortext_edit = "errortext-edit";

        public const string CError_Notation_Folder = "error-notation-folder";

        /// <summary>
        /// Although the name says Grid, the value is "realized-error-model-endless", following the
        /// "-model-endless" form of the workprogramme and control question keys.
        /// </summary>
        public const string CError_Notation_Grid = "realized-error-model-endless";

        public const string CError_Notation_sizeofsel = "sizeofsel-intedit";

        public const string CError_Notation_population = "population-intedit";

        public const string CError_Notation_corrected = "corrected-checkbox";

        public const string CError_Notation_deviation = "deviation-intedit";

        public const string CError_Notation_class = "class-intedit";

        /// <summary>
        /// Same text as MvErrorOnPostUnit.CPostError_EstimatedDevError, so the two constants
        /// produce equal values.
        /// </summary>
        public const string CError_Notation_EstimatedDevError = "estimated-dev-error";

        /// <summary>
        /// The two totals split deviation from class in the same way as the deviation-intedit and
        /// class-intedit entry keys above.
        /// </summary>
        public const string CError_Notation_TotalDevError = "total-dev-error";

        public const string CError_Notation_TotalClassError = "total-class-error";
    }
}
