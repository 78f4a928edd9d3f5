/*
 * Adds the split row features: a context menu item, a proxy and an attribute constructor.
 * Depending on its mode, the menu item either opens the split dialog or removes a split.
 * UpdateState must run before a click, because it sets the row manager and the selected row that
 * both handlers read. The proxy records a split row's kind and its from and to row ids, so the
 * same split row can be found again. The constructor creates a split row attribute only for one
 * fixed id.
 */
namespace SplitRowAttributeUnit
{
	using System;
	using System.Reflection;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	using Borland.Vcl;
	using Borland.Delphi.Types;
	using AccountRowManagerStrings;
	using AccountRowManagerTypes;
    using AccountRows;
	using CustomDataRows;
	using CustomVisualRows;
	using RowAttributeUnit;
	using RowAttributeFactoryUnit;

	/// <summary>
	/// A context menu item whose FSplit mode is fixed in the constructor: split or edit when true,
	/// remove split when false.
	/// </summary>
	internal class TSplitRowAttributeMenuItem : TMenuItem
	{
		internal TCustomVisualRowManager FRowManager;
		internal TCustomVisualRow FSelectedRow;
		internal bool FSplit;

		internal void SplitEvent(object Sender)
		{
			TCustomVisualDataRow splitDataRow;
			TCustomDataRow fromDataRow, toDataRow;
			// A selected data row is split with no target row. Any other selection is cast to
			// TSplitRow. Its from row's visual row is used as the source, and its to row as the
			// target.
			if (FSelectedRow  is TCustomVisualDataRow)
			{
				splitDataRow = (TCustomVisualDataRow)FSelectedRow;
				toDataRow = null;
			}
			else
			{
				fromDataRow = FSelectedRow.RowManager.DataRowManager.FindRow(((TSplitRow)FSelectedRow).FRowAttribute.FFromRowId);
				splitDataRow = FSelectedRow.RowManager.FindVisualRow(fromDataRow, true);
				toDataRow = FSelectedRow.RowManager.DataRowManager.FindRow(((TSplitRow)FSelectedRow).FRowAttribute.FToRowId);
			}

			TSplitRowAttribute.SplitWithDlg(TSplitRowAttribute.TMetaClass.Instance, (TDataRowManager)FRowManager.DataRowManager, FRowManager.Language, splitDataRow, (TDataRow)toDataRow);
		}

		internal void RemoveSplitEvent(object Sender)
		{
			// Treats the selected row as a TSplitRow and hands it to RemoveSplit.
			TSplitRowAttribute.RemoveSplit(TSplitRowAttribute.TMetaClass.Instance, (TSplitRow)FSelectedRow);
		}

		/// <summary>
		/// The caption, click handler and name all follow aSplit. Each instance also raises the
		/// unit's menu item counter.
		/// </summary>
		public TSplitRowAttributeMenuItem(bool aSplit) : base(null)
		{
			FSplit = aSplit;
			if (FSplit)
			{
				this.Caption = Borland.Delphi.Units.System.LoadResString(typeof(AccountRowManagerStrings.Units.AccountRowManagerStrings), "AccountRowManagerStrings:SplitRowMenuCaption");
				this.OnClick = new TNotifyEvent(SplitEvent);
				this.Name = "TSplitRowAttributeMenuItem_Split";
			}
			else
			{
				this.Caption = Borland.Delphi.Units.System.LoadResString(typeof(AccountRowManagerStrings.Units.AccountRowManagerStrings), "AccountRowManagerStrings:RemoveSplitMenuCaption");
				this.OnClick = new TNotifyEvent(RemoveSplitEvent);
				this.Name = "TSplitRowAttributeMenuItem_Remove";
			}
			this.Enabled = true;
			SplitRowAttributeUnit.Units.SplitRowAttributeUnit.MenuItemCounter++;
		}

		public void UpdateState(TCustomVisualRowManager aRowManager, TCustomVisualRowDragList Rows)
		{
			FRowManager = aRowManager;
			// When the menu is hidden, FSelectedRow keeps its earlier value.
			this.Visible = FRowManager.ShowSplitRowMenu;
			if (this.Visible)
			{
				// Any selection other than exactly one row disables the item and clears the
				// selection.
				if (Rows.Count != 1)
				{
					this.Enabled = false;
					FSelectedRow = null;
				}
				else
				{
					FSelectedRow = Rows[0];
					if (FSplit)
					{
						this.Enabled = true;
						// A data row with values gives an enabled split item. A split row gives an
						// enabled edit item. Anything else, such as a data row without values,
						// leaves the split item disabled.
						if (FSelectedRow  is TCustomVisualDataRow && FSelectedRow.VisualValues.HasValues())
						{
							this.Caption = Borland.Delphi.Units.System.LoadResString(typeof(AccountRowManagerStrings.Units.AccountRowManagerStrings), "AccountRowManagerStrings:SplitRowMenuCaption");
						}
						else
						{
							if (FSelectedRow  is TSplitRow)
							{
								this.Caption = Borland.Delphi.Units.System.LoadResString(typeof(AccountRowManagerStrings.Units.AccountRowManagerStrings), "AccountRowManagerStrings:EditSplitRowMenuCaption");
							}
							else
							{
								this.Enabled = false;
								this.Caption = Borland.Delphi.Units.System.LoadResString(typeof(AccountRowManagerStrings.Units.AccountRowManagerStrings), "AccountRowManagerStrings:SplitRowMenuCaption");
							}
						}
					}
					else
					{
						// Removing a split is allowed only when a split row is selected.
						this.Enabled = FSelectedRow  is TSplitRow;
					}
				}
			}
		}

		static TSplitRowAttributeMenuItem()
		{
			RuntimeHelpers.RunClassConstructor(typeof(SplitRowAttributeUnit.Units.SplitRowAttributeUnit).TypeHandle);
		}
	}

	[TUnitName("SplitRowAttributeUnit")]
	public class TSplitRowProxy : TCustomVisualRowProxy
	{
		/// <summary>
		/// These three fields must all match the ones on a child TSplitRow for GetRow to choose it.
		/// </summary>
		internal TSplitRowAttributeKind FSplitKind;
		internal string FFromRowId;
		internal string FToRowId;

		public TSplitRowProxy(TCustomDataRow aDataRow, TSplitRowAttributeKind aSplitKind, string aFromRowId, string aToRowId) : base(aDataRow)
		{
			FSplitKind = aSplitKind;
			FFromRowId = aFromRowId;
			FToRowId = aToRowId;
		}

		public override TCustomVisualRow GetRow(TCustomVisualRowManager RowManager) /* virtual */
		{
			// Returns null when the data row has no visual row. If no child matches, the data
			// row's visual row itself is returned.
			TCustomVisualRow Result = FindVisualDataRow(RowManager, null);
			if (Result != null)
			{
				for (int Idx = 0; Idx <= Result.ChildCount - 1; Idx++)
				{
					if (Result.get_Children(Idx) is TSplitRow && ((TSplitRow)Result.get_Children(Idx)).FRowAttribute.FSplitKind == FSplitKind && ((TSplitRow)Result.get_Children(Idx)).FRowAttribute.FFromRowId == FFromRowId && ((TSplitRow)Result.get_Children(Idx)).FRowAttribute.FToRowId == FToRowId)
					{
						Result = (TCustomVisualRow)Result.get_Children(Idx);
						break;
					}
				}
			}
			return Result;
		}

		static TSplitRowProxy()
		{
			RuntimeHelpers.RunClassConstructor(typeof(SplitRowAttributeUnit.Units.SplitRowAttributeUnit).TypeHandle);
		}
	}

	internal partial class TSplitRowAttributeConstructor : IRowAttributeConstructor
	{
		public IRowAttribute CreateRowAttribute(string aId, TRowAttributeKind aKind)
		{
			IRowAttribute Result;
			// Only this exact id creates an attribute. It starts with empty ids, srakFrom and null
			// for its last two arguments, and every other id gives null.
			if (aId == "{D1C1E640-33BB-4999-BA66-BC4D287E8229}")
			{
				Result = new TSplitRowAttribute(aKind, "", "", TSplitRowAttributeKind.srakFrom, null, null);
			}
			else
			{
				Result = null;
			}
			return Result;
		}

        /// <summary>
        /// This member and the members below it only forward to TObjectHelper.
        /// </summary>
        public void Free() { TObjectHelper.Free(this); }

        [return: TAliasType(typeof(_TClass))]
        public _TClass ClassType() { return TObjectHelper.ClassType(this) as _TClass; }

        [TMethod(4u)]
        public static string ClassName(TMetaClass Self) { return TObjectHelper.ClassName(Self); }

        [TMethod(4u)]
        public static bool ClassNameIs(TMetaClass Self, [In] string Name) { return TObjectHelper.ClassNameIs(Self, Name); }

        [TMethod(4u)]
        [return: TAliasType(typeof(_TClass))]
        public static _TClass ClassParent(TMetaClass Self) { return TObjectHelper.ClassParent(Self) as _TClass; }

        [TMethod(4u)]
        public static Type ClassInfo(TMetaClass Self) { return TObjectHelper.ClassInfo(Self); }

        [TMethod(4u)]
        public static bool InheritsFrom(TMetaClass Self, _TClass AClass) { return TObjectHelper.InheritsFrom(Self, AClass); }

        [TMethod(4u)]
        public static MemberInfo MethodAddress(TMetaClass Self, [In] string AName) { return TObjectHelper.MethodAddress(Self, AName); }

        [TMethod(4u)]
        public static string MethodName(TMetaClass Self, MemberInfo ACode) { return TObjectHelper.MethodName(Self, ACode); }

        public object FieldAddress([In] string AName) { return TObjectHelper.FieldAddress(this, AName); }

        public void Dispatch(ref object Message) { TObjectHelper.Dispatch(this, ref Message); }

        static TSplitRowAttributeConstructor()
		{
			// Runs the unit's class constructor before this type is used.
			RuntimeHelpers.RunClassConstructor(typeof(SplitRowAttributeUnit.Units.SplitRowAttributeUnit).TypeHandle);
		}
	}
}
