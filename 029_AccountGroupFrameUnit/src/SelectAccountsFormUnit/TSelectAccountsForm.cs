/*
 * A modal dialog for choosing either a set of accounts from a list or an account interval typed as
 * text, with an optional change-sign flag. Execute creates the form, and Init copies a TData's
 * settings into the controls and the accounts list. After ShowModal, GetData or GetEmptyData
 * writes the choice back into the same TData, and the form is then freed. UpdateUI enables the
 * edit or the list according to the checked radio button.
 */
using System;
using System.Collections.Generic;

using Borland.Vcl;
using Borland.Vcl.Units;

using Borland.Delphi;
using Borland.Delphi.Units;

using CYVEVIAMessagesUnit;

namespace SelectAccountsFormUnit
{
  [Borland.Delphi.TUnitName("SelectAccountsFormUnit")]
  public class TSelectAccountsForm : Borland.Vcl.TForm
  {
    public AccountsManagerUIComponents.TAccountsListComponent AccountsListComponent;
    public Borland.Vcl.TButton OkButton;
    public Borland.Vcl.TButton CancelButton;
    public Borland.Vcl.TPanel IntervalPanel;
    public Borland.Vcl.TRadioButton SelectIntervalRadioButton;
    public Borland.Vcl.TEdit IntervalEdit;
    public Borland.Vcl.TRadioButton SelectAccountsRadioButton;
    public Borland.Vcl.TCheckBox ChangeSignCheckBox;
    public Borland.Vcl.TButton ChartOfAccountsButton;
    public Borland.Vcl.TPanel InfoPanel;
    public Borland.Vcl.TLabel Label1;
    public Borland.Vcl.TLabel Label2;
    public Borland.Vcl.TLabel Label3;
    public Borland.Vcl.TLabel Label4;
    public Borland.Vcl.TLabel Label5;
    public Borland.Vcl.TButton ResetButton;
    public Borland.Vcl.TCheckBox ShowEmptyAccountsCheckBox;
    internal AccountsManagerUIInterfaceUnit.IChartOfAccounts FCOA;

    public enum TKind : byte
    {
      kAccounts = 0,
      kInterval = 1,
    }

    /// <summary>
    /// Carries the dialog's settings in and its result out; it owns the string list behind
    /// AccountIds.
    /// </summary>
    public class TData : System.IDisposable
    {
      internal Borland.Vcl.TStringList FAccountIds;
      public bool ShowIncome;
      public bool ShowBalance;
      public bool SingelSelection;
      public bool ShowNegativeButton;
      public bool ShowInterval;
      public bool ShowInfoText;
      public int FinancialYearuniqueId;
      public string AccountsDoesNotExistsMsg;
      public AccountsListFrameUnit.TAdjustAccountValuesEvent OnAdjustAccountValues;
      public TKind Kind;
      public string AccountInterval;
      public bool ChangeSign;
      private bool FDisposed;

      public TData(bool aShowIncome, bool aShowBalance, bool aSingelSelection,
        bool aShowNegativeButton, bool aShowInterval, bool aShowInfoText,
        int aFinancialYearuniqueId)
      {
        ShowIncome = aShowIncome;
        ShowBalance = aShowBalance;
        SingelSelection = aSingelSelection;
        ShowNegativeButton = aShowNegativeButton;
        ShowInterval = aShowInterval;
        ShowInfoText = aShowInfoText;
        FinancialYearuniqueId = aFinancialYearuniqueId;
        FAccountIds = new Borland.Vcl.TStringList();
      }

      public Borland.Vcl.TStringList AccountIds
      {
        get { return FAccountIds; }
        set { SetAccountIds(value); }
      }

      /// <summary>
      /// Frees the list currently held and then keeps Value, so the data object takes ownership of
      /// Value and the caller must not free it afterwards; Value may be null.
      /// </summary>
      internal void SetAccountIds(Borland.Vcl.TStringList Value)
      {
        if (FAccountIds != null)
        {
          FAccountIds.Free();
          FAccountIds = null;
        }
        FAccountIds = Value;
      }

      /// <summary>
      /// FDisposed makes repeated calls harmless, because the list is freed only on the first call.
      /// </summary>
      public virtual void Dispose()
      {
        if (!FDisposed)
        {
          if (FAccountIds != null)
            FAccountIds.Free();
          FAccountIds = null;
          FDisposed = true;
        }
      }
    }

    public TSelectAccountsForm(System.ComponentModel.Component AOwner)
      : base(AOwner)
    {
    }

    public void SelectIntervalRadioButtonClick(object Sender)
    {
      UpdateUI();
    }

    /// <summary>
    /// Turns the text typed in IntervalEdit into a selection in the list, so an interval entered
    /// earlier carries over when the user switches to picking accounts.
    /// </summary>
    public void SelectAccountsRadioButtonClick(object Sender)
    {
      UpdateUI();
      AccountsListComponent.SetSelectedAccountsWithInterval(
        IntervalEdit.Text);
    }

    public void ChartOfAccountsButtonClick(object Sender)
    {
      if (FCOA != null)
        FCOA.ShowList("");
    }

    /// <summary>
    /// The selection is read before HideZeroAccounts changes and written back after it, so the
    /// selection survives the change of filter; the list read here is freed at the end.
    /// </summary>
    public void ShowEmptyAccountsCheckBoxClick(object Sender)
    {
      Borland.Vcl.TStringList Ids;
      Ids = AccountsListComponent.SelectedAccountIds;
      AccountsListComponent.HideZeroAccounts = !ShowEmptyAccountsCheckBox.Checked;
      AccountsListComponent.SelectedAccountIds = Ids;
      Ids.Free();
    }

    /// <summary>
    /// List settings such as the accounts manager, the financial year and the filters are applied
    /// before InitSelection, because selecting ids depends on what the list holds. The interval
    /// radio button is checked only when ShowInterval is set and Kind is kInterval; every other
    /// case falls back to account selection.
    /// </summary>
    internal void Init(AccountsManagerInterfaceUnit.IAccountsManager AM,
      AccountsManagerUIInterfaceUnit.IChartOfAccounts COA, TData Data)
    {
      FCOA = COA;
      ChartOfAccountsButton.Visible = FCOA != null;
      ChangeSignCheckBox.Visible = Data.ShowNegativeButton;
      ChangeSignCheckBox.Checked = Data.ChangeSign;
      IntervalPanel.Visible = Data.ShowInterval;
      IntervalEdit.Text = Data.AccountInterval;
      InfoPanel.Visible = Data.ShowInfoText;
      if (Data.ShowInterval && Data.Kind == TKind.kInterval)
        SelectIntervalRadioButton.Checked = true;
      else
        SelectAccountsRadioButton.Checked = true;

      AccountsManagerUIComponents.TAccountsListComponent List = AccountsListComponent;
      List.set_OnAdjustAccountValues(Data.OnAdjustAccountValues);
      List.AccountsManager = AM;
      List.FinancialYearUniqueId = Data.FinancialYearuniqueId;
      List.ShowBalanceAccounts = Data.ShowBalance;
      List.ShowIncomeAccounts = Data.ShowIncome;
      List.HideZeroAccounts = !ShowEmptyAccountsCheckBox.Checked;
      List.MultiSelect = !Data.SingelSelection;

      InitSelection(Data);

      if (SelectAccountsRadioButton.Checked)
        ActiveControl = AccountsListComponent;
      UpdateUI();
    }

    /// <summary>
    /// Checks that the requested selection exists when a non-empty AccountsDoesNotExistsMsg is
    /// given. For example, if two ids are requested but none end up selected, empty accounts are
    /// shown and the selection is applied again. If still nothing is selected, error 2555 is shown
    /// with that message.
    /// </summary>
    internal void InitSelection(TData Data)
    {
      Borland.Vcl.TStringList Ids;
      if (Data.Kind == TKind.kAccounts)
      {
        AccountsListComponent.SelectedAccountIds = Data.AccountIds;
        if (!string.IsNullOrEmpty(Data.AccountsDoesNotExistsMsg) && Data.AccountIds.Count > 0)
        {
          Ids = AccountsListComponent.SelectedAccountIds;
          if (Ids == null || Ids.Count == 0)
          {
            ShowEmptyAccountsCheckBox.Checked = true;
            AccountsListComponent.SelectedAccountIds = Data.AccountIds;
            Ids.Free();
            Ids = AccountsListComponent.SelectedAccountIds;
            if (Ids == null || Ids.Count == 0)
              TMEPMessages.ErrMsg(TErrMsgKind.ekFormatF, 2555, Data.AccountsDoesNotExistsMsg, "", "");
          }
          Ids.Free();
        }
      }
      else
        if (!string.IsNullOrEmpty(Data.AccountsDoesNotExistsMsg) && !string.IsNullOrEmpty(Data.AccountInterval))
        {
          // The interval is applied to the list here only to test whether it matches any account.
          AccountsListComponent.SetSelectedAccountsWithInterval(Data.AccountInterval);
          Ids = AccountsListComponent.SelectedAccountIds;
          if (Ids == null || Ids.Count == 0)
          {
            ShowEmptyAccountsCheckBox.Checked = true;
            AccountsListComponent.SetSelectedAccountsWithInterval(Data.AccountInterval);
            Ids.Free();
            Ids = AccountsListComponent.SelectedAccountIds;
            if (Ids == null || Ids.Count == 0)
              TMEPMessages.ErrMsg(TErrMsgKind.ekFormatF, 2555, Data.AccountsDoesNotExistsMsg, "", "");
          }
          Ids.Free();
          // Clears the test selection, since in interval mode the list is not used for the result.
          AccountsListComponent.SelectedAccountIds = null;
        }
    }

    /// <summary>
    /// Resets Data first, then fills only the field of the chosen kind, so an interval result
    /// leaves AccountIds as a new empty list. An accounts result leaves AccountInterval empty.
    /// </summary>
    internal void GetData(TData Data)
    {
      GetEmptyData(Data);
      if (Data.Kind == TKind.kInterval)
        Data.AccountInterval = IntervalEdit.Text;
      else
        Data.AccountIds = AccountsListComponent.SelectedAccountIds;
      Data.ChangeSign = ChangeSignCheckBox.Checked;
    }

    /// <summary>
    /// Kind follows the radio button. Assigning AccountIds goes through SetAccountIds, so the
    /// previous list is freed.
    /// </summary>
    internal void GetEmptyData(TData Data)
    {
      if (SelectIntervalRadioButton.Checked)
        Data.Kind = TKind.kInterval;
      else
        Data.Kind = TKind.kAccounts;
      Data.AccountIds = new Borland.Vcl.TStringList();
      Data.AccountInterval = "";
      Data.ChangeSign = false;
    }

    /// <summary>
    /// In interval mode the list's selection is cleared by assigning an empty list, which is then
    /// freed here.
    /// </summary>
    internal void UpdateUI()
    {
      IntervalEdit.Enabled = SelectIntervalRadioButton.Checked;
      AccountsListComponent.Enabled =
        SelectAccountsRadioButton.Checked;
      if (SelectIntervalRadioButton.Checked)
      {
        Borland.Vcl.TStringList Ids = new Borland.Vcl.TStringList();
        AccountsListComponent.SelectedAccountIds = Ids;
        Ids.Free();
      }
    }

    /// <summary>
    /// Returns true only when the dialog closes with mrOk or mrYes; any other result leaves Data as
    /// Init saw it and returns false. The form has no owner, so the finally block frees it,
    /// including when Init throws.
    /// </summary>
    public static bool Execute(AccountsManagerInterfaceUnit.IAccountsManager AM,
      AccountsManagerUIInterfaceUnit.IChartOfAccounts COA, TData Data)
    {
      bool Result = false;
      TSelectAccountsForm Form = new TSelectAccountsForm(null);
      try
      {
        Form.Init(AM, COA, Data);
        Result = true;
        switch (Form.ShowModal())
        {
          case Borland.Vcl.Units.Controls.mrOk:
            Form.GetData(Data);
            break;
          case Borland.Vcl.Units.Controls.mrYes:
            Form.GetEmptyData(Data);
            break;
          default:
            Result = false;
            break;
        }
      }
      finally
      {
        Form.Free();
      }
      return Result;
    }
  }
}
