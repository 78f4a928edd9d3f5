/*
 * A frame that holds a list of account ids, shows it in a memo and lets the user change it in
 * three ways: by typing into the memo, by appending accounts picked in the selection dialog, or
 * through the edit dialog. Init must run before use. It copies the caller's list into the frame's
 * own list, sets the captions, and enables the select button only when the chart-of-accounts type
 * matching CoatType is active. After each change, UpdateUI rebuilds the memo from the list and
 * sets which controls are enabled. Only the edit-dialog path raises OnChange. The frame owns its
 * list and frees it in Destroy.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace AccountIdsFrameUnit
{
	public class TAccountIdsFrame : TFrame
	{
		public TMemo COATAccountIdsMemo;
		public TButton SelectCOATAccountIdInAccountIdListButton;
		public TButton ClearCOATAccountIdButton;
		public TLabel NewCOATAccountIdLabel;
		public TButton ChangeButton;

		internal AccountIdExpressionUnit.TCoatType FCoatType;
		internal AccountIdExpressionUnit.TAccountIdList FCOATAccountIds;
		internal TaQueryManagerUnit.TTaQueryManager FTaQueryManager;
		internal TNotifyEvent FOnChange;
		
		public void SelectCOATAccountIdInAccountIdListButtonClick(object Sender)
		{
			// The list is edited in place. The result is true only for OK with a non-empty
			// selection, so the memo is refreshed only then, and OnChange is not raised on this
			// path.
			if (ChooseFromAccountList(this, FTaQueryManager, FCOATAccountIds))
			{
				UpdateUI();
			}
		}

		public void ClearCOATAccountIdButtonClick(object Sender)
		{
			Clear();
		}

		public void ChangeButtonClick(object Sender)
		{
			if (EditAccountIdsDlgUnit.TEditAccountIdsForm.ShowDlg(EditAccountIdsDlgUnit.TEditAccountIdsForm.Meta.Instance, FTaQueryManager, FCoatType, FCOATAccountIds))
			{
				UpdateUI();
				DoChange();
			}
		}
		
		public void COATAccountIdsMemoChange(object Sender)
		{
			// When the list has field items, the memo shows their captions and UpdateUI disables
			// it, so its text is not written back as plain ids.
			if (!FCOATAccountIds.HasFields())
			{
                FCOATAccountIds.AccountIds = COATAccountIdsMemo.Text;
				ClearCOATAccountIdButton.Enabled = !FCOATAccountIds.IsEmpty();
			}
		}

		internal void UpdateUI()
		{
			int i;
			string tempCaption;

			// The memo gets the plain id text first, then each item's caption on its own line. A
			// line break is added only when something comes before, so empty id text with items A
			// and B gives "A\r\nB".
			tempCaption = FCOATAccountIds.AccountIds;
			for (i = 0; i <= FCOATAccountIds.Count - 1; i++)
			{
				if (tempCaption != "")
				{
					tempCaption += "\r\n";
				}
				
				tempCaption += FCOATAccountIds[i].Caption;
			}

			COATAccountIdsMemo.Text = tempCaption;

			COATAccountIdsMemo.Enabled = !FCOATAccountIds.HasFields();
			ClearCOATAccountIdButton.Enabled = !FCOATAccountIds.IsEmpty();
		}

		internal void DoChange()
		{
			if (FOnChange != null)
			{
				FOnChange(this);
			}
		}

		internal AccountIdExpressionUnit.TAccountIdList GetCOATAccountIds()
		{
			// With no items in the list, the memo text is normalized and stored before it is
			// returned, so a caller reading COATAccountIds also gets ids that were typed in.
			// UpdateUI then shows the normalized text.
			if (FCOATAccountIds.Count == 0)
			{
				FCOATAccountIds.AccountIds = SuperAccountIdExpressionUnit.Units.SuperAccountIdExpressionUnit.MakeAccountIdListProper(COATAccountIdsMemo.Text);
				UpdateUI();
			}

			return FCOATAccountIds;
		}

		public TAccountIdsFrame(System.ComponentModel.Component AOwner)
            : base(AOwner)
        {
            FCOATAccountIds = new AccountIdExpressionUnit.TAccountIdList();
        }
        
        public override void Destroy()
        {
            // The Disposed_ guard turns a second Destroy into a no-op, so the owned list is freed
            // only once.
            if (!Disposed_)
            {
                FCOATAccountIds.Free();
                base.Destroy();
                Disposed_ = true;
            }
        }

        public void Init(TaQueryManagerUnit.TTaQueryManager TaQueryManager, string AccountIdLabel, string SelectButtonCaption, string ClearButtonCaption, string ChangeButtonCaption, AccountIdExpressionUnit.TCoatType CoatType, AccountIdExpressionUnit.TAccountIdList COATAccountIds)
        {
            FTaQueryManager = TaQueryManager;
            NewCOATAccountIdLabel.Caption = AccountIdLabel;
			SelectCOATAccountIdInAccountIdListButton.Caption = SelectButtonCaption;
			ClearCOATAccountIdButton.Caption = ClearButtonCaption;
			ChangeButton.Caption = ChangeButtonCaption;
			FCoatType = CoatType;
			FCOATAccountIds.Assign(COATAccountIds);
			// The select button is usable only for a ctNew type with the new chart active, or a
			// ctOld type with the old chart active; every other combination disables it.
			SelectCOATAccountIdInAccountIdListButton.Enabled = (((CoatType == AccountIdExpressionUnit.TCoatType.ctNew) && FTaQueryManager.NewChartOfAccountsTypeActive()) || ((CoatType == AccountIdExpressionUnit.TCoatType.ctOld) && FTaQueryManager.OldChartOfAccountsTypeActive()));
			UpdateUI();
		}
		
		public void Clear()
		{
			FCOATAccountIds.Clear();
			UpdateUI();
		}

        [System.ComponentModel.Browsable(false)]
        public AccountIdExpressionUnit.TAccountIdList COATAccountIds
        {
			get
			{
				return GetCOATAccountIds();
			}
		}


		/// <summary>
		/// When the current ids normalize to empty, the selection replaces them. Otherwise the
		/// selection is appended after a line break and the whole text is normalized again. The
		/// result is true only when the dialog returns mrOk with a non-empty selection; in every
		/// other case AccountIds is left untouched.
		/// </summary>
		public static bool ChooseFromAccountList(TAccountIdsFrame Self, TaQueryManagerUnit.TTaQueryManager TaQueryManager, AccountIdExpressionUnit.TAccountIdList AccountIds)
		{
			bool Result;
			string AccountIdList;
			
			Result = false;
			if (TaSelectAccountsFormUnit.TTaSelectAccountsForm.ShowSelectAccountsForm(TaQueryManager, AccountIds.AccountIds, out AccountIdList) == Controls.mrOk)
			{
				if (AccountIdList != SysUtils.EmptyStr)
				{
					Result = true;
					if (SuperAccountIdExpressionUnit.Units.SuperAccountIdExpressionUnit.MakeAccountIdListProper(AccountIds.AccountIds) == SysUtils.EmptyStr)
					{
						AccountIds.AccountIds = SuperAccountIdExpressionUnit.Units.SuperAccountIdExpressionUnit.MakeAccountIdListProper(AccountIdList);
					}
					else
					{
						AccountIds.AccountIds = SuperAccountIdExpressionUnit.Units.SuperAccountIdExpressionUnit.MakeAccountIdListProper(AccountIds.AccountIds + "\r\n" + AccountIdList);
					}
				}
			}

			return Result;
		}
		
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnChange()
		{
			return FOnChange;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnChange(TNotifyEvent Value)
		{
			FOnChange = Value;
		}
		
		/// <summary>
		/// The event keeps a single handler: add replaces any earlier handler instead of combining
		/// them, and remove clears it whichever handler is passed.
		/// </summary>
		public event TNotifyEvent OnChange
		{
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add  { set_OnChange(value); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { set_OnChange(null); }
        }
	}
}
