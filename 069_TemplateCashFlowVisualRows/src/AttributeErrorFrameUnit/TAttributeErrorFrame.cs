/*
 * Shows the problems of a visual row manager as a check list. When enabled, and the manager's data
 * row manager is an AccountRows.TDataRowManager with an account list, the list starts with
 * accounts connected to multiple rows. Attribute errors follow, filtered by the include and
 * exclude attribute id lists. Ticking or clearing an item writes the state back to its object.
 * SetRowManager subscribes the frame as an observer, and manager notifications call UpdateList.
 * UpdateList rebuilds the list only when EqualLists finds that the list box differs from the
 * manager's current data.
 */
using System;
using Borland.Vcl;
using Microsoft.Win32;

using System.Runtime.InteropServices;
using Borland.Delphi;

namespace AttributeErrorFrameUnit
{
	#region  TAttributeErrorFrame
	[Borland.Delphi.TUnitNameAttribute("AttributeErrorFrameUnit")]
	public class TAttributeErrorFrame : TFrame
	{
		/// <summary>
		/// Account items store the check state directly as ErrorValidation. Attribute error items
		/// store its inverse in Ignore, so a checked error is still reported. Items holding any
		/// other object are left unchanged.
		/// </summary>
		public void CheckListBoxClickCheck(System.Object Sender)
		{
			System.Object o = CheckListBox.Items.get_Objects(CheckListBox.ItemIndex);
			if (o is RowAccountUnit.TRowAccount)
				((RowAccountUnit.TRowAccount) o).ErrorValidation = CheckListBox.get_Checked(CheckListBox.ItemIndex);
			else
				if (o is RowAttributeUnit.TAttributeError)
				((RowAttributeUnit.TAttributeError) o).Ignore =  !  CheckListBox.get_Checked(CheckListBox.ItemIndex);
		}
		
		/// <summary>
		/// DragObject is replaced only when GetDragDropObject returns one, so dragging an account
		/// item keeps the default drag object.
		/// </summary>
		public void CheckListBoxStartDrag(System.Object Sender, ref TDragObject DragObject)
		{
			AccountRowManagerDragObjectUnit.TAccountRowManagerDragObject DragDropObject = GetDragDropObject();
			if (DragDropObject != null)
				DragObject =  DragDropObject; 
		}
		
		public TCheckListBox CheckListBox;
		
		internal CustomVisualRows.TCustomVisualRowManager FRowManager;
		/// <summary>
		/// The frame unsubscribes from the old manager before replacing it, then subscribes to the
		/// new one. Passing null leaves no subscription, and UpdateList then clears the list.
		/// </summary>
		internal void SetRowManager([System.Runtime.InteropServices.In] CustomVisualRows.TCustomVisualRowManager Value)
		{
			if (FRowManager != null)
				FRowManager.RemoveObserver(new CustomVisualRows.TVisualRowManagerNotification(VisualRowManagerNotification));
			FRowManager = Value;
			if (FRowManager != null)
				FRowManager.AddObserver(new CustomVisualRows.TVisualRowManagerNotification(VisualRowManagerNotification));
			UpdateList();
		}
		
		/// <summary>
		/// Compares the list box position by position with the layout UpdateList builds: account
		/// items first, then errors. For each item it checks the object, the caption and the check
		/// state. Example: with 2 multi-connected accounts and 3 errors the list must hold 5 items,
		/// and error k is compared with item 2 + k.
		/// </summary>
		internal bool EqualLists()
		{
			int i = 0;
			RowAttributeUnit.TAttributeError A;
			bool Result;
			int j;
			if (IncludeDuplicateAccounts && ((AccountRows.TDataRowManager) FRowManager.DataRowManager).AccountList != null)
			{
				SortedObjectListUnit.TSortedObjectList A2 = ((AccountRows.TDataRowManager) FRowManager.DataRowManager).AccountList.GetMultipleConnected();
				Result = CheckListBox.Count == FRowManager.AttributeErrors.Count + A2.Count;
				while (Result && i < A2.Count)
				{
					RowAccountUnit.TRowAccount RowAccount = (RowAccountUnit.TRowAccount) A2.get_Items(i);
					Result = object.Equals(CheckListBox.Items.get_Objects(i), RowAccount) && System.String.Compare(CheckListBox.Items.get_Strings(i), AccountErrorCaption(RowAccount)) == 0 && object.Equals(CheckListBox.get_Checked(i), RowAccount.ErrorValidation);
					i++;
				}
				// j is the number of account items ahead of the errors, so i - j indexes
				// AttributeErrors.
				j = i;
			}
			else
			{
				Result = CheckListBox.Count == FRowManager.AttributeErrors.Count;
				j = 0;
			}
			
			while (Result && i - j < FRowManager.AttributeErrors.Count)
			{
				A = FRowManager.AttributeErrors[i - j];
				Result = CheckListBox.Count > i && object.Equals(CheckListBox.Items.get_Objects(i), A) && System.String.Compare(CheckListBox.Items.get_Strings(i), A.Caption) == 0 && object.Equals(CheckListBox.get_Checked(i), ( ! A.Ignore));
				i++;
			}
			
			return Result;
		}
		
		/// <summary>
		/// Chooses one of two resource format strings, depending on whether the account has values,
		/// and fills in the account id and name. EqualLists calls this same method, so its captions
		/// match the ones UpdateList adds.
		/// </summary>
		internal System.String AccountErrorCaption(RowAccountUnit.TRowAccount RowAccount)
		{
			if (RowAccount.Values.HasValues())
				return Borland.Vcl.Units.SysUtils.Format(Borland.Delphi.Units.System.LoadResString(typeof(AccountRowManagerStrings.Units.AccountRowManagerStrings), "AccountRowManagerStrings:AccountOnMultipleRowsWithValue"), new object[] { RowAccount.AccountId, RowAccount.AccountName });
			else
				return Borland.Vcl.Units.SysUtils.Format(Borland.Delphi.Units.System.LoadResString(typeof(AccountRowManagerStrings.Units.AccountRowManagerStrings), "AccountRowManagerStrings:AccountOnMultipleRows"), new object[] { RowAccount.AccountId, RowAccount.AccountName });
		}
		
		/// <summary>
		/// On vrmcDestroying the manager is dropped through the RowManager property, which also
		/// unsubscribes the frame. Update-all and attribute-error changes rebuild the list, and any
		/// other command is ignored.
		/// </summary>
		internal void VisualRowManagerNotification(CustomVisualRows.TVisualRowManagerCommand aCommand, CustomVisualRows.TCustomVisualRow aData)
		{
			switch (aCommand)
			{
				case CustomVisualRows.TVisualRowManagerCommand.vrmcDestroying: 
					RowManager = null;
					break;
				
				case CustomVisualRows.TVisualRowManagerCommand.vrmcUpdateAll: 
					UpdateList();
					break;
				
				case CustomVisualRows.TVisualRowManagerCommand.vrmcAttributeErrorsChanged: 
					UpdateList();
					break;
				
			}
		}
		
		/// <summary>
		/// Sorted lists of attribute ids, owned by the frame and freed in Destroy. When the include
		/// list is not empty it decides alone; otherwise the exclude list removes ids.
		/// </summary>
		internal TStringList FExcludeAttributes;
		internal TStringList FIncludeAttributes;
		/// <summary>
		/// Holds only the requested setting; the IncludeDuplicateAccounts getter reports false when
		/// the data row manager is not a TDataRowManager.
		/// </summary>
		internal bool FIncludeDuplicateAccounts;
		/// <summary>
		/// Returns an armdkError drag object for a selected attribute-error item. It returns null
		/// when nothing is selected or the selected item is an account.
		/// </summary>
		public AccountRowManagerDragObjectUnit.TAccountRowManagerDragObject GetDragDropObject()
		{
			AccountRowManagerDragObjectUnit.TAccountRowManagerDragObject Result = null;
			if (CheckListBox.ItemIndex >= 0)
			{
				System.Object o = CheckListBox.Items.get_Objects(CheckListBox.ItemIndex);
				if (o is RowAttributeUnit.TAttributeError)
					Result = new AccountRowManagerDragObjectUnit.TAccountRowManagerDragObject(CheckListBox, AccountRowManagerDragObjectUnit.TAccountRowManagerDragKind.armdkError, o, false);
			}
			return Result;
		}
		
		/// <summary>
		/// Rebuilds between BeginUpdate and EndUpdate so the control repaints once, and skips the
		/// rebuild when EqualLists reports no difference.
		/// </summary>
		public void UpdateList()
		{
			if (FRowManager != null)
			{
				if ( ! EqualLists())
				{
					CheckListBox.Items.BeginUpdate();
					try
					{
						CheckListBox.Items.Clear();
						int i;
						RowAttributeUnit.TAttributeError A;
						RowAccountUnit.TRowAccount RowAccount;
						int i2;
						SortedObjectListUnit.TSortedObjectList AccountList;
						bool FIncludeAttributes = false;
						if (IncludeDuplicateAccounts && ((AccountRows.TDataRowManager) FRowManager.DataRowManager).AccountList != null)
						{
							AccountList = ((AccountRows.TDataRowManager) FRowManager.DataRowManager).AccountList.GetMultipleConnected();
							int iTo_ = AccountList.Count - 1;
							for (i = 0; i <= iTo_; i++)
							{
								RowAccount = (RowAccountUnit.TRowAccount) AccountList.get_Items(i);
								CheckListBox.Items.AddObject(AccountErrorCaption(RowAccount), RowAccount);
								// Account items start at index 0, so the loop index is also the
								// item index.
								CheckListBox.set_Checked(i, RowAccount.ErrorValidation);
							}
							i2 = AccountList.Count;
						}
						else
							i2 = 0;
						int iTo__ = FRowManager.AttributeErrors.Count - 1;
						for (i = 0; i <= iTo__; i++)
						{
							A = FRowManager.AttributeErrors[i];
							// Example: with IncludeAttributes holding A, only errors with id A are
							// listed. With an empty include list and ExcludeAttributes holding B,
							// every error except B is listed.
							if (IncludeAttributes.Count > 0)
								FIncludeAttributes = ! (IncludeAttributes.IndexOf(A.AttributeId) == - 1);
							else
								FIncludeAttributes = ExcludeAttributes.IndexOf(A.AttributeId) == - 1;
							if (FIncludeAttributes)
							{
								CheckListBox.Items.AddObject(A.Caption, A);
								// The check index is taken from the item count because
								// filtered-out errors leave gaps between the error index and the
								// item index.
								CheckListBox.set_Checked(CheckListBox.Items.Count - 1, ! A.Ignore);
							}
						}
					}
					finally
					{
						CheckListBox.Items.EndUpdate();
					}
				}
			}
			else
				CheckListBox.Items.Clear();
		}

		/// <summary>
		/// Duplicate accounts are included by default, and both filter lists start empty.
		/// </summary>
		public TAttributeErrorFrame(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			FIncludeDuplicateAccounts = true;
			FExcludeAttributes = new TStringList();
			FExcludeAttributes.Sorted = true;
			FIncludeAttributes = new TStringList();
			FIncludeAttributes.Sorted = true;
		}
		
		
		/// <summary>
		///  Clean up any resources being used.
		/// </summary>
		public override void Destroy()
		{
			
			// The Disposed_ flag makes repeated calls do nothing. RowManager is cleared first so
			// the observer is removed before the lists are freed.
			if (! Disposed_)
			{
				RowManager = null;
				FExcludeAttributes.Free();
				FIncludeAttributes.Free();
				base.Destroy();
				Disposed_ = true;
			}
		}
		
		
		#region Member Access
		
		#region RowManager (read-write)
		
		[System.ComponentModel.Browsable(false)]
		public CustomVisualRows.TCustomVisualRowManager RowManager
		{
			get
			{
				return FRowManager;
			}
			[param: System.Runtime.InteropServices.In]
			set
			{
				SetRowManager(value);
			}
		}
		#endregion RowManager
		
		#region IncludeDuplicateAccounts (read-write)
		
		internal  bool GetIncludeDuplicateAccounts()
		{
			bool Result = FIncludeDuplicateAccounts;
			if (FRowManager != null && ! (FRowManager.DataRowManager is AccountRows.TDataRowManager))
				Result = false;
			return Result;
		}
		
		[System.ComponentModel.Browsable(false)]
		public bool IncludeDuplicateAccounts
		{
			get
			{
				return GetIncludeDuplicateAccounts();
			}
			// The setter does not refresh the list; the new value takes effect on the next
			// UpdateList.
			set
			{
				FIncludeDuplicateAccounts = value;
			}
		}
		#endregion IncludeDuplicateAccounts
		
		#region IncludeAttributes (read)
		
		/// <summary>
		/// Returns the owned list for in-place editing; edits take effect on the next UpdateList.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public TStringList IncludeAttributes
		{
			get
			{
				return FIncludeAttributes;
			}
		}
		#endregion IncludeAttributes
		
		#region ExcludeAttributes (read)
		
		[System.ComponentModel.Browsable(false)]
		public TStringList ExcludeAttributes
		{
			get
			{
				return FExcludeAttributes;
			}
		}
		#endregion ExcludeAttributes
		#endregion Member Access
	}
	#endregion TAttributeErrorFrame
	
}
