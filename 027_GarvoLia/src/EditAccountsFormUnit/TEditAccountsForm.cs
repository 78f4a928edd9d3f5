/*
 * Modal dialog that edits a copy of an account-id list in two parts: fixed ids typed in
 * FixedAccountsMemo or picked through a callback, and address entries shown in
 * AccountsAddressesListBox. ShowDialog copies the frame's UpdateAccounts callback into the
 * unit-level one and creates the form, and Init copies the caller's list into FAccountIdList. The
 * add, edit, delete and memo-exit handlers change only that copy and redraw through UpdateUi.
 * ShowDialog assigns the copy back to the caller's list only when the dialog closes with OK.
 */
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using AccountIdExpressionUnit;
using AccountsFrameUnit;
using EditAccountIdsAddressDlgUnit;
using HelpSystemUnit;
using IxreVo;
using TaQueryManagerUnit;

namespace EditAccountsFormUnit
{
    [TUnitName("EditAccountsFormUnit")]
    public partial class TEditAccountsForm : TForm
    {
        public TLabel FixedAccountsLabel;
        public TLabel AccountAddressesLabel;
        public TMemo FixedAccountsMemo;
        public TButton EditFromListButton;
        public TListBox AccountsAddressesListBox;
        public TButton AddButton;
        public TButton EditButton;
        public TButton DeleteButton;
        public TButton OkButton;
        public TButton CancelButton;
        public TButton HelpButton;
        internal bool FUseHelp;
        internal TAccountIdList FAccountIdList;
        internal TTaQueryManager FTaQueryManager;
        public void EditFromListButtonClick(object Sender)
        {
            string Ids;
            // The frame's callback is checked, but the unit-level copy is called; ShowDialog set
            // that copy from this same field before the form was shown.
            if (TAccountsFrame.UpdateAccounts != null)
            {
                Ids = FAccountIdList.AccountIds;
                if (Units.EditAccountsFormUnit.UpdateAccounts(FTaQueryManager.StorageUnit, ref Ids))
                {
                    FAccountIdList.AccountIds = Ids;
                    UpdateUi();
                }
            }
        }

        public void AddButtonClick(object Sender)
        {
            ICyveviaAddress Addr;
            Addr = null;
            // Addr starts null and is added only when the dialog returns true and hands back a
            // non-null address.
            if (TEditAccountIdsAddressForm.ShowDlg(TEditAccountIdsAddressForm.TChangeType.ctNew, ref Addr) && !(Addr == null))
            {
                FAccountIdList.Add(Addr);
                UpdateUi();
            }
        }

        public void EditButtonClick(object Sender)
        {
            int I;
            ICyveviaAddress Addr;
            I = AccountsAddressesListBox.ItemIndex;
            if (I >= 0)
            {
                Addr = FAccountIdList[I];
                if (TEditAccountIdsAddressForm.ShowDlg(TEditAccountIdsAddressForm.TChangeType.ctNew, ref Addr))
                {
                    FAccountIdList[I] = Addr;
                    AccountsAddressesListBox.Items[I] = GetAddrCaption(Addr);
                }
            }
        }

        public void DeleteButtonClick(object Sender)
        {
            int I;
            I = AccountsAddressesListBox.ItemIndex;
            if (I >= 0)
            {
                FAccountIdList.Delete(I);
                UpdateUi();
            }
        }

        public void FixedAccountsMemoExit(object Sender)
        {
            // The typed text becomes the ids, and UpdateUi then writes AccountIds back to the
            // memo, so the memo shows the list's own form of what was typed.
            FAccountIdList.AccountIds = FixedAccountsMemo.Lines.Text;
            UpdateUi();
        }

        public void FormCreate(object Sender)
        {
            FUseHelp = false;
        }

        public void HelpButtonClick(object Sender)
        {
            THelpSystem.ShowHelp("EditAccountsForm");
        }
        internal void Init(TTaQueryManager TaQueryManager, TAccountIdList AccountIdList)
        {
            FAccountIdList = new TAccountIdList();
            FAccountIdList.Assign(AccountIdList);
            FTaQueryManager = TaQueryManager;
            UpdateUi();
            CheckRemovalOfHelpButton();
        }

        internal void UpdateUi()
        {
            int I;
            FixedAccountsMemo.Lines.Text = FAccountIdList.AccountIds;
            // The list box is cleared and refilled in list order so each row index equals the
            // matching FAccountIdList index, which EditButtonClick and DeleteButtonClick rely on.
            AccountsAddressesListBox.Clear();
            {
                int _stop = FAccountIdList.Count - 1;
                for (I = 0; I <= _stop; I++)
                {
                    AccountsAddressesListBox.Items.Add(GetAddrCaption(FAccountIdList[I]));
                }
            }
        }

        internal void CheckRemovalOfHelpButton()
        {
            if (!FUseHelp)
            {
                HelpButton.Visible = false;
                // With Help hidden, OK takes Cancel's position and Cancel takes Help's. OK reads
                // Cancel's old Left before Cancel moves, so the order of these two lines matters.
                OkButton.Left = CancelButton.Left;
                CancelButton.Left = HelpButton.Left;
            }
        }

        internal string GetAddrCaption(ICyveviaAddress Addr)
        {
            string Result;
            // Wraps the caption in braces; for example, a caption Main becomes {Main}.
            Result = Borland.Vcl.Units.SysUtils.Format("{%s}", new object[] { Addr.Caption });
            return Result;
        }

        public static bool ShowDialog(TTaQueryManager TaQueryManager, TAccountIdList AccountIdList)
        {
            bool Result;
            TEditAccountsForm Form;
            Result = false;
            Units.EditAccountsFormUnit.UpdateAccounts = TAccountsFrame.UpdateAccounts;
            Form = new TEditAccountsForm(null);
            try
            {
                Form.Init(TaQueryManager, AccountIdList);
                if (Form.ShowModal() == Borland.Vcl.Units.Controls.mrOk)
                {
                    // On OK the edited copy replaces the caller's list, and on any other result
                    // the caller's list is left as it was. The form is freed in finally even if
                    // Init or ShowModal raises.
                    AccountIdList.Assign(Form.FAccountIdList);
                    Result = true;
                }
            }
            finally
            {
                Form.Free();
            }
            return Result;
        }

        public TEditAccountsForm(System.ComponentModel.Component AOwner)
            : base(AOwner)
        {
        }

        [TIdentifier("CreateNew")]
        public TEditAccountsForm(System.ComponentModel.Component AOwner, int Dummy = 0, [In] TCustomForm.__n0be0df517a220723ab663310 CreateMode = 0)
            : base(AOwner, Dummy, CreateMode)
        {
        }
    }
}
