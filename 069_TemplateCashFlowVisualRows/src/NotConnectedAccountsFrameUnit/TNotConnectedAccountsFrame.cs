/*
 * Shows the accounts that a main account list reports as not connected to any row, one list view
 * item per account, with name and three formatted value columns, and lets the user move them into
 * a row by dragging or through a row chooser dialog. The frame observes the account list,
 * rebuilding on not-connected changes and pausing during begin/end update batches, and it observes
 * each shown account so that value changes refresh that item in place. FNotConnectedList and the
 * list view items stay index-aligned, which FindAccount and GetAccountInterval rely on.
 * Per-account observers are detached before any rebuild or batch and re-attached afterwards.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using MainAccountListUnit;
using AccountRows;
using AccountRowManagerDragObjectUnit;
using ChooseRowManagerRowsFormUnit;
using SortedObjectListUnit;
using RowAccountUnit;
using AccountRowManagerTypes;
using SimpleObjects;
using AccountVisualRows;
using CustomVisualRows;

namespace NotConnectedAccountsFrameUnit
{
	[TUnitName("NotConnectedAccountsFrameUnit")]
	public class TNotConnectedAccountsFrame : TFrame, IMainAccountListObserver
	{
		/// <summary>
		/// Supplies the row manager that targets, validation and visibility rules come from; when
		/// unset, ConnectAccounts does nothing and UpdateList works as if there were no manager.
		/// </summary>
		public delegate TDataRowManager TGetDataRowManagerEvent();

		public TListView ListView;
		public TPanel ButtonPanel;
		public TButton ConnectButton;
		internal IMainAccountList FAccountList;
		internal TSortedObjectList FNotConnectedList;
		/// <summary>
		/// Nesting depth of update batches; while above zero, UpdateList returns without doing
		/// anything.
		/// </summary>
		internal int FUpdateCounter;
		internal TGetDataRowManagerEvent FOnGetDataRowManager;
		/// <summary>
		/// Set only while the chooser dialog of ConnectAccounts is open, so rows can be tested
		/// against a drag of the selected accounts.
		/// </summary>
		internal TAccountRowManagerDragObject FValidationDragObject;

		/// <summary>
		/// With no items selected the interval is empty and no account-interval drag object is
		/// created.
		/// </summary>
		public void ListViewStartDrag(Object Sender, ref TDragObject DragObject)
		{
			string S;
			S = GetAccountInterval();
			if (S != "")
				DragObject = new TAccountRowManagerDragObject(((TControl) Sender), TAccountRowManagerDragKind.armdkAccountIntervals, new TStringObject(S), true);
		}

		public void ConnectButtonClick(Object Sender)
		{
			ConnectAccounts();
		}

		/// <summary>
		/// Accepts only an account row being dragged in from another control; drags that start in
		/// this list view are refused.
		/// </summary>
		public void ListViewDragOver(Object Sender, Object Source, int X, int Y, TDragState State, ref bool Accept)
		{
			Accept = Source is TAccountRowManagerDragObject;
			if (Accept)
			{
				TAccountRowManagerDragObject DragObject;
				DragObject = ((TAccountRowManagerDragObject) Source);
				if (!Object.Equals(DragObject.Control, ListView))
					Accept = DragObject.Data is TVisualAccountRow;
				else
					Accept = false;
			}
		}

		/// <summary>
		/// Relies on ListViewDragOver having accepted the source, so both casts hold; the account
		/// is removed from the data row that owns its parent visual row.
		/// </summary>
		public void ListViewDragDrop(Object Sender, Object Source, int X, int Y)
		{
			TVisualAccountRow Row;
			Row = ((TVisualAccountRow) (((TAccountRowManagerDragObject) Source)).Data);
			if ((Row.Parent is TVisualRow) && (((TVisualRow) Row.Parent).DataRow is TDataRow))
			{
				TDataRow DataRow;
				DataRow = ((((TVisualRow) Row.Parent).DataRow) as TDataRow);
				DataRow.RowManager.RemoveAccount(Row.RowAccount.AccountId, Row.RowAccountList, DataRow);
			}
		}

		/// <summary>
		/// Compares position by position, so the same accounts in a different order count as
		/// different; two empty lists are equal.
		/// </summary>
		internal bool Equal(TSortedObjectList List1, TSortedObjectList List2)
		{
			int I;
			I = 0;
			Boolean Result = List1.Count == List2.Count;
			while (Result && I < List1.Count)
			{
				Result = Equals(List1[I], List2[I]);
				I++;
			}
			return Result;
		}

		/// <summary>
		/// Keeps the first two columns and drops any extra ones before adding the three value
		/// columns, so repeated calls do not stack duplicate columns.
		/// </summary>
		internal void InitColumns()
		{
			TListColumn Column;
			while (ListView.Columns.Count > 2)
				ListView.Columns.Delete(ListView.Columns.Count - 1);
			Column = ListView.Columns.Add();
			Column.Width = 100;
			Column.Caption = Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(AccountRowManagerStrings.Units.AccountRowManagerStrings), "AccountRowManagerStrings:ThisYearValueHeader");
			Column.Alignment = TAlignment.taRightJustify;
			Column = ListView.Columns.Add();
			Column.Width = 100;
			Column.Caption = Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(AccountRowManagerStrings.Units.AccountRowManagerStrings), "AccountRowManagerStrings:DifferenceValueHeader");
			Column.Alignment = TAlignment.taRightJustify;
			Column = ListView.Columns.Add();
			Column.Width = 100;
			Column.Caption = Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(AccountRowManagerStrings.Units.AccountRowManagerStrings), "AccountRowManagerStrings:LastYearValueHeader");
			Column.Alignment = TAlignment.taRightJustify;
		}

		/// <summary>
		/// Account observers are detached while FAccountList and FNotConnectedList still refer to
		/// the old list; UpdateList(true) then rebuilds without detaching them a second time.
		/// </summary>
		internal void SetAccountList(IMainAccountList Value)
		{
			if (FAccountList != null)
			{
				RemoveAccountObservers();
				FAccountList.RemoveObserver(this);
			}
			FAccountList = Value;
			if (FAccountList != null)
			{
				FAccountList.AddObserver(this);
				InitColumns();
				UpdateList(true);
			}
		}

		/// <summary>
		/// Linear search by equality; returns -1 when the account is not listed.
		/// </summary>
		internal int FindAccount(TRowAccount Account)
		{
			int Result = -1;
			int I;
			for (I = 0; I < FNotConnectedList.Count; I++)
			{
				if (Equals(FNotConnectedList[I], Account))
				{
					Result = I;
					break;
				}
			}
			return Result;
		}

		/// <summary>
		/// Add is true only for a fresh item, which needs its four sub-items created; refreshes of
		/// an existing item pass false and overwrite them.
		/// </summary>
		internal void InitRow(TListItem Item, TRowAccount RowAccount, bool Add)
		{
			Item.Caption = RowAccount.AccountId;
			if (Add)
			{
				Item.SubItems.Add("");
				Item.SubItems.Add("");
				Item.SubItems.Add("");
				Item.SubItems.Add("");
			}
			Item.SubItems[0] = RowAccount.AccountName;
			// Thousands grouping, no decimals, minus on negatives; with Values[0] = 1500 and
			// Values[1] = 1200 the columns read 1,500, -300 and 1,200.
			Item.SubItems[1] = SysUtils.FormatFloat(",0;-,0", (double) RowAccount.Values[0]);
			Item.SubItems[2] = SysUtils.FormatFloat(",0;-,0", (double) (RowAccount.Values[1] - RowAccount.Values[0]));
			Item.SubItems[3] = SysUtils.FormatFloat(",0;-,0", (double) RowAccount.Values[1]);
		}

		internal void UpdateList(bool NewList)
		{
			TSortedObjectList NewNotConnectedList;
			TDataRowManager DataRowManager;
			int I;
			String Selected = "";
			// During a batch the rebuild is deferred; EndUpdate calls UpdateList(true) once the
			// counter is back to zero.
			if (FUpdateCounter <= 0)
			{
				if (FAccountList != null)
				{
					NewNotConnectedList = new TSortedObjectList();
					NewNotConnectedList.OwnsObjects = false;
					NewNotConnectedList.Assign(FAccountList.GetNotConnected());
					if (OnGetDataRowManager != null)
						DataRowManager = OnGetDataRowManager();
					else
						DataRowManager = null;
					// Walks backwards so Delete(I) does not shift entries not yet visited. An
					// account with no values and no ledger is dropped unless the row manager's
					// metadata marks it visible; without a manager or metadata it is always
					// dropped.
					for (I = NewNotConnectedList.Count - 1; I >= 0; I--)
					{
						if ( !((TRowAccount) NewNotConnectedList[I]).Values.HasValues() && !((TRowAccount) NewNotConnectedList[I]).LedgerExists)
						{
							if ((DataRowManager != null) && (DataRowManager.RowAttributesMetaData != null))
							{
								if ( !DataRowManager.RowAttributesMetaData.GetAccountRowVisible(null, (TRowAccount) NewNotConnectedList[I]))
									NewNotConnectedList.Delete(I);
							}
							else
								NewNotConnectedList.Delete(I);
						}
					}
					// Observers are re-attached only when the list is rebuilt. With NewList true,
					// the caller has already detached them, so they are not removed a second
					// time.
					if (NewList || ( !Equal(NewNotConnectedList, FNotConnectedList)))
					{
						if ( !NewList)
							RemoveAccountObservers();
						// Copies the references only, so the accounts stay shared with the account
						// list.
						FNotConnectedList.Assign(NewNotConnectedList);
						ListView.Items.Count = FAccountList.GetNotConnected().Count;
						ListView.Items.BeginUpdate();
						try
						{
							TListItem ListItem;
							// Stores the caption of the item just above the selection, or a marker
							// if the first item was selected, so the selection can be placed near
							// its old position even when the selected account is gone.
							if (NewList)
							{
								ListItem = ListView.Selected;
								if (ListItem != null)
									if (ListItem.Index == 0)
										Selected = "TopItem";
									else if (ListItem.Index > 0 && ListItem.Index < ListView.Items.Count)
									{
										ListItem = ListView.Items[ListItem.Index - 1];
										Selected = ListItem.Caption;
									}
							}
							ListView.Clear();
							for (I = 0; I < FNotConnectedList.Count; I++)
								InitRow(ListView.Items.Add(), ((TRowAccount) FNotConnectedList[I]), true);
							if (NewList && Selected != "")
							{
								if (Selected == "TopItem")
									ListItem = ListView.TopItem;
								else
									ListItem = ListView.FindCaption(0, Selected, false, true, false);
								if (ListItem != null)
								{
									// Scrolling to the last item first makes the next MakeVisible
									// scroll upwards, placing the chosen item near the top of the
									// view.
									ListView.Items[ListView.Items.Count - 1].MakeVisible(false);
									// Selects the item after the remembered one, unless that one
									// is last; for example, with index 3 selected, the caption at
									// index 2 is remembered and index 3 of the rebuilt list gets
									// selected.
									if (Selected != "TopItem" && ListItem.Index < ListView.Items.Count - 1)
										ListItem = ListView.Items[ListItem.Index + 1];
									ListItem.Selected = true;
									ListItem.MakeVisible(false);
								}
							}
						}
						finally
						{
							ListView.Items.EndUpdate();
						}
						// Attaches observers to the accounts now shown, matching the detach done
						// earlier in this call or by the caller.
						AddAccountObservers();
					}
					// The temporary list does not own its accounts, so freeing it leaves them
					// alive.
					NewNotConnectedList.Free();
				}
				else
					ListView.Items.Count = 0;
			}
		}

		/// <summary>
		/// Only the outermost call detaches observers; with two nested batches the first EndUpdate
		/// only decrements and the second rebuilds. An EndUpdate with no open batch is ignored.
		/// </summary>
		internal void BeginUpdate()
		{
			if (FUpdateCounter == 0)
				RemoveAccountObservers();
			FUpdateCounter++;
		}

		internal void EndUpdate()
		{
			if (FUpdateCounter > 0)
			{
				FUpdateCounter--;
				if (FUpdateCounter == 0)
					UpdateList(true);
			}
		}

		/// <summary>
		/// Each account gets two observers, a value-change one and a general change one, and both
		/// end in InitRow for that account's item.
		/// </summary>
		internal void AddAccountObservers()
		{
			int I;
			TRowAccount Account;
			for (I = 0; I < FNotConnectedList.Count; I++)
			{
				Account = ((TRowAccount) FNotConnectedList[I]);
				Account.AddObserver(new TValueChangedNotification(ValueChangedNotification));
				Account.AddObserver(new TChangedNotification(ChangedNotification));
			}
		}

		/// <summary>
		/// Uses new delegate instances; removal works because .NET delegates compare equal when
		/// they bind the same method on the same target.
		/// </summary>
		internal void RemoveAccountObservers()
		{
			int I;
			TRowAccount Account;
			for (I = 0; I < FNotConnectedList.Count; I++)
			{
				Account = ((TRowAccount) FNotConnectedList[I]);
				Account.RemoveObserver(new TValueChangedNotification(ValueChangedNotification));
				Account.RemoveObserver(new TChangedNotification(ChangedNotification));
			}
		}

		/// <summary>
		/// Commands other than these three are ignored.
		/// </summary>
		internal void MainAccountListNotify(TMainAccountListCommand Command)
		{
			switch (Command)
			{
				case TMainAccountListCommand.malcNotConnectedChanged: 
					UpdateList(false);
					break;
				case TMainAccountListCommand.malcBeginUpdate: 
					BeginUpdate();
					break;
				case TMainAccountListCommand.malcEndUpdate: 
					EndUpdate();
					break;
			}
		}

		void IMainAccountListObserver.MainAccountListNotify(TMainAccountListCommand Command)
		{
			MainAccountListNotify(Command);
		}

		internal void ValueChangedNotification(Object Sender, TARMValues OldValues, TARMValues NewValues)
		{
			int Index;
			TRowAccount Row;
			Row = ((TRowAccount) Sender);
			Index = FindAccount(Row);
			// The index check keeps a notification from touching an item the list view does not
			// have.
			if ((Index != -1) && (Index < ListView.Items.Count))
				InitRow(ListView.Items[Index], Row, false);
		}

		internal void ChangedNotification(TChangedCommand Command, Object Sender, Object Data)
		{
			// Only value changes are handled; other change commands leave the item as it is.
			if (Command == TChangedCommand.chcValueChanged)
			{
				int Index;
				TRowAccount Row;
				Row = ((TRowAccount) Sender);
				Index = FindAccount(Row);
				if ((Index != -1) && (Index < ListView.Items.Count))
					InitRow(ListView.Items[Index], Row, false);
			}
		}

		/// <summary>
		/// Joins the ids of the selected items with commas, for example 4000,4010, by reading
		/// FNotConnectedList at each selected item's index.
		/// </summary>
		internal string GetAccountInterval()
		{
			int I;
			String Result = "";
			for (I = 0; I < ListView.Items.Count; I++)
			{
				if (ListView.Items[I].Selected)
				{
					if (Result != "")
						Result += ",";
					Result += (FNotConnectedList[I] as TRowAccount).AccountId;
				}
			}
			return Result;
		}

		/// <summary>
		/// Opens the chooser for a single row, accepting only rows that would take a drag of the
		/// selected accounts, then adds the accounts to the one chosen row.
		/// </summary>
		internal void ConnectAccounts()
		{
			if (OnGetDataRowManager != null)
			{
				TChooseRowManagerRowsForm.TOptions RowManagerOptions;
				TDataRowManager DataRowManager;
				TDataRow Target;
				string AccountInterval;
				DataRowManager = OnGetDataRowManager();
				if (DataRowManager != null)
				{
					AccountInterval = GetAccountInterval();
					if (AccountInterval != "")
					{
						FValidationDragObject = new TAccountRowManagerDragObject(this, TAccountRowManagerDragKind.armdkAccountIntervals, new TStringObject(AccountInterval), true);
						TStringList Targets;
						Targets = new TStringList();
						RowManagerOptions = new TChooseRowManagerRowsForm.TOptions();
						try
						{
							RowManagerOptions.AddRowManager(DataRowManager);
							RowManagerOptions.MultiSelection = TChooseRowMultiSelection.msNone;
							RowManagerOptions.ShowRowKinds = new TChooseRowKinds();
							RowManagerOptions.set_OnValidateSelection(ValidateSelectionEvent);
							if (TChooseRowManagerRowsForm.Execute(Targets, RowManagerOptions) && Targets.Count == 1)
							{
								Target = ((TDataRow) DataRowManager.FindRow(Targets[0]));
								DataRowManager.AddAccounts(AccountInterval, Target);
							}
						}
						finally
						{
							Targets.Free();
							RowManagerOptions.Free();
							// FreeAndNil takes an object by reference, so the field goes through a
							// local and ends up null, which makes ValidateSelectionEvent reject
							// every row afterwards.
							object DragObject = FValidationDragObject; SysUtils.FreeAndNil(ref DragObject); FValidationDragObject = DragObject as TAccountRowManagerDragObject;
						}
					}
				}
			}
		}

		/// <summary>
		/// A row is valid only while a validation drag object exists and the row's DragOver result
		/// for it is nonzero.
		/// </summary>
		internal bool ValidateSelectionEvent(TCustomVisualRow Row)
		{
			bool Result;
			if ((FValidationDragObject == null) || Row.DragOver(FValidationDragObject) == 0)
				Result = false;
			else
				Result = true;
			return Result;
		}

		internal void SetOnGetDataRowManager(TGetDataRowManagerEvent Value)
		{
			FOnGetDataRowManager = Value;
			// The connect button panel is shown only when a row manager callback is set, since
			// ConnectAccounts needs one.
			ButtonPanel.Visible = FOnGetDataRowManager != null;
		}

		public TNotConnectedAccountsFrame(Component AOwner) : base(AOwner)
		{
			FNotConnectedList = new TSortedObjectList();
			// The list must not free the accounts it holds.
			FNotConnectedList.OwnsObjects = false;
		}

		/// <summary>
		/// Setting AccountList to null first detaches all observers while the list still exists;
		/// the Disposed_ flag makes a second call a no-op.
		/// </summary>
		public override void Destroy()
		{
			if ( ! Disposed_)
			{
				AccountList = null;
				object List = FNotConnectedList; SysUtils.FreeAndNil(ref List); FNotConnectedList = List as TSortedObjectList;
				base.Destroy();
				Disposed_ = true;
			}
		}

		[Browsable(false)]
		public IMainAccountList AccountList
		{
			get
			{
				return FAccountList;
			}

			// Assigning here detaches from the old list and, for a non-null value, attaches and
			// rebuilds the view.
			set
			{
				SetAccountList(value);
			}
		}

		[Browsable(false)]
		public TGetDataRowManagerEvent OnGetDataRowManager
		{

			[MethodImpl(MethodImplOptions.Synchronized)] 
			get
			{
				return FOnGetDataRowManager;
			}

			[MethodImpl(MethodImplOptions.Synchronized)] 
			set
			{
				SetOnGetDataRowManager(value);
			}

		}
	}
}
