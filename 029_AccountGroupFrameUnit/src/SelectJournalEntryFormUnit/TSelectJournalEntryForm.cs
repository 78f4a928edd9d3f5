/*
 * Modal dialog that lists the journal entries dated from the start of the latest financial year,
 * optionally narrowed to one journal, a journal-ID range or a set of origin IDs. It lets the user
 * pick a non-cancelled entry, cancel or delete an entry, or renumber one journal. ShowDlg creates
 * the form, calls Init and shows it modally. Init loads the journals into the combo box and calls
 * UpdateList, which queries the entries into FJournalEntryList. The virtual list view then pulls
 * each row through ListViewData by index. The action update handlers and GetData read the same
 * list and the same selected index, so their range checks must stay in step with UpdateList.
 */
using System;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Vcl.Design;
using Borland.Delphi;
using Borland.Delphi.Units;
using System.Runtime.InteropServices;
using System.ComponentModel;
using AccountsManagerInterfaceUnit;
using CYVEVIAMessagesUnit;

namespace SelectJournalEntryFormUnit
{
	[TUnitName("SelectJournalEntryFormUnit")]
	public class TSelectJournalEntryForm : TForm
	{
		public TListView ListView;
		public TComboBox JournalIdComboBox;
		public TLabel JournalIdLabel;
		public TButton CloseButton;
		public TButton SelectJournalEntryButton;
		public TButton CancelJournalEntryButton;
		public TActionList ActionList;
		public TAction CancelJournalEntryAction;
		public TAction SelectJournalEntryAction;
		public TPanel ResizeSymbolPanel;
		public TPanel ResizeSymbolPanel2;
		public TStatusBar ResizeSymbolStatusBar;
		public TButton RenumberJournalButton;
		public TLabel ChooseJournalLabel;
		public TButton CreateNewJEButton;
		/// <summary>
		/// Supplied by Init and used for every query and change. FJournalList is in combo order
		/// offset by one, and FJournalEntryList backs the list view rows by index.
		/// </summary>
		internal IAccountsManager FAM;
		internal IJournalList FJournalList;
		internal IJournalEntryList FJournalEntryList;
		internal int[] FJEOriginUniqueIdArray;
		/// <summary>
		/// One-entry cache for WillDeleteInsteadOfCancelCheck: the last entry unique ID asked about
		/// (-1 means none) and the answer the manager gave.
		/// </summary>
		internal int FJournalEntryUniqueIdForLastWillDeleteInsteadOfCancelCheck;
		internal bool FAnswerForLastWillDeleteInsteadOfCancelCheck;
		/// <summary>
		/// Journal-ID range and flag kept from Init, so UpdateList can apply the same range when
		/// "all journals" is selected.
		/// </summary>
		internal String FJournalAsFrom;
		internal String FJournalUpTo;
		internal bool FUseFromToIfEmptyString;
		
		public void FormShow(Object Sender)
		{
			// Pins the status bar and two panels to the bottom-right corner of the client area.
			// For example, with ClientWidth 500 and a 20-wide bar, Left becomes 480. Each panel is
			// offset by 12 on one axis so that they fan out from the corner.
			ResizeSymbolStatusBar.Left = base.ClientWidth - ResizeSymbolStatusBar.Width;
			ResizeSymbolStatusBar.Top = base.ClientHeight - ResizeSymbolStatusBar.Height;
			ResizeSymbolPanel.Left = base.ClientWidth - ResizeSymbolPanel.Width;
			ResizeSymbolPanel.Top = base.ClientHeight - ResizeSymbolPanel.Height - 12;
			ResizeSymbolPanel2.Left = base.ClientWidth - ResizeSymbolPanel2.Width - 12;
			ResizeSymbolPanel2.Top = base.ClientHeight - ResizeSymbolPanel2.Height;
		}
		
		public void JournalIdComboBoxChange(Object Sender)
		{
			UpdateList();
			// Item 0 is the "all journals" entry, so renumbering is only possible once a single
			// journal is chosen.
			RenumberJournalButton.Enabled = JournalIdComboBox.ItemIndex > 0;
		}
		
		public void ListViewData(Object Sender, TListItem Item)
		{
			IJournalEntry JournalEntry;
			
			// Fills a row on demand from FJournalEntryList at the item's index. The caption is the
			// journal ID, or empty if the journal is not in FJournalList. The three subitems are
			// the entry ID, then either the cancelled marker or the entry text, then the date.
			JournalEntry = FJournalEntryList.GetJournalEntry(Item.Index);
			Item.Caption = GetJournalId(JournalEntry.GetJournalUniqueId());
			Item.SubItems.Add(JournalEntry.GetJournalEntryId());
			if (JournalEntry.GetCancelled())
			{
				Item.SubItems.Add(AccountsManagerUIStrings.Units.AccountsManagerUIStrings.JournalEntryCancelledStr);
			}
			else
			{
				Item.SubItems.Add(JournalEntry.GetJournalEntryText());
			}
			Item.SubItems.Add(SysUtils.DateToStr(JournalEntry.GetJournalEntryDate()));
		}
		
		public void ListViewDblClick(Object Sender)
		{
			// Closes with OK only when GetData finds a selectable row. Double-clicking a cancelled
			// entry or empty space does nothing.
			if (GetData() != null)
			{
				base.ModalResult = TModalResult.mrOk;
			}
		}
		
		public void CancelJournalEntryActionExecute(Object Sender)
		{
			IJournalEntry JournalEntry;
			String JournalId;
			TAskMsgResult AskResult;
			
			JournalEntry = FJournalEntryList.GetJournalEntry(ListView.ItemIndex);
			JournalId = GetJournalId(JournalEntry.GetJournalUniqueId());
			// The journal ID and a trailing space go before the entry ID only when the ID is
			// non-empty. For example, journal "A" and entry "12" give "A 12", and an unknown
			// journal gives just "12".
			AskResult = TMEPMessages.AskMsg(2527, SysUtils.Format(AccountsManagerUIStrings.Units.AccountsManagerUIStrings.CancelJournalEntryQuestionStr, new Object[] {StrUtils.IfThen(JournalId != "", JournalId + " ", "") + JournalEntry.GetJournalEntryId()}), TAskMsgBtn.amYesNo);
			if (AskResult == TAskMsgResult.amYes)
			{
				// An entry that is already cancelled is deleted outright. Otherwise the manager
				// cancels it, or deletes it when it is the last one.
				if (JournalEntry.GetCancelled())
				{
					FAM.DeleteJournalEntry(JournalEntry);
				}
				else
				{
					FAM.CancelJournalEntryButDeleteIfLast(JournalEntry);
				}
				// The list has changed, so the cached will-delete answer is dropped. The next
				// update then asks the manager again.
				FJournalEntryUniqueIdForLastWillDeleteInsteadOfCancelCheck = -1;
				UpdateList();
				ListView.SetFocus();
			}
		}
		
		public void CancelJournalEntryActionUpdate(Object Sender)
		{
			TAction Action;
			
			Action = CancelJournalEntryAction;
			// Enabled for a row in range that is either not cancelled, or cancelled and reported
			// as deletable. Short-circuiting means WillDeleteInsteadOfCancelCheck is only called
			// for cancelled entries.
			Action.Enabled = ListView.ItemIndex >= 0 && ListView.ItemIndex < FJournalEntryList.GetCount() && (!FJournalEntryList.GetJournalEntry(ListView.ItemIndex).GetCancelled() || WillDeleteInsteadOfCancelCheck(FJournalEntryList.GetJournalEntry(ListView.ItemIndex)));
		}
		
		public void SelectJournalEntryActionExecute(Object Sender)
		{
			base.ModalResult = TModalResult.mrOk;
		}
		
		public void SelectJournalEntryActionUpdate(Object Sender)
		{
			TAction Action;
			
			Action = SelectJournalEntryAction;
			// Uses the same condition as GetData, so executing this action never yields a null
			// result from ShowDlg.
			Action.Enabled = ListView.ItemIndex >= 0 && ListView.ItemIndex < FJournalEntryList.GetCount() && !FJournalEntryList.GetJournalEntry(ListView.ItemIndex).GetCancelled();
		}
		
		public void RenumberJournalButtonClick(Object Sender)
		{
			int StartNumber;
			String JournalId;
			bool Aborted;
			
			// Combo index minus one maps back to FJournalList, because item 0 is "all journals".
			// The dialog receives the ID by reference and may change it, and the possibly changed
			// ID is what gets renumbered.
			JournalId = FJournalList.GetJournal(JournalIdComboBox.ItemIndex - 1).GetJournalId();
			StartNumber = SysUtils.StrToInt(FirstJournalEntryIdFormUnit.TFirstJournalEntryIdForm.ShowDlg(ref JournalId, out Aborted, false));
			if (!Aborted)
			{
				// The list is reloaded afterwards, so the rows show the new entry IDs.
				RenumberOneJournal(JournalId, StartNumber);
				UpdateList();
			}
		}
		
		internal void Init(IAccountsManager AccountsManager, int[] JournalEntryOriginUniqueIdArray, [In] String FormCaption, [In] String FromId, [In] String ToId, [DefaultParameterValue(false)] bool UseFromToIfEmptyString, [DefaultParameterValue(false)] bool ShowRenumberButton, [DefaultParameterValue(false)] bool ShowCreateNewButton)
		{
			int Index;
			int LastIndex;
			IJournalQuery JournalQuery;
			
			FAM = AccountsManager;
			// The cache starts at -1 so that the first will-delete check always asks the manager.
			FJEOriginUniqueIdArray = JournalEntryOriginUniqueIdArray;
			FJournalEntryUniqueIdForLastWillDeleteInsteadOfCancelCheck = -1;
			if (FormCaption != "")
			{
				base.Caption = FormCaption;
			}
			JournalIdComboBox.Items.Clear();
			JournalQuery = FAM.NewJournalQuery();
			// The range is applied only when asked for, or when either bound is non-empty. With
			// both bounds empty and the flag false, every journal is listed.
			if (UseFromToIfEmptyString || FromId != SysUtils.EmptyStr || ToId != SysUtils.EmptyStr)
			{
				JournalQuery.SetJournalIdAsFrom(FromId);
				JournalQuery.SetJournalIdUpTo(ToId);
			}
			JournalQuery.SetSortOrder(TJournalSortOrder.jsoJournalId);
			FJournalList = FAM.GetJournalList(JournalQuery);
			FJournalAsFrom = FromId;
			FJournalUpTo = ToId;
			FUseFromToIfEmptyString = UseFromToIfEmptyString;
			// Item 0 is "all journals", followed by the journal IDs in FJournalList order, so
			// combo index i is FJournalList index i-1.
			JournalIdComboBox.Items.Add(AccountsManagerUIStrings.Units.AccountsManagerUIStrings.AllJournalStr);
			Index = 0;
			for (LastIndex = FJournalList.GetCount() - 1; Index <= LastIndex; Index += 1)
			{
				JournalIdComboBox.Items.Add(FJournalList.GetJournal(Index).GetJournalId());
			}
			// Selects "all journals" when at least one journal exists, and nothing (-1) otherwise.
			// Either way, UpdateList then falls through to the range filter.
			if (FJournalList.GetCount() != 0)
			{
				JournalIdComboBox.ItemIndex = 0;
			}
			else
			{
				JournalIdComboBox.ItemIndex = -1;
			}
			// Must run after FJournalList and the range fields are set, because UpdateList reads
			// both.
			UpdateList();
			RenumberJournalButton.Visible = ShowRenumberButton;
			ChooseJournalLabel.Visible = ShowRenumberButton;
			CreateNewJEButton.Visible = ShowCreateNewButton;
		}
		
		internal IJournalEntry GetData()
		{
			IJournalEntry Result;
			
			// Returns the selected entry only when the index is in range and the entry is not
			// cancelled. Otherwise it returns null.
			if (ListView.ItemIndex >= 0 && ListView.ItemIndex < FJournalEntryList.GetCount() && !FJournalEntryList.GetJournalEntry(ListView.ItemIndex).GetCancelled())
			{
				Result = FJournalEntryList.GetJournalEntry(ListView.ItemIndex);
			}
			else
			{
				Result = null;
			}
			return Result;
		}
		
		internal String GetJournalId(int JournalUniqueId)
		{
			int Index;
			String Result;
			
			Result = "";
			// Linear scan of FJournalList, called once per displayed row. It returns "" when no
			// journal has the given unique ID.
			for (Index = 0; Index <= FJournalList.GetCount() - 1; Index += 1)
			{
				if (FJournalList.GetJournal(Index).GetUniqueId() == JournalUniqueId)
				{
					Result = FJournalList.GetJournal(Index).GetJournalId();
					break;
				}
			}
			return Result;
		}
		
		internal void UpdateList()
		{
			IJournalEntryQuery JournalEntryQuery;
			IFinancialYear FinancialYear;
			IFinancialYearList FinancialYearList;
			
			// Takes the latest financial year (list of one, index 0), so only entries dated on or
			// after its begin date are shown.
			FinancialYearList = FAM.GetLastXFinancialYearList(1);
			FinancialYear = FinancialYearList.GetFinancialYear(0);
			JournalEntryQuery = FAM.NewJournalEntryQuery();
			// A specific journal filters by its unique ID. "All" (0) or no selection (-1) applies
			// the Init range instead.
			if (JournalIdComboBox.ItemIndex > 0)
			{
				JournalEntryQuery.SetJournalUniqueId(FJournalList.GetJournal(JournalIdComboBox.ItemIndex - 1).GetUniqueId());
			}
			else
			{
				if (FUseFromToIfEmptyString || FJournalAsFrom != SysUtils.EmptyStr || FJournalUpTo != SysUtils.EmptyStr)
				{
					JournalEntryQuery.SetJournalIdAsFrom(FJournalAsFrom);
					JournalEntryQuery.SetJournalIdUpTo(FJournalUpTo);
				}
			}
			// Both cancelled and active entries are fetched, so cancelled ones can be shown and
			// then deleted.
			JournalEntryQuery.SetCancelled(TExtendedBoolean.ebBoth);
			JournalEntryQuery.SetJournalEntryDateAsFrom(FinancialYear.GetBeginDate());
			// The origin filter is applied only when the array has at least one element. Null or
			// empty means entries of every origin.
			if (FJEOriginUniqueIdArray != null && FJEOriginUniqueIdArray.Length > 0)
			{
				JournalEntryQuery.SetArrayOfJournalEntryOriginUniqueId(FJEOriginUniqueIdArray);
			}
			JournalEntryQuery.SetSortOrder(TJournalEntrySortOrder.jesoJournalIdJournalEntryIdJournalEntryDateEtc);
			FJournalEntryList = FAM.GetJournalEntryList(JournalEntryQuery);
			// Resizing the virtual list and invalidating it makes the list view request each
			// visible row again through ListViewData.
			ListView.Items.Count = FJournalEntryList.GetCount();
			ListView.Invalidate();
		}
		
		internal void RenumberOneJournal(String JournalId, int StartNumber)
		{
			int LedgerIndex;
			int EntryIndex;
			IJournal Journal;
			IJournalList JournalList;
			// Renumbers only when exactly one journal matches the ID. The entries come from the
			// latest financial year, filtered by FJEOriginUniqueIdArray. Cancelled entries are
			// removed together with their ledger entries, and the remaining entries get
			// consecutive IDs from StartNumber. For example, with StartNumber 100 and entries
			// [active, cancelled, active], the two active ones become "100" and "101".
			IJournalQuery JournalQuery = FAM.NewJournalQuery();
			JournalQuery.SetJournalId(JournalId);
			JournalList = FAM.GetJournalList(JournalQuery);
			IJournalEntry JournalEntry = null;
			IJournalEntryList JournalEntryList;
			IJournalEntryQuery JournalEntryQuery = FAM.NewJournalEntryQuery();
			JournalEntryQuery.SetArrayOfJournalEntryOriginUniqueId(FJEOriginUniqueIdArray);
			JournalEntryQuery.SetCancelled(TExtendedBoolean.ebBoth);
			int NextNumber;
			ILedgerEntryList LedgerEntryList;
			ILedgerEntry LedgerEntry;
			ILedgerEntryQuery LedgerEntryQuery;
			IFinancialYear FinancialYear;
			IFinancialYearList FinancialYearList = FAM.GetLastXFinancialYearList(1);
			FinancialYear = FinancialYearList.GetFinancialYear(0);
			JournalEntryQuery.SetFinancialYearUniqueId(FinancialYear.GetUniqueId());
			NextNumber = StartNumber;
			if (JournalList.GetCount() == 1)
			{
				Journal = JournalList.GetJournal(0);
				JournalEntryQuery.SetJournalUniqueId(Journal.GetUniqueId());
				// One ledger query is reused; its journal-entry filter is overwritten for each
				// cancelled entry.
				LedgerEntryQuery = FAM.NewLedgerEntryQuery();
				JournalEntryList = FAM.GetJournalEntryList(JournalEntryQuery);
				for (EntryIndex = 0; EntryIndex <= JournalEntryList.GetCount() - 1; EntryIndex += 1)
				{
					JournalEntry = JournalEntryList.GetJournalEntry(EntryIndex);
					if (JournalEntry.GetCancelled())
					{
						LedgerEntryQuery.SetJournalEntryUniqueId(JournalEntry.GetUniqueId());
						LedgerEntryList = FAM.GetLedgerEntryList(LedgerEntryQuery);
						for (LedgerIndex = 0; LedgerIndex <= LedgerEntryList.GetCount() - 1; LedgerIndex += 1)
						{
							LedgerEntry = LedgerEntryList.GetLedgerEntry(LedgerIndex);
							// The ledger entries are deleted before their journal entry.
							FAM.DeleteLedgerEntry(LedgerEntry);
						}
						FAM.DeleteJournalEntry(JournalEntry);
					}
					else
					{
						JournalEntry.SetJournalEntryId(SysUtils.IntToStr(NextNumber));
						NextNumber += 1;
					}
					FAM.AddOrModifyJournalEntry(JournalEntry);
				}
			}
		}
		
		internal bool WillDeleteInsteadOfCancelCheck(IJournalEntry JournalEntry)
		{
			bool Result;
			
			// An entry with unique ID -1 gets false without asking the manager. Any other ID
			// reuses the cached answer when it matches the last ID, and otherwise asks the manager
			// and caches the new ID and answer.
			if (JournalEntry.GetUniqueId() == -1)
			{
				Result = false;
			}
			else
			{
				if (JournalEntry.GetUniqueId() == FJournalEntryUniqueIdForLastWillDeleteInsteadOfCancelCheck)
				{
					Result = FAnswerForLastWillDeleteInsteadOfCancelCheck;
				}
				else
				{
					Result = FAM.CancelJournalEntryButDeleteIfLast_WillDelete(JournalEntry);
					FJournalEntryUniqueIdForLastWillDeleteInsteadOfCancelCheck = JournalEntry.GetUniqueId();
					FAnswerForLastWillDeleteInsteadOfCancelCheck = Result;
				}
			}
			return Result;
		}
		
		public static IJournalEntry ShowDlg(IAccountsManager AccountsManager, int JournalEntryOriginUniqueId, [In, DefaultParameterValue("")] String FormCaption, [DefaultParameterValue("")] String FromId, [DefaultParameterValue("")] String ToId, [DefaultParameterValue(false)] bool UseFromToIfEmptyString, [DefaultParameterValue(false)] bool ShowRenumberButton, [DefaultParameterValue(false)] bool ShowCreateNewButton)
		{
			IJournalEntry Result;
			int[] OriginUniqueIdArray = default;
			
			// -1 means no origin filter and becomes a null array. Any other value becomes a
			// one-element array.
			if (JournalEntryOriginUniqueId != -1)
			{
				OriginUniqueIdArray = new int[] {JournalEntryOriginUniqueId};
			}
			else
			{
				OriginUniqueIdArray = null;
			}
			Result = ShowDlg(AccountsManager, OriginUniqueIdArray, FormCaption, FromId, ToId, UseFromToIfEmptyString, ShowRenumberButton, ShowCreateNewButton);
			return Result;
		}
		
		public static IJournalEntry ShowDlg(IAccountsManager AccountsManager, int[] JournalEntryOriginUniqueIdArray, [In, DefaultParameterValue("")] String FormCaption, [DefaultParameterValue("")] String FromId, [DefaultParameterValue("")] String ToId, [DefaultParameterValue(false)] bool UseFromToIfEmptyString, [DefaultParameterValue(false)] bool ShowRenumberButton, [DefaultParameterValue(false)] bool ShowCreateNewButton)
		{
			IJournalEntry Result = default;
			TSelectJournalEntryForm Form;
			
			// The form has no owner, so the finally block frees it. The result is null unless the
			// dialog closes with OK and GetData finds a selectable entry.
			Form = new TSelectJournalEntryForm(null); try
			{
				Form.Init(AccountsManager, JournalEntryOriginUniqueIdArray, FormCaption, FromId, ToId, UseFromToIfEmptyString, ShowRenumberButton, ShowCreateNewButton);
				Form.ModalResult = (TModalResult)Form.ShowModal();
				if (Form.ModalResult == TModalResult.mrOk)
				{
					Result = Form.GetData();
				}
			}
			finally
			{Form.Free();}
			return Result;
		}
		
		static TSelectJournalEntryForm()
		{
			// Ensures the unit class for this form is initialized before the form type is used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SelectJournalEntryFormUnit.Units.SelectJournalEntryFormUnit).TypeHandle);
		}
		
		public TSelectJournalEntryForm(Component AOwner) : base(AOwner)
		{
		}
	}
}
