/*
 * Shows and edits one account-id list inside a frame: Init copies the caller's list into
 * FAccountIdList, and each edit path (the list-picker callback, the edit dialog, or typing in the
 * memo) changes that copy and then calls UpdateUi to redraw the memo. Callers read the result back
 * through AccountIdList after CheckOkToClose has normalized the ids.
 */
using Borland.Vcl;
using Borland.Delphi;
using AccountIdExpressionUnit;
using EditAccountsFormUnit;
using TaQueryManagerUnit;

namespace AccountsFrameUnit
{
    [TUnitName("AccountsFrameUnit")]
    public partial class TAccountsFrame : TFrame
    {
        public TLabel AccountInfoLabel;
        public TButton ChooseFromListButton;
        public TButton EditAccountsDialogButton;
        public TMemo AccountTextMemo;
        internal TAccountIdList FAccountIdList;
        internal TTaQueryManager FTaQueryManager;
        /// <summary>
        /// Static callback shared by all frames; when it is null, ChooseFromListButtonClick does
        /// nothing. It receives the storage unit and the current ids by ref, and returns true when
        /// it changed them.
        /// </summary>
        public static TUpdateAccounts UpdateAccounts;
        public void ChooseFromListButtonClick(object Sender)
        {
            string Ids;
            if (UpdateAccounts != null)
            {
                Ids = FAccountIdList.AccountIds;
                if (TAccountsFrame.UpdateAccounts(FTaQueryManager.StorageUnit, ref Ids))
                {
                    FAccountIdList.AccountIds = Ids;
                    UpdateUi();
                }
            }
        }

        public void EditAccountsDialogButtonClick(object Sender)
        {
            if (TEditAccountsForm.ShowDialog(FTaQueryManager, FAccountIdList))
            {
                UpdateUi();
            }
        }

        public void AccountTextMemoExit(object Sender)
        {
            // When HasFields is true, UpdateUi makes the memo read-only and fills it from
            // GetAsText, so its text is not written back as ids.
            if (!FAccountIdList.HasFields())
            {
                FAccountIdList.AccountIds = AccountTextMemo.Lines.Text;
                UpdateUi();
            }
        }

        internal void UpdateUi()
        {
            AccountTextMemo.Lines.Text = AccountIdList.GetAsText();
            AccountTextMemo.ReadOnly = AccountIdList.HasFields();
            if (AccountTextMemo.ReadOnly)
                AccountTextMemo.Color = TColor.clBtnFace;
            else
                AccountTextMemo.Color = TColor.clWindow;
        }

        public void Init(TTaQueryManager TaQueryManager, TAccountIdList AccountIdList, string Caption)
        {
            FTaQueryManager = TaQueryManager;
            FAccountIdList = new TAccountIdList();
            FAccountIdList.Assign(AccountIdList);
            AccountInfoLabel.Caption = Caption;
            UpdateUi();
            // Scales only upward: at 144 pixels per inch the frame is scaled by 144/96 = 1.5,
            // while 96 or lower leaves it unchanged.
            if (Borland.Vcl.Units.Forms.Screen.PixelsPerInch > 96)
            {
                ChangeScale(Borland.Vcl.Units.Forms.Screen.PixelsPerInch, 96);
            }
        }

        public bool CheckOkToClose()
        {
            bool Result;
            // Rewrites the ids through MakeAccountIdListProper before the caller reads them; the
            // result is true in every case.
            FAccountIdList.AccountIds = SuperAccountIdExpressionUnit.Units.SuperAccountIdExpressionUnit.MakeAccountIdListProper(FAccountIdList.AccountIds);
            Result = true;
            return Result;
        }
        [System.ComponentModel.Browsable(false)]
        public TAccountIdList AccountIdList
        {
            get
            {
                return FAccountIdList;
            }
        }
        public @TAccountsFrame(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }
    }

}
