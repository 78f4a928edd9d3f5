/*
 * Dialog for editing an account-id list that has two parts: free-text account ids in a memo and a
 * list of addresses shown in a list box. ShowDlg works on a private copy of the caller's list and
 * copies it back only when the result is OK, so Cancel discards every edit made by the buttons.
 * Adding or editing an address opens the single-address dialog, and after each change the list box
 * is rebuilt so its rows match the list's indices.
 */
namespace EditAccountIdsDlgUnit {
  using Borland.Delphi;
  using Borland.Vcl;
  using global::TaQueryManagerUnit;
  using global::AccountIdExpressionUnit;
  using global::IxreVo;
  using AccountIdsFrameUnit;
  using EditAccountIdsAddressDlgUnit;
  using SuperAccountIdExpressionUnit;

  [TUnitName("EditAccountIdsDlgUnit")]
  public partial class TEditAccountIdsForm : TForm {
    public TMemo FixedAccountIdsMemo;
    public TListBox AddressListBox;
    public TLabel Label1;
    public TLabel AccountIdsFromAddressListLabel;
    public TButton GetFromListCoatButton, EmptyButton, AddNewButton, DeleteButton, EditButton, OkButton, CancelButton, HelpButton;
    internal TTaQueryManager FTaQueryManager;
    internal TCoatType FCoatType;
    internal TAccountIdList FCOATAccountIds;

    public TEditAccountIdsForm(System.ComponentModel.Component AOwner) : base(AOwner) {
    }

    public void AddNewButtonClick(object Sender) {
      ICyveviaAddress AAddress = null;
      // An address is added only when the sub-dialog returns OK with a non-null address.
      if (TEditAccountIdsAddressForm.ShowDlg(TEditAccountIdsAddressForm.Meta.Instance, ref AAddress) && AAddress != null) {
        FCOATAccountIds.Add(AAddress);
        UpdateUiForAddresses();
      }
    }

    public void EditButtonClick(object Sender) {
      if (AddressListBox.ItemIndex >= 0) {
        // The list box rows match the list positions one to one, because UpdateUiForAddresses
        // rebuilds them from the list in order.
        ICyveviaAddress AAddress = FCOATAccountIds[AddressListBox.ItemIndex];
        if (TEditAccountIdsAddressForm.ShowDlg(TEditAccountIdsAddressForm.Meta.Instance, ref AAddress)) {
          // The address dialog refuses OK while it has no address, so AAddress is not null here.
          // Only the edited row's caption is refreshed.
          FCOATAccountIds[AddressListBox.ItemIndex] = AAddress;
          AddressListBox.Items[AddressListBox.ItemIndex] = AAddress.Caption;
        }
      }
    }

    public void GetFromListCoatButtonClick(object Sender) {
      if (TAccountIdsFrame.ChooseFromAccountList(null, FTaQueryManager, FCOATAccountIds)) {
        FixedAccountIdsMemo.Text = FCOATAccountIds.AccountIds;
      }
    }

    public void EmptyButtonClick(object Sender) {
      FCOATAccountIds.AccountIds = "";
      FixedAccountIdsMemo.Text = "";
    }

    public void FixedAccountIdsMemoExit(object Sender) {
      // Text typed into the memo is normalised when focus leaves it. The memo itself keeps the raw
      // text.
      FCOATAccountIds.AccountIds = global::SuperAccountIdExpressionUnit.Units.SuperAccountIdExpressionUnit.MakeAccountIdListProper(FixedAccountIdsMemo.Text);
    }

    public void FormShow(object Sender) {
      FixedAccountIdsMemo.Text = FCOATAccountIds.AccountIds;
      UpdateUiForAddresses();
    }

    public void DeleteButtonClick(object Sender) {
      if (AddressListBox.ItemIndex >= 0) {
        FCOATAccountIds.Delete(AddressListBox.ItemIndex);
        UpdateUiForAddresses();
      }
    }

    internal void UpdateUiForAddresses() {
      AddressListBox.Clear();
      for (int I = 0; I <= FCOATAccountIds.Count - 1; I++) {
        AddressListBox.Items.Add(FCOATAccountIds[I].Caption);
      }
    }

    [TMethod(4u)]
    public static bool ShowDlg(TEditAccountIdsForm.Meta Self, TTaQueryManager TaQueryManager, TCoatType CoatType, TAccountIdList COATAccountIds) {
      TEditAccountIdsForm EditAccountIdsForm;
      bool Result = false;
      EditAccountIdsForm = new TEditAccountIdsForm(null);
      // The copy is created before the try block and freed in the finally block, along with the
      // form.
      EditAccountIdsForm.FCOATAccountIds = new TAccountIdList();
      try {
        EditAccountIdsForm.FTaQueryManager = TaQueryManager;
        EditAccountIdsForm.FCoatType = CoatType;
        // The form edits this copy; the caller's list receives the edits only through the Assign
        // below, on OK.
        EditAccountIdsForm.FCOATAccountIds.Assign(COATAccountIds);
        if (EditAccountIdsForm.ShowModal() == (int)TModalResult.mrOk) {
          COATAccountIds.Assign(EditAccountIdsForm.FCOATAccountIds);
          Result = true;
        }
      } finally {
        EditAccountIdsForm.FCOATAccountIds.Free();
        EditAccountIdsForm.Free();
      }
      return Result;
    }
  }
}
