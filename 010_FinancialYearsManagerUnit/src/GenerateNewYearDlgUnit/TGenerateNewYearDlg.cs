/*
 * Shows a modal dialog where the user enters the start and end dates of a new financial year.
 * Execute builds the form, prefills it from the manager's entry 0 through Init, shows it, and on
 * OK reads both dates back through GetData; ShowDlg takes plain dates and never sets a manager.
 * Every read of the two edit boxes goes through GetDate. ValidateDates and FormCloseQuery check
 * the input, so OK only closes the form once the dates pass every rule.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using FinancialYearsManagerUnit;
using Borland.Vcl.Units;
using SysUtils = Borland.Vcl.Units.SysUtils;
using StrUtils = Borland.Vcl.Units.StrUtils;
using DateUtils = Borland.Vcl.Units.DateUtils;
namespace GenerateNewYearDlgUnit
{
	[Borland.Delphi.TUnitNameAttribute("GenerateNewYearDlgUnit")]
	public partial class TGenerateNewYearDlg : Borland.Vcl.TForm
	{
		private const ushort VK_F1 = 0x70;
		public Borland.Vcl.TPanel BottomPanel;
		public Borland.Vcl.TPanel ButtonPanel;
		public Borland.Vcl.TButton OKButton;
		public Borland.Vcl.TButton CancelButton;
		public Borland.Vcl.TButton HelpButton;
		public Borland.Vcl.TPanel MainTopPanel;
		public Borland.Vcl.TEdit StartDateEdit;
		public Borland.Vcl.TEdit EndDateEdit;
		public Borland.Vcl.TLabel XCurrentFinancialYearLabel;
		public Borland.Vcl.TLabel CurrentFinancialYearLabel;
		public Borland.Vcl.TLabel NewFinancialYearLabel;
		public Borland.Vcl.TBevel ButtonSectionSeparationBevel;
		public Borland.Vcl.TBevel Bevel1;
		public Borland.Vcl.TBevel Bevel2;
		/// <summary>
		/// Set only by Init, so it stays null on the ShowDlg path; GetData reads FManager[0] and so
		/// is only valid after Init.
		/// </summary>
		internal TFinancialYearsManager FManager;
		public void FormKeyDown(System.Object Sender, ref ushort Key, Borland.Vcl.TShiftState Shift)
		{
			// F1 opens help only when Shift equals its default value.
			if ((Key == VK_F1) && (Shift == default(TShiftState)))
			{
				this.HelpButtonClick(Sender);
			}
		}
		
		public void HelpButtonClick(System.Object Sender)
		{
			HelpSystemUnit.THelpSystem.ShowHelp("GenerateNewYear_DLG");
		}
		
		public void FormCloseQuery(System.Object Sender,  ref bool CanClose)
		{
			TDateTime StartDate = default(TDateTime), EndDate = default(TDateTime);
			// Cancel or other results close freely; only an OK close is checked, and CanClose is
			// reset to true only if every rule below passes.
			if (this.ModalResult == Borland.Vcl.TModalResult.mrOk)
			{
				CanClose = false;
				if (this.ValidateDates())
				{
					GetDate(this.StartDateEdit.Text,  ref StartDate);
					GetDate(this.EndDateEdit.Text,  ref EndDate);
					// With a manager, the new year must start on the current start date or on the
					// day after the current end; for 1 Jan 2023 to 31 Dec 2023 that allows 1 Jan
					// 2023 or 1 Jan 2024. Without a manager (ShowDlg) this rule is skipped.
					if ((FManager == null) || (DateUtils.SameDate(StartDate, FManager[0].StartDate)) || (DateUtils.SameDate(StartDate, DateUtils.IncDay(FManager[0].EndDate, 1))))
					{
						if (DateUtils.CompareDate(StartDate, EndDate) == Borland.Vcl.TValueRelationship.GreaterThanValue)
						{
							CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.Error, 2608, FinancialYearsStrings.Units.FinancialYearsStrings.EndDateBeforeStartDate, "", "");
						}
						else
						{
							// No message is shown here when this check fails; the form just stays
							// open.
							if (TFinancialYearsManager.ValidateFinancialYear(StartDate, EndDate, true) == TFinancialYearError.fyeOk)
							{
								CanClose = true;
							}
						}
					}
					else
					{
						CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.Error, 2607, FinancialYearsStrings.Units.FinancialYearsStrings.InvalidStartDate, "", "");
					}
				}
			}
		}
		
		public void DateEditExit(System.Object Sender)
		{
			this.ValidateDates();
		}
		
		internal void Init(TFinancialYearsManager aManager)
		{
			FManager = aManager;
			// Reads FManager[0] without a null check, so aManager must be non-null and have at
			// least one year.
			this.CurrentFinancialYearLabel.Caption = FManager[0].AsString(CYVEVIADateUnit.TDateFormat.MediumDate, " - ");
			// Prefills only when the current year is exactly twelve months long. For 1 Jan 2023 to
			// 31 Dec 2023, both sides give 1 Jan 2024. For any other length the edits keep their
			// design-time text.
			if (DateUtils.SameDate(SysUtils.IncMonth(FManager[0].StartDate, 12), DateUtils.IncDay(FManager[0].EndDate, 1)))
			{
				CYVEVIADateUnit.TCyveviaDate d = new CYVEVIADateUnit.TCyveviaDate();
				try
				{
					d.DelphiDateFactor = SysUtils.IncMonth(FManager[0].StartDate, 12);
					this.StartDateEdit.Text = d.ToStringRule(CYVEVIADateUnit.TDateFormat.MediumDate);
					
					// The end date is the day before the new start plus twelve months, so 31 Dec
					// becomes 31 Dec of the next year and 28 Feb becomes 29 Feb of a leap year.
					d.DelphiDateFactor = DateUtils.IncDay(SysUtils.IncMonth(FManager[0].StartDate, 24), -1);
					this.EndDateEdit.Text = d.ToStringRule(CYVEVIADateUnit.TDateFormat.MediumDate);
				}
				finally
				{
					d.Free();
				}
			}
		}
		
		internal void GetData([Borland.Delphi.TDate] out TDateTime NewStartDate, [Borland.Delphi.TDate] out TDateTime NewEndDate, out bool SameStartDate)
		{
			NewStartDate = default(TDateTime);
			NewEndDate = default(TDateTime);
			GetDate(this.StartDateEdit.Text,  ref NewStartDate);
			GetDate(this.EndDateEdit.Text,  ref NewEndDate);
			
			// True when the user kept the current start date instead of moving on to the following
			// year.
			SameStartDate = DateUtils.SameDate(FManager[0].StartDate, NewStartDate);
		}
		
		internal bool GetDate(System.String Str, [Borland.Delphi.TDate] ref TDateTime Date)
		{
			// Returns false and leaves Date untouched for empty text or text that FromString
			// rejects.
			bool Result = false;
			CYVEVIADateUnit.TCyveviaDate Help = new CYVEVIADateUnit.TCyveviaDate();
			try
			{
				if ((Str != "") && (Help.FromString(Str)))
				{
					CYVEVIADateUnit.TDateRules.GetInstance().GetDate(Help, Str, "");
					// Parsed text is rewritten with the medium-date mask and read back by
					// StrToDate, so that mask must be readable under the current date settings.
					Date = SysUtils.StrToDate(CYVEVIADateUnit.TDateRules.GetInstance().ConvertDateToMask(Help, CYVEVIADateUnit.TDateFormat.MediumDate));
					Result = true;
				}
			}
			finally
			{
				Help.Free();
			}
			return Result;
		}
		
		internal bool ValidateDates()
		{
			bool Result = true;
			TDateTime Date = default(TDateTime);
			// Both edits are checked even if the first fails, so each one is either cleared or
			// rewritten in DateToStr form.
			if (!this.GetDate(this.StartDateEdit.Text,  ref Date))
			{
				this.StartDateEdit.Text = "";
				Result = false;
			}
			else
			{
				this.StartDateEdit.Text = SysUtils.DateToStr(Date);
			}
			if (!this.GetDate(this.EndDateEdit.Text,  ref Date))
			{
				this.EndDateEdit.Text = "";
				Result = false;
			}
			else
			{
				this.EndDateEdit.Text = SysUtils.DateToStr(Date);
			}
			return Result;
		}
		
		/// <summary>
		/// Has no manager, so only the parse, order and ValidateFinancialYear checks apply when OK
		/// is pressed. End1Date changes only on OK.
		/// </summary>
		public static bool ShowDlg([Borland.Delphi.TDate] TDateTime Start1Date, [Borland.Delphi.TDate] ref TDateTime End1Date, [Borland.Delphi.TDate] TDateTime Start2Date, [Borland.Delphi.TDate] TDateTime End2Date)
		{
			TGenerateNewYearDlg Dlg = new TGenerateNewYearDlg(null);
			bool Result;
			try
			{
				Dlg.CurrentFinancialYearLabel.Caption = SysUtils.DateToStr(Start2Date) + " - " + SysUtils.DateToStr(End2Date);
				Dlg.StartDateEdit.Text = SysUtils.DateToStr(Start1Date);
				Dlg.EndDateEdit.Text = SysUtils.DateToStr(End1Date);
				Result = Dlg.ShowModal() == (int)Borland.Vcl.TModalResult.mrOk;
				if (Result)
				{
					// StrToDate is safe to call here because the OK close ran ValidateDates, which
					// left the text in DateToStr form.
					End1Date = SysUtils.StrToDate(Dlg.EndDateEdit.Text);
				}
			}
			finally
			{
				Dlg.Free();
			}
			return Result;
		}
		
		public static bool Execute(TFinancialYearsManager Manager, [Borland.Delphi.TDate] out TDateTime NewStartDate, [Borland.Delphi.TDate] out TDateTime NewEndDate, out bool SameStartDate)
		{
			TGenerateNewYearDlg Dlg = new TGenerateNewYearDlg(null);
			bool Result;
			// The out values are set before try so callers get defined values after Cancel too.
			NewStartDate = default(TDateTime);
			NewEndDate = default(TDateTime);
			SameStartDate = false;
			try
			{
				Dlg.Init(Manager);
				Result = Dlg.ShowModal() == (int)Borland.Vcl.TModalResult.mrOk;
				if (Result)
				{
					Dlg.GetData(out NewStartDate, out NewEndDate, out SameStartDate);
				}
			}
			finally
			{
				Dlg.Free();
			}
			return Result;
		}
		
		public TGenerateNewYearDlg(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
		
		[Borland.Delphi.TIdentifierAttribute("CreateNew")]
		public TGenerateNewYearDlg(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue((TCustomForm.__n0be0df517a220723ab663310) 0)] TCustomForm.__n0be0df517a220723ab663310 InitParam) : base(AOwner, Dummy, InitParam)
		{
		}
		
		static TGenerateNewYearDlg()
		{
			// Forces the unit class's static initialization to run before this form type is used.
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GenerateNewYearDlgUnit.Units.GenerateNewYearDlgUnit).TypeHandle);
		}
	}
}
