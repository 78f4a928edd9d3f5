/*
 * Shows a modal dialog in which the user picks an account from a list, for example while entering
 * a journal entry. ShowDlg creates the form and calls Init to hide or keep the create-account
 * button and to set which accounts the list shows. It uses FindRow to preselect a row from the
 * given account id, then shows the form modally. When the dialog closes it returns the selected
 * account, or a new account that it created and handed to an add-account dialog, or null.
 * StartTimer keeps trying to give the list keyboard focus for at most ten ticks.
 */
using AccountAndBalanceFormUnit;
using AccountsManagerInterfaceUnit;
using AccountsManagerUITypes;
using AccountsManagerUIComponents;
using AccountsManagerUIInterfaceUnit;
using Borland.Vcl;
using Borland.Delphi;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Borland.Vcl.Units;

/// <summary>
///Takes care of choosing an account for example when doing a journal entry.
/// </summary>
namespace ChooseAccountFormUnit
{
	[Borland.Delphi.TUnitName("ChooseAccountFormUnit")]
	public class TChooseAccountForm : TForm
	{
		public TAccountsListComponent AccountsListComponent;
		public Borland.Vcl.TButton OkButton;
		public Borland.Vcl.TButton CancelButton;
		public Borland.Vcl.TButton CNAButton;
		public Borland.Vcl.TTimer StartTimer;
		/// <summary>
		/// SelectAndClose stores mrOk here instead of in the form's ModalResult, and ShowDlg treats
		/// either value as an OK result.
		/// </summary>
		internal Borland.Vcl.TModalResult FModalResult; //I000030721
		/// <summary>
		/// Counts StartTimer ticks so that the retries to focus the list stop after the tenth tick.
		/// </summary>
		internal int FAttemptsToSetFocusAtStart;
		internal TShowDialogFunctionOfAddOrEditAccountForm FOnAddAccount;
		/// <summary>
		/// A double click on the form accepts the dialog only while the accounts list has focus, so
		/// clicks elsewhere do not close it.
		/// </summary>
		public void FormDblClick(object Sender)
		{
			if (AccountsListComponent.Focused()) { //I000030676
				base.ModalResult = Borland.Vcl.TModalResult.mrOk;
			}
		}
		public void StartTimerTimer(object Sender)
		{
			// The counter is raised before the test. On the tenth tick the timer is switched off
			// without another SetFocus call.
			FAttemptsToSetFocusAtStart++;
			if (AccountsListComponent.AccountListFocused || FAttemptsToSetFocusAtStart == 10) {
				StartTimer.Enabled = false;
			} else {
				AccountsListComponent.SetFocus();
			}
		}
		internal void Init(IAccountsManager IAM, bool ShowIncome, bool ShowBalance, bool ShowCNAButton, bool ShowInternal, int YearId, TShowDialogFunctionOfAddOrEditAccountForm aOnAddAccount)
		{
			FOnAddAccount = aOnAddAccount;
			// With the button hidden, OK moves to the left of Cancel with a 6 pixel gap. For
			// example, Cancel.Left 300 and OK width 75 give OK.Left 219.
			if (!ShowCNAButton) { //I000006657
				CNAButton.Visible = false;
				OkButton.Left = CancelButton.Left - OkButton.Width - 6;
			}
			TAccountsListComponent aals = AccountsListComponent;
			{
				aals.AccountsManager = IAM;
				aals.FinancialYearUniqueId = YearId; //I000035597
				// Zero accounts are always shown here, whatever the caller asks.
				aals.HideZeroAccounts = false;
				aals.ShowBalanceAccounts = ShowBalance;
				aals.ShowIncomeAccounts = ShowIncome;
				// The same flag both enables internal accounts and shows them in the list.
				aals.UseInternalAccounts = ShowInternal; //I000008500
				aals.ShowInternalAccounts = ShowInternal; //I000007563
			}
		}
		/// <summary>
		/// ShowDlg wires this to the list view's OnDblClick, so a double click on a row closes the
		/// form with OK recorded in FModalResult.
		/// </summary>
		internal void SelectAndClose(object Sender)
		{
			FModalResult = Borland.Vcl.TModalResult.mrOk;
			Close();
		}
		/// <summary>
		/// Returns the chosen account, the new account after the add dialog on mrRetry, or null on
		/// any other close. The form is created without an owner and is always freed before the
		/// method returns.
		/// </summary>
		public static IAccount ShowDlg(IAccount Account, string AccountId, IAccountsManager IAM, bool ShowIncome, bool ShowBalance, bool ShowCNAButton, bool UseInternal, int YearId, int PrevYearId, IChartOfAccounts COAInfo, TShowDialogFunctionOfAddOrEditAccountForm aOnAddAccount = null)
		{
			IAccount result = null;
			TChooseAccountForm aCAF = new TChooseAccountForm(null); //I000004384
			try {
				aCAF.Init(IAM, ShowIncome, ShowBalance, ShowCNAButton, UseInternal, YearId, aOnAddAccount);
				TListView AccountsListsListView = aCAF.AccountsListComponent.AccountsListFrame.AccountsListListView;
				//I000025505
				AccountsListsListView.OnDblClick = aCAF.SelectAndClose;
				// Picks the start row from the id's leading characters. A result of -1 falls back
				// to the first row.
				int r = aCAF.FindRow(AccountId, AccountsListsListView.Items);
				if (r == -1) {
					r = 0;
				}
				if (AccountsListsListView.Items.Count > 0) {
					AccountsListsListView.ItemIndex = r; //I000035597
					AccountsListsListView.ItemFocused = AccountsListsListView.Items[r];
					// The list is scrolled to its last item first and then to the item two rows
					// above r, so the view scrolls back up and shows the chosen row with up to two
					// rows above it. For example, r = 5 brings item 3 to the top.
					AccountsListsListView.Items[AccountsListsListView.Items.Count - 1].MakeVisible(false);
					AccountsListsListView.Items[Math.Max(r - 2, 0)].MakeVisible(false);
					AccountsListsListView.Items[r].Selected = true;
				}
				aCAF.ShowModal();
				// Either result counts as OK: ModalResult from the buttons or the form double
				// click, FModalResult from a double click in the list.
				if (aCAF.ModalResult == Borland.Vcl.TModalResult.mrOk || aCAF.FModalResult == Borland.Vcl.TModalResult.mrOk) {
					//I000025505 Changed for speed.
					result = aCAF.AccountsListComponent.SelectedAccount;
				}
				else if (aCAF.ModalResult == Borland.Vcl.TModalResult.mrRetry) {
					//I000002696
					if (Account == null) {
						// If the caller passed no account, a new one is created so the add dialog
						// has an object to fill in.
						Account = IAM.NewAccount();
					}
					// A dialog supplied by the caller takes precedence over the default
					// TAccountAndBalanceForm. Account is returned whatever that dialog does.
					if (aOnAddAccount != null) {
						aOnAddAccount(Account, IAM, TAccountCommand.acAdd, true, YearId, PrevYearId, COAInfo, UseInternal);
					} else {
						TAccountAndBalanceForm.ShowDialog(Account, IAM, TAccountCommand.acAdd, true, YearId, PrevYearId, COAInfo, UseInternal);
					}
					result = Account;
				}
				else {
					result = null;
				}
			} finally {
				// Freeing in finally releases the form even if Init, the modal loop or the add
				// dialog throws.
				aCAF.Free();
			}
			return result;
		}
		public TChooseAccountForm(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
		[Borland.Delphi.TIdentifier("CreateNew")]
		public TChooseAccountForm(System.ComponentModel.Component AOwner, int Dummy = default(int), Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310 param3 = 0) : base(AOwner, Dummy, param3)
		{
		}
		//---------------------------------------------------------------------------------------------------
		//F00000ED6 With no frames FindRow was in BLI. Now BEPCLient needs it but it doesn't have access to the BLI.
		//---------------------------------------------------------------------------------------------------
		internal int FindRow([In] string AccountId, TListItems List)
		{
			// Only ids of one or two characters are matched; any other length, or an empty list,
			// gives row 0. Each caption is padded with two spaces, so Substring cannot overrun a
			// short caption. The method returns the first row whose prefix is equal to or greater
			// than the id (ordinal). An equal prefix returns that row; a greater one returns the
			// row before it, but not below 0. For example, id "3" with captions "1000", "2000",
			// "4000" stops at index 2 and returns 1. If no prefix reaches the id, the last row is
			// returned.
			int Result = 0;
			int n;
			int i;
			n = (AccountId?.Length ?? 0);
			if (n < 1 || n > 2 || List.Count == 0) {
				Result = 0;
				return Result;
			}
			for (i = 0; i <= List.Count - 1; i++) {
				string s = (List[i].Caption + "  ").Substring(0, n);
				if (string.CompareOrdinal(s, AccountId) >= 0) {
					if (string.CompareOrdinal(s, AccountId) == 0) {
						Result = i;
					} else {
						Result = Math.Max(i - 1, 0);
					}
					return Result;
				}
			}
			Result = List.Count - 1;
			return Result;
		}
	}
}
