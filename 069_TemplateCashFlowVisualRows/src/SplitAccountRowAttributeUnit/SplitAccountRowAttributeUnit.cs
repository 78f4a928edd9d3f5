/*
 * Supplies the context-menu entries that make, edit and remove an account split. It also provides
 * a proxy that finds a split's visual row in the row tree and a constructor that creates split
 * attributes by id. Each menu item is built for one role, split or remove. UpdateState must run
 * before a click, because it stores the row manager and the selected row that the click handlers
 * use. The split handler hands over to TSplitAccountRowAttribute.SplitWithDlg, and the remove
 * handler finds the split's unique id before it calls RemoveSplit.
 */
namespace SplitAccountRowAttributeUnit
{
	using System;
	using System.Reflection;
	using Borland.Delphi;
	using Borland.Vcl;
	using AccountRowManagerStrings = AccountRowManagerStrings.Units.AccountRowManagerStrings;
	
	/// <summary>
	/// Menu item whose role, split or remove, is fixed by the constructor argument.
	/// </summary>
	internal class TSplitAccountRowAttributeMenuItem : TMenuItem
	{
		internal CustomVisualRows.TCustomVisualRowManager FRowManager;
		
		/// <summary>
		/// UpdateState sets this to the single selected row, or to null when the selection has any
		/// other size.
		/// </summary>
		internal CustomVisualRows.TCustomVisualRow FSelectedRow;
		
		internal bool FSplit;
		
		internal void SplitEvent(object Sender)
		{
			TSplitAccountRowAttribute.SplitWithDlg((AccountVisualRows.TVisualRowManager)(FRowManager), FSelectedRow) ;
		}
		
		internal void RemoveSplitEvent(object Sender)
		{
			// A split row carries its own unique id. For an account row, the split attribute is
			// looked up through the interval that owns the account list, and UpdateState enables
			// the remove item for an account row only when that lookup finds an attribute.
			if (FSelectedRow is TSplitAccountRow)
				TSplitAccountRowAttribute.RemoveSplit((AccountRows.TDataRowManager)(FRowManager.DataRowManager), ((TSplitAccountRow)(FSelectedRow)).UniqueId);
			
			else
			{
                AccountRowIntervalUnit.TRowAccountInterval vInterval = (AccountRowIntervalUnit.TRowAccountInterval)(((AccountVisualRows.TVisualAccountRow)(FSelectedRow)).RowAccountList.GetRowAccountIntervalOwner().GetInstance());
                var attr = TSplitAccountRowAttribute.FindAccountAttribute(vInterval.RowAttributes, ((AccountVisualRows.TVisualAccountRow)FSelectedRow).RowAccount.AccountId);
                TSplitAccountRowAttribute.RemoveSplit((AccountRows.TDataRowManager)(FRowManager.DataRowManager), ((TSplitAccountRowAttribute)attr.GetInstance()).FUniqueId);
			}
		}
		
		/// <summary>
		/// The role decides the caption, the click handler and the component name; the item starts
		/// enabled until UpdateState runs.
		/// </summary>
		public TSplitAccountRowAttributeMenuItem(bool aSplit) : base(null)
		{
			FSplit = aSplit;
			if (FSplit)
			{
				this.Caption = AccountRowManagerStrings.SplitAccountRowMenuCaption;
				this.OnClick = new TNotifyEvent(SplitEvent);
				this.Name = "TSplitAccountRowAttributeMenuItem_Split";
			}
			else
			{
				this.Caption = AccountRowManagerStrings.RemoveSplitAccountMenuCaption;
				this.OnClick = new TNotifyEvent(RemoveSplitEvent);
				this.Name = "TSplitAccountRowAttributeMenuItem_Remove";
			}
			this.Enabled = true;
		}
		
		public void UpdateState(CustomVisualRows.TCustomVisualRowManager aRowManager, CustomVisualRows.TCustomVisualRowDragList Rows)
		{
			FRowManager = aRowManager;
			// Visibility follows the manager's setting, and the rest runs only while the item is
			// visible.
			this.Visible = FRowManager.ShowSplitAccountMenu;
			if (Visible)
				if (Rows.Count != 1)
				{
					this.Enabled = false;
					FSelectedRow = null;
				}
				else
				{
					FSelectedRow = Rows[0];
					AccountRowIntervalUnit.TRowAccountInterval vInterval = null;
					string vAccountId = null;
					// In the split role, account rows and split rows enable the item. The caption
					// switches to the edit text when the account already has a split attribute,
					// and any other row disables the item and resets the caption.
					if (FSplit)
					{
						if (FSelectedRow is AccountVisualRows.TVisualAccountRow)
						{
							vInterval = (AccountRowIntervalUnit.TRowAccountInterval)(((AccountVisualRows.TVisualAccountRow)(FSelectedRow)).RowAccountList.GetRowAccountIntervalOwner().GetInstance());
							vAccountId = ((AccountVisualRows.TVisualAccountRow)(FSelectedRow)).RowAccount.AccountId;
						}
						else if (FSelectedRow is TSplitAccountRow)
						{
							vInterval = (AccountRowIntervalUnit.TRowAccountInterval)(((TSplitAccountRow)(FSelectedRow)).FRowAttribute.FRowAccountList.GetRowAccountIntervalOwner().GetInstance());
							vAccountId = ((TSplitAccountRow)(FSelectedRow)).FRowAttribute.AccountId;
						}
						
						else
						{
							vInterval = null;
						}
						if (vInterval != null)
						{
							this.Enabled = true;
							if (TSplitAccountRowAttribute.FindAccountAttribute(vInterval.RowAttributes, vAccountId) == null)
								this.Caption = AccountRowManagerStrings.SplitAccountRowMenuCaption;
							
							else
								this.Caption = AccountRowManagerStrings.EditSplitAccountRowMenuCaption;
						}
						else
						{
							this.Enabled = false;
							this.Caption = AccountRowManagerStrings.SplitAccountRowMenuCaption;
						}
					}
					else if (FSelectedRow is TSplitAccountRow)
						this.Enabled = true;
					else if (FSelectedRow is AccountVisualRows.TVisualAccountRow)
					{
						// In the remove role, an account row enables the item only when its
						// account has a split attribute; split rows are always enabled, and any
						// other row disables it.
						vInterval = (AccountRowIntervalUnit.TRowAccountInterval)(((AccountVisualRows.TVisualAccountRow)(FSelectedRow)).RowAccountList.GetRowAccountIntervalOwner().GetInstance());
						this.Enabled = TSplitAccountRowAttribute.FindAccountAttribute(vInterval.RowAttributes, ((AccountVisualRows.TVisualAccountRow)FSelectedRow).RowAccount.AccountId) != null;
					}
					
					else
					{
						this.Enabled = false;
					}
				}
		}
	}
	
	public class TSplitAccountRowProxy : CustomVisualRows.TCustomVisualRowProxy
	{
		internal TSplitAccountRowAttributeKind FSplitKind;
		
		internal string FUniqueId;
		
		/// <summary>
		/// Depth-first search below aRow for a split row whose attribute has this proxy's kind and
		/// unique id. Each child is checked itself before its own children are searched, the first
		/// match ends the search, and null is returned when nothing matches.
		/// </summary>
		internal CustomVisualRows.TCustomVisualRow FindSplitRow(CustomVisualRows.TCustomVisualRow aRow)
		{
			CustomVisualRows.TCustomVisualRow vFound = null;
			var vLastIndex = aRow.ChildCount - 1;
			for (int i = 0; i <= vLastIndex; i++)
			{
				// Null unique ids are compared as empty strings, so a null and an empty id match.
				if (aRow.get_Children(i) is TSplitAccountRow && ((TSplitAccountRow)(aRow.get_Children(i))).FRowAttribute.FSplitKind == FSplitKind && (((TSplitAccountRow)(aRow.get_Children(i))).FRowAttribute.FUniqueId ?? "") == (FUniqueId ?? ""))
				{
					vFound = (CustomVisualRows.TCustomVisualRow)(aRow.get_Children(i));
					break;
				}
				vFound = FindSplitRow((CustomVisualRows.TCustomVisualRow)(aRow.get_Children(i)));
				if (vFound != null)
					break;
			}
			return vFound;
		}
		
		public TSplitAccountRowProxy(CustomDataRows.TCustomDataRow aDataRow, TSplitAccountRowAttributeKind aSplitKind, string aUniqueId) : base(aDataRow)
		{
			FSplitKind = aSplitKind;
			FUniqueId = aUniqueId;
		}
		
		/// <summary>
		/// Searches first under the visual row of the proxied data row, then falls back to the
		/// whole tree from the root when that row is missing or holds no match.
		/// </summary>
		public override CustomVisualRows.TCustomVisualRow GetRow(CustomVisualRows.TCustomVisualRowManager RowManager)
		{
			CustomVisualRows.TCustomVisualRow vRow = FindVisualDataRow(RowManager, null);
			if (vRow != null)
				vRow = FindSplitRow(vRow) ;
			
			if (vRow == null)
				vRow = FindSplitRow((CustomVisualRows.TCustomVisualRow)(RowManager.Root)) ;
			
			return vRow;
		}
	}

	internal class TSplitAccountRowAttributeConstructor : RowAttributeFactoryUnit.IRowAttributeConstructor
	{
		public RowAttributeUnit.IRowAttribute CreateRowAttribute(string aId, AccountRowManagerTypes.TRowAttributeKind aKind)
		{
			// Only this id yields an attribute, created with an empty unique id and the
			// sarakFromRow kind; any other id gives null.
			if (aId == "{25EFFAEA-1AF9-46D7-A418-EC0B2CDDA8DB}")
				return new TSplitAccountRowAttribute(aKind, "", TSplitAccountRowAttributeKind.sarakFromRow) ;
			
			
			else
				return null;
		}
		
		/// <summary>
		/// This and the members that follow forward the object methods to TObjectHelper without
		/// adding behaviour.
		/// </summary>
		public void Free()
		{
			TObjectHelper.Free(this) ;
		}
		
		public TClass ClassType()
		{
			TClass ClassType = default;
			ClassType = TObjectHelper.ClassType(this);
			return ClassType;
		}
		
		public static string ClassName(TClass Self)
		{
			string ClassName = default;
			ClassName = TObjectHelper.ClassName(Self);
			return ClassName;
		}
		
		public static bool ClassNameIs(TClass Self, string Name)
		{
			bool ClassNameIs = default;
			ClassNameIs = TObjectHelper.ClassNameIs(Self, Name);
			return ClassNameIs;
		}
		
		public static TClass ClassParent(TClass Self)
		{
			TClass ClassParent = default;
			ClassParent = TObjectHelper.ClassParent(Self);
			return ClassParent;
		}
		
		public static Type ClassInfo(TClass Self)
		{
			Type ClassInfo = default;
			ClassInfo = TObjectHelper.ClassInfo(Self);
			return ClassInfo;
		}
		
		public static bool InheritsFrom(TClass Self, TClass AClass)
		{
			bool InheritsFrom = default;
			InheritsFrom = TObjectHelper.InheritsFrom(Self, AClass);
			return InheritsFrom;
		}

        public object FieldAddress(string AName)
			{
			object FieldAddress = default;
			FieldAddress = TObjectHelper.FieldAddress(this, AName);
			return FieldAddress;
		}
		
		public static MemberInfo MethodAddress(TClass Self, string AName)
		{
			MemberInfo MethodAddress = default;
			MethodAddress = TObjectHelper.MethodAddress(Self, AName);
			return MethodAddress;
		}
		
		public static string MethodName(TClass Self, MemberInfo ACode)
		{
			string MethodName = default;
			MethodName = TObjectHelper.MethodName(Self, ACode);
			return MethodName;
		}
		
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message) ;
		}
	}
}
