/*
 * Shows the query list of an APTA test as a string grid and lets the user add, edit, delete,
 * reorder and restore queries, count hits, and generate, preview, show or delete test reports
 * stored as word-processor documents. InitGui must run first: it stores the storage unit and form
 * model, then init builds the columns and loads the rows. FAptaTestQueries is the state shared by
 * all handlers, and grid row R (R ≥ 1) always shows the query at list index R-1 below the header
 * row 0. After a list change the handlers set RowCount to Count+1, call InitRows, then
 * UpdateRowHeights, and invalidate the grid. Row heights are measured with DrawText using the same
 * flags and bold rules that TestQuestionsStringGridDrawCell paints with.
 */
namespace MvAptaTestFrameUnit {
using System;
using System.Collections.Generic;
using Borland.Vcl.Units; 
using CyveviaSystemUtils; 
using CyveviaSystemTypes; 
using MvModelViewControlsUnit; 
using ServiceProviderUnit; 
using Borland.Delphi;
using AuditAppRes.Properties;
using Borland.Vcl;
using AptaTestTypesUnit;
using AptaTestReportUnit;
using ReSimpleTypesUnit;
using StructuredInfoUnit;
using MvModelUnit;
using BaseAppStorageUnit;
using AmountExpressionUnit;
using ColorStyleUnit;
using TopPanelFrameUnit;
using CompDataUnit;
using ReportTypesUnit;
using AuditStorageUnit;
using AuditAppUnit;
using ControlUtilsUnit;
using TaExpressionUnit;
using AMUtilitiesUnit;
using TaStatementUnit;
using ReportGeneratorManagerUnit;
using ExportAsRtfUnit;
using AuditMvViewUnit;
using AuditFormMdUnit;
using LogNetUnit;
using CYVEVIAMessagesUnit;
using AuditBasicUnit;
using MvAptaTestUnit;
using ExternalDocumentInterfaceUnit;
using AptaTestQueryFormUnit;
using WordProcessorModelUnit;
using ReportNameFormUnit;
using AuditWpRoutinesUnit;

[Borland.Delphi.TUnitNameAttribute("MvAptaTestFrameUnit")]
public partial class TMvAptaTestFrame : Borland.Vcl.TFrame, AuditMvViewUnit.IAuditViewGui {
/// <summary>
/// Win32 DrawText flag values; the three formats below are built from them.
/// </summary>
private const ushort DT_RIGHT = 0x0002;
private const ushort DT_WORDBREAK = 0x0010;
private const ushort DT_EXTERNALLEADING = 0x0200;
private const ushort DT_CALCRECT = 0x0400;
private const ushort DT_NOPREFIX = 0x0800;
/// <summary>
/// Wraps at word breaks, includes external leading and prints '&amp;' literally; painting and
/// measuring both use these flags, so a measured height matches the painted text.
/// </summary>
private const ushort CellTextFormat = DT_WORDBREAK | DT_EXTERNALLEADING | DT_NOPREFIX;
/// <summary>
/// Right-aligned variant that DrawCellText uses for the numeric columns.
/// </summary>
private const ushort RightCellTextFormat = CellTextFormat | DT_RIGHT;
/// <summary>
/// With DT_CALCRECT, DrawText paints nothing and only returns the wrapped text height for the given
/// width.
/// </summary>
private const ushort CalcRectTextFormat = CellTextFormat | DT_CALCRECT;

public Borland.Vcl.TPanel MainTopPanel = null;
public Borland.Vcl.TScrollBox BottomScrollBox = null;
public MvViewUnit.TView AptaTestModelView = null;
public Borland.Vcl.TPanel BottomPanel = null;
public Borland.Vcl.TPanel SummaryPanel = null;
public Borland.Vcl.TShape Shape4 = null;
public Borland.Vcl.TLabel SummaryText_Label = null;
public MvModelViewControlsUnit.TMvLinkLabel GetPrevYears_Summary_MvLinkLabel = null;
public MvModelViewControlsUnit.TMvMemo SummaryText_MvMemo = null;
public MvModelViewControlsUnit.TMvCheckBox Print_to_PM_Summary_MvCheckBox = null;
public MvModelViewControlsUnit.TMvCheckBox AddToLetterSummaryMvCheckBox = null;
public Borland.Vcl.TPanel ConclusionPanel = null;
public Borland.Vcl.TShape Shape2 = null;
public Borland.Vcl.TLabel ConclusionLabel = null;
public MvModelViewControlsUnit.TMvLinkLabel GetPrevYears_Conclusion_MvLinkLabel = null;
public MvModelViewControlsUnit.TMvMemo ConclusionTextMvMemo = null;
public MvModelViewControlsUnit.TMvCheckBox Print_Description_to_PM_MvCheckBox = null;
public MvModelViewControlsUnit.TMvCheckBox AddToLetterMvCheckBox = null;
public Borland.Vcl.TPanel TestPanel = null;
public Borland.Vcl.TStringGrid TestQuestionsStringGrid = null;
public Borland.Vcl.TPanel ButtonsPanel = null;
public Borland.Vcl.TButton GenerateTestReportButton = null;
public Borland.Vcl.TBitBtn GenerateTestReportOptionsBitBtn = null;
public Borland.Vcl.TButton EditTestButton = null;
public Borland.Vcl.TButton NewTestButton = null;
public Borland.Vcl.TButton DeleteTestButton = null;
public Borland.Vcl.TBitBtn MoveTestUpBitBtn = null;
public Borland.Vcl.TBitBtn MoveTestDownBitBtn = null;
public Borland.Vcl.TBitBtn TemplateBitBtn = null;
public Borland.Vcl.TPopupMenu TemplatePopupMenu = null;
public Borland.Vcl.TMenuItem GenerateTemplateFromCode = null;
public Borland.Vcl.TMenuItem GenerateTemplateFromGrid = null;
public Borland.Vcl.TPopupMenu GenerateTestReportOptionPopupMenu = null;
public Borland.Vcl.TMenuItem GenerateHitListMenuItem = null;
public Borland.Vcl.TMenuItem GetDefaultQueriesMenuItem = null;
public Borland.Vcl.TSaveDialog SaveDialog = null;
public Borland.Vcl.TMenuItem GetDefaultForActiveQuery = null;
public Borland.Vcl.TMenuItem N1 = null;
public Borland.Vcl.TMenuItem DeleteReportMenuItem = null;
public Borland.Vcl.TMenuItem ShowReportMenuItem = null;
public Borland.Vcl.TMenuItem UndeleteSystemQueries = null;
public Borland.Vcl.TMenuItem N2 = null;
public Borland.Vcl.TMenuItem PreviewReportMenuItem = null;
public MvModelViewControlsUnit.TMvCheckBox AddToModifiedMvCheckBox = null;
public MvModelViewControlsUnit.TMvCheckBox AddToModifiedSummaryMvCheckBox = null;
/// <summary>
/// Last M/D ratio applied by ChangeScale; init resets it to 1.
/// </summary>
internal double FScaleRatio = 0;
internal BaseAppStorageUnit.TBaseAppStorageUnit FAppStorageUnit = null;
/// <summary>
/// Form model cast in InitGui; supplies the view's base address, the caption for new report
/// documents and the previous-year texts.
/// </summary>
internal MvAptaTestUnit.TMvAptaTestModel FFormData = null;
internal TopPanelFrameUnit.TTopPanel_Frame TopPanel_Frame = null;
/// <summary>
/// Queries shown in the grid, taken from the APTA query manager by UpdateAllRowsFromTestQueries;
/// list index i is grid row i+1.
/// </summary>
internal AptaTestTypesUnit.TAptaTestQueries FAptaTestQueries = null;
/// <summary>
/// Report documents collected each time the report options popup opens; InitGui sets OwnsObjects to
/// false, so clearing it does not free them.
/// </summary>
internal Borland.Vcl.TObjectList FTestWpDocs = null;

/// <summary>
/// Wrapped text height depends on the width of the column a text sits in, so rows are measured
/// again after a column move.
/// </summary>
public void TestQuestionsStringGridColumnMoved(object Sender, int FromIndex, int ToIndex) {
    {
        TLog.Msg(TLog.ev.bmb, "{5444B5D5-B3B1-444A-9EF4-FCB7E90C6A7B}", TLogLevel.llNormal, TLogType.ltNone, "TestQuestionsStringGridColumnMoved START");
        UpdateRowHeights();
        TLog.Msg(TLog.ev.bmb, "{C1C47765-053D-4830-8742-0A8B31789C88}", TLogLevel.llNormal, TLogType.ltNone, "TestQuestionsStringGridColumnMoved START");
    }
}

/// <summary>
/// Paints one cell on a temporary canvas. Row 0 is bold with the fixed color, and the current row
/// takes the active color before the odd/even test. Other rows alternate: ARow 1 gives (0)%2 = 0,
/// the even color, and ARow 2 gives the odd color.
/// </summary>
public void TestQuestionsStringGridDrawCell(object Sender, int ACol, int ARow, TRect Rect, Borland.Vcl.TGridDrawState State) {
    TLog.Msg(TLog.ev.bmb, "{3CD8FE64-137B-49A0-9AD1-F947449A9D25}", TLogLevel.llNormal, TLogType.ltNone, "TMvAptaTestFrame START");
    TControlCanvas Canvas = new Borland.Vcl.TControlCanvas();
    Canvas.Control = TestQuestionsStringGrid;
    if (ARow == 0) {
        Canvas.Font.Style = Borland.Vcl.TFontStyles.fsBold;
        Canvas.Brush.Color  = TColorStyle.GetEndlessFixedColor(TColorStyle.hg.bom);
    }
    
    else
       if (TestQuestionsStringGrid.Row == ARow)
          Canvas.Brush.Color  = TColorStyle.GetEndlessActiveRowColor(TColorStyle.hg.bom);
    else
    if ((ARow - 1) % 2 == 1) Canvas.Brush.Color  = TColorStyle.GetEndlessOddRowColor(TColorStyle.hg.bom);
    else Canvas.Brush.Color  = TColorStyle.GetEndlessEvenRowColor(TColorStyle.hg.bom);
    // The whole cell is filled first; only the text is then indented 2 pixels.
    Canvas.FillRect(Rect);
    Rect.Left = Rect.Left + 2;
    // Column 0 of a data row stacks two texts: the query caption in bold from the list, then the
    // description held in the cell. Rect.Top moves down by the measured caption height so the
    // description starts below it; UpdateRowHeights adds the same two heights.
    if ((ACol == 0) && (ARow > 0)) {
        Canvas.Font.Style = Borland.Vcl.TFontStyles.fsBold;
        String Caption = FAptaTestQueries[ARow - 1].Caption;
        int CaptionHeight = CalcCellTextHeight(Canvas, ACol, Caption);
        DrawCellText(Canvas, ACol, ARow, Rect, Caption);
        Rect.Top = Rect.Top + CaptionHeight;
        // Resets the bold style so the description is drawn in the regular font.
        Canvas.Font.Style = default(Borland.Vcl.TFontStyles);
        DrawCellText(Canvas, ACol, ARow, Rect, TestQuestionsStringGrid.get_Cells(ACol, ARow));
    }
    
    else {
        DrawCellText(Canvas, ACol, ARow, Rect, TestQuestionsStringGrid.get_Cells(ACol, ARow));
    }
    // A new canvas is created and freed for every painted cell.
    Canvas.Free();
    TLog.Msg(TLog.ev.bmb, "{6E713FF3-71EC-40B3-9D77-EB2A6F24A458}", TLogLevel.llNormal, TLogType.ltNone, "TMvAptaTestFrame END");
}

/// <summary>
/// Scrolling the grid changes its top row, so row heights are recomputed.
/// </summary>
public void TestQuestionsStringGridTopLeftChanged(object Sender) {
    {
        TLog.Msg(TLog.ev.bmb, "{0ABE2C79-DE3E-44B2-8C11-81CFE65F0FA1}", TLogLevel.llNormal, TLogType.ltNone, "TestQuestionsStringGridTopLeftChanged START");
        UpdateRowHeights();
        TLog.Msg(TLog.ev.bmb, "{E12CB4B5-342F-49E9-96D7-8EAE696018F9}", TLogLevel.llNormal, TLogType.ltNone, "TestQuestionsStringGridTopLeftChanged END");
    }
}

public void GenerateTestDocumentButtonClick(object Sender) {
    GenerateAptaTestQuestions();
}

/// <summary>
/// Creates a test report document. It stops with message 1498 when no journal entries exist between
/// the financial-year start and end dates. It also stops, via message 1490, when field-based
/// amounts lack APTA values and the user does not answer YES. Otherwise it builds the report from
/// the current queries, writes it to a temporary RTF file, asks for a name and imports the file as
/// a word-processor document.
/// </summary>
public void GenerateTestReportButtonClick(object Sender) {
    TAuditStorageUnit AppStorage = (TAuditStorageUnit)FAppStorageUnit;
    if (!TAMUtilities.CheckPresenceOfJournalEntrys(TCompData.GetStartFinancialYearTDateTime(AppStorage, 1), TCompData.GetEndFinancialYearTDateTime(AppStorage, 1), AppStorage.AccountsManager)) TMEPMessages.ErrMsg(TErrMsgKind.ERR, 1498, TAuditBasic.GetMsgText(1498), "", "");
    
    else
       if (AptaFieldsAreUsedButDoNotContainValues()
       && (TMEPMessages.AskMsg(1490, TAuditBasic.GetMsgText(1490), TAskMsgBtn.YESNO) != TAskMsgResult.YES)) { }
    else {
        bool Beginning = true;
        String DateTimeStr = "";
        ReportTypesUnit.IRendableReportData Report;
        // The report is built before the name dialog, so it is generated even when that dialog is
        // cancelled.
        Report = TAptaTestReport.GenerateAptaTestReport(TAptaTestReport.@MetaTAptaTestReport.@Instance, AppStorage.TaQueryManager, FAptaTestQueries);
        {
            TControl Mtstp_ = TestQuestionsStringGrid;
            Mtstp_.Invalidate();
        }
        {
            String TmpFileName = TFileUtils.GetTempFileName(true, "");
            Report.InitReport();
            // Default name offered in the dialog; the dialog may change it through the ref
            // argument.
            String DocumentName = "Test rapport " + TCompData.GetStandardDateName();
            if (TReportNameForm.ShowDlg(TReportNameForm.ob.bvc, AppStorage, "{56DBB6F3-73E6-4ED7-BB53-04B4CE09851D}", ref DocumentName, ref Beginning, ref DateTimeStr, TReportNameFormOptions.rnfoPrevInstances, null)) {
                ExportAsRtfUnit.TExportRtf.SendAllPagesToRtfFile((ReportTypesUnit.IRendableReportContainer)Report, TmpFileName);
                WordProcessorModelUnit.TWordProcessorModel Wp = TWpRoutines.CreateWpFromRtfFile(FAppStorageUnit, DocumentName, true, FFormData.ItemMd.Caption, true, TmpFileName);
                // This GUID matches the one passed to the name dialog, and
                // GenerateTestReportOptionPopupMenuPopup uses it to find test reports for its Show
                // and Delete submenus.
                TWpRoutines.GetWpAttribute(Wp).TemplateDocIdGuid = "{56DBB6F3-73E6-4ED7-BB53-04B4CE09851D}";
                TWpRoutines.GetWpAttribute(Wp).ReportType = ReSimpleTypesUnit.TReWpType.wtTestQueryReport;
                // The temporary RTF is removed once its content has been imported into the
                // document.
                if (SysUtils.FileExists(TmpFileName)) {
                    SysUtils.DeleteFile(TmpFileName);
                }
            }
        }
    }
}

/// <summary>
/// Edits the query of the selected data row (grid row minus one gives the list index), so a data
/// row must be current. The dialog gets the active chart-of-accounts type and template mode. Only
/// when the dialog is confirmed is the row refilled, heights remeasured and the grid repainted.
/// </summary>
public void EditTestButtonClick(object Sender) {
    TAuditStorageUnit AppStorage = (TAuditStorageUnit)FAppStorageUnit;
    bool NewChartsOfAccounts = AppStorage.TaQueryManager.NewChartOfAccountsTypeActive();
    {
        TAptaTestQuery AptaTestQuestion = FAptaTestQueries[TestQuestionsStringGrid.Row - 1];
        if (TAptaTestQueryForm.ShowDlg(TAptaTestQueryForm.@MetaTAptaTestQueryForm.@Instance, AppStorage.TaQueryManager, AptaTestQuestion, NewChartsOfAccounts, IsTemplateMode())) {
            UpdateQueryValuesInRow(TestQuestionsStringGrid.Row, AptaTestQuestion);
            UpdateRowHeights();
            {
                TControl Mtstp_ = TestQuestionsStringGrid;
                Mtstp_.Invalidate();
            }
        }
    }
}

/// <summary>
/// Appends an empty query, selects its new last row and opens the edit dialog on it; if that dialog
/// is cancelled the empty query stays in the list.
/// </summary>
public void NewTestButtonClick(object Sender) {
    {
        FAptaTestQueries.Add(new TAptaTestQuery());
        // RowCount must grow before InitRows, which walks grid rows 1..RowCount-1 and reads query
        // I-1 for each.
        TestQuestionsStringGrid.RowCount = TestQuestionsStringGrid.RowCount + 1;
        TestQuestionsStringGrid.Row = TestQuestionsStringGrid.RowCount - 1;
        InitRows();
        UpdateRowHeights();
        {
            TControl Mtstp_ = TestQuestionsStringGrid;
            Mtstp_.Invalidate();
        }
        EditTestButtonClick(null);
    }
}

/// <summary>
/// Index is -1 when the header row is current, and then nothing happens. The grid shrinks and the
/// query is deleted before InitRows, so RowCount again equals Count+1 when rows are refilled.
/// </summary>
public void DeleteTestButtonClick(object Sender) {
    {
        int Index = TestQuestionsStringGrid.Row - 1;
        if (Index >= 0) {
            TestQuestionsStringGrid.RowCount = TestQuestionsStringGrid.RowCount - 1;
            FAptaTestQueries.Delete(Index);
            InitRows();
            UpdateRowHeights();
            {
                TControl Mtstp_ = TestQuestionsStringGrid;
                Mtstp_.Invalidate();
            }
        }
    }
}

/// <summary>
/// Needs a data row that is not the last: with 3 queries, Row 3 gives Index 2, which is not below
/// 2, so nothing moves. The grid selection moves by the same step of 1 passed to Move, and all rows
/// are refilled.
/// </summary>
public void MoveTestDownBitBtnClick(object Sender) {
    {
        int Index = TestQuestionsStringGrid.Row - 1;
        if ((TestQuestionsStringGrid.Row > 0) && (Index < FAptaTestQueries.Count - 1)) {
            FAptaTestQueries.Move(Index, 1);
            TestQuestionsStringGrid.Row = TestQuestionsStringGrid.Row + 1;
            InitRows();
            UpdateRowHeights();
            {
                TControl Mtstp_ = TestQuestionsStringGrid;
                Mtstp_.Invalidate();
            }
        }
    }
}

/// <summary>
/// Index &gt; 0 excludes both the header row (-1) and the first data row (0), which cannot move up.
/// </summary>
public void MoveTestUpBitBtnClick(object Sender) {
    {
        int Index = TestQuestionsStringGrid.Row - 1;
        if (Index > 0) {
            FAptaTestQueries.Move(Index, -1);
            TestQuestionsStringGrid.Row = TestQuestionsStringGrid.Row - 1;
            InitRows();
            UpdateRowHeights();
            {
                TControl Mtstp_ = TestQuestionsStringGrid;
                Mtstp_.Invalidate();
            }
        }
    }
}

public void GenerateTemplateFromCodeClick(object Sender) {
    GenerateAptaTestQuestions();
}

public void GenerateTemplateFromGridClick(object Sender) {
    SaveQueriesAs(FAptaTestQueries);
}

public void GenerateTestReportOptionsBitBtnClick(object Sender) {
    {
        // Point(0, Height) is the bottom-left corner of the button; converted to screen
        // coordinates, it opens the menu just below the button.
        TPoint ClientPoint = GenerateTestReportOptionsBitBtn.ClientToScreen(Borland.Vcl.Units.Types.Point(0, GenerateTestReportOptionsBitBtn.Height));
        GenerateTestReportOptionPopupMenu.Popup(ClientPoint.X,  ClientPoint.Y);
    }
}

public void TemplateBitBtnClick(object Sender) {
    {
        // Opens the template menu just below the button, the same way as the report options menu.
        TPoint ClientPoint = TemplateBitBtn.ClientToScreen(Borland.Vcl.Units.Types.Point(0, TemplateBitBtn.Height));
        TemplatePopupMenu.Popup(ClientPoint.X,  ClientPoint.Y);
    }
}

/// <summary>
/// Loads the default query file from the program folder into the APTA query manager, then sizes the
/// grid to FAptaTestQueries.Count+1 rows and refills and measures them.
/// </summary>
public void GetDefaultQueriesMenuItemClick(object Sender) {
    ((TAuditStorageUnit)FAppStorageUnit).AptaQueryManager.LoadTestQuestionsFromFile(TMEPGlobal.GetInstance().ProgramPath + "AptaTestQuestions.xml");
    TestQuestionsStringGrid.RowCount = FAptaTestQueries.Count + 1;
    InitRows();
    UpdateRowHeights();
}

/// <summary>
/// Runs hit counting over all queries, then refills the rows so the result column shows the new
/// counts; row heights are not recomputed here.
/// </summary>
public void GenerateHitListMenuItemClick(object Sender) {
    TAuditStorageUnit AppStorage = (TAuditStorageUnit)FAppStorageUnit;
    TAptaTestReport.GenerateAptaTestHits(TAptaTestReport.@MetaTAptaTestReport.@Instance, AppStorage.TaQueryManager, FAptaTestQueries);
    InitRows();
    {
        TControl Mtstp_ = TestQuestionsStringGrid;
        Mtstp_.Invalidate();
    }
}

/// <summary>
/// Resets the selected query to its default. It loads the default file into a temporary list and
/// copies the first entry with the same Id into the active query object, stopping at that match. If
/// no Id matches, the query is left as it was.
/// </summary>
public void GetDefaultForActiveQueryClick(object Sender) {
    if (TestQuestionsStringGrid.Row > 0)
       {
        TAptaTestQuery ActiveAptaTestQuery;
        ActiveAptaTestQuery = FAptaTestQueries[TestQuestionsStringGrid.Row - 1];
        TAptaTestQueries DefaultQueries;
        DefaultQueries = new TAptaTestQueries();
        try
        {
            DefaultQueries.LoadFromFile(TMEPGlobal.GetInstance().ProgramPath + "AptaTestQuestions.xml");
            {
                int I;
                {
                    int Mtsti1_ = 0;
                    int Mtsti2_ = DefaultQueries.Count - 1;
                    I = Mtsti1_;
                    if (I<= Mtsti2_) {
                        Mtsti2_ = Mtsti2_ + 1;
                        do {
                            if (DefaultQueries[I].Id == ActiveAptaTestQuery.Id) {
                                ActiveAptaTestQuery.Assign(DefaultQueries[I], false);
                                break;
                            }
                            I = I + 1;
                        } while(I != Mtsti2_);
                    }
                }
            }
            InitRows();
            UpdateRowHeights();
        }
        finally {
            // The temporary list is freed even when loading or assigning throws.
            DefaultQueries.Free();
        }
    }
}

public void GetPrevYears_Conclusion_MvLinkLabelClick(object Sender) {
    // Appends last year's conclusion, read from the model at this address, to the conclusion memo.
    InsertLastYearMemoText(ConclusionTextMvMemo, "conclusion-last-year");
}

public void GetPrevYears_Summary_MvLinkLabelClick(object Sender) {
    // Appends last year's summary text to the summary memo in the same way.
    InsertLastYearMemoText(SummaryText_MvMemo, "summary-last-year");
}

/// <summary>
/// Rebuilds the Show and Delete submenus each time the popup opens. Every word-processor model
/// tagged with the test-report GUID is added to FTestWpDocs. Only those not connected to a template
/// also get a Show item and a Delete item. Both items share the Tag ATIDs, which counts listed
/// documents only: for models A (tagged, connected) and B (tagged, not connected), FTestWpDocs
/// holds A and B and B's items carry Tag 0.
/// </summary>
public void GenerateTestReportOptionPopupMenuPopup(object Sender) {
    WordProcessorModelUnit.TWordProcessorModel Wp;
    Borland.Vcl.TMenuItem MenuItem;
    int I;
    TAuditStorageUnit AppStorage = (TAuditStorageUnit)FAppStorageUnit;
    ShowReportMenuItem.Clear();
    DeleteReportMenuItem.Clear();
    FTestWpDocs.Clear();
    int ATIDs = 0;
    {
        int Mtsti1_ = 0;
        int Mtsti2_ = AppStorage.WpModelManager.ModelsCount - 1;
        I = Mtsti1_;
        if (I<= Mtsti2_) {
            Mtsti2_ = Mtsti2_ + 1;
            do {
                Wp = AppStorage.WpModelManager[I];
                if (TWpRoutines.GetWpAttribute(Wp).TemplateDocIdGuid == "{56DBB6F3-73E6-4ED7-BB53-04B4CE09851D}") {
                    FTestWpDocs.Add(Wp);
                    if (!TWpRoutines.IsWpConnectedToTemplate(Wp)) {
                        // The popup menu component becomes the owner of the new item.
                        MenuItem = new Borland.Vcl.TMenuItem(GenerateTestReportOptionPopupMenu);
                        MenuItem.Caption = Wp.Title;
                        MenuItem.Tag = ATIDs;
                        MenuItem.OnClick = DeleteQueryWp;
                        DeleteReportMenuItem.Add(MenuItem);
                        MenuItem = new Borland.Vcl.TMenuItem(GenerateTestReportOptionPopupMenu);
                        MenuItem.Caption = Wp.Title;
                        MenuItem.Tag = ATIDs;
                        MenuItem.OnClick = ShowQueryWp;
                        ShowReportMenuItem.Add(MenuItem);
                        ATIDs = ATIDs + 1;
                    }
                }
                I = I + 1;
            } while(I != Mtsti2_);
        }
    }
    // Both submenus are hidden when no document was listed.
    ShowReportMenuItem.Visible = ATIDs > 0;
    DeleteReportMenuItem.Visible = ATIDs > 0;
}

/// <summary>
/// Lets the user pick deleted queries through the TA services dialog and appends each chosen one to
/// FAptaTestQueries.
/// </summary>
public void UndeleteSystemQueriesClick(object Sender) {
    int I;
    List<AptaTestTypesUnit.TAptaTestQuery> AptaTestQueries = null;
    {
        ITaServices TaServices = TServiceProvider.GetInstance().TaServices;
        if (TaServices.SelectDeletedAptaTestQueriesDlg(FAppStorageUnit, out AptaTestQueries)) {
            {
                int Mtsti1_ = 0;
                int Mtsti2_ = AptaTestQueries.Count - 1;
                I = Mtsti1_;
                if (I<= Mtsti2_) {
                    Mtsti2_ = Mtsti2_ + 1;
                    do {
                        FAptaTestQueries.Add(AptaTestQueries[I]);
                        I = I + 1;
                    } while(I != Mtsti2_);
                }
            }
        }
    }
    // Runs whether or not the dialog was confirmed; it takes the list from the manager again and
    // rebuilds every row.
    UpdateAllRowsFromTestQueries();
}

/// <summary>
/// Builds the report from the current queries and previews it without the journal-entry and
/// APTA-value checks, and without storing a document.
/// </summary>
public void PreviewReportMenuItemClick(object Sender) {
    TAuditStorageUnit AppStorage = (TAuditStorageUnit)FAppStorageUnit;
    ReportTypesUnit.IRendableReportData Report;
    Report = TAptaTestReport.GenerateAptaTestReport(TAptaTestReport.@MetaTAptaTestReport.@Instance, AppStorage.TaQueryManager, FAptaTestQueries);
    TReportGeneratorManager.GetInstance().Preview(Report);
}

internal void init() {
    FScaleRatio = 1;
    // The top panel frame is created with the bounds of MainTopPanel and placed inside it.
    TopPanel_Frame = new TopPanelFrameUnit.TTopPanel_Frame(this);
    TopPanel_Frame.BoundsRect = MainTopPanel.BoundsRect;
    TopPanel_Frame.Parent = MainTopPanel;
    TopPanel_Frame.Visible = true;
    // Columns come first because UpdateRowHeights, called from UpdateAllRowsFromTestQueries,
    // measures text against the column widths.
    InitColumns();
    UpdateAllRowsFromTestQueries();
}

internal bool FilterNavigationKeys() {
    return true;
}

/// <summary>
/// Sets each row's height to the largest measured text height across its columns, with a minimum of
/// 18 pixels. Header cells are measured bold. Column 0 of a data row counts the bold caption plus
/// the regular description, matching the drawing. For example, a caption of 13 and a description of
/// 26 in column 0 against 13 elsewhere gives 39. The 18-pixel minimum is not multiplied by
/// FScaleRatio here.
/// </summary>
internal void UpdateRowHeights() {
    TControlCanvas Canvas = new Borland.Vcl.TControlCanvas();
    Canvas.Control = TestQuestionsStringGrid;
    ushort Format = CalcRectTextFormat;
    {
        int R;
        {
            int Mtstr1_ = 0;
            int Mtstr2_ = TestQuestionsStringGrid.RowCount - 1;
            R = Mtstr1_;
            if (R<= Mtstr2_) {
                Mtstr2_ = Mtstr2_ + 1;
                do {
                    int H = 18;
                    {
                        int C;
                        {
                            int Mtstc1_ = 0;
                            int Mtstc2_ = TestQuestionsStringGrid.ColCount - 1;
                            C = Mtstc1_;
                            if (C<= Mtstc2_) {
                                Mtstc2_ = Mtstc2_ + 1;
                                do {
                                    if (R == 0) H = System.Math.Max(H, CellTextHeight(Canvas, C, Format, TestQuestionsStringGrid.get_Cells(C, R), true));
                                    
                                    else
                                       if ((C == 0)) H = System.Math.Max(H, CellTextHeight(Canvas, C, Format, FAptaTestQueries[R - 1].Caption, true) + CellTextHeight(Canvas, C, Format, TestQuestionsStringGrid.get_Cells(C, R), false));
                                    
                                    else H = System.Math.Max(H, CellTextHeight(Canvas, C, Format, TestQuestionsStringGrid.get_Cells(C, R), false));
                                    C = C + 1;
                                } while(C != Mtstc2_);
                            }
                        }
                        // The row gets the maximum over all columns, so a single long cell makes
                        // the whole row taller.
                        TestQuestionsStringGrid.set_RowHeights(R, H);
                    }
                    R = R + 1;
                } while(R != Mtstr2_);
            }
        }
    }
    Canvas.Free();
}

internal void GenerateAptaTestQuestions() { }

internal void SaveQueriesAs(TAptaTestQueries Queries) {
    // The dialog starts in the program folder with the file name used for the default queries; the
    // file is written only when the dialog is confirmed.
    SaveDialog.InitialDir = TMEPGlobal.GetInstance().ProgramPath;
    SaveDialog.FileName = "AptaTestQuestions.xml";
    if (SaveDialog.Execute()) Queries.SaveToFile(SaveDialog.FileName,  true);
}

/// <summary>
/// Sets up 11 columns: 0 query, 1 base accounts, 2 debit/credit, 3 smallest sum, 4 journal id, 5
/// control account, 6 percentage, 7 smallest deviation, 8 period and 10 number of rejected entries.
/// Column 9 has no caption and zero width, so it stays hidden. Widths are unscaled pixels that
/// ChangeScale later multiplies.
/// </summary>
internal void InitColumns() {
    TestQuestionsStringGrid.ColCount = 11;
    TestQuestionsStringGrid.set_Cells(0, 0, AuditAppRes.Properties.Resources.MvAptaTestFrame_QueryCaption);
    TestQuestionsStringGrid.set_Cells(1, 0, AuditAppRes.Properties.Resources.MvAptaTestFrame_BaseAccountsCaption);
    TestQuestionsStringGrid.set_Cells(2, 0, AuditAppRes.Properties.Resources.MvAptaTestFrame_DebitCreaditChoiceCaption);
    TestQuestionsStringGrid.set_Cells(3, 0, AuditAppRes.Properties.Resources.MvAptaTestFrame_LeasteSumOnBaseAccountCaption);
    TestQuestionsStringGrid.set_Cells(4, 0, AuditAppRes.Properties.Resources.MvAptaTestFrame_JournalIdCaption);
    TestQuestionsStringGrid.set_Cells(5, 0, AuditAppRes.Properties.Resources.MvAptaTestFrame_ControlAccountCaption);
    TestQuestionsStringGrid.set_Cells(6, 0, AuditAppRes.Properties.Resources.MvAptaTestFrame_PercentageCaption);
    TestQuestionsStringGrid.set_Cells(7, 0, AuditAppRes.Properties.Resources.MvAptaTestFrame_LeastSumDeviationCaption);
    TestQuestionsStringGrid.set_Cells(8, 0, AuditAppRes.Properties.Resources.MvAptaTestFrame_PeriodCaption);
    TestQuestionsStringGrid.set_Cells(10, 0, AuditAppRes.Properties.Resources.MvAptaTestFrame_NumberOfRejectedJournalEntriesCaption);
    TestQuestionsStringGrid.set_ColWidths(0, 200);
    TestQuestionsStringGrid.set_ColWidths(1, 100);
    TestQuestionsStringGrid.set_ColWidths(2, 35);
    TestQuestionsStringGrid.set_ColWidths(3, 65);
    TestQuestionsStringGrid.set_ColWidths(4, 35);
    TestQuestionsStringGrid.set_ColWidths(5, 95);
    TestQuestionsStringGrid.set_ColWidths(6, 30);
    TestQuestionsStringGrid.set_ColWidths(7, 55);
    TestQuestionsStringGrid.set_ColWidths(8, 45);
    TestQuestionsStringGrid.set_ColWidths(9, 0);
    TestQuestionsStringGrid.set_ColWidths(10, 55);
    {
        // Adds the scroll-bar width to the grid width before the utility fits the grid control to
        // it.
        int WidthControl = TestQuestionsStringGrid.Width + ControlUtilsUnit.TCtrlUtils.GetScrollWidth(ControlUtilsUnit.TCtrlUtils.jc.bqe);
        ControlUtilsUnit.TCtrlUtils.UpdateStringGridControlWidth(ControlUtilsUnit.TCtrlUtils.jc.bqe, TestQuestionsStringGrid, WidthControl,  0);
    }
}

/// <summary>
/// Refills rows 1..RowCount-1 from queries I-1; row 0 is untouched, and RowCount must not exceed
/// Count+1.
/// </summary>
internal void InitRows() {
    int I;
    {
        int Mtstti_ = 1;
        int Mtstti__ = TestQuestionsStringGrid.RowCount - 1;
        I = Mtstti_;
        if (I<= Mtstti__) {
            Mtstti__ = Mtstti__ + 1;
            do {
                TAptaTestQuery AptaTestQuestion = FAptaTestQueries[I - 1];
                UpdateQueryValuesInRow(I, AptaTestQuestion);
                I = I + 1;
            } while(I != Mtstti__);
        }
    }
}

/// <summary>
/// Writes one query into grid row GridRowIndex, one field per column as laid out in InitColumns.
/// Account columns use the new or old chart-of-accounts set depending on which type is active.
/// Column 9 is never written.
/// </summary>
internal void UpdateQueryValuesInRow(int GridRowIndex, TAptaTestQuery AptaTestQuestion) {
    TLog.Msg(TLog.ev.bmb, "{CD674588-21C5-482E-AFAC-770621CD641B}", TLogLevel.llNormal, TLogType.ltNone, "UpdateQueryValuesInRow START");
    TAuditStorageUnit AppStorage = (TAuditStorageUnit)FAppStorageUnit;
    TaStatementUnit.ITaNotifyApp TaNotifyApp = AppStorage.TaQueryManager;
    TestQuestionsStringGrid.set_Cells(0, GridRowIndex,  AptaTestQuestion.Description);
    if (AppStorage.TaQueryManager.NewChartOfAccountsTypeActive()) TestQuestionsStringGrid.set_Cells(1, GridRowIndex,  AptaTestQuestion.BaseAccountsNewCOAT.GetAsText());
    
    else TestQuestionsStringGrid.set_Cells(1, GridRowIndex,  AptaTestQuestion.BaseAccountsOldCOAT.GetAsText());
    TestQuestionsStringGrid.set_Cells(2, GridRowIndex, DebitCreditText(AptaTestQuestion.DebitOrCredit));
    TestQuestionsStringGrid.set_Cells(3, GridRowIndex, AmountToPresentation(AptaTestQuestion.SmallestSumBaseAccount, AppStorage.GetDataProvider()));
    TestQuestionsStringGrid.set_Cells(4, GridRowIndex, AptaTestQuestion.JournalIdExpression.AsShortText(false, TaNotifyApp));
    if (AppStorage.TaQueryManager.NewChartOfAccountsTypeActive()) TestQuestionsStringGrid.set_Cells(5, GridRowIndex,  AptaTestQuestion.ContraAccountsNewCOAT.GetAsText());
    
    else TestQuestionsStringGrid.set_Cells(5, GridRowIndex,  AptaTestQuestion.ContraAccountsOldCOAT.GetAsText());
    // Percentage column: with an upper bound it shows "from - to", otherwise the lower bound
    // alone, and blank when neither is set.
    if (!AptaTestQuestion.ToPercentage.IsNothing) TestQuestionsStringGrid.set_Cells(6, GridRowIndex, MoneyToPresentation(AptaTestQuestion.FromPercentage.Amount) + " - " + MoneyToPresentation(AptaTestQuestion.ToPercentage.Amount));
    
    else
       if (!AptaTestQuestion.FromPercentage.IsNothing) TestQuestionsStringGrid.set_Cells(6, GridRowIndex, MoneyToPresentation(AptaTestQuestion.FromPercentage.Amount));
    
    else TestQuestionsStringGrid.set_Cells(6, GridRowIndex, "");
    TestQuestionsStringGrid.set_Cells(7, GridRowIndex, AmountToPresentation(AptaTestQuestion.SmallestSumDifference, AppStorage.GetDataProvider()));
    // Period 0 means unset: FromPeriod 3 with ToPeriod 6 gives "3 - 6", 3 with 0 gives "3", and 0
    // with 6 gives blank.
    if (AptaTestQuestion.FromPeriod != 0 && AptaTestQuestion.ToPeriod != 0) TestQuestionsStringGrid.set_Cells(8, GridRowIndex,  SysUtils.IntToStr(AptaTestQuestion.FromPeriod) + " - " + SysUtils.IntToStr(AptaTestQuestion.ToPeriod));
    
    else
       if (AptaTestQuestion.FromPeriod != 0) TestQuestionsStringGrid.set_Cells(8, GridRowIndex, SysUtils.IntToStr(AptaTestQuestion.FromPeriod));
    
    else TestQuestionsStringGrid.set_Cells(8, GridRowIndex, "");
    TAptaTestQueryResult AptaTestResult = new TAptaTestQueryResult();
    // The rejected-entries count appears only when the query has a stored result; otherwise the
    // cell is cleared.
    if (AptaTestQuestion.GetResult(out AptaTestResult)) TestQuestionsStringGrid.set_Cells(10, GridRowIndex, IntToPresentation(AptaTestResult.NumberOfJournalEntriesAfterSampling));
    
    else TestQuestionsStringGrid.set_Cells(10, GridRowIndex, "");
    TLog.Msg(TLog.ev.bmb, "{6FCB4D3B-81D0-4E7D-B2B1-18D9D5B745F7}", TLogLevel.llNormal, TLogType.ltNone, "UpdateQueryValuesInRow END");
}

internal bool IsTemplateMode() {
    // Application-wide system template flag; it decides whether TemplateBitBtn is visible and is
    // passed to the edit dialog.
    return AuditAppUnit.Units.AuditAppUnit.AuditApp.IsSystemTemplateMode;
}

internal void InsertLastYearMemoText(MvModelViewControlsUnit.TMvMemo aMemo, String aAddress) {
    // A model found at the address is cast to a string model, so a model of another type there
    // throws InvalidCastException.
    MvModelUnit.TMd M = FFormData.GetModelWithAddress(aAddress);
    String PrevValue;
    if (M != null)
          PrevValue = ((MvModelUnit.TStrMd)M).Value;
    else PrevValue = "";
    // A missing model or empty text leaves the memo unchanged; otherwise the memo gets focus and
    // the previous text is added to its current text.
    if (!String.IsNullOrEmpty(PrevValue)) {
        aMemo.SetFocus();
        aMemo.Text = AuditBasicUnit.TAuditBasic.AddTextToMemoText(aMemo.Text, PrevValue);
    }
}

/// <summary>
/// Returns true when any query uses a field-based smallest sum or deviation while at least one of
/// the values apta-max, apta-medel or apta-min is zero. Those three values are read from the data
/// provider, not per query, so checking the first such query is enough. For example, max 100, medel
/// 0, min 5 gives true; with no field-based query the result is false.
/// </summary>
internal bool AptaFieldsAreUsedButDoNotContainValues() {
    bool Result = false;
    TAptaTestQuery AptaTestQuery;
    bool IllegalValales = false;
    DataProviderInterfaceUnit.IDataProvider DataProvider;
    TAuditStorageUnit AppStorage = (TAuditStorageUnit)FAppStorageUnit;
    for (int I = 0; I < FAptaTestQueries.Count; I++) {
        AptaTestQuery = FAptaTestQueries[I];
        if (AptaTestQuery.SmallestSumBaseAccount.IsField()
        || AptaTestQuery.SmallestSumDifference.IsField()) {
            DataProvider = AppStorage.GetDataProvider();
            IllegalValales = !((DataProvider.ValueAsFloat(new NaNorteRen.TNaCyveviaAddress("apta-max")) != 0) && (DataProvider.ValueAsFloat(new NaNorteRen.TNaCyveviaAddress("apta-medel")) != 0) && (DataProvider.ValueAsFloat(new NaNorteRen.TNaCyveviaAddress("apta-min")) != 0));
            Result = IllegalValales;
            break;
        }
    }
    return Result;
}

internal void UpdateAllRowsFromTestQueries() {
    TAuditStorageUnit AppStorage = (TAuditStorageUnit)FAppStorageUnit;
    // Rebinds the frame to the manager's current list, so later handlers work on that list.
    FAptaTestQueries = AppStorage.AptaQueryManager.TestQuestions;
    // One extra row for the header; an empty list leaves only row 0.
    TestQuestionsStringGrid.RowCount = FAptaTestQueries.Count + 1;
    InitRows();
    UpdateRowHeights();
}

/// <summary>
/// Scales the grid from the ratio M/D. With 144/96 = 1.5, the default row height 18 becomes 27 and
/// column 0's width 200 becomes 300. Widths are multiplied from their current values, so each call
/// scales on top of the last one. Row heights are remeasured afterwards because wrapping depends on
/// the new widths, and the four bitmap buttons get scaled glyphs.
/// </summary>
protected internal override void ChangeScale(int M, int D) {
    FScaleRatio = (double)M / D;
    base.ChangeScale(M, D);
    // Math.Round here rounds midpoints to even, so 18 × 1.25 = 22.5 becomes 22.
    TestQuestionsStringGrid.DefaultRowHeight = (int)System.Math.Round(18 * FScaleRatio);
    for (int I = 0; I < TestQuestionsStringGrid.ColCount; I++) {
        TestQuestionsStringGrid.set_ColWidths(I, (int)System.Math.Round(FScaleRatio * TestQuestionsStringGrid.get_ColWidths(I)));
    }
    UpdateRowHeights();
    ScaleUtilsUnit.TScaleUtils.ScaleImageAutoTransparent(ScaleUtilsUnit.TScaleUtils.he.bok, TemplateBitBtn, true);
    ScaleUtilsUnit.TScaleUtils.ScaleImageAutoTransparent(ScaleUtilsUnit.TScaleUtils.he.bok, GenerateTestReportOptionsBitBtn, true);
    ScaleUtilsUnit.TScaleUtils.ScaleImageAutoTransparent(ScaleUtilsUnit.TScaleUtils.he.bok, MoveTestUpBitBtn, true);
    ScaleUtilsUnit.TScaleUtils.ScaleImageAutoTransparent(ScaleUtilsUnit.TScaleUtils.he.bok, MoveTestDownBitBtn, true);
}

#region AuditMvViewUnit.IAuditViewGui
/// <summary>
/// The storage unit and form model must be set before init, because loading the rows reads the
/// query manager through FAppStorageUnit.
/// </summary>
public  void InitGui(Borland.Vcl.TWinControl ParentGui, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, AuditFormMdUnit.TAuditFormMd AuditFormMd) {
    FAppStorageUnit = AppStorageUnit;
    FFormData = (MvAptaTestUnit.TMvAptaTestModel)AuditFormMd;
    FTestWpDocs = new Borland.Vcl.TObjectList();
    FTestWpDocs.OwnsObjects = false;
    init();
    // Binds the view to the model manager under the form model's address, so its controls resolve
    // their data under that base address.
    AptaTestModelView.ModelManager = ((TAuditStorageUnit)FAppStorageUnit).ModelManager;
    AptaTestModelView.BaseAddress = FFormData.GetAddress().GetAsString();
    BottomScrollBox.Color = ColorStyleUnit.TColorStyle.GetMainPanelColor(ColorStyleUnit.TColorStyle.hg.bom);
    MainTopPanel.Color = ColorStyleUnit.TColorStyle.GetTopPanelColor(ColorStyleUnit.TColorStyle.hg.bom);
    // The top panel is given the height that the frame's Init returns; the frame then fills the
    // panel.
    MainTopPanel.Height = TopPanel_Frame.Init(FAppStorageUnit, AptaTestModelView.GetModel(string.Empty), true);
    TopPanel_Frame.Align = Borland.Vcl.TAlign.alClient;
    TemplateBitBtn.Visible = IsTemplateMode();
    // Sets the captions of the checkbox trio under each memo; the third checkbox's visibility
    // comes from the company data setting.
    TCompData.SetCbCaption(Print_Description_to_PM_MvCheckBox, AddToLetterMvCheckBox, AddToModifiedMvCheckBox);
    AddToModifiedMvCheckBox.Visible = TCompData.GetShowThirdCBAddToModified();
    TCompData.SetCbCaption(Print_to_PM_Summary_MvCheckBox, AddToLetterSummaryMvCheckBox, AddToModifiedSummaryMvCheckBox);
    AddToModifiedSummaryMvCheckBox.Visible = TCompData.GetShowThirdCBAddToModified();
}
public  void DoneGui() { }
public  string GetHelpId() {
    // Uses the country-specific help id for this form and class name when one exists; otherwise it
    // falls back to "APTATest".
    string Adr;
    if (((TAuditStorageUnit)FAppStorageUnit).CountrySpecific.GetFormHelpId(FFormData,
         GetType().Name, 0, out Adr))
        return(Adr);
    else return("APTATest");
}
#endregion AuditMvViewUnit.IAuditViewGui

public TMvAptaTestFrame(System.ComponentModel.Component AOwner) : base(AOwner) {
}

/// <summary>
/// Runs the unit class's static constructor before the frame type is first used, so unit-level
/// initialization has happened.
/// </summary>
static TMvAptaTestFrame() { System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvAptaTestFrameUnit.Units.MvAptaTestFrameUnit).TypeHandle); }

/// <summary>
/// Column 3 and columns 6–10 of data rows are right-aligned; header cells and the other columns
/// stay left-aligned. A length of -1 makes DrawText measure the string up to its terminator.
/// </summary>
private static void DrawCellText(TControlCanvas Canvas, int ACol, int ARow, TRect R, String S) {
    ushort Flags;
    if (((ACol == 3) || ((ACol >= 6) && (ACol < 11))) && (ARow > 0))
          Flags = RightCellTextFormat;
    else Flags = CellTextFormat;
    Borland.Vcl.Units.Windows.DrawText(Canvas.Handle, S, -1, ref R, Flags);
}

/// <summary>
/// Measures S wrapped to column ACol's width with the canvas's current font, which is why DrawCell
/// calls it while bold is set.
/// </summary>
private int CalcCellTextHeight(TControlCanvas Canvas, int ACol, String S) {
    TRect R = Borland.Vcl.Units.Types.Rect(0, 0, TestQuestionsStringGrid.get_ColWidths(ACol), 0);
    return Borland.Vcl.Units.Windows.DrawText(Canvas.Handle, S, -1, ref R, CalcRectTextFormat);
}

/// <summary>
/// Returns an empty string for an unset amount; otherwise the amount used in the question with two
/// decimals. For a field-based amount, a line break and the field caption in brackets follow the
/// number, and the second line makes the cell wrap onto another line when heights are measured.
/// </summary>
private static String AmountToPresentation(AmountExpressionUnit.TAmountValue Value, DataProviderInterfaceUnit.IDataProvider DataProvider) {
    String Result = "";
    if (!Value.IsNothing) {
        if (Value.IsField()) Result = "\r\n[" + Value.AmmountAddress.Caption + "]";
        double Amount = (double)Value.AmmountToUseInQuestion(DataProvider);
        Result = CyveviaFormattingUnit.TCyveviaFormatting.FormatNumber(Amount, !Value.IsNothing, 0, 2, true, false) + Result;
    }
    return Result;
}

/// <summary>
/// "+" for debit, "-" for credit, empty for both; any other value yields null.
/// </summary>
private static String DebitCreditText(TaExpressionUnit.TBothDebitCreditChoice DebitOrCredit) {
    String Result = null;
    switch (DebitOrCredit) {
    case TaExpressionUnit.TBothDebitCreditChoice.bdcBoth:
        Result = "";
        break;
    case TaExpressionUnit.TBothDebitCreditChoice.bdcDebit:
        Result = "+";
        break;
    case TaExpressionUnit.TBothDebitCreditChoice.bdcCredit:
        Result = "-";
        break;
    }
    return Result;
}

private static String MoneyToPresentation(Borland.Delphi.Currency Value) {
    // Formats with two decimals; used for the percentage bounds.
    return CyveviaFormattingUnit.TCyveviaFormatting.FormatNumber((double)Value, true, 0, 2, true, false);
}

private static String IntToPresentation(int Value) {
    // Formats with no decimals; used for the rejected-entries count.
    return CyveviaFormattingUnit.TCyveviaFormatting.FormatNumber(Value, true, 0, 0, true, false);
}

/// <summary>
/// Bold is switched on only for this measurement and reset to the default style afterwards, so the
/// canvas that UpdateRowHeights reuses across cells does not carry bold into the next cell.
/// </summary>
private int CellTextHeight(TControlCanvas Canvas, int Col, ushort Format, String S, bool UseBold) {
    if (UseBold) Canvas.Font.Style = Borland.Vcl.TFontStyles.fsBold;
    TRect R = Borland.Vcl.Units.Types.Rect(0, 0, TestQuestionsStringGrid.get_ColWidths(Col), 0);
    int Height = Borland.Vcl.Units.Windows.DrawText(Canvas.Handle, S, -1, ref R, Format);
    if (UseBold) Canvas.Font.Style = default(Borland.Vcl.TFontStyles);
    return Height;
}
}
} // namespace MvAptaTestFrameUnit
