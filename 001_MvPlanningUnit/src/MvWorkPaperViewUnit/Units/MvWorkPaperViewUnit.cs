/*
 * Declares six public string constants and a static initialization method with an empty body, so
 * the class holds no state and does no work at run time. Code that imports the class with a using
 * static directive, as RePrintWorkPaperUnit does, can use the constants by their bare names. C#
 * copies const values into every referencing assembly when it compiles. Editing a value here
 * therefore only reaches callers in other assemblies once those are rebuilt.
 */
using System.Runtime.CompilerServices;
using static MvWorkPaperViewUnit.Units.MvWorkPaperViewUnit;
using static Borland.Delphi.Units.System;
using static Borland.Vcl.Units.Windows;
using static Borland.Vcl.Units.Messages;
using static Borland.Vcl.Units.SysUtils;
using static Borland.Vcl.Units.Variants;
using static Borland.Vcl.Units.Classes;
using static Borland.Vcl.Units.Graphics;
using static Borland.Vcl.Units.Controls;
using static Borland.Vcl.Units.Forms;
using static Borland.Vcl.Units.Dialogs;
using static Borland.Vcl.Units.Contnrs;
using static AuditMvViewUnit.Units.AuditMvViewUnit;
using static MvAuditStepModelsUnit.Units.MvAuditStepModelsUnit;
using static GarvoLia.Units.GarvoLia;
using static MvViewUnit.Units.MvViewUnit;
using static Borland.Vcl.Units.ActnList;
using static Borland.Vcl.Units.ImgList;
using static Borland.Vcl.Units.Grids;
using static Borland.Vcl.Units.Buttons;
using static MvModelViewControlsUnit.Units.MvModelViewControlsUnit;
using static Borland.Vcl.Units.ComCtrls;
using static Borland.Vcl.Units.StdCtrls;
using static Borland.Vcl.Units.ExtCtrls;
using static MvEndlessControlUnit.Units.MvEndlessControlUnit;
using static Borland.Vcl.Units.Menus;
using static CSharpApplicationEventsUnit.Units.CSharpApplicationEventsUnit;
using static MvModelUnit.Units.MvModelUnit;
using static MvWorkPaperUnit.Units.MvWorkPaperUnit;
using static BaseAppStorageUnit.Units.BaseAppStorageUnit;
using static TopPanelFrameUnit.Units.TopPanelFrameUnit;
using static MvErrorOnPostUnit.Units.MvErrorOnPostUnit;
using static AuditFormMdUnit.Units.AuditFormMdUnit;
using static CYVEVIADateUnit.Units.CYVEVIADateUnit;
using static WordProcessorModelUnit.Units.WordProcessorModelUnit;
using static Borland.Vcl.Units.AppEvnts;
using static Borland.Vcl.Units.StrUtils;
using static AuditStorageUnit.Units.AuditStorageUnit;
using static ColorStyleUnit.Units.ColorStyleUnit;
using static MvUtilsUnit.Units.MvUtilsUnit;
using static ReAptaSelectionTypeUnit.Units.ReAptaSelectionTypeUnit;
using static CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit;
using static AptaSelectionQueryFormUnit.Units.AptaSelectionQueryFormUnit;
using static MvErrorOnPostFormUnit.Units.MvErrorOnPostFormUnit;
using static CompDataUnit.Units.CompDataUnit;
using static MvRichEditFormUnit.Units.MvRichEditFormUnit;
using static AuditStepSelectionQueriesFrameUnit.Units.AuditStepSelectionQueriesFrameUnit;
using static AccountRowModelCollectUnit.Units.AccountRowModelCollectUnit;
using static Borland.Vcl.Units.Math;
using static NavigationViewInterface.Units.NavigationViewInterface;
using static ReTypes.Units.ReTypes;
using static AuditStrings.Units.AuditStrings;
using static MvRoutineDescriptionUnit.Units.MvRoutineDescriptionUnit;
using static AuditAppUnit.Units.AuditAppUnit;
using static MvNavigationTreeUnit.Units.MvNavigationTreeUnit;
using static SentenceMenuBuilderUnit.Units.SentenceMenuBuilderUnit;
using static MvMemoEditFormUnit.Units.MvMemoEditFormUnit;
using static NjFormActionUnit.Units.NjFormActionUnit;
using static RiskFrameUnit.Units.RiskFrameUnit;
using static AMUtilitiesUnit.Units.AMUtilitiesUnit;
using static CustomVisualRows.Units.CustomVisualRows;
using static MvCompanyDescriptionUnit.Units.MvCompanyDescriptionUnit;
using static TaStatementUnit.Units.TaStatementUnit;
using static AuditBasicUnit.Units.AuditBasicUnit;
using static AuditConstUnit.Units.AuditConstUnit;
using static CYVEVIASettingsUnit.Units.CYVEVIASettingsUnit;
using static ReportTypesUnit.Units.ReportTypesUnit;
using static ReportNameFormUnit.Units.ReportNameFormUnit;
using static AptaSelectionQueryReportUnit.Units.AptaSelectionQueryReportUnit;
using static CyveviaSystemUtils.Units.CyveviaSystemUtils;
using static ExportAsRtfUnit.Units.ExportAsRtfUnit;
using static Borland.Vcl.Units.Types;
using static AuditWpRoutinesUnit.Units.AuditWpRoutinesUnit;
using static ReSimpleTypesUnit.Units.ReSimpleTypesUnit;
using static AuditWpAttributeUnit.Units.AuditWpAttributeUnit;
using static ReportGeneratorManagerUnit.Units.ReportGeneratorManagerUnit;
using static MvDocumentationGuideUnit.Units.MvDocumentationGuideUnit;
using static BasicFunctionsUnit.Units.BasicFunctionsUnit;
using static ScaleUtilsUnit.Units.ScaleUtilsUnit;
using static MainFormInterface.Units.MainFormInterface;
using static WordProcessorModelManagerUnit.Units.WordProcessorModelManagerUnit;
using static TaQueryManagerUnit.Units.TaQueryManagerUnit;
using static TorvaVio.Units.TorvaVio;
using static CountrySpecificBaseUnit.Units.CountrySpecificBaseUnit;
using static AmountExpressionUnit.Units.AmountExpressionUnit;
using static IxreVo.Units.IxreVo;
using static AccountIdExpressionUnit.Units.AccountIdExpressionUnit;
using static JournalIdExpressionUnit.Units.JournalIdExpressionUnit;
using static JournalEntryIdExpressionUnit.Units.JournalEntryIdExpressionUnit;

namespace MvWorkPaperViewUnit.Units
{
    /// <summary>
    /// The class is sealed, so no type can derive from it. Every member is const or static, so no
    /// instance is needed to reach them.
    /// </summary>
    public sealed class MvWorkPaperViewUnit
    {
        /// <summary>
        /// Code that reads these constants gets the literal text, not the field name. Renaming a
        /// field changes nothing at run time, but editing a literal changes every string comparison
        /// or lookup made with it. All six literals are distinct, so no two constants yield the
        /// same text.
        /// </summary>
        public const string cSectionKey            = "WorkPaperSetting";
        /// <summary>
        /// Here the literal differs from the field name: the value is ShowAccounts. A text search
        /// for the word AccountKey will therefore not find places that spell the value out
        /// directly.
        /// </summary>
        public const string cAccountKey            = "ShowAccounts";
        /// <summary>
        /// As with the line above, the value ShowJudgment does not repeat the field name, so
        /// searches must use both spellings.
        /// </summary>
        public const string cJudgmentKey           = "ShowJudgment";
        /// <summary>
        /// For this constant and the two after it, the value is the field name without its leading
        /// c. For example, cTypeOfActionIndex holds TypeOfActionIndex.
        /// </summary>
        public const string cTypeOfActionIndex     = "TypeOfActionIndex";
        public const string cStepItemViewOptionIndex = "StepItemViewOptionIndex";
        /// <summary>
        /// The extra spaces in these declarations sit outside the quotes, so they only align the
        /// code. None of the literals contains padding.
        /// </summary>
        public const string cShowPostAccountTypesIndex = "ShowPostAccountTypesIndex";

        /// <summary>
        /// Calling this method runs nothing and sets no field. The constants need no set-up,
        /// because const values are fixed at compile time rather than assigned when the type loads.
        /// </summary>
        public static void _InitializationSection()
        {
        }
    }
}
