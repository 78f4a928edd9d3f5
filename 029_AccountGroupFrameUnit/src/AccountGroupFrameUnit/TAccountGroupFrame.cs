/*
 * Shows a chosen set of accounts in a string grid, one row per account, with figures for one
 * financial year in one of three column layouts: year debit/credit totals, per-period changes, or
 * per-period running balances. The view-mode button cycles through these layouts. Accounts are
 * collected in a sorted interface list (FAccountList). UpdateAccountList copies that list into
 * FAccountGroupDataList, sorts it and sizes the grid, and the owner-drawn cell handler reads each
 * row's figures from the accounts manager the first time the row is painted. Setting
 * FinancialYearUniqueId loads the year and its period list, which UpdateColumns, the column-width
 * code and the drawing code use to map grid columns to period indexes. InUse decides whether the
 * account list is copied into the grid at all, and the same state is handed to a report object for
 * preview, print or PDF output.
 */
using System;

using Borland.Delphi;

namespace AccountGroupFrameUnit
{
	using System.Runtime.CompilerServices;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using System.Data.OleDb;
	using AccountsManagerInterfaceUnit;
	using SortedInterfaceListUnit;
	using System.Runtime.InteropServices;
	using System.ComponentModel;
	using System.Resources;
	using AccountsDbUnit;
	using AMTaDbQueryUnit;
	using DataProviderInterfaceUnit;
	using CyveviaSystemTypes;
	using ReportGeneratorManagerUnit;
	using ReportTypesUnit;
	using PdfExportSettingsUnit;
	using PdfGeneratorUnit;
	using CyveviaFormattingUnit;

	public partial class TAccountGroupFrame : TFrame
	{
		
		public TStringGrid AccountGroupStringGrid = null;
		public TPanel TopPanel = null;
		public TButton PreViewButton = null;
		public TButton ViewModeButton = null;
		public TLabel AccountGroupCaptionLabel = null;
		/// <summary>
		/// Ratio last passed to ChangeScale as M / D, starting at 1.0. SetDefaultColumnWidth
		/// multiplies its base pixel widths by this ratio.
		/// </summary>
		internal double FScaleRatio;
		internal IAccountsManager FAccountsManager;
		internal IFinancialYear FFinancialYear;
		/// <summary>
		/// Periods of the loaded financial year. Stays null until SetFinancialYearUniqueId loads a
		/// year, and every period-column calculation checks it for null first.
		/// </summary>
		internal IPeriodList FPeriodList = null;
		/// <summary>
		/// Per-row display data rebuilt from FAccountList by GetAccountListData. Row R of the grid
		/// (R ≥ 1) draws entry R - 1, so it must match the grid's single fixed header row.
		/// </summary>
		internal TAccountGroupDataList FAccountGroupDataList;
		internal TAccountGroupChange FActiveAccountChange;
		internal TAccountGroupChange FFinancialYearChange;
		internal TAccountGroupChange FPeriodChange;
		/// <summary>
		/// Accounts chosen for the group, ordered by SortAccount (ordinal AccountId).
		/// DeleteAccountId relies on this order to stop its search early.
		/// </summary>
		internal TSortedInterfaceList FAccountList;
		/// <summary>
		/// Current column layout. It decides the column count, the header texts, the values drawn
		/// and how a column index maps to a period.
		/// </summary>
		internal TAccountGroupColumns FShowColumnData;
		internal bool FShowModeButtonVisible;
		/// <summary>
		/// When false, GetAccountListData leaves the grid data empty, GetActiveAccount reports the
		/// first account whatever row is selected, and UpdateAccountList raises the active-account
		/// event on each rebuild.
		/// </summary>
		internal bool FInUse;
		internal IDataProvider FDataProvider = null;
		internal bool FShowOpeningBalance;
		internal bool FShowClosingBalance;
		internal TColor FColorOnNegativePeriodValues;
		internal TColor FColorOnOpeningBalanceColumn;
		internal TColor FColorOnPositivePeriodValues;
		internal TColor FColorOnClosingBalanceColumn;
		internal TColor FColorOnAccountColumns;
		internal bool FShowViewModeButton;
		internal bool FShowInThousands;
		internal int FDecimals;
		internal TColor FCaptionColor;
		internal TColor FOpeningBalanceCaptionColor;
		internal TColor FClosingBalanceCaptionColor;
		internal TColor FSelectedRowColor;
		internal TColor FSelectedRowOpeningBalanceColor;
		internal TColor FSelectedRowClosingBalanceColor;
		internal TColor FSelectedRowAcitvePeriodsColor;

		/// <summary>
		/// Resource strings for headers and captions, looked up by key in the resources tied to the
		/// unit-level class.
		/// </summary>
		private static readonly ResourceManager FResourceStrings = new ResourceManager(typeof(AccountGroupFrameUnit.Units.AccountGroupFrameUnit));
		
		/// <summary>
		/// ResourceManager.GetString returns null for a key it cannot find, so a missing key gives
		/// an empty header cell rather than an exception.
		/// </summary>
		private static string LoadResString(string Key)
		{
			return FResourceStrings.GetString(Key);
		}

		
		/// <summary>
		/// Owner-draw handler for every cell: it works out the text for the cell, fills the
		/// background, picks the text colour and then draws the text right-aligned in value columns
		/// or left-aligned in the two account columns. The grid cells hold no strings of their own;
		/// all text comes from the frame's state at paint time.
		/// </summary>
		public void AccountGroupStringGridDrawCell(object Sender, int ACol, int ARow, TRect Rect, TGridDrawState State)
		{
			// Any exception raised while painting is caught and discarded below, so a cell whose
			// data cannot be read is left as far as it was painted and the rest of the grid keeps
			// drawing.
			try
			{
				string ColText = "";
				bool ValueIsPositive = true;
				TColor TextColor;
				TColor OldColor;
				TColor BGColor;
				TColor OldBGColor;
				int BkModeStored;
				int TextWidth;
				// Maps the grid column to a period index. It is -1 in debit/credit mode and for
				// the account, opening and trailing balance columns. Example: opening balance
				// shown and ACol 5 gives period 2.
				int ActivePeriod = GetActivePeriodIndex(ACol);
				TCanvas C = (Sender as TStringGrid).Canvas;
				if (ARow == 0)
				{
					switch (ACol)
					{
						case 0 :
							ColText = LoadResString("AccountGroupFrameUnit:AccountIdHeader");
							break;
						case 1 :
							ColText = LoadResString("AccountGroupFrameUnit:AccountNameHeader");
							break;
						default:
							// Column 2 is the opening balance only when that column is shown.
							// Otherwise the value columns start at 2, which is why every later
							// test adds 1 when FShowOpeningBalance is set.
							if (FShowOpeningBalance && ACol == 2)
							{
								ColText = LoadResString("AccountGroupFrameUnit:AccountOpeningBalanceHeader");
							}
							else
							{
								switch (FShowColumnData)
								{
									case TAccountGroupColumns.agcFinancialYearDebitCredit :
										// In debit/credit mode the columns after the account
										// columns are debit, credit and closing balance. With the
										// opening balance shown they are columns 3, 4 and 5.
										if (ACol == 2 + (FShowOpeningBalance ? 1 : 0))
										{
											ColText = LoadResString("AccountGroupFrameUnit:AccountDebitHeader");
										}
										else
										{
											if (ACol == 3 + (FShowOpeningBalance ? 1 : 0))
											{
												ColText = LoadResString("AccountGroupFrameUnit:AccountCreditHeader");
											}
											else
											{
												if (ACol == 4 + (FShowOpeningBalance ? 1 : 0))
												{
													ColText = LoadResString("AccountGroupFrameUnit:AccountClosingBalanceHeader");
												}
											}
										}
										break;
									// A valid period index gives a header built from the period's
									// end date. The format receives the YYMM string plus century,
									// year and month parts. Any other value column (the trailing
									// one) is captioned as closing balance.
									case TAccountGroupColumns.agcPeriodChange :
										if (ActivePeriod >= 0)
										{
											string CC, YY, MM;
											string S = PeriodStr(FPeriodList.GetPeriod(ActivePeriod), out CC, out YY, out MM);
											ColText = SysUtils.Format(LoadResString("AccountGroupFrameUnit:AccountPeriodChangeHeader"), new object[]{S, CC, YY, MM});
										}
										else
										{
											ColText = LoadResString("AccountGroupFrameUnit:AccountClosingBalanceHeader");
										}
										break;
									case TAccountGroupColumns.agcPeriodClosing :
										// The last period column in this mode is captioned as
										// closing balance, not as a period. With 12 periods,
										// indexes 0 to 10 get period headers and index 11 gets the
										// closing caption.
										if (ActivePeriod >= 0 && ActivePeriod < FPeriodList.GetCount() - 1)
										{
											string CC, YY, MM;
											string S = PeriodStr(FPeriodList.GetPeriod(ActivePeriod), out CC, out YY, out MM);
											ColText = SysUtils.Format(LoadResString("AccountGroupFrameUnit:AccountPeriodBalanceHeader"), new object[]{S, CC, YY, MM});
										}
										else
										{
											ColText = LoadResString("AccountGroupFrameUnit:AccountClosingBalanceHeader");
										}
										break;
								}
							}
							break;
					}
				}
				else
				{
					TAccountGroupData AccountGroupData;
					Currency CB;
					Currency PB;
					// Row 0 is the header, so data rows run from 1 to Count. Rows beyond the data
					// (the single blank row kept when the list is empty) get no text but are still
					// filled with their background.
					if (ARow <= FAccountGroupDataList.Count)
					{
						AccountGroupData = FAccountGroupDataList[ARow - 1];
						// Figures are read on first paint only, and AlreadyRead keeps later
						// repaints from querying the accounts manager again.
						if (!AccountGroupData.AlreadyRead)
						{
							AccountGroupData.ReadAccountData(FAccountsManager, FFinancialYear);
						}
						switch (ACol)
						{
							case 0 :
								ColText = AccountGroupData.AccountId;
								break;
							case 1 :
								ColText = AccountGroupData.AccountName;
								break;
							default:
								if (FShowOpeningBalance && ACol == 2)
								{
									// Opening and closing figures are formatted with the first
									// flag set to true, while debit and credit use false; the
									// meaning of that flag lies in TCyveviaFormatting.
									ColText = TCyveviaFormatting.FormatNumber((double) JustifyForThousands(AccountGroupData.OpeningBalance, FShowInThousands), true, Decimals, Decimals, true, false);
								}
								else
								{
									switch (FShowColumnData)
									{
										case TAccountGroupColumns.agcFinancialYearDebitCredit :
											if (ACol == 2 + (FShowOpeningBalance ? 1 : 0))
											{
												ValueIsPositive = AccountGroupData.DebitBalance >= 0;
												ColText = TCyveviaFormatting.FormatNumber((double) JustifyForThousands(AccountGroupData.DebitBalance, FShowInThousands), false, Decimals, Decimals, true, false);
											}
											else
											{
												if (ACol == 3 + (FShowOpeningBalance ? 1 : 0))
												{
													ValueIsPositive = AccountGroupData.CreditBalance >= 0;
													ColText = TCyveviaFormatting.FormatNumber((double) JustifyForThousands(AccountGroupData.CreditBalance, FShowInThousands), false, Decimals, Decimals, true, false);
												}
												else
												{
													if (ACol == 4 + (FShowOpeningBalance ? 1 : 0))
													{
														ValueIsPositive = AccountGroupData.ClosingBalance >= 0;
														ColText = TCyveviaFormatting.FormatNumber((double) JustifyForThousands(AccountGroupData.ClosingBalance, FShowInThousands), true, Decimals, Decimals, true, false);
													}
												}
											}
											break;
										case TAccountGroupColumns.agcPeriodChange :
											if (ActivePeriod >= 0)
											{
												// Period change is the sum of known and unknown
												// ledger amounts for that period. ValueIsPositive
												// then picks the positive or negative text colour.
												CB = AccountGroupData[ActivePeriod].KnownLedgers + AccountGroupData[ActivePeriod].UnknownLedgers;
												ValueIsPositive = CB >= 0;
												// A zero change is left blank only when the period
												// has no ledgers at all. A period whose entries
												// cancel to zero still shows a formatted zero.
												if (CB == 0 && !AccountGroupData[ActivePeriod].AnyLedgers)
												{
													ColText = "";
												}
												else
												{
													ColText = TCyveviaFormatting.FormatNumber((double) JustifyForThousands(CB, FShowInThousands), true, Decimals, Decimals, true, false);
												}
											}
											else
											{
												ValueIsPositive = AccountGroupData.ClosingBalance >= 0;
												ColText = TCyveviaFormatting.FormatNumber((double) JustifyForThousands(AccountGroupData.ClosingBalance, FShowInThousands), true, Decimals, Decimals, true, false);
											}
											break;
										case TAccountGroupColumns.agcPeriodClosing :
											if (ActivePeriod >= 0 && ActivePeriod < FPeriodList.GetCount() - 1)
											{
												// Running balance at the end of the period: the
												// period's opening plus its known and unknown
												// ledgers. Example: opening 100, known 30, unknown
												// -10 gives 120.
												PB = AccountGroupData[ActivePeriod].Opening + AccountGroupData[ActivePeriod].KnownLedgers + AccountGroupData[ActivePeriod].UnknownLedgers;
												ValueIsPositive = PB >= 0;
												ColText = TCyveviaFormatting.FormatNumber((double) JustifyForThousands(PB, FShowInThousands), true, Decimals, Decimals, true, false);
											}
											else
											{
												ValueIsPositive = AccountGroupData.ClosingBalance >= 0;
												ColText = TCyveviaFormatting.FormatNumber((double) JustifyForThousands(AccountGroupData.ClosingBalance, FShowInThousands), true, Decimals, Decimals, true, false);
											}
											break;
									}
								}
								break;
						}
					}
				}
				// Background and text colours are chosen after the text, because the text colour
				// depends on the sign found above. The previous brush and font colours are kept
				// and restored at the end, so the canvas leaves this handler as it entered.
				BGColor = GetBackgroundColor(ACol, ARow);
				OldBGColor = C.Brush.Color;
				C.Brush.Color = BGColor;
				C.FillRect(Rect);
				TextColor = GetTextColor(ACol, ARow, ValueIsPositive);
				OldColor = C.Font.Color;
				C.Font.Color = TextColor;
				// Mode 1 is the Windows TRANSPARENT background mode, so the text does not paint
				// its own background over the fill just drawn. The old mode is restored
				// afterwards.
				BkModeStored = Windows.SetBkMode(C.Handle, 1);
				TextWidth = C.TextWidth(ColText);
				// Value columns are right-aligned with a 4-pixel margin. Example: a 100-pixel-wide
				// cell ending at x 300 with 40-pixel text starts the text at 300 - 4 - 40 = 256.
				if (ACol > 1)
				{
					if (TextFits(C, Rect, ColText))
					{
						// TextFits has already checked the width against the cell minus 8 pixels,
						// so this plain TextOut stays inside the cell.
						C.TextOut(Rect.Right - 4 - TextWidth, Rect.Top, ColText);
					}
					else
					{
						DrawTruncatedText(C, Rect, ColText);
					}
				}
				else
				{
					if (TextFits(C, Rect, ColText))
					{
						C.TextRect(Rect, Rect.Left + 4, Rect.Top, ColText);
					}
					else
					{
						DrawTruncatedText(C, Rect, ColText);
					}
				}
				Windows.SetBkMode(C.Handle, BkModeStored);
				C.Font.Color = OldColor;
				C.Brush.Color = OldBGColor;
			}
			catch (System.Exception)
			{
			}
		}

		
		/// <summary>
		/// Any click may change both the selected row and the selected column, so both the
		/// active-account and the period events are raised.
		/// </summary>
		public void AccountGroupStringGridClick(object Sender)
		{
			DoActiveAccountChange();
			DoPeriodChange();
		}

		
		/// <summary>
		/// Cycles debit/credit → period change → period closing → debit/credit. The column count
		/// changes with the mode, so the widths are reset afterwards.
		/// </summary>
		public void ViewModeButtonClick(object Sender)
		{
			switch (FShowColumnData)
			{
				case TAccountGroupColumns.agcFinancialYearDebitCredit :
					ShowColumnData = TAccountGroupColumns.agcPeriodChange;
					break;
				case TAccountGroupColumns.agcPeriodChange :
					ShowColumnData = TAccountGroupColumns.agcPeriodClosing;
					break;
				case TAccountGroupColumns.agcPeriodClosing :
					ShowColumnData = TAccountGroupColumns.agcFinancialYearDebitCredit;
					break;
			}
			SetDefaultColumnWidth();
		}

		
		/// <summary>
		/// The selected row is painted differently across its whole width, so both the old and the
		/// new row strips must be invalidated for the highlight to move.
		/// </summary>
		public void AccountGroupStringGridSelectCell(object Sender, int ACol, int ARow, ref bool CanSelect)
		{
			// Grid.Row is still the old row at this point; ARow is the row about to be selected.
			TRect Rect = RowRect(ACol, AccountGroupStringGrid.Row);
			Windows.InvalidateRect(AccountGroupStringGrid.Handle, ref Rect, (LongBool)(-1));
			// When the selection stays on the same row, only that row is invalidated, because the
			// active-period column highlight may still move within it.
			if (AccountGroupStringGrid.Row != ARow)
			{
				Rect = RowRect(ACol, ARow);
				Windows.InvalidateRect(AccountGroupStringGrid.Handle, ref Rect, (LongBool)(-1));
			}
		}

		
		/// <summary>
		/// A left click inside the header row chooses the sort column.
		/// </summary>
		public void AccountGroupStringGridMouseDown(object Sender, TMouseButton Button, TShiftState Shift, int X, int Y)
		{
			if (Button == TMouseButton.mbLeft && Y < AccountGroupStringGrid.DefaultRowHeight)
			{
				int I;
				int W = 0;
				I = -1;
				// Adds column widths until the total passes X. Example: widths 50, 180, 90 and X =
				// 100: I = 0 with W = 50, then I = 1 with W = 230, which stops the loop with
				// column 1.
				while (X > W && I < AccountGroupStringGrid.ColCount - 1)
				{
					I++;
					W += AccountGroupStringGrid.get_ColWidths(I);
				}
				// A click past the last column leaves X ≥ W and is ignored, as is a click on the
				// column already sorted on. The sort column lives in the shared unit-level field,
				// so the rebuild that follows sorts by it.
				if (X < W && AccountGroupFrameUnit.Units.AccountGroupFrameUnit.SortedByCol != I)
				{
					AccountGroupFrameUnit.Units.AccountGroupFrameUnit.SortedByCol = I;
					UpdateAccountList(true);
				}
			}
		}

		
		/// <summary>
		/// After the form stream is loaded, restores each column's width from the unit-level width
		/// table and applies the view-mode button setting. The table needs at least ColCount
		/// entries.
		/// </summary>
		protected internal override void Loaded()
		{
			base.Loaded();
			for (int I = 0; I <= AccountGroupStringGrid.ColCount - 1; I++)
			{
				AccountGroupStringGrid.set_ColWidths(I, AccountGroupFrameUnit.Units.AccountGroupFrameUnit.AccountGroupGridColumnsWidth[I]);
			}
			ViewModeButton.Visible = FShowViewModeButton;
		}

		
		/// <summary>
		/// The event fires only when a handler is assigned, so it is safe to call during
		/// construction.
		/// </summary>
		protected internal virtual void DoActiveAccountChange()
		{
			if (FActiveAccountChange != null)
			{
				FActiveAccountChange(this);
			}
		}

		
		/// <summary>
		/// Checks the field but invokes through the synchronized getter, which returns the same
		/// single handler.
		/// </summary>
		protected internal virtual void DoFinancialYearChange()
		{
			if (FFinancialYearChange != null)
			{
				get_OnFinancialYearChange()(this);
			}
		}

		
		protected internal virtual void DoPeriodChange()
		{
			if (FPeriodChange != null)
			{
				get_OnPeriodChange()(this);
			}
		}

		
		internal IAccount GetAccount(int I)
		{
			return FAccountList.get_Items(I) as IAccount;
		}

		
		internal int GetAccountCount()
		{
			return FAccountList.Count;
		}

		
		/// <summary>
		/// A new accounts manager rebuilds the grid, because the per-row data and queries all go
		/// through it.
		/// </summary>
		internal void SetAccountsManager([In()] IAccountsManager Value)
		{
			if (FAccountsManager != Value)
			{
				FAccountsManager = Value;
				UpdateAccountList(true);
			}
		}

		
		/// <summary>
		/// Value -1 means no financial year.
		/// </summary>
		internal void SetFinancialYearUniqueId([In()] int Value)
		{
			// Runs when a year is loaded and the id differs, or when none is loaded and a real id
			// is given. Setting -1 when none is loaded does nothing.
			if (FFinancialYear != null && FFinancialYear.GetUniqueId() != Value || FFinancialYear == null && Value != - 1)
			{
				if (Value != - 1)
				{
					IFinancialYearList FinancialYearList;
					IFinancialYearQuery FinancialYearQuery = FAccountsManager.NewFinancialYearQuery();
					FinancialYearQuery.SetFinancialYearUniqueId(Value);
					FinancialYearList = FAccountsManager.GetFinancialYearList(FinancialYearQuery);
					// The query must return exactly one year. Any other count raises an exception,
					// and then neither the period list, the columns nor the grid are updated.
					if (FinancialYearList.GetCount() == 1)
					{
						FFinancialYear = FinancialYearList.GetFinancialYear(0);
					}
					else
					{
						throw new System.Exception(SysUtils.Format("No such financial year %d", new object[]{Value}));
					}
					// Periods are loaded only after the year is found, so FPeriodList always
					// belongs to a year that exists.
					IPeriodQuery PeriodQuery = FAccountsManager.NewPeriodQuery();
					PeriodQuery.SetFinancialYearUniqueId(Value);
					FPeriodList = FAccountsManager.GetPeriodList(PeriodQuery);
				}
				else
				{
					FFinancialYear = null;
				}
				// Columns are resized without repainting, because UpdateAccountList repaints right
				// after. The financial-year event comes last, so handlers see the finished grid.
				UpdateColumns(false);
				UpdateAccountList(true);
				DoFinancialYearChange();
			}
		}

		
		/// <summary>
		/// Returns -1 when no year is loaded, the same value the setter takes to mean none.
		/// </summary>
		internal int GetFinancialYearUniqueId()
		{
			int Result;
			if (FFinancialYear != null)
			{
				Result = FFinancialYear.GetUniqueId();
			}
			else
			{
				Result = - 1;
			}
			return Result;
		}

		
		/// <summary>
		/// Sets ColCount for the current layout and period count. Widths are not touched here;
		/// SetDefaultColumnWidth sets them.
		/// </summary>
		internal void UpdateColumns(bool DoRepaint = true)
		{
			switch (FShowColumnData)
			{
				case TAccountGroupColumns.agcFinancialYearDebitCredit :
					// Two account columns, debit and credit, plus the optional opening and closing
					// columns. All shown gives 4 + 1 + 1 = 6.
					AccountGroupStringGrid.ColCount = 4 + (FShowOpeningBalance ? 1 : 0) + (FShowClosingBalance ? 1 : 0);
					break;
				case TAccountGroupColumns.agcPeriodChange :
					if (FPeriodList != null)
					{
						// One column per period plus the optional opening and closing columns.
						// Example: 12 periods with both shown gives 2 + 1 + 1 + 12 = 16.
						AccountGroupStringGrid.ColCount = 2 + (FShowOpeningBalance ? 1 : 0) + (FShowClosingBalance ? 1 : 0) + FPeriodList.GetCount();
					}
					else
					{
						AccountGroupStringGrid.ColCount = 2 + (FShowOpeningBalance ? 1 : 0) + (FShowClosingBalance ? 1 : 0);
					}
					break;
				case TAccountGroupColumns.agcPeriodClosing :
					if (FPeriodList != null)
					{
						// In this mode the last period column doubles as the closing balance, so
						// FShowClosingBalance adds nothing. Example: 12 periods with opening gives
						// 15.
						AccountGroupStringGrid.ColCount = 2 + (FShowOpeningBalance ? 1 : 0) + FPeriodList.GetCount();
					}
					else
					{
						// Without periods, one value column is kept for the closing balance.
						AccountGroupStringGrid.ColCount = 3 + (FShowOpeningBalance ? 1 : 0);
					}
					break;
			}
			if (DoRepaint)
			{
				AccountGroupStringGrid.Repaint();
			}
		}

		
		/// <summary>
		/// Rebuilds the grid rows from FAccountList, re-sorts them, resizes the grid and repaints.
		/// </summary>
		internal void UpdateAccountList(bool DoRepaint = true)
		{
			GetAccountListData();
			FAccountGroupDataList.Sort();
			// A string grid needs at least one row below the fixed header, so an empty list still
			// gets one blank data row (RowCount = FixedRows + 1).
			AccountGroupStringGrid.RowCount = Math.Max(2, FAccountGroupDataList.Count + 1);
			if (FAccountGroupDataList.Count > 0)
			{
				AccountGroupStringGrid.RowCount = FAccountGroupDataList.Count + AccountGroupStringGrid.FixedRows;
			}
			else
			{
				AccountGroupStringGrid.RowCount = AccountGroupStringGrid.FixedRows + 1;
			}
			AccountGroupStringGrid.Repaint();
			// When not in use the active account is always the first in the list, so it may change
			// with any rebuild and the event is raised each time.
			if (!FInUse)
			{
				DoActiveAccountChange();
			}
		}

		
		/// <summary>
		/// The data list is always cleared, so when InUse is false or no accounts are present the
		/// grid shows only the blank row.
		/// </summary>
		internal void GetAccountListData()
		{
			FAccountGroupDataList.Clear();
			// Each account contributes its unique id, account id and name. Balances are not read
			// here but lazily when the row is drawn.
			if (FInUse && FAccountList != null && FAccountList.Count > 0)
			{
				for (int I = 0; I <= FAccountList.Count - 1; I++)
				{
					IAccount A = FAccountList.get_Items(I) as IAccount;
					FAccountGroupDataList.Add(A.GetUniqueId(), A.AccountId, A.GetAccountName());
				}
			}
		}

		
		/// <summary>
		/// Comparer for FAccountList: ordinal AccountId order, so "10" sorts before "9". With the
		/// list's dupIgnore setting, two accounts with equal AccountId count as the same entry.
		/// </summary>
		internal int SortAccount(object Int1, object Int2)
		{
			int Result;
			IAccount A = (IAccount) Int1;
			IAccount A2 = (IAccount) Int2;
			if (string.CompareOrdinal(A.AccountId, A2.AccountId) < 0)
			{
				Result = - 1;
			}
			else
			{
				if (string.CompareOrdinal(A.AccountId, A2.AccountId) > 0)
				{
					Result = 1;
				}
				else
				{
					Result = 0;
				}
			}
			return Result;
		}

		
		/// <summary>
		/// Maps the selected grid row to an account. Row 1 (just under the single fixed row) gives
		/// index 0. Out-of-range rows give null.
		/// </summary>
		internal IAccount GetActiveAccount()
		{
			int I;
			if (FInUse)
			{
				// The row is mapped through FixedRows into FAccountList's own order.
				I = AccountGroupStringGrid.Row - AccountGroupStringGrid.FixedRows;
			}
			else
			{
				I = 0;
			}
			IAccount Result;
			if (I >= 0 && I < FAccountList.Count)
			{
				Result = FAccountList.get_Items(I) as IAccount;
			}
			else
			{
				Result = null;
			}
			return Result;
		}

		
		/// <summary>
		/// Passing null clears the row selection. An account not in the list leaves the selection
		/// unchanged. The active-account event is raised in every case.
		/// </summary>
		internal void SetAcctiveAccount([In()] IAccount Value)
		{
			if (Value == null)
			{
				// Row -1 leaves no data row selected.
				AccountGroupStringGrid.Row = - 1;
			}
			else
			{
				for (int I = 0; I <= FAccountList.Count - 1; I++)
				{
					if ((FAccountList.get_Items(I) as IAccount).GetUniqueId() == Value.GetUniqueId())
					{
						AccountGroupStringGrid.Row = AccountGroupStringGrid.FixedRows + I;
						break;
					}
				}
			}
			DoActiveAccountChange();
		}

		
		/// <summary>
		/// The unit-level DummyShowColumnData receives every value passed in, even when it equals
		/// the current mode.
		/// </summary>
		internal void SetShowColumnData([In()] TAccountGroupColumns Value)
		{
			// Written before the change check, so the unit-level value always follows the last
			// assignment.
			AccountGroupFrameUnit.Units.AccountGroupFrameUnit.DummyShowColumnData = Value;
			if (FShowColumnData != Value)
			{
				FShowColumnData = Value;
				UpdateColumns();
				AccountGroupStringGrid.Repaint();
				// The active period depends on the layout, since debit/credit mode has no period
				// columns, so the period event is raised after a mode change.
				DoPeriodChange();
			}
		}

		
		/// <summary>
		/// Resolves the period of the currently selected grid column, or null when that column is
		/// not a period column.
		/// </summary>
		internal IPeriod GetActivePeriod()
		{
			int I = GetActivePeriodIndex();
			IPeriod Result;
			if (I >= 0)
			{
				Result = FPeriodList.GetPeriod(I);
			}
			else
			{
				Result = null;
			}
			return Result;
		}

		
		internal int GetActivePeriodIndex()
		{
			return GetActivePeriodIndex(AccountGroupStringGrid.Col);
		}

		
		/// <summary>
		/// Subtracts the columns before the periods: 3 with the opening balance shown, 2 without.
		/// The result is kept only in a period mode, when non-negative and below the period count.
		/// Example: opening shown, 12 periods, Col 14 gives 11; Col 15 gives -1.
		/// </summary>
		internal int GetActivePeriodIndex(int Col)
		{
			int I;
			if (FShowOpeningBalance)
			{
				I = Col - 3;
			}
			else
			{
				I = Col - 2;
			}
			int Result;
			// Debit/credit mode has no period columns, so every column gives -1 there.
			if (FShowColumnData != TAccountGroupColumns.agcFinancialYearDebitCredit && ! (I < 0) && FPeriodList != null && I < FPeriodList.GetCount())
			{
				Result = I;
			}
			else
			{
				Result = - 1;
			}
			return Result;
		}

		
		internal bool GetShowModeButtonVisible()
		{
			return FShowModeButtonVisible;
		}

		
		/// <summary>
		/// Also shows or hides the view-mode button, sharing that button with
		/// SetShowViewModeButton; the last call wins.
		/// </summary>
		internal void SetShowModeButtonVisible([In()] bool Value)
		{
			if (Value != FShowModeButtonVisible)
			{
				FShowModeButtonVisible = Value;
				ViewModeButton.Visible = FShowModeButtonVisible;
			}
		}

		
		/// <summary>
		/// Looks up one account by AccountId and adds it only if exactly one match is found. It
		/// leaves the grid untouched so that callers can add several accounts and rebuild once.
		/// </summary>
		internal void AddAccountId_DoNotNotifyUI([In()] string AccountId)
		{
			IAccountList AccountList;
			IAccountQuery AccountQuery = FAccountsManager.NewAccountQuery();
			AccountQuery.SetAccountId(AccountId);
			AccountList = AccountsManager.GetAccountList(AccountQuery);
			if (AccountList.GetCount() == 1)
			{
				FAccountList.Add(AccountList.GetAccount(0));
			}
		}

		
		internal bool GetInUse()
		{
			return FInUse;
		}

		
		/// <summary>
		/// Assigning InUse always rebuilds, even when the value is unchanged, and a false value
		/// leaves the grid with only the blank row.
		/// </summary>
		internal void SetInUse([In()] bool Value)
		{
			FInUse = Value;
			UpdateAccountList();
		}

		
		/// <summary>
		/// The colour setters below invalidate the grid only on a real change, so assigning the
		/// same value causes no repaint.
		/// </summary>
		internal void SetColorOnAccountColumns([In()] TColor Value)
		{
			if (FColorOnAccountColumns != Value)
			{
				FColorOnAccountColumns = Value;
				AccountGroupStringGrid.Invalidate();
			}
		}

		
		internal void SetColorOnClosingBalanceColumn([In()] TColor Value)
		{
			if (FColorOnClosingBalanceColumn != Value)
			{
				FColorOnClosingBalanceColumn = Value;
				AccountGroupStringGrid.Invalidate();
			}
		}

		
		internal void SetColorOnNegativePeriodValues([In()] TColor Value)
		{
			if (FColorOnNegativePeriodValues != Value)
			{
				FColorOnNegativePeriodValues = Value;
				AccountGroupStringGrid.Invalidate();
			}
		}

		
		internal void SetColorOnOpeningBalanceColumn([In()] TColor Value)
		{
			if (FColorOnOpeningBalanceColumn != Value)
			{
				FColorOnOpeningBalanceColumn = Value;
				AccountGroupStringGrid.Invalidate();
			}
		}

		
		internal void SetColorOnPositivePeriodValues([In()] TColor Value)
		{
			if (FColorOnPositivePeriodValues != Value)
			{
				FColorOnPositivePeriodValues = Value;
				AccountGroupStringGrid.Invalidate();
			}
		}

		
		/// <summary>
		/// Only the flag changes here; the column count and widths change on the next UpdateColumns
		/// or SetDefaultColumnWidth.
		/// </summary>
		internal void SetShowClosingBalance([In()] bool Value)
		{
			if (FShowClosingBalance != Value)
			{
				FShowClosingBalance = Value;
			}
		}

		
		internal void SetShowOpeningBalance([In()] bool Value)
		{
			if (FShowOpeningBalance != Value)
			{
				FShowOpeningBalance = Value;
			}
		}

		
		internal void SetShowViewModeButton([In()] bool Value)
		{
			if (FShowViewModeButton != Value)
			{
				FShowViewModeButton = Value;
				ViewModeButton.Visible = FShowViewModeButton;
			}
		}

		
		internal void SetDecimals([In()] int Value)
		{
			if (FDecimals != Value)
			{
				FDecimals = Value;
				AccountGroupStringGrid.Invalidate();
			}
		}

		
		internal void SetShowInThousands([In()] bool Value)
		{
			if (FShowInThousands != Value)
			{
				FShowInThousands = Value;
				AccountGroupStringGrid.Invalidate();
			}
		}

		
		/// <summary>
		/// Picks a cell's fill. Header cells use the caption colours, the selected row uses the
		/// selected-row colours, and other rows use the column colours. Cells matching none of the
		/// tests keep the grid's own Color.
		/// </summary>
		internal TColor GetBackgroundColor(int Col, int Row)
		{
			TColor Result = AccountGroupStringGrid.Color;
			if (Row == 0 && IsOpeningBalanceColumn(Col))
			{
				Result = OpeningBalanceCaptionColor;
			}
			else
			{
				if (Row == 0 && IsClosingBalanceColumn(Col))
				{
					Result = ClosingBalanceCaptionColor;
				}
				else
				{
					if (Row == 0)
					{
						Result = CaptionColor;
					}
					else
					{
						// For the selected row, opening and closing columns take their own colours
						// before any period test.
						if (Row == AccountGroupStringGrid.Row)
						{
							if (IsOpeningBalanceColumn(Col))
							{
								Result = SelectedRowOpeningBalanceColor;
							}
							else
							{
								if (IsClosingBalanceColumn(Col))
								{
									Result = SelectedRowClosingBalanceColor;
								}
								else
								{
									if (Col == AccountGroupStringGrid.Col && IsPeriodValueColumn(Col))
									{
										Result = SelectedRowAcitvePeriodsColor;
									}
									else
									{
										// When the selected column is not a period column (for
										// example an account column), every period column of the
										// row is highlighted; otherwise only the selected period
										// column is.
										if (! IsPeriodValueColumn(AccountGroupStringGrid.Col) && IsPeriodValueColumn(Col))
										{
											Result = SelectedRowAcitvePeriodsColor;
										}
										else
										{
											Result = SelectedRowColor;
										}
									}
								}
							}
						}
						else
						{
							if (IsOpeningBalanceColumn(Col))
							{
								Result = ColorOnOpeningBalanceColumn;
							}
							else
							{
								if (IsClosingBalanceColumn(Col))
								{
									Result = ColorOnClosingBalanceColumn;
								}
								else
								{
									if (IsAccountColumn(Col))
									{
										Result = ColorOnAccountColumns;
									}
								}
							}
						}
					}
				}
			}
			return Result;
		}

		
		/// <summary>
		/// Sign colours apply only to data rows of period columns in period-change mode. All other
		/// cells use the grid font colour.
		/// </summary>
		internal TColor GetTextColor(int Col, int Row, bool IsValuePositive)
		{
			TColor Result = AccountGroupStringGrid.Font.Color;
			if (Row > 0 && IsPeriodValueColumn(Col) && FShowColumnData == TAccountGroupColumns.agcPeriodChange)
			{
				if (IsValuePositive)
				{
					Result = ColorOnPositivePeriodValues;
				}
				else
				{
					Result = ColorOnNegativePeriodValues;
				}
			}
			return Result;
		}

		
		/// <summary>
		/// Tells whether a column holds period figures in the current layout.
		/// </summary>
		internal bool IsPeriodValueColumn(int Col)
		{
			bool Result;
			switch (FShowColumnData)
			{
				case TAccountGroupColumns.agcFinancialYearDebitCredit :
					// In debit/credit mode, columns 3 and 4 count as period value columns. With
					// the opening balance shown these are the debit and credit columns.
					Result = 3 <= Col && Col < 5;
					break;
				case TAccountGroupColumns.agcPeriodChange :
					Result = GetActivePeriodIndex(Col) >= 0;
					break;
				case TAccountGroupColumns.agcPeriodClosing :
					Result = GetActivePeriodIndex(Col) >= 0;
					break;
				default:
					Result = false;
					break;
			}
			return Result;
		}

		
		internal bool IsOpeningBalanceColumn(int Col)
		{
			return FShowOpeningBalance && Col == 2;
		}

		
		/// <summary>
		/// Any column that is not an account, opening or period value column counts as closing
		/// balance, and only when closing is shown outside period-closing mode. Example:
		/// debit/credit with opening shown makes column 5 the closing column.
		/// </summary>
		internal bool IsClosingBalanceColumn(int Col)
		{
			bool Result = false;
			if (FShowClosingBalance && FShowColumnData != TAccountGroupColumns.agcPeriodClosing)
			{
				Result = ! IsAccountColumn(Col) && ! IsOpeningBalanceColumn(Col) && ! IsPeriodValueColumn(Col);
			}
			return Result;
		}

		
		/// <summary>
		/// The first two columns are always the account id and the account name.
		/// </summary>
		internal bool IsAccountColumn(int Col)
		{
			return Col >= 0 && Col < 2;
		}

		
		/// <summary>
		/// The toolbar state is the top panel's Visible flag; no separate field keeps it.
		/// </summary>
		internal void SetShowToolbar([In()] bool Value)
		{
			TopPanel.Visible = Value;
		}

		
		internal bool GetShowToolbar()
		{
			return TopPanel.Visible;
		}

		
		/// <summary>
		/// Both selected-row balance colour setters repaint at once, even for an unchanged value.
		/// </summary>
		internal void SetSelectedRowClosingBalanceColor([In()] TColor Value)
		{
			FSelectedRowClosingBalanceColor = Value;
			AccountGroupStringGrid.Repaint();
		}

		
		internal void SetSelectedRowOpeningBalanceColor([In()] TColor Value)
		{
			FSelectedRowOpeningBalanceColor = Value;
			AccountGroupStringGrid.Repaint();
		}

		
		/// <summary>
		/// Scales the row height and every current column width by M / D after the inherited
		/// scaling. Example: M 120, D 96 gives ratio 1.25, row height 20, and a 90-pixel column
		/// becomes 112, because Math.Round rounds 112.5 to even.
		/// </summary>
		protected internal override void ChangeScale(int M, int D)
		{
			FScaleRatio = M / (double) D;
			base.ChangeScale(M, D);
			AccountGroupStringGrid.DefaultRowHeight = (int) System.Math.Round(16 * FScaleRatio);
			for (int I = 0; I <= AccountGroupStringGrid.ColCount - 1; I++)
			{
				AccountGroupStringGrid.set_ColWidths(I, (int) System.Math.Round(FScaleRatio * AccountGroupStringGrid.get_ColWidths(I)));
			}
		}

		/// <summary>
		/// The lists and the comparer must exist before any property setter runs, since setters
		/// rebuild the grid from FAccountList. The designer-created grid and label are read here,
		/// which needs them to be set up by this point.
		/// </summary>
		public TAccountGroupFrame(Component AOwner) : base(AOwner)
		{
			FScaleRatio = 1.0;
			FPeriodList = null;
			FDataProvider = null;
			FAccountGroupDataList = new TAccountGroupDataList();
			FAccountList = new TSortedInterfaceList();
			// The comparer orders the list by AccountId, which DeleteAccountId's early stop and
			// the dupIgnore setting both rely on.
			FAccountList.Compare = new TInterfaceListSortCompare(SortAccount);
			FAccountList.Duplicates = TDuplicates.dupIgnore;
			AccountGroupCaptionLabel.Caption = LoadResString("AccountGroupFrameUnit:AccountGroupHeader");
			AccountGroupStringGrid.FixedRows = 1;
			FShowColumnData = TAccountGroupColumns.agcFinancialYearDebitCredit;
			FShowModeButtonVisible = true;
			FShowOpeningBalance = true;
			FShowClosingBalance = true;
			// Default column and value colours are plain TColor constants. All caption colours
			// start as the grid's FixedColor.
			FColorOnNegativePeriodValues = unchecked((TColor) 0xFF000008);
			FColorOnOpeningBalanceColumn = unchecked((TColor) 0xFF000005);
			FColorOnPositivePeriodValues = unchecked((TColor) 0xFF000008);
			FColorOnClosingBalanceColumn = unchecked((TColor) 0xFF000005);
			FColorOnAccountColumns = unchecked((TColor) 0xFF000005);
			FShowViewModeButton = true;
			FShowInThousands = false;
			FDecimals = 2;
			FCaptionColor = AccountGroupStringGrid.FixedColor;
			FOpeningBalanceCaptionColor = AccountGroupStringGrid.FixedColor;
			FClosingBalanceCaptionColor = AccountGroupStringGrid.FixedColor;
			// Selected-row colours are shades made from one base value by adding or subtracting
			// 0x202020, which moves each of the three colour bytes by the same 0x20.
			TColor TempColor = (TColor) 0x00D0D0D0;
			FSelectedRowColor = TempColor;
			FSelectedRowAcitvePeriodsColor = TempColor;
			// 0x00D0D0D0 minus 0x202020 gives 0x00B0B0B0, a darker shade used for the selected
			// row's opening and closing cells.
			FSelectedRowOpeningBalanceColor = (TColor) ((int) TempColor - 0x202020);
			FSelectedRowClosingBalanceColor = (TColor) ((int) TempColor - 0x202020);
			// This later assignment is the one that holds: 0x00D0D0D0 plus 0x202020 gives
			// 0x00F0F0F0 for the active period cells.
			FSelectedRowAcitvePeriodsColor = (TColor) ((int) TempColor + 0x202020);
		}
		
		/// <summary>
		/// Disposed_ makes a second call do nothing, so the lists are freed only once.
		/// </summary>
		public override void Destroy()
		{
			if (!Disposed_)
			{
				FAccountList.Free();
				FAccountGroupDataList.Free();
				base.Destroy();
				Disposed_ = true;
			}
		}

		
		/// <summary>
		/// Adds an account by unique id if exactly one match is found. The grid is rebuilt even
		/// when nothing was added.
		/// </summary>
		public void AddAccount(int AccountUniqueId)
		{
			IAccountList AccountList;
			IAccountQuery AccountQuery = FAccountsManager.NewAccountQuery();
			AccountQuery.SetAccountUniqueId(AccountUniqueId);
			AccountList = AccountsManager.GetAccountList(AccountQuery);
			if (AccountList.GetCount() == 1)
			{
				FAccountList.Add(AccountList.GetAccount(0));
			}
			UpdateAccountList();
		}

		
		public void AddAccount([In()] string AccountId)
		{
			AddAccountId_DoNotNotifyUI(AccountId);
			UpdateAccountList();
		}

		
		/// <summary>
		/// Adds every account of the loaded year, in account-number order. Without a loaded year
		/// only the rebuild and the event happen. Accounts already in the list are kept.
		/// </summary>
		public void AddAllAccounts()
		{
			if (FFinancialYear != null)
			{
				IAccountList AccountList;
				IAccountQuery AccountQuery = FAccountsManager.NewAccountQuery();
				AccountQuery.SetFinancialYearUniqueId(FFinancialYear.GetUniqueId());
				AccountQuery.SetSortOrder(TAccountSortOrder.aoAccountNumber);
				AccountList = AccountsManager.GetAccountList(AccountQuery);
				for (int I = 0; I <= AccountList.GetCount() - 1; I++)
				{
					FAccountList.Add(AccountList.GetAccount(I));
				}
			}
			UpdateAccountList();
			DoActiveAccountChange();
		}

		
		/// <summary>
		/// Adds the year's accounts, optionally leaving out internal ones. When
		/// OnlyAccountsWithLedgers is set, it then removes accounts of this year that have no
		/// opening balance or movement.
		/// </summary>
		public void AddAccounts(bool IncludeInternalAccounts, bool OnlyAccountsWithLedgers)
		{
			TStringList AllAccounts = new TStringList();
			TStringList NonEmptyAccounts = new TStringList();
			if (FFinancialYear != null)
			{
				IAccountQuery AccountQuery;
				IAccountList AccountList;
				AccountQuery = FAccountsManager.NewAccountQuery();
				AccountQuery.SetFinancialYearUniqueId(FFinancialYear.GetUniqueId());
				AccountQuery.SetSortOrder(TAccountSortOrder.aoAccountNumber);
				AccountList = AccountsManager.GetAccountList(AccountQuery);
				for (int I = 0; I <= AccountList.GetCount() - 1; I++)
				{
					// AllAccounts maps unique id to AccountId, so ids found to be empty can be
					// turned back into the AccountId that DeleteAccountId searches for.
					AllAccounts.set_Values(SysUtils.IntToStr(AccountList.GetAccount(I).GetUniqueId()), AccountList.GetAccount(I).AccountId);
					NonEmptyAccounts.set_Values(SysUtils.IntToStr(AccountList.GetAccount(I).GetUniqueId()), "0");
					// Every account of the year is first marked "0" (no ledgers), including
					// internal ones that were not added.
					if (IncludeInternalAccounts || ! AccountList.GetAccount(I).GetInternal())
					{
						FAccountList.Add(AccountList.GetAccount(I));
					}
				}
				// The accounts manager is cast to ITaDbQuery to reach its accounts database for a
				// direct query. The cast throws if the manager does not implement that interface.
				if (OnlyAccountsWithLedgers)
				{
					TAccountsDatabase AccountsDatabase = (TAccountsDatabase) ((ITaDbQuery) FAccountsManager).GetAccountsDatabase();
					// Selects accounts of the year whose opening balance or any of the 18 credit,
					// debit or unknown columns is non-zero. The year id fills the single ?
					// parameter.
					OleDbDataReader R = AccountsDatabase.InitDataReader("SELECT AccountUniqueId FROM Balances WHERE (? = FinancialYearUniqueId) AND ((OpeningBalance <> 0) OR (Balances.Credit1 <> 0) OR (Balances.Credit2 <> 0) OR (Balances.Credit3 <> 0) OR (Balances.Credit4 <> 0) OR (Balances.Credit5 <> 0) OR (Balances.Credit6 <> 0) OR (Balances.Credit7 <> 0) OR (Balances.Credit8 <> 0) OR (Balances.Credit9 <> 0) OR (Balances.Credit10 <> 0) OR (Balances.Credit11 <> 0) OR (Balances.Credit12 <> 0) OR (Balances.Credit13 <> 0) OR (Balances.Credit14 <> 0) OR (Balances.Credit15 <> 0) OR (Balances.Credit16 <> 0) OR (Balances.Credit17 <> 0) OR (Balances.Credit18 <> 0) OR (Balances.Debit1 <> 0) OR (Balances.Debit2 <> 0) OR (Balances.Debit3 <> 0) OR (Balances.Debit4 <> 0) OR (Balances.Debit5 <> 0) OR (Balances.Debit6 <> 0) OR (Balances.Debit7 <> 0) OR (Balances.Debit8 <> 0) OR (Balances.Debit9 <> 0) OR (Balances.Debit10 <> 0) OR (Balances.Debit11 <> 0) OR (Balances.Debit12 <> 0) OR (Balances.Debit13 <> 0) OR (Balances.Debit14 <> 0) OR (Balances.Debit15 <> 0) OR (Balances.Debit16 <> 0) OR (Balances.Debit17 <> 0) OR (Balances.Debit18 <> 0) OR (Balances.Unknown1 <> 0) OR (Balances.Unknown2 <> 0) OR (Balances.Unknown3 <> 0) OR (Balances.Unknown4 <> 0) OR (Balances.Unknown5 <> 0) OR (Balances.Unknown6 <> 0) OR (Balances.Unknown7 <> 0) OR (Balances.Unknown8 <> 0) OR (Balances.Unknown9 <> 0) OR (Balances.Unknown10 <> 0) OR (Balances.Unknown11 <> 0) OR (Balances.Unknown12 <> 0) OR (Balances.Unknown13 <> 0) OR (Balances.Unknown14 <> 0) OR (Balances.Unknown15 <> 0) OR (Balances.Unknown16 <> 0) OR (Balances.Unknown17 <> 0) OR (Balances.Unknown18 <> 0))", new object[]{FFinancialYear.GetUniqueId()});
					try
					{
						while (R.Read())
						{
							// Each returned account is marked "1". The reader is closed and
							// disposed in the finally block even if reading fails.
							NonEmptyAccounts.set_Values(SysUtils.IntToStr((int) R[0]), "1");
						}
					}
					finally
					{
						R.Close();
						R.Dispose();
						R = null;
					}
				}
			}
			// Accounts already in the list from another year have no entry in NonEmptyAccounts, so
			// their value is not "0" and they are kept.
			if (OnlyAccountsWithLedgers)
			{
				// The walk runs from the end, so deletions do not shift indexes still to be
				// visited. StartIndex carries the search position of the sorted list between calls
				// to DeleteAccountId.
				int StartIndex = FAccountList.Count - 1;
				for (int A = FAccountList.Count - 1; A >= 0; A--)
				{
					// Example: account ids X, Y and Z in that order with only Y marked "1": Z is
					// deleted first, then Y is kept, then X is deleted.
					if (NonEmptyAccounts.get_Values(SysUtils.IntToStr((FAccountList.get_Items(A) as IAccount).GetUniqueId())) == "0")
					{
						DeleteAccountId(AllAccounts.get_Values(SysUtils.IntToStr((FAccountList.get_Items(A) as IAccount).GetUniqueId())), ref StartIndex);
					}
				}
			}
			UpdateAccountList();
			DoActiveAccountChange();
			NonEmptyAccounts.Free();
			AllAccounts.Free();
		}

		
		/// <summary>
		/// Takes a comma-separated list of AccountIds, adds each one that resolves to a single
		/// account, and rebuilds the grid once at the end. A blank or whitespace-only string does
		/// nothing.
		/// </summary>
		public void AddAccountIdList([In()] string AccountIdList)
		{
			if (!string.IsNullOrEmpty(SysUtils.Trim(AccountIdList)))
			{
				TStringList sl = new TStringList();
				try
				{
					// With StrictDelimiter set, only commas split the text, so spaces inside an id
					// stay part of it.
					sl.StrictDelimiter = true;
					sl.CommaText = AccountIdList;
					for (int I = 0; I <= sl.Count - 1; I++)
					{
						AddAccountId_DoNotNotifyUI(sl.get_Strings(I));
					}
					UpdateAccountList();
				}
				finally
				{
					sl.Free();
				}
			}
		}

		
		public void DeleteAccount(int I)
		{
			bool DoNotify;
			IAccount A = FAccountList.get_Items(I) as IAccount;
			// The active account is captured before deletion, because after the rebuild another
			// account may sit on the same row. The extra event is raised only when the removed
			// account was the active one.
			DoNotify = ActiveAccount == A;
			FAccountList.Delete(I);
			UpdateAccountList();
			if (DoNotify)
			{
				DoActiveAccountChange();
			}
		}

		
		/// <summary>
		/// Empties the group, leaving the grid with its single blank row, and always reports the
		/// active-account change.
		/// </summary>
		public void ClearAccounts()
		{
			FAccountList.Clear();
			UpdateAccountList();
			DoActiveAccountChange();
		}

		
		/// <summary>
		/// Restores base pixel widths, scaled by FScaleRatio: 50 for the account id, 180 for the
		/// name, 90 for debit and credit, and the balance and period widths, which shrink when
		/// figures are shown in thousands.
		/// </summary>
		public void SetDefaultColumnWidth()
		{
			AccountGroupStringGrid.set_ColWidths(0, (int) System.Math.Round(50 * FScaleRatio));
			AccountGroupStringGrid.set_ColWidths(1, (int) System.Math.Round(180 * FScaleRatio));
			if (FShowOpeningBalance)
			{
				AccountGroupStringGrid.set_ColWidths(2, (int) System.Math.Round(BalanceColumnWidth() * FScaleRatio));
			}
			switch (FShowColumnData)
			{
				case TAccountGroupColumns.agcFinancialYearDebitCredit :
					// The base width 90 is fixed here and does not shrink in thousands mode like
					// the balance width does.
					AccountGroupStringGrid.set_ColWidths(2 + (FShowOpeningBalance ? 1 : 0), (int) System.Math.Round(90 * FScaleRatio));
					AccountGroupStringGrid.set_ColWidths(3 + (FShowOpeningBalance ? 1 : 0), (int) System.Math.Round(90 * FScaleRatio));
					if (FShowClosingBalance)
					{
						AccountGroupStringGrid.set_ColWidths(4 + (FShowOpeningBalance ? 1 : 0), (int) System.Math.Round(90 * FScaleRatio));
					}
					break;
				case TAccountGroupColumns.agcPeriodChange :
					if (FPeriodList != null)
					{
						for (int I = 0; I <= FPeriodList.GetCount() - 1; I++)
						{
							AccountGroupStringGrid.set_ColWidths(2 + (FShowOpeningBalance ? 1 : 0) + I, (int) System.Math.Round(PeriodColumnWidth() * FScaleRatio));
						}
					}
					if (FShowClosingBalance)
					{
						if (FPeriodList != null)
						{
							// In period-change mode the closing column follows the period columns.
							// Example: opening shown and 12 periods put it at column 2 + 1 + 12 =
							// 15.
							AccountGroupStringGrid.set_ColWidths(2 + (FShowOpeningBalance ? 1 : 0) + FPeriodList.GetCount(), (int) System.Math.Round(BalanceColumnWidth() * FScaleRatio));
						}
						else
						{
							AccountGroupStringGrid.set_ColWidths(2 + (FShowOpeningBalance ? 1 : 0), (int) System.Math.Round(BalanceColumnWidth() * FScaleRatio));
						}
					}
					break;
				case TAccountGroupColumns.agcPeriodClosing :
					if (FPeriodList != null)
					{
						for (int I = 0; I <= FPeriodList.GetCount() - 1; I++)
						{
							AccountGroupStringGrid.set_ColWidths(2 + (FShowOpeningBalance ? 1 : 0) + I, (int) System.Math.Round(PeriodColumnWidth() * FScaleRatio));
						}
					}
					else
					{
						// In period-closing mode with periods loaded, the last period column
						// serves as the closing balance and gets the period width.
						if (FShowClosingBalance)
						{
							AccountGroupStringGrid.set_ColWidths(2 + (FShowOpeningBalance ? 1 : 0), (int) System.Math.Round(BalanceColumnWidth() * FScaleRatio));
						}
					}
					break;
			}
		}

		
		/// <summary>
		/// Builds a report from the frame's current state and data list. rpPreview shows it and
		/// rpPrint prints it; any other behaviour value builds the report and does nothing with it.
		/// </summary>
		public void GenerateReport(string ReportName, TReportBehaviour ReportBehaviour)
		{
			IRendableReportData RRD = new TAccountGroupFrameReport(ReportName, FDataProvider, FAccountsManager, FFinancialYear, FPeriodList, FAccountGroupDataList, FShowColumnData, FShowInThousands, FDecimals);
			switch (ReportBehaviour)
			{
				case TReportBehaviour.rpPreview :
					TReportGeneratorManager.GetInstance().Preview(RRD);
					break;
				case TReportBehaviour.rpPrint :
					TReportGeneratorManager.GetInstance().Print(RRD, null);
					break;
			}
		}

		
		/// <summary>
		/// Renders the same report through the PDF generator to FileName. ViewFile is passed
		/// through in the export settings.
		/// </summary>
		public void GeneratePdfReport(string ReportName, string FileName, bool ViewFile)
		{
			IRendableReportData RRD;
			IExportFilter EF;
			TPdfExportSettings S;
			TPdfExportOptions O;
			RRD = new TAccountGroupFrameReport(ReportName, FDataProvider, FAccountsManager, FFinancialYear, FPeriodList, FAccountGroupDataList, FShowColumnData, FShowInThousands, FDecimals);
			EF = new TPdfGenerator();
			S = new TPdfExportSettings();
			S.FileName = FileName;
			S.ViewFile = ViewFile;
			O = new TPdfExportOptions(S);
			// The report object is handed to the generator as its report container interface; the
			// options object is freed once Execute returns.
			EF.Execute((IRendableReportContainer) RRD, O);
			O.Free();
		}

		
		/// <summary>
		/// Public properties forward to the setters above, so assigning them rebuilds, invalidates
		/// or raises events as those methods do.
		/// </summary>
		[Browsable(false)]
		public bool InUse
		{
			get
			{
				return GetInUse();
			}
			[param: In()]
			set
			{
				SetInUse(value);
			}
		}
		
		[Browsable(false)]
		public IAccountsManager AccountsManager
		{
			get
			{
				return FAccountsManager;
			}
			[param: In()]
			set
			{
				SetAccountsManager(value);
			}
		}
		
		/// <summary>
		/// Reads -1 when no year is loaded; assigning an id loads that year and its periods or
		/// throws if the id matches no single year.
		/// </summary>
		[Browsable(false)]
		public int FinancialYearUniqueId
		{
			get
			{
				return GetFinancialYearUniqueId();
			}
			[param: In()]
			set
			{
				SetFinancialYearUniqueId(value);
			}
		}
		
		/// <summary>
		/// Indexed access in FAccountList order.
		/// </summary>
		[IndexerName("Accounts")]
		[Browsable(false)]
		public IAccount this[int I]
		{
			get
			{
				return GetAccount(I);
			}
		}
		
		[Browsable(false)]
		public int AccountCount
		{
			get
			{
				return GetAccountCount();
			}
		}
		
		/// <summary>
		/// Assigning a new layout changes the column count and raises the period event. Column
		/// widths stay as they are unless SetDefaultColumnWidth is called, as the view-mode button
		/// does.
		/// </summary>
		[Browsable(false)]
		public TAccountGroupColumns ShowColumnData
		{
			get
			{
				return FShowColumnData;
			}
			[param: In()]
			set
			{
				SetShowColumnData(value);
			}
		}
		
		[Browsable(false)]
		public bool ShowModeButtonVisible
		{
			get
			{
				return GetShowModeButtonVisible();
			}
			[param: In()]
			set
			{
				SetShowModeButtonVisible(value);
			}
		}
		
		/// <summary>
		/// Reading maps the selected row to an account; assigning selects that account's row and
		/// always raises the active-account event.
		/// </summary>
		[Browsable(false)]
		public IAccount ActiveAccount
		{
			get
			{
				return GetActiveAccount();
			}
			[param: In()]
			set
			{
				SetAcctiveAccount(value);
			}
		}
		
		[Browsable(false)]
		public IPeriod ActivePeriod
		{
			get
			{
				return GetActivePeriod();
			}
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TAccountGroupChange get_OnActiveAccountChange()
		{
			return FActiveAccountChange;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnActiveAccountChange(TAccountGroupChange Value)
		{
			FActiveAccountChange = Value;
		}
		
		/// <summary>
		/// Each event holds one handler: add replaces the current handler, and remove clears it
		/// only when the same delegate is passed. The synchronized accessors lock on the frame
		/// instance.
		/// </summary>
		[Browsable(false)]
		public event TAccountGroupChange OnActiveAccountChange
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnActiveAccountChange(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if (FActiveAccountChange == value)
				{
					set_OnActiveAccountChange(null);
				}
			}
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TAccountGroupChange get_OnFinancialYearChange()
		{
			return FFinancialYearChange;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnFinancialYearChange(TAccountGroupChange Value)
		{
			FFinancialYearChange = Value;
		}
		
		[Browsable(false)]
		public event TAccountGroupChange OnFinancialYearChange
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnFinancialYearChange(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if (FFinancialYearChange == value)
				{
					set_OnFinancialYearChange(null);
				}
			}
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TAccountGroupChange get_OnPeriodChange()
		{
			return FPeriodChange;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnPeriodChange(TAccountGroupChange Value)
		{
			FPeriodChange = Value;
		}
		
		[Browsable(false)]
		public event TAccountGroupChange OnPeriodChange
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnPeriodChange(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if (FPeriodChange == value)
				{
					set_OnPeriodChange(null);
				}
			}
		}
		
		/// <summary>
		/// Passed only to the reports built by GenerateReport and GeneratePdfReport.
		/// </summary>
		[Browsable(false)]
		public IDataProvider DataProvider
		{
			get
			{
				return FDataProvider;
			}
			set
			{
				FDataProvider = value;
			}
		}
		
		[Browsable(false)]
		public bool ShowToolbar
		{
			get
			{
				return GetShowToolbar();
			}
			[param: In()]
			set
			{
				SetShowToolbar(value);
			}
		}
		
		[Browsable(false)]
		public bool ShowOpeningBalance
		{
			get
			{
				return FShowOpeningBalance;
			}
			[param: In()]
			set
			{
				SetShowOpeningBalance(value);
			}
		}
		
		[Browsable(false)]
		public bool ShowClosingBalance
		{
			get
			{
				return FShowClosingBalance;
			}
			[param: In()]
			set
			{
				SetShowClosingBalance(value);
			}
		}
		
		[Browsable(false)]
		public TColor ColorOnPositivePeriodValues
		{
			get
			{
				return FColorOnPositivePeriodValues;
			}
			[param: In()]
			set
			{
				SetColorOnPositivePeriodValues(value);
			}
		}
		
		[Browsable(false)]
		public TColor ColorOnNegativePeriodValues
		{
			get
			{
				return FColorOnNegativePeriodValues;
			}
			[param: In()]
			set
			{
				SetColorOnNegativePeriodValues(value);
			}
		}
		
		[Browsable(false)]
		public TColor ColorOnOpeningBalanceColumn
		{
			get
			{
				return FColorOnOpeningBalanceColumn;
			}
			[param: In()]
			set
			{
				SetColorOnOpeningBalanceColumn(value);
			}
		}
		
		[Browsable(false)]
		public TColor ColorOnClosingBalanceColumn
		{
			get
			{
				return FColorOnClosingBalanceColumn;
			}
			[param: In()]
			set
			{
				SetColorOnClosingBalanceColumn(value);
			}
		}
		
		[Browsable(false)]
		public TColor ColorOnAccountColumns
		{
			get
			{
				return FColorOnAccountColumns;
			}
			[param: In()]
			set
			{
				SetColorOnAccountColumns(value);
			}
		}
		
		[Browsable(false)]
		public bool ShowViewModeButton
		{
			get
			{
				return FShowViewModeButton;
			}
			[param: In()]
			set
			{
				SetShowViewModeButton(value);
			}
		}
		
		[Browsable(false)]
		public bool ShowInThousands
		{
			get
			{
				return FShowInThousands;
			}
			[param: In()]
			set
			{
				SetShowInThousands(value);
			}
		}
		
		[Browsable(false)]
		public int Decimals
		{
			get
			{
				return FDecimals;
			}
			[param: In()]
			set
			{
				SetDecimals(value);
			}
		}
		
		/// <summary>
		/// The caption and selected-row colours without their own setter take effect on the next
		/// repaint; assigning them does not invalidate the grid.
		/// </summary>
		[Browsable(false)]
		public TColor CaptionColor
		{
			get
			{
				return FCaptionColor;
			}
			set
			{
				FCaptionColor = value;
			}
		}
		
		[Browsable(false)]
		public TColor OpeningBalanceCaptionColor
		{
			get
			{
				return FOpeningBalanceCaptionColor;
			}
			set
			{
				FOpeningBalanceCaptionColor = value;
			}
		}
		
		[Browsable(false)]
		public TColor ClosingBalanceCaptionColor
		{
			get
			{
				return FClosingBalanceCaptionColor;
			}
			set
			{
				FClosingBalanceCaptionColor = value;
			}
		}
		
		[Browsable(false)]
		public TColor SelectedRowColor
		{
			get
			{
				return FSelectedRowColor;
			}
			set
			{
				FSelectedRowColor = value;
			}
		}
		
		[Browsable(false)]
		public TColor SelectedRowOpeningBalanceColor
		{
			get
			{
				return FSelectedRowOpeningBalanceColor;
			}
			[param: In()]
			set
			{
				SetSelectedRowOpeningBalanceColor(value);
			}
		}
		
		[Browsable(false)]
		public TColor SelectedRowClosingBalanceColor
		{
			get
			{
				return FSelectedRowClosingBalanceColor;
			}
			[param: In()]
			set
			{
				SetSelectedRowClosingBalanceColor(value);
			}
		}
		
		[Browsable(false)]
		public TColor SelectedRowAcitvePeriodsColor
		{
			get
			{
				return FSelectedRowAcitvePeriodsColor;
			}
			set
			{
				FSelectedRowAcitvePeriodsColor = value;
			}
		}
		
		/// <summary>
		/// Splits a period's end date into zero-padded century, two-digit year and month strings,
		/// and returns year plus month. Example: year part 7 and month 3 give YY "07", MM "03" and
		/// the result "0703".
		/// </summary>
		public static string PeriodStr(IPeriod Period, out string CC, out string YY, out string MM)
		{
			string Result;
			ushort Y = 0, M = 0, D = 0;
			SysUtils.DecodeDate(Period.GetEndDate(), ref Y, ref M, ref D);
			// Integer division and remainder split the four-digit year; a century below 10 gets a
			// leading zero so CC is always at least two digits.
			CC = StrUtils.IfThen(Y / 100 < 10, "0", "") + SysUtils.IntToStr(Y / 100);
			YY = StrUtils.IfThen(Y % 100 < 10, "0", "") + SysUtils.IntToStr(Y % 100);
			MM = StrUtils.IfThen(M < 10, "0", "") + SysUtils.IntToStr(M);
			Result = YY + MM;
			return Result;
		}


		/// <summary>
		/// Divides by 1000 when showing thousands; formatting with Decimals happens afterwards.
		/// Example: 12345 becomes 12.345.
		/// </summary>
		public static Currency JustifyForThousands(Currency Value, bool ShowInThousands)
		{
			Currency Result;
			if (ShowInThousands)
			{
				Result = Value / 1000;
			}
			else
			{
				Result = Value;
			}
			return Result;
		}

		/// <summary>
		/// Forces the unit-level class's static constructor to run first, so its shared column
		/// widths and sort column are set before any frame reads them.
		/// </summary>
		static TAccountGroupFrame()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountGroupFrameUnit.Units.AccountGroupFrameUnit).TypeHandle);
		}

		/// <summary>
		/// Finds and deletes AccountId by scanning the ordinal-sorted list downward from
		/// StartIndex. When the current item sorts below the id, the id cannot occur lower down, so
		/// the scan stops and StartIndex is left there for the next, smaller id.
		/// </summary>
		private void DeleteAccountId([In()] string AccountId, ref int StartIndex)
		{
			for (int I = StartIndex; I >= 0; I--)
			{
				IAccount A = FAccountList.get_Items(I) as IAccount;
				// After a deletion the next search starts just below, at I - 1, since ids are
				// searched in descending order.
				if (string.CompareOrdinal(AccountId, A.AccountId) == 0)
				{
					FAccountList.Delete(I);
					StartIndex = I - 1;
					break;
				}
				// The id sorts after the current item, so it is not in the list; the search
				// position stays at I.
				if (string.CompareOrdinal(AccountId, A.AccountId) > 0)
				{
					StartIndex = I;
					break;
				}
			}
		}

		/// <summary>
		/// Leaves 4 pixels of margin on each side, hence the 8 subtracted from the cell width.
		/// </summary>
		private static bool TextFits(TCanvas C, TRect Rect, [In()] string Text)
		{
			return C.TextWidth(Text) <= Rect.Right - Rect.Left - 8;
		}

		/// <summary>
		/// Clips the text to the cell minus room for an ellipsis and a 4-pixel gap, then draws
		/// "..." in the space that remains at the right edge.
		/// </summary>
		private static void DrawTruncatedText(TCanvas C, TRect CellRect, [In()] string Text)
		{
			int TextWidth = C.TextWidth("...");
			TRect Rect = CellRect;
			// Example: a cell from x 0 to 100 with a 12-pixel "..." clips the text at 84 and draws
			// the ellipsis from 84 to 100.
			Rect.Right = Rect.Right - TextWidth - 4;
			C.TextRect(Rect, Rect.Left + 4, Rect.Top, Text);
			Rect.Left = Rect.Right;
			Rect.Right = CellRect.Right;
			C.TextRect(Rect, Rect.Left, Rect.Top, "...");
		}

		/// <summary>
		/// Builds a strip as wide as the grid's client area and as tall as the given row, for
		/// invalidating the whole row at once.
		/// </summary>
		private TRect RowRect(int ACol, int Row)
		{
			TRect Result = AccountGroupStringGrid.ClientRect;
			TRect Rect = AccountGroupStringGrid.CellRect(ACol, Row);
			Result.Top = Rect.Top;
			Result.Bottom = Rect.Bottom;
			return Result;
		}

		/// <summary>
		/// Balance columns are 90 base pixels, or 70 when figures are shown in thousands.
		/// </summary>
		private int BalanceColumnWidth()
		{
			int Result;
			if (FShowInThousands)
			{
				Result = 70;
			}
			else
			{
				Result = 90;
			}
			return Result;
		}

		/// <summary>
		/// Period columns are 70 base pixels, or 50 in thousands mode.
		/// </summary>
		private int PeriodColumnWidth()
		{
			int Result;
			if (FShowInThousands)
			{
				Result = 50;
			}
			else
			{
				Result = 70;
			}
			return Result;
		}
	}

}
