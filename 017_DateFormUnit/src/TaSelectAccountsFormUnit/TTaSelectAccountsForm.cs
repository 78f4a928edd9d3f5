/*
 * A modal dialog for picking accounts from a list view, with a prefix search by id or name,
 * sorting by column, and an embedded help panel that can be shown or hidden.
 * ShowSelectAccountsForm creates the form and calls Init, which normalizes and validates the
 * already-existing ids and records the column widths. It then shows the form modally and, on OK,
 * returns FSelectedAccountIds through GetData. Selection changes start a timer whose tick calls
 * UpdateSelectedAccountIds; once OK or Cancel sets FFormIsClosing, selection events no longer
 * start it. FormConstrainedResize and SetEmbeddedHelpVisible cooperate: the minimum height depends
 * on whether help is visible, and it is suspended while the height is being changed.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Vcl.Units;
using AccountsManagerInterfaceUnit;

namespace TaSelectAccountsFormUnit
{
	public class TTaSelectAccountsForm : TForm
	{
		/// <summary>
		/// The Windows virtual-key code for F1, checked in FormKeyDown.
		/// </summary>
		private const ushort VK_F1 = 0x70;

		public TPanel TopHelpPanel;
		public TBevel TopHelpBevel;
		public TLabel TopHelpHeaderLabel;
		public TLabel TopHelpLabel;
		public TPanel TopHelpImagePanel;
		public TImage TopHelpImage;
		public TLabel AccountToSearchForLabel;
		public TEdit AccountToSearchForEdit;
		public TListView AccountToCompareWithListView;
		public TTimer UpdateSelectedAccountIdsTimer;
		public TListView AccountListView;
		public TPanel SelectedAccountIdPanel;
		public TLabel XSelectedAccountIdLabel;
		public TLabel SelectedAccountIdLabel;
		public TMemo SelectedAccountIdMemo;
		public TCheckBox WriteAccountIdsOneByOneCheckBox;
		public TPanel EmbeddedHelpPanel;
		public TLabel HelpLabel;
		public TImage AccountIdIncludedImage;
		public TLabel HelpLabel2;
		public TImage AccountIdExcludedImage;
		public TLabel HelpLabel3;
		public TBevel ButtonSectionSeparationBevel;
		public TBitBtn EmbeddedHelpButton;
		public TButton ExtraEmbeddedHelpButton;
		public TButton OKButton;
		public TButton CancelButton;
		public TButton HelpButton;
		public TImageList ImageList;
		public TStatusBar ResizeSymbolStatusBar;
		public TPanel ResizeSymbolPanel;
		public TPanel ResizeSymbolPanel2;
		
		internal TaQueryManagerUnit.TTaQueryManager FTaQueryManager;
		internal IAccountsManager FAccountsManager;
		internal string FAlreadyExistingAccountIds;
		internal string FSelectedAccountIds;
		/// <summary>
		/// Index of the sort column. 0 uses the ranking in AccountListViewCompare; any other value
		/// compares SubItems[index - 1].
		/// </summary>
		internal int FColumnToSortBy;
		/// <summary>
		/// True means ascending order. Clicking the same column again flips it.
		/// </summary>
		internal bool FSortNormalWay;
		internal bool FEmbeddedHelpVisible;
		internal int FEmbeddedHelpHeightAdjustment;
		/// <summary>
		/// While true, FormConstrainedResize leaves MinHeight alone so SetEmbeddedHelpVisible can
		/// shrink the form.
		/// </summary>
		internal bool FTemporaryShutOffMinFormHeightConstraint;
		/// <summary>
		/// Set once in Init; lets column 2 absorb every later width change of the list view.
		/// </summary>
		internal int FTotalWidthMinusAccountNameColumnWidth;
		internal bool FFormIsClosing;

		public void FormShow(Object Sender)
		{
		}

		public void FormConstrainedResize(Object Sender, ref int MinWidth, ref int MinHeight, ref int MaxWidth, ref int MaxHeight)
		{
			// The minimum height is 406 with help shown and 406 minus the help adjustment without
			// it.
			MinWidth = 395;
			if (!FTemporaryShutOffMinFormHeightConstraint)
			{
				if (EmbeddedHelpVisible)
				{
					MinHeight = 406;
				}
				else
				{
					MinHeight = 406 - FEmbeddedHelpHeightAdjustment;
				}
			}
		}

		public void FormResize(Object Sender)
		{
			UpdateSelectedAccountIdsAppearance();
		}

		public void FormKeyDown(Object Sender, ref ushort Key, TShiftState Shift)
		{
			// F1 with no modifier opens help. B, F or S with exactly Ctrl held moves focus to the
			// search box.
			if (Key == VK_F1 && Shift == 0)
			{
				HelpButtonClick(Sender);
			}
			else
			{
				if (Key == 'B' || Key == 'F' || Key == 'S')
				{
					if (Shift == TShiftState.ssCtrl)
					{
						AccountToSearchForEdit.SetFocus();
					}
				}
			}
		}
		
		public void EmbeddedHelpButtonClick(Object Sender)
		{
			// Assigning the property runs SetEmbeddedHelpVisible, which resizes the form. Focus
			// then moves to OK.
			EmbeddedHelpVisible = !EmbeddedHelpVisible;
			OKButton.SetFocus();
		}
		
		public void ExtraEmbeddedHelpButtonClick(Object Sender)
		{
			EmbeddedHelpButtonClick(Sender);
		}
		
		public void OKButtonClick(Object Sender)
		{
            // Once set, AccountListViewSelectItem stops starting the timer, so selection events
            // raised while the form closes schedule no update.
            FFormIsClosing = true;
		}
		
		public void CancelButtonClick(Object Sender)
		{
            FFormIsClosing = true;
		}
		
		public void HelpButtonClick(Object Sender)
		{
			HelpSystemUnit.THelpSystem.ShowHelp("Query_SelectAccounts");
		}
		
		public void AccountListViewColumnClick(Object Sender, TListColumn Column)
		{
			// Clicking the current column reverses the direction; a new column always starts
			// ascending.
			if (FColumnToSortBy == Column.Index)
			{
				FSortNormalWay = !FSortNormalWay;
			}
			else
			{
				FSortNormalWay = true;
			}

			FColumnToSortBy = Column.Index;
			((TListView)(Sender)).AlphaSort();
			// Scrolls so the selected row moves to the top, treating each row as 17 pixels: with
			// item 10 selected and item 4 at the top, it scrolls 102 pixels.
			AccountListView.Scroll(0, (AccountListView.ItemIndex - AccountListView.TopItem.Index) * 17);
		}
		
		public void AccountListViewResize(Object Sender)
		{
			// Column 2 takes up all remaining width. For example, a 500-pixel view with 300 pixels
			// in the other columns gives column 2 a width of 200.
			AccountListView.Columns[2].Width = AccountListView.Width - FTotalWidthMinusAccountNameColumnWidth;
		}
		
		public void AccountListViewSelectItem(Object Sender, TListItem Item, bool Selected)
		{
			if (!FFormIsClosing)
			{
				// The work is deferred to the timer. The timer handler disables itself before
				// updating, so a burst of select events leads to one update per tick.
				UpdateSelectedAccountIdsTimer.Enabled = true;
			}
		}
		
		public void AccountToSearchForEditEnter(Object Sender)
		{
			SearchForAccount();
		}
		
		public void AccountToSearchForEditKeyUp(Object Sender, ref ushort Key, TShiftState Shift)
		{
			SearchForAccount();
		}
		
		public void WriteAccountIdsOneByOneCheckBoxClick(Object Sender)
		{
			UpdateSelectedAccountIds();
		}
		
		public void UpdateSelectedAccountIdsTimerTimer(Object Sender)
		{
			UpdateSelectedAccountIdsTimer.Enabled = false;			
			UpdateSelectedAccountIds();
		}
		
		public void SelectedAccountIdLabelClick(Object Sender)
		{
			// Clicking either the label or the memo turns on hints for both.
			SelectedAccountIdLabel.ShowHint = true;			
			SelectedAccountIdMemo.ShowHint = true;
		}
		
		public void SelectedAccountIdMemoClick(Object Sender)
		{
			SelectedAccountIdLabel.ShowHint = true;			
			SelectedAccountIdMemo.ShowHint = true;
		}
		
		public void AccountListViewCompare(Object Sender, TListItem Item1, TListItem Item2, int Data, ref int Compare)
		{
			if (FColumnToSortBy == 0)
			{
				int AccountIdType1;
				int AccountIdType2;
				
				// Each item is ranked by the last three characters of SubItems[1] (CopyString(s,
				// len - 2, 3); for length 8 that is characters 6 to 8). Two spacing patterns rank
				// 1 and 2, and everything else ranks 3. Strings shorter than three characters or
				// null can't match, so they rank 3.
				if (CopyString(Item1.SubItems[1], (Item1.SubItems[1] ?? "").Length - 2, 3) == "\u00A0 \u00A0")
				{
					AccountIdType1 = 1;
				}
				else if (CopyString(Item1.SubItems[1], (Item1.SubItems[1] ?? "").Length - 2, 3) == " \u00A0\u00A0")
				{
					AccountIdType1 = 2;
				}
				else
				{
					AccountIdType1 = 3;
				}

				if (CopyString(Item2.SubItems[1], (Item2.SubItems[1] ?? "").Length - 2, 3) == "\u00A0 \u00A0")
				{
					AccountIdType2 = 1;
				}
				else if (CopyString(Item2.SubItems[1], (Item2.SubItems[1] ?? "").Length - 2, 3) == " \u00A0\u00A0")
				{
					AccountIdType2 = 2;
				}
				else
				{
					AccountIdType2 = 3;
				}

				// Items of equal rank compare as 0; reversed order swaps the arguments.
				if (FSortNormalWay)
				{
					Compare = TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.CompareIntegers(AccountIdType1, AccountIdType2);
				}
				else
				{
					Compare = TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.CompareIntegers(AccountIdType2, AccountIdType1);
				}
			}
			else
			{
				if (FSortNormalWay)
				{
					// Column n maps to SubItems[n - 1] because column 0 is the item caption. The
					// comparison ignores case and uses the user's locale.
					Compare = SysUtils.CompareText(Item1.SubItems[FColumnToSortBy - 1], Item2.SubItems[FColumnToSortBy - 1], TLocaleOptions.loUserLocale);
				}
				else
				{
					Compare = SysUtils.CompareText(Item2.SubItems[FColumnToSortBy - 1], Item1.SubItems[FColumnToSortBy - 1], TLocaleOptions.loUserLocale);
				}
			}
		}

		internal void Init(TaQueryManagerUnit.TTaQueryManager TaQueryManager, [In] string AAlreadyExistingAccountIds)
		{
			SuperAccountIdExpressionUnit.TValidateAccountIdListErrorCode ValidateAccountIdListErrorCode;
			string TokenString = null;
			int TokenStart = 0;
			int TokenLength = 0;
			
			FTaQueryManager = TaQueryManager;
			FAccountsManager = FTaQueryManager.AccountsManager;
			// The ids are normalized and then validated. Success, empty and the listed content
			// errors keep the text; any other code replaces it with an empty string. The token
			// outputs are not read.
			FAlreadyExistingAccountIds = SuperAccountIdExpressionUnit.Units.SuperAccountIdExpressionUnit.MakeAccountIdListProper(AAlreadyExistingAccountIds);
			ValidateAccountIdListErrorCode = SuperAccountIdExpressionUnit.Units.SuperAccountIdExpressionUnit.ValidateAccountIdList(FAlreadyExistingAccountIds, out TokenString, out TokenStart, out TokenLength, false);
			if ((((ValidateAccountIdListErrorCode == SuperAccountIdExpressionUnit.TValidateAccountIdListErrorCode.vailecSucceeded) || (ValidateAccountIdListErrorCode == SuperAccountIdExpressionUnit.TValidateAccountIdListErrorCode.vailecEmpty) || (ValidateAccountIdListErrorCode == SuperAccountIdExpressionUnit.TValidateAccountIdListErrorCode.vailecInvalidAccountId) || (ValidateAccountIdListErrorCode == SuperAccountIdExpressionUnit.TValidateAccountIdListErrorCode.vailecAccountExcludedWithoutBeeingIncluded) || (ValidateAccountIdListErrorCode == SuperAccountIdExpressionUnit.TValidateAccountIdListErrorCode.vailecAccountIncludedMultipleTimes) || (ValidateAccountIdListErrorCode == SuperAccountIdExpressionUnit.TValidateAccountIdListErrorCode.vailecAccountExcludedMultipleTimes) || (ValidateAccountIdListErrorCode == SuperAccountIdExpressionUnit.TValidateAccountIdListErrorCode.vailecSameAccountIncludedInBothLists))))
			{
			}
			else
			{
				FAlreadyExistingAccountIds = SysUtils.EmptyStr;
			}

			// Records the width taken by the other columns before any resize, for use in
			// AccountListViewResize.
			FTotalWidthMinusAccountNameColumnWidth = AccountListView.Width - AccountListView.Columns[2].Width;
		}

		internal void GetData(out string SelectedAccountIds)
		{
			SelectedAccountIds = FSelectedAccountIds;
		}

		internal void SearchForAccount()
		{
			int AccountNumber;
			int SearchedForStringLength;
			string SearchedForString;
			bool DoneSearchSuccessfully;

			// Matching ignores case because both sides are upper-cased under the user's locale.
			// Input that is blank or only whitespace leaves the list unchanged.
			SearchedForString = SysUtils.UpperCase(AccountToSearchForEdit.Text, TLocaleOptions.loUserLocale);
			SearchedForStringLength = SearchedForString == null ? 0 : SearchedForString.Length;
			if (SysUtils.Trim(SearchedForString) != SysUtils.EmptyStr)
			{
				if (IsFormatOfAccountId(SearchedForString))
				{
					// Id-like input sorts by column 1 and anything else by column 2. The click
					// handler is called only when another column is active, because a repeated
					// call would flip the direction.
					if (FColumnToSortBy != 1)
					{
						AccountListViewColumnClick(AccountListView, AccountListView.Columns[1]);
					}
				}
				else
				{
					if (FColumnToSortBy != 2)
					{
						AccountListViewColumnClick(AccountListView, AccountListView.Columns[2]);
					}
				}


				DoneSearchSuccessfully = false;
				// Selects the first item whose column 1 or column 2 text starts with the input, so
				// "12" matches "1234". When nothing matches, the selection is cleared.
				for (AccountNumber = 0; AccountNumber <= AccountListView.Items.Count - 1; AccountNumber++)
				{
					if (SysUtils.UpperCase(CopyString(AccountListView.Items[AccountNumber].SubItems[0], 1, SearchedForStringLength), TLocaleOptions.loUserLocale) == SearchedForString || SysUtils.UpperCase(CopyString(AccountListView.Items[AccountNumber].SubItems[1], 1, SearchedForStringLength), TLocaleOptions.loUserLocale) == SearchedForString)
					{
						AccountListView.Selected = null;
						AccountListView.ItemIndex = AccountNumber;
						AccountListView.Scroll(0, (AccountNumber - AccountListView.TopItem.Index) * 17);
						DoneSearchSuccessfully = true;
						break;
					}
				}

				if (!DoneSearchSuccessfully)
				{
					AccountListView.Selected = null;
				}
			}
		}

		internal void SetEmbeddedHelpVisible(bool AValue)
		{
			// The list view loses its bottom anchor and the panel is anchored at the top, so
			// changing the form height neither stretches the list nor moves the panel. Both are
			// anchored at the bottom again at the end.
			FTemporaryShutOffMinFormHeightConstraint = true;

			FEmbeddedHelpVisible = AValue;
			AccountListView.Anchors = AccountListView.Anchors & ~TAnchors.akBottom;
			SelectedAccountIdPanel.Anchors = (SelectedAccountIdPanel.Anchors & ~TAnchors.akBottom) | TAnchors.akTop;

			if (FEmbeddedHelpVisible)
			{
				// If the taller form fits the work area, it grows; if its bottom then falls below
				// the work area, it is centered, or placed at the top when it fills the whole
				// height. With a work area from 0 to 1000, a 700-pixel form at Top 300 and an
				// adjustment of 150: 850 fits, 1150 overflows, and Top becomes 75. If it doesn't
				// fit, the list shrinks and the panel moves up instead.
				if (Height + FEmbeddedHelpHeightAdjustment <= Forms.Screen.WorkAreaHeight)
				{
					Height = Height + FEmbeddedHelpHeightAdjustment;
					if (Top + Height > Forms.Screen.WorkAreaRect.Bottom)
					{
						if (Height < Forms.Screen.WorkAreaHeight)
						{
							Top = Forms.Screen.WorkAreaTop + (Forms.Screen.WorkAreaHeight - Height) / 2;
						}
						else
						{
							Top = Forms.Screen.WorkAreaTop;
						}
					}
				}
				else
				{
					AccountListView.Height = AccountListView.Height - FEmbeddedHelpHeightAdjustment;
					SelectedAccountIdPanel.Top = SelectedAccountIdPanel.Top - FEmbeddedHelpHeightAdjustment;
				}

				EmbeddedHelpPanel.Visible = true;
				EmbeddedHelpButton.Caption = "&<<";
				ExtraEmbeddedHelpButton.Caption = "&>";
			}
			else
			{
				EmbeddedHelpPanel.Visible = false;
				EmbeddedHelpButton.Caption = "&>>";
				ExtraEmbeddedHelpButton.Caption = "&<";
				// Hiding the help always reduces the form height by the adjustment.
				Height = Height - FEmbeddedHelpHeightAdjustment;
			}

			AccountListView.Anchors = AccountListView.Anchors | TAnchors.akBottom;
			SelectedAccountIdPanel.Anchors = (SelectedAccountIdPanel.Anchors | TAnchors.akBottom) & ~TAnchors.akTop;

			FTemporaryShutOffMinFormHeightConstraint = false;
		}
		
		internal void UpdateSelectedAccountIds()
		{
		}

		internal void UpdateSelectedAccountIdsAppearance()
		{
			TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.ShowMemoOrLabel(SelectedAccountIdMemo, SelectedAccountIdLabel, 2, false);
		}

		internal bool EmbeddedHelpVisible
		{
			get
			{
				return FEmbeddedHelpVisible;
			}
			set
			{
				SetEmbeddedHelpVisible(value);
			}
		}

		public static int ShowSelectAccountsForm(TaQueryManagerUnit.TTaQueryManager TaQueryManager, [In] string AAlreadyExistingAccountIds, out string SelectedAccountIds)
		{
			int Result;
			TTaSelectAccountsForm TaSelectAccountsForm;

			// SelectedAccountIds stays null unless the result is mrOk.
			SelectedAccountIds = null;
			TaSelectAccountsForm = new TTaSelectAccountsForm(null);
			try
			{
				TaSelectAccountsForm.Init(TaQueryManager, AAlreadyExistingAccountIds);
				Result = TaSelectAccountsForm.ShowModal();
				if (Result == Controls.mrOk)
				{
					TaSelectAccountsForm.GetData(out SelectedAccountIds);
				}
			}
			finally
			{
				// The form has no owner and is freed here even when Init or ShowModal throws.
				TaSelectAccountsForm.Free();
			}

			return Result;
		}
		
		public TTaSelectAccountsForm(System.ComponentModel.Component AOwner)
			: base(AOwner)
		{
		}
		
		public TTaSelectAccountsForm(System.ComponentModel.Component AOwner, [DefaultParameterValue(0)] int Dummy, [In, DefaultParameterValue(TCustomForm.__n0be0df517a220723ab663310.CreateNew)] TCustomForm.__n0be0df517a220723ab663310 ACreateMode)
			: base(AOwner, Dummy, ACreateMode)
		{
		}

        /// <summary>
        /// True only when the trimmed text does not start with "$" and the text parses as a 64-bit
        /// integer of zero or more. "0042" passes, while "-5" and "$10" fail. The "$" check
        /// excludes hex, which StrToInt64 accepts, and parse errors are swallowed as false.
        /// </summary>
        private static bool IsFormatOfAccountId([In] string APossiblyAnAccountId)
        {
            bool IsFormatOfAccountIdRet;

            IsFormatOfAccountIdRet = false;
            if (CopyString(SysUtils.Trim(APossiblyAnAccountId), 1, 1) != "$")
            {
                try
                {
                    if (SysUtils.StrToInt64(APossiblyAnAccountId) >= 0)
                    {
                        IsFormatOfAccountIdRet = true;
                    }
                }
                catch (System.Exception)
                {
                }
            }

            return IsFormatOfAccountIdRet;
        }

        /// <summary>
        /// A 1-based substring. It returns "" for null, for a start past the end, or for a count of
        /// zero or less. A start below 1 becomes 1 without reducing the count, and the count is cut
        /// at the end of the string: ("ABCDE", 4, 5) gives "DE", and ("ABCDE", -1, 3) gives "ABC".
        /// </summary>
        private static string CopyString(string S, int Index, int Count)
        {
            if (S == null)
            {
                return "";
            }

            if (Index < 1)
            {
                Index = 1;
            }

            if (Index > S.Length || Count <= 0)
            {
                return "";
            }

            if (Count > S.Length - Index + 1)
            {
                Count = S.Length - Index + 1;
            }

            return S.Substring(Index - 1, Count);
        }
	}
}
