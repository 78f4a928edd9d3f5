/*
 * Lists instance values in a list view and lets callers read or set the focused value. The
 * children of tuple values are shown as indented rows below their tuple. Init stores the list and
 * fills the view, and Refresh refills it from the same list. Each row's Data holds a TNodeData
 * wrapper pointing at its value and recording whether it is a tuple child; ListViewDeletion frees
 * the wrapper of the row passed to it. GetFocused and SetFocused map between the selected row and
 * its value through these wrappers.
 */
using Borland.Delphi;
using Borland.Vcl;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Borland.Delphi.Units;
using XbrlInstanceValueUnit;
using XbrlPackageTypes;

/// <summary>XbrlInstanceValuesFrameUnit</summary>
namespace XbrlInstanceValuesFrameUnit
{
	namespace Units
	{
		class XbrlInstanceValuesFrameUnit
		{
			static XbrlInstanceValuesFrameUnit()
			{
			}
			
		}
	}


	/// <seealso cref="Borland.Vcl.TFrame"/>
	[TUnitName("XbrlInstanceValuesFrameUnit")]
	public class TXbrlInstanceValuesFrame : TFrame
	{
		/// <seealso cref="Borland.Vcl.TListView"/>
		public TListView ListView;
		
		
		/// <summary>
		/// List passed to Init; when null, FillList leaves the view empty. Nothing here frees it.
		/// </summary>
		internal XbrlInstanceValueUnit.TXbrlInstanceValueList FInstanceValues;
		
		
		/// <summary>
		/// Frees the row's wrapper, if any, and clears Data; the value it points at is left alone.
		/// </summary>
		public void ListViewDeletion(object Sender, TListItem Item)
		{
			TNodeData NodeData = default(TNodeData);
			NodeData = (TNodeData) Item.Data;
			if (NodeData != null)
			{
				NodeData.Free();
			}
			Item.Data = null;
		}
		
		
		/// <summary>
		/// Clears and refills all rows inside BeginUpdate and EndUpdate, with EndUpdate in finally
		/// so the view is unlocked even on error.
		/// </summary>
		internal void FillList()
		{
			ListView.Items.BeginUpdate();
			try
			{
				ListView.Items.Clear();
				if (FInstanceValues != null)
				{
					{
						int stop37 = FInstanceValues.Count - 1;
						for (int I = 0; I <= stop37; I++)
						{
							XbrlInstanceValueUnit.TXbrlInstanceValue Value = default(XbrlInstanceValueUnit.TXbrlInstanceValue);
							TListItem Item = default(TListItem);
							Value = FInstanceValues[I];
							Item = ListView.Items.Add();
							Item.Caption = Value.ExportElementSetting.Caption;
							Item.Data = new TNodeData(Value, false);
							// Only one level of tuple children is listed, because AddTupleChilds
							// does not recurse: a tuple inside a tuple shows as one indented row.
							if (Value.ExportElementSetting.Kind == XbrlExportElementSettingUnit.TXbrlExportElementKind.eekTuple)
							{
								AddTupleChilds(Value);
							}
						}
					}
				}
			}
		finally
			{
				ListView.Items.EndUpdate();
			}
		}
		
		
		/// <summary>
		/// Appends a row for each child directly after the tuple's row, indents its caption by
		/// three spaces and marks its wrapper as a tuple child.
		/// </summary>
		internal void AddTupleChilds(XbrlInstanceValueUnit.TXbrlInstanceValue Value)
		{
			{
				int stop38 = Value.ChildValues.Count - 1;
				for (int I = 0; I <= stop38; I++)
				{
					XbrlInstanceValueUnit.TXbrlInstanceValue ChildValue = default(XbrlInstanceValueUnit.TXbrlInstanceValue);
					TListItem Item = default(TListItem);
					ChildValue = (XbrlInstanceValueUnit.TXbrlInstanceValue) Value.ChildValues[I];
					Item = ListView.Items.Add();
					Item.Caption = "   " + ChildValue.ExportElementSetting.Caption;
					Item.Data = new TNodeData(ChildValue, true);
				}
			}
		}
		
		
		public void Init(XbrlInstanceValueUnit.TXbrlInstanceValueList aInstanceValues)
		{
			FInstanceValues = aInstanceValues;
			FillList();
		}
		
		
		public void Refresh()
		{
			FillList();
		}
		
		
		/// <summary>
		/// Returns the selected row's value, which for an indented row is the tuple child, or null
		/// when there is no selection or the row has no wrapper.
		/// </summary>
		public XbrlInstanceValueUnit.TXbrlInstanceValue GetFocused()
		{
			XbrlInstanceValueUnit.TXbrlInstanceValue result = default(XbrlInstanceValueUnit.TXbrlInstanceValue);
			if (ListView.Selected != null && ListView.Selected.Data != null)
			{
				TNodeData Data = default(TNodeData);
				Data = (TNodeData) ListView.Selected.Data;
				result = Data.FValue;
			}
			else
			{
				result = null;
			}
			return result;
		}
		
		
		/// <summary>
		/// Selects the first row whose wrapper points at Value and scrolls it fully into view; when
		/// no row matches, the selection is unchanged.
		/// </summary>
		public void SetFocused(XbrlInstanceValueUnit.TXbrlInstanceValue Value)
		{
			{
				int stop39 = ListView.Items.Count - 1;
				for (int I = 0; I <= stop39; I++)
				{
					TListItem Item = default(TListItem);
					Item = ListView.Items[I];
					if (Item.Data != null && Object.Equals(((TNodeData) Item.Data).FValue, Value))
					{
						ListView.ItemIndex = I;
						Item.MakeVisible(false);
						break;
					}
				}
			}
		}
		
		
		static TXbrlInstanceValuesFrame()
		{
			RuntimeHelpers.RunClassConstructor(typeof(XbrlInstanceValuesFrameUnit.Units.XbrlInstanceValuesFrameUnit).TypeHandle);
		}
		public TXbrlInstanceValuesFrame(Component AOwner) : base(AOwner)
		{
		}
		
		
		/// <summary>
		/// Links a row to its value without owning it; FTupleChild is true only for rows added by
		/// AddTupleChilds.
		/// </summary>
		internal class TNodeData
		{
			internal XbrlInstanceValueUnit.TXbrlInstanceValue FValue;
			internal bool FTupleChild;
			
			public TNodeData(XbrlInstanceValueUnit.TXbrlInstanceValue aValue, bool aTupleChild)
			{
				FValue = aValue;
				FTupleChild = aTupleChild;
			}
			
			
			public void Free()
			{
				TObjectHelper.Free(this);
			}
			
			
			static TNodeData()
			{
				RuntimeHelpers.RunClassConstructor(typeof(XbrlInstanceValuesFrameUnit.Units.XbrlInstanceValuesFrameUnit).TypeHandle);
			}
		}
	}
}
