/*
 * A dialog that loads financial years from a remote exchange source into a checkable list and
 * starts an import of the checked years through a manager object passed to the constructor.
 * PopulateFinancialYears fills and preselects the list. ImportActionExecute validates the checked
 * rows, offers to fill gaps, enforces the manager's year limit, copies the option checkboxes into
 * the manager and calls its Execute with the years taken from the list. MainPanelResize keeps the
 * checkboxes stacked under the list.
 */
namespace RenviMex
{
	using System;

	using Borland.Delphi;

	using Borland.Vcl;

	using Borland.Vcl.Units;

	using BrilaLio.Units;

	using ScreenCursorStackUnit;

	using System.ComponentModel;

	[Borland.Delphi.TUnitNameAttribute("RenviMex")]

	public partial class TCyveviaImportForm : TForm
	{
		public TPanel EmbeddedHelpPanel;

		public TLabel EmbeddedHelpLabel;

		public TBevel EmbeddedHelpBevel;

		public TLabel EmbeddedHelpHeaderLabel;

		public TLabel Label6;

		public TPanel EmbeddedHelpImagePanel;

		public TImage EmbeddedHelpImage;

		public TPanel ButtonsPanel;

		public TBevel Bevel1;

		public TButton ImportButton;

		public TButton CancelButton;

		public TActionList ActionList1;

		public TAction ImportAction;

		public TButton SettingsButton;

		public TPanel MainPanel;

		public TLabel Label2;

		public TListView FinancialYearsListView;

		public TCheckBox ImportEarliestYearOpeningBalanceCheckbox;

		public TPanel DeleteOwnJournalEntriesPanel;

		public TCheckBox PreserveOwnJournalEntriesCheckBox;

		public TCheckBox ImportTransactionsCheckBox;

		/// <summary>
		/// Set by the constructor through SetManager, and read by the import, populate and
		/// resize-independent logic without further checks.
		/// </summary>
		internal TCyveviaImportManager FManager;

		public void ImportActionExecute(System.Object Sender)
		{
			int ISelect = 0;
			int ISelect2 = 0;
			int IBefore = 0;
			int IAfter = 0;
			int IAssumeYear = 0;
			int ImportYear = 0;
			int J = 0;
			// With existing years the range is taken to start at row 0 and end at the last checked
			// row; otherwise it spans the lowest to highest checked row.
			if (FManager.FinancialYearsExists)
			{
				IAfter = 0;
				IBefore = -1;
				for (J = FinancialYearsListView.Items.Count - 1; J >= 0; J--)
				{
					if (FinancialYearsListView.Items[J].Checked)
					{
						IBefore = J;
						break;
					}
				}
			}
			else
			{
				IAfter = System.Int32.MaxValue;
				IBefore = 0;
				for (J = 0; J <= FinancialYearsListView.Items.Count - 1; J++)
				{
					if (FinancialYearsListView.Items[J].Checked)
					{
						IAfter = Borland.Vcl.Units.Math.Min(IAfter, J);
						IBefore = Borland.Vcl.Units.Math.Max(IBefore, J);
					}
				}
			}
			ISelect = 0;
			for (J = 0; J <= FinancialYearsListView.Items.Count - 1; J++)
			{
				if (FinancialYearsListView.Items[J].Checked)
				{
					ISelect = ISelect + 1;
				}
			}
			// An empty selection is caught here, before IBefore of -1 or IAfter of Int32.MaxValue
			// can be used as an index.
			if (ISelect == 0)
			{
				Dialogs.MessageDlg(global::BrilaLio.Units.BrilaLio.CyveviaExchangeChoosePeriod, Borland.Vcl.TMsgDlgType.mtWarning, Borland.Vcl.TMsgDlgButtons.mbOK, 0);
			}
			else
			{
				ISelect2 = 0;
				// For example, with no existing years and rows 1 and 3 checked, IAfter is 1,
				// IBefore is 3 and ISelect is 2, not 3, so the user is asked. A contiguous range
				// leaves ISelect2 at 0.
				if (ISelect != (IBefore - IAfter) + 1)
				{
					if (FManager.FinancialYearsExists)
					{
						ISelect2 = Dialogs.MessageDlg(global::BrilaLio.Units.BrilaLio.CyveviaExchangeAllPeriodsMustBeImported, Borland.Vcl.TMsgDlgType.mtWarning, Borland.Vcl.TMsgDlgButtons.mbYes | Borland.Vcl.TMsgDlgButtons.mbNo | Borland.Vcl.TMsgDlgButtons.mbCancel, 0, Borland.Vcl.TMsgDlgBtn.mbYes);
					}
					else
					{
						ISelect2 = Dialogs.MessageDlg(global::BrilaLio.Units.BrilaLio.CyveviaExchangeAllPeriodsBetweenMustBeImported, Borland.Vcl.TMsgDlgType.mtWarning, Borland.Vcl.TMsgDlgButtons.mbYes | Borland.Vcl.TMsgDlgButtons.mbNo | Borland.Vcl.TMsgDlgButtons.mbCancel, 0, Borland.Vcl.TMsgDlgBtn.mbYes);
					}
				}
				// Cancel aborts, Yes checks every row in the range, and No keeps the selection as
				// it is.
				if (ISelect2 == (int)Borland.Vcl.TModalResult.mrCancel)
				{
					return;
				}
				if (ISelect2 == (int)Borland.Vcl.TModalResult.mrYes)
				{
					for (J = IAfter; J <= IBefore; J++)
					{
						FinancialYearsListView.Items[J].Checked = true;
					}
				}
				FinancialYearsListView.Refresh();
				// Recounted because answering Yes may have checked more rows.
				ISelect = 0;
				for (J = 0; J <= FinancialYearsListView.Items.Count - 1; J++)
				{
					if (FinancialYearsListView.Items[J].Checked)
					{
						ISelect = ISelect + 1;
					}
				}
				// A restriction of zero or less means no limit.
				if ((FManager.FinancialYearsImportRestriction > 0) && (ISelect > FManager.FinancialYearsImportRestriction))
				{
					Dialogs.MessageDlg(Borland.Vcl.Units.SysUtils.Format(global::BrilaLio.Units.BrilaLio.CyveviaExchangeMaxYearsExceeded, new System.Object[] {FManager.FinancialYearsImportRestriction}), Borland.Vcl.TMsgDlgType.mtWarning, Borland.Vcl.TMsgDlgButtons.mbOK, 0);
				}
				else
				{
					FManager.ImportEarliestYearOpeningBalance = ImportEarliestYearOpeningBalanceCheckbox.Checked;
					FManager.ImportTransactions = ImportTransactionsCheckBox.Checked;
					FManager.PreserveOwnJournalEntries = PreserveOwnJournalEntriesCheckBox.Checked;
					// ImportYear comes from the highest checked row and IAssumeYear from row
					// IAfter, which is always row 0 when years already exist. Both captions must
					// parse as integers.
					ImportYear = Borland.Vcl.Units.SysUtils.StrToInt(FinancialYearsListView.Items[IBefore].Caption);
					IAssumeYear = Borland.Vcl.Units.SysUtils.StrToInt(FinancialYearsListView.Items[IAfter].Caption);
					// The dialog stays open if Execute returns false.
					if (FManager.Execute(ImportYear, IAssumeYear))
					{
						ModalResult = Borland.Vcl.TModalResult.mrOk;
					}
				}
			}
		}

		public void SettingsButtonClick(System.Object Sender)
		{
			ShowSettingsDlg();
		}

		public void MainPanelResize(System.Object Sender)
		{
			// The controls are stacked upward from the panel bottom with 4-pixel gaps, and the
			// list view takes the remaining height.
			ImportTransactionsCheckBox.Top = (MainPanel.ClientHeight - 4) - ImportTransactionsCheckBox.Height;
			ImportEarliestYearOpeningBalanceCheckbox.Top = (ImportTransactionsCheckBox.Top - 4) - ImportEarliestYearOpeningBalanceCheckbox.Height;
			FinancialYearsListView.Height = ImportEarliestYearOpeningBalanceCheckbox.Top - 4;
		}

		protected internal virtual TCyveviaImportManager GetManager()
		{
			return FManager;
		}

		protected internal virtual bool PopulateFinancialYears()
		{
			bool Result = false;
			int J = 0;
			TListItem AListItem = null;
			TListItem FoundItem = null;
			// The cursor is popped in the finally block, so it is restored even if fetching the
			// remote years throws.
			TScreenCursorStack.PushScreenCursor(Borland.Vcl.TCursor.crHourGlass);
			FinancialYearsListView.Items.BeginUpdate();
			try
			{
				FinancialYearsListView.Items.Clear();
				Cyvevia.Utils.Exchange.Interfaces.IExchangeFinancialYears AExchangeFinancialYears = FManager.GetRemoteFinancialYears();
				for (J = 0; J <= AExchangeFinancialYears.Count - 1; J++)
				{
					// Without existing years every remote year is listed. Otherwise only years the
					// manager can find are listed.
					if ((!FManager.FinancialYearsExists) || (FManager.FinancialYearsExists && (FManager.FindFinancialYear(AExchangeFinancialYears[J].Year) != null)))
					{
						AListItem = FinancialYearsListView.Items.Add();
						AListItem.Caption = Borland.Vcl.Units.SysUtils.IntToStr(AExchangeFinancialYears[J].Year);
						AListItem.Checked = AListItem.Selected;
						// Stores the index into the remote collection, which differs from the list
						// index once rows are filtered out.
						AListItem.Data = new TInteger(J);
					}
				}
				FoundItem = null;
				if (FManager.FinancialYearsExists)
				{
					// Checks the row whose caption exactly matches the end-date year of the
					// manager's first financial year.
					FoundItem = FinancialYearsListView.FindCaption(0, Borland.Vcl.Units.SysUtils.IntToStr(Borland.Vcl.Units.DateUtils.YearOf(FManager.FinancialYearsManager[0].GetEndDate())), false, true, false);
					if (FoundItem != null)
					{
						FoundItem.Checked = true;
					}
				}
				if (FoundItem == null)
				{
					// The fallback row for the current calendar year is only selected and focused,
					// not checked.
					FoundItem = FinancialYearsListView.FindCaption(0, Borland.Vcl.Units.SysUtils.IntToStr(Borland.Vcl.Units.DateUtils.YearOf(Borland.Vcl.Units.SysUtils.Now())), false, true, false);
				}
				if (FoundItem != null)
				{
					// Scrolls to the last row before scrolling to the found row.
					FinancialYearsListView.Items[FinancialYearsListView.Items.Count - 1].MakeVisible(false);
					FoundItem.Selected = true;
					FoundItem.Focused = true;
					FoundItem.MakeVisible(false);
				}
			}
			finally
			{
				FinancialYearsListView.Items.EndUpdate();
				// The single column is resized to the client width after the update ends.
				FinancialYearsListView.Columns[0].Width = FinancialYearsListView.ClientWidth;
				TScreenCursorStack.PopScreenCursor();
			}
			// Always true when no exception escapes.
			Result = true;
			return Result;
		}

		protected internal virtual void SetManager(TCyveviaImportManager AManager)
		{
			FManager = AManager;
		}

		protected internal virtual bool ShowSettingsDlg()
		{
			// No settings dialog here; descendants can override this virtual method.
			return false;
		}

		/// <summary>
		/// The form is owned by the application object.
		/// </summary>
		public TCyveviaImportForm(TCyveviaImportManager AManager) : base(Borland.Vcl.Units.Forms.Application)
		{
			SetManager(AManager);
		}

		/// <summary>
		/// Hidden from the designer and read through the virtual GetManager.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public TCyveviaImportManager Manager
		{
			get
			{
				return GetManager();
			}
		}
	}

}
