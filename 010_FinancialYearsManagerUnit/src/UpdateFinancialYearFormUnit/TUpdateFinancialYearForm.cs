/*
 * Runs a modal dialog that edits the financial years held by a TFinancialYearsManager, with the
 * newest year in grid row 1 and older years in the rows below. ShowDlg creates the form and calls
 * Init, which copies the years into a model tree under "/base" (a start/end date grid plus current
 * and first year dates) and sets up the editors. Grid events and the Add and Delete buttons then
 * change only that model, filling in default dates and switching cells and buttons on or off. Save
 * checks the grid with ValidateGrid, and UpdateMainModel writes the rows back to the manager only
 * after the dialog closes with OK. The date helpers read through FGridMd, so that field must point
 * at the grid model before they run.
 */
namespace UpdateFinancialYearFormUnit;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using MvEndlessControlUnit;
using MvModelViewControlsUnit;
using FinancialYearsManagerUnit;
using MvModelUnit;
using HelpSystemUnit;
using CYVEVIADateUnit;
using ScreenCursorStackUnit;
using CYVEVIAMessagesUnit;
using FinancialYearsStrings.Units;
using System.Resources;
using MvViewUnit;

#pragma warning disable CA1416
#pragma warning disable CS1591

using TModelManager = MvModelUnit.TModelManager;
using TGridMd = MvModelUnit.TGridMd;

[Borland.Delphi.TUnitNameAttribute("UpdateFinancialYearFormUnit")]
public partial class TUpdateFinancialYearForm : Borland.Vcl.TForm
{
    /// <summary>
    /// Win32 vertical scroll message and its scroll-to-bottom code, sent to the grid after a row is
    /// added so the new last row comes into view.
    /// </summary>
    private const uint WM_VSCROLL = 0x0115;
    private const int SB_BOTTOM = 7;

    public TMvEndless MvEndless;
    public TDateMvEdit GridEndDateMvEdit;
    public TDateMvEdit GridStartDateMvEdit;
    public Borland.Vcl.TButton SaveButton;
    public Borland.Vcl.TButton CancelButton;
    public Borland.Vcl.TButton HelpButton;
    public TView View;
    public TModelManager ModelManager;
    public Borland.Vcl.TApplicationEvents ApplicationEvents;
    public Borland.Vcl.TBevel Bevel1;
    public Borland.Vcl.TButton DeleteButton;
    public Borland.Vcl.TButton AddButton;
    /// <summary>
    /// Manager being edited; its index 0 matches grid row 1, so index i is row i + 1.
    /// </summary>
    internal TFinancialYearsManager FFinancialYears;
    /// <summary>
    /// When true, ValidateGrid asks the user before accepting a row that is shorter than the stored
    /// year; when false it refuses such a row outright.
    /// </summary>
    internal bool FOkToMakeCurrentYearShorter;
    internal bool FDateFieldChanged;
    /// <summary>
    /// Cached grid model, fetched again at the start of most methods; GetEndlessStartDate and
    /// GetEndlessEndDate read through it, so it must be set before they are called.
    /// </summary>
    internal TGridMd FGridMd;
    /// <summary>
    /// When true, MvEndlessSelectCell leaves both date editors disabled on row 1.
    /// </summary>
    internal bool FBlockAllChanges;
    public void AddButtonClick(object Sender)
    {
        TDateTime vStartDate;
	    TDateTime vEndDate;
		
        // Rows are 1-based and a zero TDateTime means an empty cell.
        FGridMd = (TGridMd)(ModelManager.GetModelWithAddress("/base/grid"));
	    // Adds one older year below the last row, derived from that row's start date.
	    if (FGridMd.RowCount() > 0) 
	    {
		    vStartDate = GetEndlessStartDate(FGridMd.RowCount());
		    vEndDate = GetEndlessEndDate(FGridMd.RowCount());
		    // If the last row is still empty there is nothing to derive the new year from, so
		    // focus returns to the grid and no row is added.
		    if ((vStartDate == (TDateTime)0) && (vEndDate == (TDateTime)0)) 
            {
			    MvEndless.SetFocus();
			    return;
		    }
		    // The new year ends the day before the last row starts and lasts one year; for
		    // example, a last row starting on 1 April gives a new row from 1 April of the year
		    // before to 31 March.
		    vEndDate = Borland.Vcl.Units.DateUtils.IncDay(vStartDate, -1);
		    vStartDate = Borland.Vcl.Units.DateUtils.IncDay(Borland.Vcl.Units.DateUtils.IncYear(vEndDate, -1), 1);
		    FGridMd.AddRow();
		    SetGridDate(FGridMd.RowCount(), vStartDate, vEndDate);
		    // Scrolls the grid so the new last row is visible, then runs the cell-selection logic
		    // on it so the editors and buttons are set for that row.
		    Borland.Vcl.Units.Windows.SendMessage(MvEndless.Handle, WM_VSCROLL, new System.IntPtr(SB_BOTTOM), System.IntPtr.Zero);
            bool CanSelect = true;
            MvEndlessSelectCell(MvEndless, 0, FGridMd.RowCount(), ref CanSelect);
	    }
    }
    public void DeleteButtonClick(object Sender)
    {
        // ConfirmDelete passes only when there is more than one row and the manager allows
        // removing the last row's dates, so only the oldest row is ever deleted here.
        if (this.ConfirmDelete())
        {
		    if (FGridMd.RowCount() > 1) 
		    {
			    FGridMd.DeleteRow(FGridMd.RowCount() - 1);
		    }
		    else if (FGridMd.RowCount() == 1) 
		    {
			    ((TDateMd)(FGridMd.GetModelWithAddress("start-date[1]"))).Value = (TDateTime)0;
			    ((TDateMd)(FGridMd.GetModelWithAddress("end-date[1]"))).Value = (TDateTime)0;
		    }
		    // Refreshes the Add and Delete buttons for the new row count.
		    CheckAddYearEnabled();
	    }
    }
	/// <summary>
	/// Runs whenever a grid cell is selected; it decides which date editors are usable and fills in
	/// missing dates before validating the row.
	/// </summary>
	public void MvEndlessSelectCell(object Sender, int ACol, int ARow, ref bool CanSelect)
    {
        TDateTime vEndDate;
        TDateTime vStartDate;
        TFinancialYearError vError;
		
        FGridMd = (TGridMd)(ModelManager.GetModelWithAddress("/base/grid"));
		// Both editors start disabled and each rule below may switch one back on.
		GridStartDateMvEdit.Enabled = false;
		GridEndDateMvEdit.Enabled = false;
		// With changes blocked, row 1 keeps both editors disabled and skips all the logic below.
		if (!((FBlockAllChanges) && (ARow == 1)))
        {
		    // Only the end date of row 1 (the current year) can be edited.
		    if ((ARow == 1) && (ACol == 1)) 
		    {
			    GridEndDateMvEdit.Enabled = true;
		    }
		    // The start date can be edited only in column 0 of the last row, and only when that
		    // row is the oldest stored year or beyond it, or when the stored year has no start
		    // date.
		    if ((ARow == FGridMd.RowCount()) && (ACol == 0)) 
		    {
			    if ((ARow >= FFinancialYears.Count) || (FFinancialYears[ARow - 1].StartDate == (TDateTime)0)) 
			    {
				    GridStartDateMvEdit.Enabled = true;
			    }
            }
		    // A single row with a start date but no end gets a one-year end: start plus one year
		    // minus one day, so a start of 1 January gives an end of 31 December.
		    if ((FGridMd.RowCount() == 1) 
				    && (GetEndlessStartDate(ARow) != (TDateTime)0) 
				    && (GetEndlessEndDate(ARow) == (TDateTime)0)) 
            {
			    vStartDate = GetEndlessStartDate(ARow);
			    vStartDate = Borland.Vcl.Units.DateUtils.IncYear(vStartDate, 1);
			    vStartDate = Borland.Vcl.Units.DateUtils.IncDay(vStartDate, -1);
                ((TDateMd)(FGridMd.GetModelWithAddress("end-date[" + Borland.Vcl.Units.SysUtils.IntToStr(ARow) + "]"))).Value = vStartDate;
            }
		    // A new last row with no end date gets a whole year ending the day before the row
		    // above starts; for example, a row above starting on 1 July gives 1 July to 30 June
		    // one year earlier.
		    if ((FGridMd.RowCount() == ARow) 
				    && (FGridMd.RowCount() > 1) 
				    && (GetEndlessEndDate(ARow) == (TDateTime)0)) 
            {
			    vStartDate = GetEndlessStartDate(ARow - 1);
			    vStartDate = Borland.Vcl.Units.DateUtils.IncDay(vStartDate, -1);
			    ((TDateMd)(FGridMd.GetModelWithAddress("end-date[" 
					            + (Borland.Vcl.Units.SysUtils.IntToStr(ARow) + "]")))).Value = vStartDate;
			    vStartDate = Borland.Vcl.Units.DateUtils.IncYear(vStartDate, -1);
			    vStartDate = Borland.Vcl.Units.DateUtils.IncDay(vStartDate, 1);
			    ((TDateMd)(FGridMd.GetModelWithAddress("start-date[" 
					            + (Borland.Vcl.Units.SysUtils.IntToStr(ARow) + "]")))).Value = vStartDate;
			    GridStartDateMvEdit.ReadOnly = false;
            }
		    vStartDate = GetEndlessStartDate(ARow);
            vEndDate = GetEndlessEndDate(ARow);
		    // Only complete rows are checked; an end date before the start re-enables the start
		    // editor so it can be corrected.
		    if ((vStartDate != (TDateTime)0) && (vEndDate != (TDateTime)0)) 
            {
			    vError = TFinancialYearsManager.ValidateFinancialYear(vStartDate, vEndDate, true);
                switch (vError)
                {
                    case TFinancialYearError.fyeEndDateBeforeStartDate:
                        {
                            GridStartDateMvEdit.Enabled = true;
                            break;
                        }
                    // A year that is too long leaves the Add and Delete buttons as they were.
                    case TFinancialYearError.fyeToLongFinancialYear:
                        {
                            break;
                        }
                    default:
                        {
							CheckAddYearEnabled();
                            break;
                        }
                }
            }
            else
            {
				CheckAddYearEnabled();
            }
        }
    }
    /// <summary>
    /// Handler that lets the grid delete a row; returning true permits it. Only the last row may
    /// go, and only when ConfirmDelete passes.
    /// </summary>
    public bool MvEndlessDeleteEndlessRow(object Sender, int Row)
    {
        bool Result;
		Result = false;
		if ((Row == (((TGridMd)(ModelManager.GetModelWithAddress("/base/grid"))).RowCount())) 
				&& (this.ConfirmDelete())) 
        {
		    Result = true;
			CheckAddYearEnabled();
        }
		else 
        {
		    Result = false;
        }
        
        return Result;
    }
    public void FormKeyDown(object Sender, ref ushort Key, Borland.Vcl.TShiftState Shift)
    {
        // Key 112 is the F1 virtual key; a Shift value of 0 means no modifier keys are held.
        if ((Key == 112) && (Shift == 0))
        {
            this.HelpButtonClick(Sender);
        }
    }
    /// <summary>
    /// ModalResult 2 (cancel) closes without changes when nothing was edited, 1 (OK) closes after a
    /// passing validation, and 0 keeps the dialog open so the user can correct the grid.
    /// </summary>
    public void SaveButtonClick(object Sender)
    {
        if (!(ModelManager.Changed)) 
	    {
		    this.ModalResult = (Borland.Vcl.TModalResult)2;
        }
		else if (ValidateGrid()) 
        {
		    this.ModalResult = (Borland.Vcl.TModalResult)1;
        }
		else 
        {
		    this.ModalResult = (Borland.Vcl.TModalResult)0;
        }
    }
    public void HelpButtonClick(object Sender)
    {
        THelpSystem.ShowHelp("UpdateFinancialYear_DLG");
    }
    public void FormShow(object Sender)
    {
        SaveButton.SetFocus();
    }
    /// <summary>
    /// Shows no prompt; returns true only when there are at least two rows and the manager allows
    /// removing the dates in the last row.
    /// </summary>
    internal bool ConfirmDelete()
    {
        bool ConfirmDelete = default;
		if ((FGridMd.RowCount() > 1) && (FFinancialYears.IsOkToRemoveFinancialYear(GetEndlessStartDate(FGridMd.RowCount()), GetEndlessEndDate(FGridMd.RowCount())))) 
        {
		    ConfirmDelete = true;
        }
		else 
        {
		    ConfirmDelete = false;
        }
        
        return ConfirmDelete;
    }
    /// <summary>
    /// Disables Add and Delete, and hides the row indicator, when the manager holds more years than
    /// the grid has rows, or when the grid is a single row with both dates empty. Enabling the
    /// buttons again does not restore the indicator.
    /// </summary>
    internal void CheckAddYearEnabled()
    {
		if ((FFinancialYears.Count > FGridMd.RowCount()) || 
                    ((FGridMd.RowCount() == 1) 
					    && (((TDateMd)(FGridMd.GetModelWithAddress("start-date[1]"))).Value == (TDateTime)0) 
					    && (((TDateMd)(FGridMd.GetModelWithAddress("end-date[1]"))).Value == (TDateTime)0))) 
        {
		    AddButton.Enabled = false;
		    DeleteButton.Enabled = false;
		    MvEndless.EndlessOptions = MvEndless.EndlessOptions & ~TEndlessOptionsSet.eoIndicator;
        }
		else 
        {
		    AddButton.Enabled = true;
		    DeleteButton.Enabled = true;
        }
    }
    /// <summary>
    /// The order matters: the models must exist before the editors are unlocked, and the Changed
    /// flag is reset afterwards so loading the years does not count as a user edit.
    /// FBlockAllChanges is set before the first cell selection so it already applies to row 1.
    /// </summary>
    internal void Init(TFinancialYearsManager aFinancialYears, 
                bool OkToMakeCurrentYearShorter, 
                bool BlockAllChanges, 
                string HelpText)
    {
        FOkToMakeCurrentYearShorter = OkToMakeCurrentYearShorter;
        FFinancialYears = aFinancialYears;
        CreateModels();
        FDateFieldChanged = false;
        UnlockGrid();
        ModelManager.Changed = false;
        FBlockAllChanges = BlockAllChanges;
        bool CanSelect = true;
	    MvEndlessSelectCell(MvEndless, 0, 1, ref CanSelect);
        FGridMd = (TGridMd)(ModelManager.GetModelWithAddress("/base/grid"));
        CheckAddYearEnabled();
        // A non-empty help text is shown as a wrapped label at the top, and the form, grid and
        // Add/Delete buttons are moved down by the label height plus 8 pixels to make room.
        if (HelpText != "")
        {
            Borland.Vcl.TLabel aLabel = new Borland.Vcl.TLabel(this);
            aLabel.Parent = this;
            aLabel.Caption = HelpText;
            aLabel.Left = 8;
            aLabel.Top = 10;
            aLabel.Width = 296;
            aLabel.WordWrap = true;
            this.ClientHeight = this.ClientHeight + aLabel.Height + 8;
            MvEndless.Top = MvEndless.Top + aLabel.Height + 8;
            AddButton.Top = AddButton.Top + aLabel.Height + 8;
            DeleteButton.Top = DeleteButton.Top + aLabel.Height + 8;
        }
    }
    /// <summary>
    /// Builds the model tree: "curr-start"/"curr-end" come from year index 0,
    /// "first-start"/"first-end" from the last index but only when there are at least two years,
    /// otherwise zero. The grid gets one row per year in the manager's order, or a single empty row
    /// when there are none.
    /// </summary>
    internal void CreateModels()
    {
        int row;
        int RowCount;
        TGridMd GridMd;
        TMd RootMd;
        int FYearCount = FFinancialYears.Count;
        RootMd = new TMd("base");
        ModelManager.Model = RootMd;
        if (FYearCount > 0) 
	    {
		    ModelManager.AddModel(RootMd, new TDateMd("curr-start", FFinancialYears[0].StartDate));
		    ModelManager.AddModel(RootMd, new TDateMd("curr-end", FFinancialYears[0].EndDate));
        }
	    else 
	    {
		    ModelManager.AddModel(RootMd, new TDateMd("curr-start", (TDateTime)0));
		    ModelManager.AddModel(RootMd, new TDateMd("curr-end", (TDateTime)0));
        }
	    if (FYearCount > 1) 
	    {
		    ModelManager.AddModel(RootMd, new TDateMd("first-start", FFinancialYears[FYearCount-1].StartDate));
		    ModelManager.AddModel(RootMd, new TDateMd("first-end", FFinancialYears[FYearCount-1].EndDate));
        }
	    else 
	    {
		    ModelManager.AddModel(RootMd, new TDateMd("first-start", (TDateTime)0));
		    ModelManager.AddModel(RootMd, new TDateMd("first-end", (TDateTime)0));
        }
	    GridMd = new TGridMd("grid");
	    ModelManager.AddModel(RootMd, GridMd);
	    GridMd.AddModel(new TColMd("start-date", new TDateMd("", (TDateTime)0)), true);
	    GridMd.AddModel(new TColMd("end-date", new TDateMd("", (TDateTime)0)), true);
	    RowCount = FYearCount;
	    for (row = 1; row <= RowCount; row++) 
	    {
		    GridMd.AddRow();
		    IFinancialYear AFinancialYear = FFinancialYears[row-1];
		    SetGridDate(row, AFinancialYear.StartDate, AFinancialYear.EndDate);
        }
	    if (FYearCount == 0) 
	    {
		    GridMd.AddRow();
        }
    }
    /// <summary>
    /// Returns true only when every complete row passes the manager's check, no stored year is
    /// moved or shortened without permission, and each year ends the day before the next newer one
    /// starts. It stops at the first failure, mostly after showing a message.
    /// </summary>
    internal bool ValidateGrid()
    {
        bool ValidateGrid = default;
	    string Text;
	    TCyveviaDate StartDateCyveviaDate;
		TCyveviaDate EndDateCyveviaDate;
		int RowCount;
		int Row;
		TDateRules DateRules;
		ValidateGrid = true;
        FGridMd = (TGridMd)(ModelManager.GetModelWithAddress("/base/grid"));
        EndDateCyveviaDate = new TCyveviaDate();
	    StartDateCyveviaDate = new TCyveviaDate();
	    
        try
        {
		    RowCount = FGridMd.RowCount();
		    for (Row = 1; Row <= RowCount; Row++) 
		    {
			    // Rows with an empty start or end date are skipped in this loop.
			    StartDateCyveviaDate.DelphiDateFactor = GetEndlessStartDate(Row);
			    EndDateCyveviaDate.DelphiDateFactor = GetEndlessEndDate(Row);
    #region Valid dates
			    if ((StartDateCyveviaDate.DelphiDateFactor != (TDateTime)0) 
					    && (EndDateCyveviaDate.DelphiDateFactor != (TDateTime)0)) 
                {
				    ValidateGrid = (TFinancialYearsManager.ValidateFinancialYear(StartDateCyveviaDate.DelphiDateFactor, 
							    EndDateCyveviaDate.DelphiDateFactor, 
							    true) == TFinancialYearError.fyeOk);
				    if (!ValidateGrid) 
				    {
					    return ValidateGrid;
                    }
                    #region Check if it is older years
				
				    // Further checks apply only to rows that match a year already in the manager.
				    if ((Row - 1) < FFinancialYears.Count) 
				    {
    					
					    // When the stored year is empty, validation ends here with the current
					    // result, so later rows and the alignment check are not run.
					    if ((FFinancialYears[Row -1].StartDate == (TDateTime)0) 
							    && (FFinancialYears[Row -1].EndDate == (TDateTime)0)) 
                        {
						    return ValidateGrid;
                        }
					    // A row that does not overlap its stored year at all is refused.
					    if ((StartDateCyveviaDate.DelphiDateFactor > FFinancialYears[Row-1].EndDate) 
							    || (EndDateCyveviaDate.DelphiDateFactor < FFinancialYears[Row-1].StartDate)) 
					    {
						    TMEPMessages.ErrMsg(TErrMsgKind.ekInformation, 2609, 
                                                global::FinancialYearsStrings.Units.FinancialYearsStrings.NoCompleteChangesOnFinancialYear, "", "");
						    ValidateGrid = false;
						    return ValidateGrid;
					    }
					    Borland.Delphi.TDateTime CurrencyEndDate = FFinancialYears[Row-1].EndDate;
					    // An end date earlier than the stored end shortens the year; depending on
					    // FOkToMakeCurrentYearShorter the user is asked or the change is refused.
					    if ((CurrencyEndDate > EndDateCyveviaDate.DelphiDateFactor) && (CurrencyEndDate != (TDateTime)0)) 
					    {
						    if (FOkToMakeCurrentYearShorter) 
						    {
							    if (TMEPMessages.AskMsg(2604, global::FinancialYearsStrings.Units.FinancialYearsStrings.QuestionWhenFinancialYearIsMadeShorter, TAskMsgBtn.abYes) == TAskMsgResult.rsNo) 
							    {
								    ValidateGrid = false;
								    return ValidateGrid;
                                }
                            }
						    else 
						    {
							    TMEPMessages.ErrMsg(TErrMsgKind.ekInformation, 2604, 
                                                    global::FinancialYearsStrings.Units.FinancialYearsStrings.NoChangesOnEndDateError, "", "");
							    ValidateGrid = false;
							    return ValidateGrid;
                            }
                        }
					    Borland.Delphi.TDateTime CurrencyStartDate = FFinancialYears[Row-1].StartDate;
					    // A start date later than the stored start shortens the year from the
					    // other side and follows the same ask-or-refuse rule.
					    if ((CurrencyStartDate < StartDateCyveviaDate.DelphiDateFactor) && (CurrencyStartDate != (TDateTime)0)) 
					    {
						    if (FOkToMakeCurrentYearShorter) 
						    {
							    if (TMEPMessages.AskMsg(2610, global::FinancialYearsStrings.Units.FinancialYearsStrings.QuestionWhenFinancialYearIsMadeShorter2,
                                                    TAskMsgBtn.abYes) == TAskMsgResult.rsNo) 
							    {
									ValidateGrid = false;
									return ValidateGrid;
                                }
                            }
						    else 
						    {
							    TMEPMessages.ErrMsg(TErrMsgKind.ekInformation, 2611, 
                                                    global::FinancialYearsStrings.Units.FinancialYearsStrings.NoChangesOnStartDateError, "", "");
							    ValidateGrid = false;
							    return ValidateGrid;
                            }
                        }
                    }
    				#endregion
				}
    #endregion
			}
        #region Check if years are aligned with each other
        // Row + 1 holds the next older year, so its end must fall exactly one day before row Row
        // starts; a row whose end date is empty is not checked.
        for (Row = 1; Row <= (FGridMd.RowCount() - 1); Row++) 
	    {
		    StartDateCyveviaDate.DelphiDateFactor = GetEndlessStartDate(Row);
		    EndDateCyveviaDate.DelphiDateFactor = GetEndlessEndDate(Row + 1);
		    if ((EndDateCyveviaDate.DelphiDateFactor > (TDateTime)0) && (EndDateCyveviaDate.DaysInPeriod(StartDateCyveviaDate) != 1)) 
		    {
			    DateRules = TDateRules.GetInstance();
			    Text = Borland.Vcl.Units.SysUtils.Format(global::FinancialYearsStrings.Units.FinancialYearsStrings.NotAlignedYearsError,
					    new object[]
					    {
						    DateRules.ConvertDateToMask(GetEndlessStartDate(Row), 1), 
						    DateRules.ConvertDateToMask(GetEndlessEndDate(Row), 1), 
						    DateRules.ConvertDateToMask(GetEndlessStartDate(Row + 1), 1), 
						    DateRules.ConvertDateToMask(GetEndlessEndDate(Row + 1), 1)
					    });
			    TMEPMessages.ErrMsg(TErrMsgKind.ekInformation, 2605, Text, "", "");
			    ValidateGrid = false;
			    break;
            }
        }
        #endregion
        }
        finally
        {
	        // Runs on every early return as well, so both date helpers are always freed.
	        EndDateCyveviaDate.Free();
	        StartDateCyveviaDate.Free();
        }
        return ValidateGrid;
    }
    /// <summary>
    /// Enables both editors and resets the grid options to start in edit mode and show the
    /// indicator.
    /// </summary>
    internal void UnlockGrid()
    {
        GridStartDateMvEdit.Enabled = true;
	    GridEndDateMvEdit.Enabled = true;
	    MvEndless.EndlessOptions = TEndlessOptionsSet.eoStartInEdit | TEndlessOptionsSet.eoIndicator;
    }
    /// <summary>
    /// Writes both dates of a 1-based row; the row must already exist in the grid.
    /// </summary>
    internal void SetGridDate(int Row, [TDate] Borland.Delphi.TDateTime aDate1, [TDate] Borland.Delphi.TDateTime aDate2)
    {
        FGridMd = (TGridMd)(ModelManager.GetModelWithAddress("/base/grid"));
        ((TDateMd)(FGridMd.GetModelWithAddress("start-date[" + Borland.Vcl.Units.SysUtils.IntToStr(Row) + "]"))).Value = aDate1;
	    ((TDateMd)(FGridMd.GetModelWithAddress("end-date[" + Borland.Vcl.Units.SysUtils.IntToStr(Row) + "]"))).Value = aDate2;
    }
    /// <summary>
    /// Applies the grid to the manager: each complete row changes the year at the same index or,
    /// past the end, appends a new one, and leftover years at the end are then deleted. For
    /// example, three stored years and two complete rows give two changes and one deletion.
    /// </summary>
    internal void UpdateMainModel()
    {
        int FinancialYearCount;
        int ix1;
        int GridRowCount;
        int ix2;
        Borland.Delphi.TDateTime StartDate;
        Borland.Delphi.TDateTime EndDate;
        FinancialYearCount = FFinancialYears.Count;
	    ix2 = 0;
        // GridMd is used only for the row count; the dates are read through FGridMd by the
        // helpers, so FGridMd must already point at this grid.
        TGridMd GridMd = (TGridMd)(ModelManager.GetModelWithAddress("base/grid"));
	    GridRowCount = GridMd.RowCount();
	    for (ix1 = 1; ix1 < GridRowCount + 1; ix1++) 
	    {
		    StartDate = GetEndlessStartDate(ix1);
		    EndDate = GetEndlessEndDate(ix1);
		    if ((StartDate > (TDateTime)0) && (EndDate > (TDateTime)0)) 
		    {
			    if (ix1 <= FFinancialYears.Count) 
			    {
				    FFinancialYears.ChangeFinancialYear(StartDate, EndDate, ix1 - 1);
                }
			    else 
			    {
				    FFinancialYears.AddFinancialYear(StartDate, EndDate);
                }
			    // ix2 counts complete rows, which is the number of years to keep.
			    ix2++;
            }
        }
	    if (FinancialYearCount > ix2) 
	    {
		    while (!(FinancialYearCount <= ix2))
            {
			    FFinancialYears.DeleteLastFinancialYear();
			    FinancialYearCount--;
            }
        }
    }
    /// <summary>
    /// Returns zero when the cell model is not found, for example for a row outside the grid, so
    /// callers treat it the same as an empty date.
    /// </summary>
    [return: TDate] internal Borland.Delphi.TDateTime GetEndlessStartDate(int Row)
    {
        TDateMd DateMd;
	    
	    DateMd = (TDateMd)(FGridMd.GetModelWithAddress("start-date[" + Borland.Vcl.Units.SysUtils.IntToStr(Row) + "]"));
        if (DateMd != null)
        {
		    return DateMd.Value;
        }
        else
        {
            return (TDateTime)0;
        }
    }
    /// <summary>
    /// Same lookup as GetEndlessStartDate but for the end-date column, also returning zero when the
    /// cell is missing.
    /// </summary>
    [return: TDate] internal Borland.Delphi.TDateTime GetEndlessEndDate(int Row)
    {
        TDateMd DateMd;
		
		DateMd = (TDateMd)(FGridMd.GetModelWithAddress("end-date[" + Borland.Vcl.Units.SysUtils.IntToStr(Row) + "]"));
        if (DateMd != null)
        {
            return DateMd.Value;
        }
        else
        {
            return (TDateTime)0;
        }
    }
    /// <summary>
    /// Creates an unowned form, runs it modally and applies the edits only when it closes with OK,
    /// showing the hourglass cursor while they are written. Returns whether the edits were applied;
    /// the form is freed in every case.
    /// </summary>
    public static bool ShowDlg(TFinancialYearsManager aFinancialYears, [System.Runtime.InteropServices.DefaultParameterValue(false)] bool OkToMakeCurrentYearShorter, [System.Runtime.InteropServices.DefaultParameterValue(false)] bool BlockAllChanges, [System.Runtime.InteropServices.DefaultParameterValue("")] string HelpText)
    {
        TUpdateFinancialYearForm UpdateFinancialYearForm = new TUpdateFinancialYearForm(null);
        bool ShowDlg = default;
        try
        {
            UpdateFinancialYearForm.Init(aFinancialYears, OkToMakeCurrentYearShorter, BlockAllChanges, HelpText);
            ShowDlg = UpdateFinancialYearForm.ShowModal() == Borland.Vcl.Units.Controls.mrOk;
            if (ShowDlg)
            {
                TScreenCursorStack.PushScreenCursor(Borland.Vcl.TCursor.crHourGlass);
                try
                {
                    UpdateFinancialYearForm.UpdateMainModel();
                }
                finally
                {
                    TScreenCursorStack.PopScreenCursor();
                }
            }
        }
        finally
        {
            UpdateFinancialYearForm.Free();
        }

        return ShowDlg;
    }

    public TUpdateFinancialYearForm(System.ComponentModel.Component AOwner)
        : base(AOwner)
    {
    }

    [Borland.Delphi.TIdentifierAttribute("CreateNew")]
    public TUpdateFinancialYearForm(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.DefaultParameterValue((global::Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310)0)] global::Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310 CreateMode) : base(AOwner, Dummy, CreateMode)
    {
    }
}
