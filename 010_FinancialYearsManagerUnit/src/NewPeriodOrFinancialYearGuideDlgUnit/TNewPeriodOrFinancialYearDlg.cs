using System;
using Borland.Delphi;
using System.ComponentModel;
using System.Windows.Forms;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace NewPeriodOrFinancialYearGuideDlgUnit
{
	[Borland.Delphi.TUnitNameAttribute("NewPeriodOrFinancialYearGuideDlgUnit")]
	public partial class TNewPeriodOrFinancialYearDlg : TForm
	{
		public TPanel BottomPanel;
		public TPanel ButtonPanel;
		public TButton OKButton;
		public TButton CancelButton;
		public TButton HelpButton;
		public TBevel ButtonSectionSeparationBevel;
		public TPageControl PageControl1;
		public TPanel CurrentFinancialYearPanel;
		public TTabSheet ChooseTypeOfChangeTabSheet;
		public TLabel XCurrentFinancialYearLabel;
		public TLabel CurrentFinancialYearLabel;
		public TTabSheet NewFinancialYearTabSheet;
		public TTabSheet NewPeriodTabSheet;
		public TLabel NewFinancialYearLabel;
		public TEdit FinancialYearStartDateEdit;
		public TEdit FinancialYearEndDateEdit;
		public TLabel Label2;
		public TEdit PeriodStartDateEdit;
		public TEdit PeriodEndDateEdit;
		public TButton PreviousButton;
		public TButton NextButton;
		public TRadioButton NewFinancialYearRadioButton;
		public TRadioButton NewPeriodRadioButton;
		public TLabel FinancialYearOrPeriodLabel;
		public TBevel Bevel1;
		public TBevel Bevel2;
		public TBevel Bevel3;
		public TBevel Bevel4;
		//---------------------------------------------------------------------------------------------

		internal FinancialYearsManagerUnit.TFinancialYearsManager FManager;

		//---------------------------------------------------------------------------------------------

		public void FormKeyDown(object Sender, ref ushort Key, TShiftState Shift)
		{
			// Only F1 with no modifier keys opens help; Shift, Ctrl or Alt with F1 is ignored.
			if ( (Key == 112) && (Shift == 0))
			{  //--- F1
				HelpButtonClick(Sender);
			}
		}



		public void HelpButtonClick(object Sender)
		{
			HelpSystemUnit.THelpSystem.ShowHelp("GenerateNewYear_DLG");
		}

		//-------------------------------------------------------------------- FormCloseQuery

		public void FormCloseQuery(object Sender, ref bool CanClose)
		{
			//--------------------------------------------------------------------------------------------
			// Purpose: Verifies the validity of the entered dates.
			// Input:   None.
			// Output:
			//          - CanClose. If not valid set to false.
			// Method:
			//    1. If Cancel button not pressed, validate dates.
			//    2. Insert new dates in corresponding edit field of current tab sheet.
			//    3. Get new start and end dates.
			//    4. Check if valid.
			//--------------------------------------------------------------------------------------------

			TDateTime NewStartDate = default, NewEndDate = default;

			// Validation applies only to an OK close; Cancel or any other result closes without
			// checks.
			if (ModalResult == TModalResult.mrOk)
			{
				// Closing is blocked by default and allowed only once every check below passes.
				CanClose = false;
				if (ValidateDates())
				{
					if (PageControl1.ActivePage.Equals(NewFinancialYearTabSheet))
					{
						GetDate(FinancialYearStartDateEdit.Text, ref NewStartDate);
						GetDate(FinancialYearEndDateEdit.Text, ref NewEndDate);
					}
					else if (PageControl1.ActivePage.Equals(NewPeriodTabSheet))
					{
						GetDate(PeriodStartDateEdit.Text, ref NewStartDate);
						GetDate(PeriodEndDateEdit.Text, ref NewEndDate);
					}

					// A new year or period must start either on the first year's start date or on
					// the day after its end date; any other start is rejected.
					if (DateUtils.SameDate(NewStartDate, FManager[0].StartDate) ||
							(DateUtils.SameDate(NewStartDate, DateUtils.IncDay(FManager[0].EndDate, 1))))
					{
						// CompareDate compares the date part only, so a start equal to the end
						// gives a one-day range and is accepted.
						if (DateUtils.CompareDate(NewStartDate, NewEndDate) == TValueRelationship.GreaterThanValue)
						{
							CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.ErrMsgOK, 2608, FinancialYearsStrings.Units.FinancialYearsStrings.EndDateBeforeStartDate, "", "");
						}
						else
						{
							// The manager's own rules have the final say; CanClose stays false
							// when they reject the range.
							if (FinancialYearsManagerUnit.TFinancialYearsManager.ValidateFinancialYear(NewStartDate, NewEndDate, true) == FinancialYearsManagerUnit.TFinancialYearError.fyeOk)
							{
								CanClose = true;
							}
							else
							{
								CanClose = false;
							}
						}
					}
					else
					{
						CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.ErrMsgOK, 2607, FinancialYearsStrings.Units.FinancialYearsStrings.InvalidStartDate, "", "");
					}
				}
			}
		}



		/// <summary>
		/// Runs when a date field loses focus, blanking any unreadable date and reporting it right
		/// away.
		/// </summary>
		public void DateEditExit(object Sender)
		{
			ValidateDates();
		}



		public void NextButtonClick(object Sender)
		{
			// Next does something only on the choice page; on the other pages it is hidden and
			// disabled anyway.
			if (PageControl1.ActivePage.Equals(ChooseTypeOfChangeTabSheet))
			{
				if (NewFinancialYearRadioButton.Checked)
				{
					PageControl1.ActivePage = NewFinancialYearTabSheet;
					FinancialYearEndDateEdit.SetFocus();
				}
				else
				{
					PageControl1.ActivePage = NewPeriodTabSheet;
					PeriodEndDateEdit.SetFocus();
				}
				SetButtonStatus(false);
			}
		}



		public void PreviousButtonClick(object Sender)
		{
			PageControl1.ActivePage = ChooseTypeOfChangeTabSheet;
			SetButtonStatus(false);
		}



		/// <summary>
		/// With periods allowed, the dialog opens on the choice page, so focus goes to Next;
		/// otherwise it opens straight on the year page.
		/// </summary>
		public void FormShow(object Sender)
		{
			if (FManager.AllowPeriods == true)
			{
				NextButton.SetFocus();
			}
			else
			{
				FinancialYearEndDateEdit.SetFocus();
			}
		}



		/// <summary>
		/// UpdatePosition moves OK onto Next's place, so the two take turns in one spot as the
		/// pages change.
		/// </summary>
		internal void SetButtonStatus(bool UpdatePosition)
		{
			//--------------------------------------------------------------------------------------------
			// Purpose: Sets the visibility and enable status of next. previous and OK button.
			// Input:   External
			// Output:  None.
			//--------------------------------------------------------------------------------------------

			if (UpdatePosition == true)
			{
				OKButton.SetBounds(NextButton.Left, NextButton.Top, NextButton.Width, NextButton.Height);
			}

			// Without periods there is no choice page to go back to, so Previous is hidden.
			if (FManager.AllowPeriods == false)
			{
				PreviousButton.Visible = false;
			}
			else
			{
				PreviousButton.Enabled = (PageControl1.ActivePage.Equals(NewFinancialYearTabSheet) || PageControl1.ActivePage.Equals(NewPeriodTabSheet));
			}
			// Next appears only on the choice page, and OK appears only where Next does not.
			NextButton.Enabled = PageControl1.ActivePage.Equals(ChooseTypeOfChangeTabSheet);
			NextButton.Visible = NextButton.Enabled;
			OKButton.Enabled = !NextButton.Enabled;
			OKButton.Visible = !NextButton.Enabled;
		}



		internal void Init(FinancialYearsManagerUnit.TFinancialYearsManager aManager)
		{
			//--------------------------------------------------------------------------------------------
			// Purpose: Initializes data for the dialog.
			// Input:   aManager, the financial years manager.
			// Output:  None.
			// Method
			//          1.  Initializes the textboxes.
			//--------------------------------------------------------------------------------------------

			FManager = aManager;
			// Item 0 is taken as the current year; the proposed dates below are all derived from
			// it.
			CurrentFinancialYearLabel.Caption = FManager[0].AsString(2, " - ");
			var tempCyveviaDate = new CYVEVIADateUnit.TCyveviaDate();
			try
			{ //--- finally

				if (FManager.AllowPeriods == true)
				{
					PageControl1.ActivePage = ChooseTypeOfChangeTabSheet;
				}
				else
				{
					PageControl1.ActivePage = NewFinancialYearTabSheet;
					Caption = NewPeriodOrFinancialYearGuideDlgUnit.Units.NewPeriodOrFinancialYearGuideDlgUnit.CaptionWhenOnlyFinancialYear;
				}
				// The proposed year starts the day after the current year ends; for example, an
				// end on 31-12 gives a start of 01-01.
				tempCyveviaDate.DelphiDateFactor = FManager[0].EndDate + 1;
				FinancialYearStartDateEdit.Text = tempCyveviaDate.ToStringRule(CYVEVIADateRuleStringUnit.TMEPDateRuleString.Template3);
				// The proposed end is the day before the proposed start plus twelve months, so 31-12
				// becomes 31-12 of the next year and 28-02 becomes 29-02 of a leap year.
				tempCyveviaDate.DelphiDateFactor = DateUtils.IncDay(SysUtils.IncMonth(FManager[0].EndDate + 1, 12), -1);
				FinancialYearEndDateEdit.Text = tempCyveviaDate.ToStringRule(CYVEVIADateRuleStringUnit.TMEPDateRuleString.Template3);
				// A new period is proposed to start with the current year, and its end is left
				// empty for the user.
				tempCyveviaDate.DelphiDateFactor = FManager[0].StartDate;
				PeriodStartDateEdit.Text = tempCyveviaDate.ToStringRule(CYVEVIADateRuleStringUnit.TMEPDateRuleString.Template3);
				PeriodEndDateEdit.Text = "";
				// Called only after ActivePage is set, because the button states depend on the
				// active page.
				SetButtonStatus(true);
			}
			finally
			{
				tempCyveviaDate.Free();
			}
		}



		internal void GetData(out TDateTime NewStartDate, out TDateTime NewEndDate, out bool SameStartDate)
		{
			//--------------------------------------------------------------------------------------------
			// Purpose: Returns data entered in dialog.
			// Input:   External
			// Output:
			//          - NewStartDate. Date. The start date of the new financial year/period
			//          - NewEndDate. Date. The end date of the new financial year/period.
			//          - SameStartDate: TRUE if new start date is same as start date of first existing financial year.
			// Method:
			//    1. Get start and end dates.
			//    2. Compare new start date with start date of first financial year in lst.
			//--------------------------------------------------------------------------------------------

			NewStartDate = default;
			NewEndDate = default;
			// With neither date page active, both dates stay at their default values.
			if (PageControl1.ActivePage.Equals(NewFinancialYearTabSheet))
			{
				GetDate(FinancialYearStartDateEdit.Text, ref NewStartDate);
				GetDate(FinancialYearEndDateEdit.Text, ref NewEndDate);
			}
			else if (PageControl1.ActivePage.Equals(NewPeriodTabSheet))
			{
				GetDate(PeriodStartDateEdit.Text, ref NewStartDate);
				GetDate(PeriodEndDateEdit.Text, ref NewEndDate);
			}
			// SameStartDate tells the caller whether the new range starts with the first year
			// instead of after it.
			SameStartDate = DateUtils.SameDate(FManager[0].StartDate, NewStartDate);
		}



		internal bool GetDate(string Str, ref TDateTime Date)
		{
			//--------------------------------------------------------------------------------------------
			// Purpose: Returns a date from a string.
			// Input:   Str, string represented on the format "DD-MM-YYYY".
			// Output:  Date.
			//          Result := TRUE if conversion is a complete success.
			// Method:
			//    1. Convert.
			//    2. Is it a blank string
			//      a. No   : Convert from string to date.
			//                Validate date
			//                Turn into TDateTime
			//--------------------------------------------------------------------------------------------

			bool Result = false;
			var LCyveviaDate = new CYVEVIADateUnit.TCyveviaDate();
			try
			{ //--- finally

				// An empty string returns false and leaves Date as it was.
				if (!string.IsNullOrEmpty(Str))
				{
					Result = (LCyveviaDate.FromString(Str)) && (LCyveviaDate.IsValidDate());
					// Date is written once the string is not empty, even when parsing or
					// validation fails, so check the result before using Date.
					Date = LCyveviaDate.DelphiDateFactor;
				}
			}
			finally
			{
				LCyveviaDate.Free();
			}
			return Result;
		}



		/// <summary>
		/// Fields with unreadable dates are cleared, so the user sees which entry to retype; a
		/// single message covers every bad field.
		/// </summary>
		internal bool ValidateDates()
		{
			//--------------------------------------------------------------------------------------------
			// Purpose: Validates the current page.
			// Input:   Get status from edit objects for the current page.
			// Output:  None.
			// Method:
			//    1. If New Financial Year page active.
			//    2.  Get Start and End date.
			//          If not valid: set corresponding date to ''.
			//          Set result to false.
			//    3. If New Period page active.
			//    4.  Get Start and End date.
			//          If not valid: set corresponding date to ''.
			//          Set result to false.
			//    5. If Result is false,
			//    6.    Show error message
			//    7. Return result.
			//--------------------------------------------------------------------------------------------

			bool Result;
			// Date is only scratch space here; this method reports whether the fields parse, and
			// the dates are read again later.
			TDateTime Date = default;

			Result = true;
			if (PageControl1.ActivePage.Equals(NewFinancialYearTabSheet))
			{
				if (!GetDate(FinancialYearStartDateEdit.Text, ref Date))
				{
					FinancialYearStartDateEdit.Text = "";
					Result = false;
				}
				if (!GetDate(FinancialYearEndDateEdit.Text, ref Date))
				{
					FinancialYearEndDateEdit.Text = "";
					Result = false;
				}
			}
			else if (PageControl1.ActivePage.Equals(NewPeriodTabSheet))
			{
				if (!GetDate(PeriodStartDateEdit.Text, ref Date))
				{
					PeriodStartDateEdit.Text = "";
					Result = false;
				}
				if (!GetDate(PeriodEndDateEdit.Text, ref Date))
				{
					PeriodEndDateEdit.Text = "";
					Result = false;
				}
			}
			if (!Result)
			{
				CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.ErrMsgOK, 2606, FinancialYearsStrings.Units.FinancialYearsStrings.WrongDateError, "", "");
			}
			return Result;
		}



		public static bool ShowDlg(FinancialYearsManagerUnit.TFinancialYearsManager Manager, out TDateTime NewStartDate, out TDateTime NewEndDate, out bool SameStartDate)
		{
			//--------------------------------------------------------------------------------------------
			// Purpose: Shows the dialog.
			// Input:   Manger, the financial years manager.
			// Output:  NewStartDate, date of start after wizard has finished.
			//          NewEndDate, date of end after wizard has finished.
			//          SameStartDate, true if the start date is the same as the current first year.
			// Method:
			//    1. Create dialog object.
			//    2. If the dialog is able to return Modal-result OK, get data.
			//    3. Free dialog object.
			//    4. Return result.
			//--------------------------------------------------------------------------------------------

			bool Result;
			NewStartDate = default;
			NewEndDate = default;
			SameStartDate = false;
			var TNewPeriodOrFinancialYearDlgObj = new TNewPeriodOrFinancialYearDlg(null);

			try
			{ //--- finally

				TNewPeriodOrFinancialYearDlgObj.Init(Manager);
				// Data is read only after an OK close, which FormCloseQuery has already validated.
				Result = (TNewPeriodOrFinancialYearDlgObj.ShowModal() == (int)TModalResult.mrOk);
				if (Result)
				{
					TNewPeriodOrFinancialYearDlgObj.GetData(out NewStartDate, out NewEndDate, out SameStartDate);
				}
			}
			finally
			{
				// The dialog is freed even if Init or ShowModal throws.
				TNewPeriodOrFinancialYearDlgObj.Free();
			}
			return Result;
		}
		public TNewPeriodOrFinancialYearDlg(System.ComponentModel.Component AOwner) : 
			base(AOwner)
		{}

	
		//- TNewPeriodOrFinancialYearDlg.Public unit methods
		static TNewPeriodOrFinancialYearDlg()
		  {
			  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NewPeriodOrFinancialYearGuideDlgUnit.Units.NewPeriodOrFinancialYearGuideDlgUnit).TypeHandle);
		  }
	}
	
}
