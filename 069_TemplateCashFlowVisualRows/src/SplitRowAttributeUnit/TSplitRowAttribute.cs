/*
 * A row attribute that records amounts moved, per year, from one data row to another. Each split
 * is a pair of attributes with the same from/to IDs: an srakFrom attribute on the source row
 * holding the amounts with their sign flipped, and an srakTo attribute on the target row. Split
 * creates or updates both inside a BeginUpdate/EndUpdate bracket. FindOnRow locates an attribute
 * by its type identifier and ID pair, and RemoveSplit detaches both. During a row rebuild each
 * attribute inserts a TSplitRow child and adds its values to the visual row. It also writes itself
 * to XML and shifts its values when a new financial year starts.
 */
using Borland.Delphi;
using Borland.Vcl;
using SplitRowAttributeFormUnit;
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using AccountRowManagerTypes;
using CustomDataRows;
using AccountRows;
using CustomVisualRows;
using RowUnit;
using RowAttributeUnit;
using AccountRowManagerXml;
using SysUtils = Borland.Vcl.Units.SysUtils;

namespace SplitRowAttributeUnit
{
	[TUnitNameAttribute("SplitRowAttributeUnit")]
	public partial class TSplitRowAttribute : TCustomRowAttribute, IDisposable
	{
		/// <summary>
		/// Which side of the pair this attribute is on. Together with the two row IDs it decides
		/// equality.
		/// </summary>
		internal TSplitRowAttributeKind FSplitKind;
		internal string FFromRowId;
		internal string FToRowId;
		internal TARMValues FValues;
		/// <summary>
		/// Set by RemoveSplit so that RebuildRow adds no TSplitRow for an attribute being removed.
		/// </summary>
		internal bool FDestroying;
		internal TChangedObserverList FObservers;
		internal TValueChangedObserverList FValueObservers;
		/// <summary>
		/// This attribute's own list of attributes, filled from the row's default attributes when
		/// it is created.
		/// </summary>
		internal TRowAttributeList FRowAttributes;
		protected internal bool Disposed_;
		
		/// <summary>
		/// Acts on the side named by aKind. If that row has no attribute for the pair, a new one is
		/// built from aValues and added with a ccChildAdded notice; otherwise the existing values
		/// are replaced. For a move of 100, the from side stores -100 and the to side stores 100.
		/// </summary>
		[TMethodAttribute(4)]
		internal static void UpdateSplitRow(fx Self, TDataRow aFromRow, TDataRow aToRow, [In] TARMValues aValues, TSplitRowAttributeKind aKind)
		{
			TDataRow aDataRow;
			TSplitRowAttribute DummySplitRowAttribute;
			TARMValues PosValues;
			IRowAttribute RowAttribute = null;
			switch (aKind)
			{
				case TSplitRowAttributeKind.srakFrom :
					RowAttribute = FindOnRow(Self, aFromRow.RowAttributes, aFromRow.ID, aToRow.ID);
					break;
				case TSplitRowAttributeKind.srakTo :
					RowAttribute = FindOnRow(Self, aToRow.RowAttributes, aFromRow.ID, aToRow.ID);
					break;
			}
			if (RowAttribute == null)
			{
				switch (aKind)
				{
					case TSplitRowAttributeKind.srakFrom :
						aDataRow = aFromRow;
						break;
					case TSplitRowAttributeKind.srakTo :
						aDataRow = aToRow;
						break;
					default:
						aDataRow = null;
						break;
				}
				RowAttribute = new TSplitRowAttribute(TRowAttributeKind.rakRow, aFromRow.ID, aToRow.ID, aKind, aValues, aDataRow.AccountIntervals.DefaultRowAttributes);
				aDataRow.RowAttributes.Add(RowAttribute);
				aDataRow.NotifyObservers(TChangedCommand.ccChildAdded, RowAttribute.GetInstance());
			}
			else
			{
				DummySplitRowAttribute = (TSplitRowAttribute) RowAttribute.GetInstance();
				if (DummySplitRowAttribute.FSplitKind == TSplitRowAttributeKind.srakFrom)
				{
					// Split passes the same aValues to both calls, so the from side flips a copy
					// to leave aValues intact for the to side.
					PosValues = new TARMValues(aValues);
					PosValues.ChangeSign();
					DummySplitRowAttribute.FValues.Assign(PosValues, -1);
					PosValues.Free();
				}
				else
				{
					DummySplitRowAttribute.FValues.Assign(aValues, -1);
				}
			}
		}
		
		/// <summary>
		/// Forwards changes in FValues to value observers, with this attribute as the sender.
		/// </summary>
		internal void ARMValuesChangedEvent([In] TARMValues OldValues, [In] TARMValues NewValues)
		{
			FValueObservers.NotifyObservers(this, OldValues, NewValues, null);
		}
		
		/// <summary>
		/// Routes notifications from the attribute's own list into DoNotify.
		/// </summary>
		internal int RowAttributeNotify([In] IRowAttribute Sender, TRowAttributeCommand Command, ref object Data)
		{
			return DoNotify(Command, ref Data);
		}
		
		/// <summary>
		/// FValues is always a new TARMValues, built from aValues or empty when it is null. The
		/// from side flips its sign here. OnValuesChanged is hooked only after that flip, so the
		/// flip raises no value-change notice.
		/// </summary>
		public TSplitRowAttribute(TRowAttributeKind aKind, string aFromRowId, string aToRowId, TSplitRowAttributeKind aSplitKind, TARMValues aValues, TRowAttributeList aRowAttributes)
			: base(aKind)
		{
			FSplitKind = aSplitKind;
			FFromRowId = aFromRowId;
			FToRowId = aToRowId;
			if (aValues != null)
			{
				FValues = new TARMValues(aValues);
			}
			else
			{
				FValues = new TARMValues(new Currency[]{});
			}

			if (FSplitKind == TSplitRowAttributeKind.srakFrom)
				this.Values.ChangeSign();
			FValues.OnValuesChanged = ARMValuesChangedEvent;
			FValueObservers = new TValueChangedObserverList();
			FObservers = new TChangedObserverList();
			FRowAttributes = new TRowAttributeList();
			if (aRowAttributes != null)
				FRowAttributes.Assign(aRowAttributes, TRowAttributeKinds.rakRow | TRowAttributeKinds.rakInterval | TRowAttributeKinds.rakAccount | TRowAttributeKinds.rakSum);
			FRowAttributes.OnNotify += RowAttributeNotify;
		}
		
		/// <summary>
		/// Observers get ccRemoved before anything is freed. Disposed_ makes a second call do
		/// nothing.
		/// </summary>
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				FObservers.NotifyObservers(TChangedCommand.ccRemoved, this, null);
				FRowAttributes.Free();
				FValues.Free();
				FValueObservers.Free();
				FObservers.Free();
				Disposed_ = true;
			}
		}

		
		/// <summary>
		/// Updates the from side first, then the to side. EndUpdate on the source row's manager
		/// runs even if an update throws.
		/// </summary>
		[TMethodAttribute(4)]
		public static void Split(fx Self, TDataRow aFromRow, TDataRow aToRow, [In] TARMValues aValues)
		{
			aFromRow.RowManager.BeginUpdate();
			try
			{
				TSplitRowAttribute.UpdateSplitRow(Self, aFromRow, aToRow, aValues, TSplitRowAttributeKind.srakFrom);
				TSplitRowAttribute.UpdateSplitRow(Self, aFromRow, aToRow, aValues, TSplitRowAttributeKind.srakTo);
			}
			finally
			{
				aFromRow.RowManager.EndUpdate();
			}
		}
		

		/// <summary>
		/// Entry point that opens TSplitRowAttributeForm for the given source row and optional
		/// start target.
		/// </summary>
		[TMethodAttribute(4)]
		public static void SplitWithDlg(fx Self, TDataRowManager aRowManager, String aLanguage, TCustomVisualDataRow aCurrentRow, TDataRow aStartToRow)
		{
			TSplitRowAttributeForm.ShowDlg(TSplitRowAttributeForm.fy.uh, aRowManager, aLanguage, aCurrentRow, aStartToRow);
		}
		
		/// <summary>
		/// Finds both rows by the IDs stored on the split row's attribute, and either side may be
		/// absent. FDestroying is set before removal so a rebuild skips that attribute.
		/// </summary>
		[TMethodAttribute(4)]
		public static void RemoveSplit(fx Self, TSplitRow aRow)
		{
			TDataRow FromRow = (TDataRow) aRow.RowManager.DataRowManager.FindRow(aRow.FRowAttribute.FFromRowId);
			TDataRow ToRow = (TDataRow) aRow.RowManager.DataRowManager.FindRow(aRow.FRowAttribute.FToRowId);
			if (FromRow != null)
			{
				IRowAttribute RowAttribute = FindOnRow(TSplitRowAttribute.fx.ug, FromRow.RowAttributes, aRow.FRowAttribute.FFromRowId, aRow.FRowAttribute.FToRowId);
				((TSplitRowAttribute) RowAttribute.GetInstance()).FDestroying = true;
				FromRow.RowAttributes.Remove(RowAttribute);
				FromRow.NotifyObservers(TChangedCommand.ccChildAdded, FromRow);
			}
			if (ToRow != null)
			{
				IRowAttribute RowAttribute = FindOnRow(TSplitRowAttribute.fx.ug, ToRow.RowAttributes, aRow.FRowAttribute.FFromRowId, aRow.FRowAttribute.FToRowId);
				((TSplitRowAttribute) RowAttribute.GetInstance()).FDestroying = true;
				ToRow.RowAttributes.Remove(RowAttribute);
				ToRow.NotifyObservers(TChangedCommand.ccChildAdded, ToRow);
			}
		}

		
		/// <summary>
		/// Linear scan that returns the first attribute with the split type identifier and a
		/// matching ID pair, or null for an empty list. Both sides share the pair, so the list
		/// passed in decides which side is found.
		/// </summary>
		[TMethodAttribute(4)]
		public static IRowAttribute FindOnRow(fx Self, TRowAttributeList RowAttributes, String aFromRowId, String aToRowId)
		{
			int I;
			int TempB;
			TSplitRowAttribute ra;
			IRowAttribute result = null;
			TempB = RowAttributes.Count - 1;
			I = 0;
			if (TempB >= I)
			{
				TempB++;
				do
				{
					if (RowAttributes[I].GetId() == "{D1C1E640-33BB-4999-BA66-BC4D287E8229}")
					{
						ra = (TSplitRowAttribute) RowAttributes[I].GetInstance();
						if (ra.FFromRowId == aFromRowId && ra.FToRowId == aToRowId)
						{
							result = RowAttributes[I];
							break;
						}
					}
					I++;
				}
				while (!(I == TempB));
			}
			return result;
		}

		
		/// <summary>
		/// aValues arrives in this attribute's stored sign, and the from side flips it back before
		/// Split reapplies the flip. For example, -100 becomes 100, stored again as -100 (from) and
		/// 100 (to). The caller's object is modified in place.
		/// </summary>
		public void UpdateSplitValues(TARMValues aValues)
		{
			TDataRow FromRow = (TDataRow) ((TCustomDataRowManager) GetRowManager()).FindRow(FFromRowId);
			TDataRow ToRow = (TDataRow) ((TCustomDataRowManager) GetRowManager()).FindRow(FToRowId);
			if (FSplitKind == TSplitRowAttributeKind.srakFrom)
				aValues.ChangeSign();
			TSplitRowAttribute.Split(TSplitRowAttribute.fx.ug, FromRow, ToRow, aValues);
		}
		
		public override string GetId()
		{
			return "{D1C1E640-33BB-4999-BA66-BC4D287E8229}";
		}
		
		public override string GetDescription()
		{
			return "Split row";
		}
		
		public override string GetEqualString()
		{
			string result;
			// The kind's ordinal followed by the from and to IDs, joined with no separator.
			result = SysUtils.IntToStr((int) FSplitKind) + FFromRowId + FToRowId;
			return result;
		}
		
		public override TRowAttributeOptions GetOptions()
		{
			// A row-level attribute that is left out when saving as a template.
			return TRowAttributeOptions.raoRow | TRowAttributeOptions.raoDontSaveAsTemplate;
		}
		
		public override IRowAttribute CreateCopy()
		{
			IRowAttribute result;
			// The constructor flips values again for the from side, so the Assign on the next line
			// restores FValues exactly as stored.
			result = new TSplitRowAttribute(FKind, FFromRowId, FToRowId, FSplitKind, FValues, FRowAttributes);
			((TSplitRowAttribute) result.GetInstance()).FValues.Assign(FValues, -1);
			return result;
		}
		
		public override bool Equal(IRowAttribute CompareInfo)
		{
			bool result;
			object CompareObject;
			result = false;
			CompareObject = CompareInfo.GetInstance();
			// Matches on the ID pair and kind only. Values are not compared.
			if (CompareObject is TSplitRowAttribute && (CompareObject as TSplitRowAttribute).FFromRowId == FFromRowId && (CompareObject as TSplitRowAttribute).FToRowId == FToRowId && (CompareObject as TSplitRowAttribute).FSplitKind == FSplitKind)
			{
				result = true;
			}
			return result;
		}
		
		/// <summary>
		/// Acts only after accounts are built or in the hidden state. After accounts, the TSplitRow
		/// is inserted at aAccountItemPos, and the position advances so later children follow it;
		/// in the hidden state it is appended. Either way its values are added into the visual row.
		/// </summary>
		public override void RebuildRow(TRow aRow, TRowAttributeRebuildState aState, ref int aAccountItemPos)
		{
			TSplitRow SplitRow;
			TCustomVisualDataRow VisRow;
			if (!FDestroying)
				if (aState == TRowAttributeRebuildState.rarsAfterAccounts || aState == TRowAttributeRebuildState.rarsHidden)
				{
					VisRow = (TCustomVisualDataRow) aRow;
					SplitRow = new TSplitRow(VisRow.RowManager, this);
					if (aState == TRowAttributeRebuildState.rarsAfterAccounts)
					{
						aRow.InsertChild(aAccountItemPos, SplitRow);
						aAccountItemPos = aAccountItemPos + 1;
					}
					else
					{
						aRow.AddChild(SplitRow);
					}
					SplitRow.UpdateErrorState();
					VisRow.Values.AddValues(SplitRow.Values);
				}
		}
		
		public override void WriteData(IXMLRowAttributeType XMLNode, [In] TDataRowManagerStates State)
		{
			IXMLNode GroupNode;
			string SplitKind;
			// Only the two known kinds are written, as "from" or "to". Any other kind raises an
			// exception.
			switch (FSplitKind)
			{
				case TSplitRowAttributeKind.srakFrom :
					SplitKind = "from";
					break;
				case TSplitRowAttributeKind.srakTo :
					SplitKind = "to";
					break;
				default:
					throw new Exception("TSplitRowAttribute.WriteData: Invalid Kind");
			}
			XMLNode.SetAttribute("split-kind", SplitKind);
			XMLNode.GetChildNodes().GetNode("from-id").SetNodeValue(FFromRowId);
			XMLNode.GetChildNodes().GetNode("to-id").SetNodeValue(FToRowId);
			GroupNode = XMLNode.AddChild("values", -1);
			FValues.Write(GroupNode);
			FRowAttributes.Write(XMLNode.RowAttributes, State, false);
		}
		
		/// <summary>
		/// Moves each year's value one slot later and clears slot 0; the value at index 0 moves to
		/// index 1. The loop runs downward so each value is read before it is overwritten.
		/// </summary>
		public override void NewFinancialYear()
		{
			int I;
			TARMValues TempValues;
			base.NewFinancialYear();
			TempValues = new TARMValues(FValues);
			for (I = TempValues.MaxYears - 1; I >= 0; I--)
			{
				TempValues[I + 1] = TempValues[I];
			}
			TempValues[0] = (Currency) 0;
			FValues.Assign(TempValues, -1);
			TempValues.Free();
			DoNotify(TRowAttributeCommand.racUpdateContents);
		}
		
		public override void GetRightClickMenuItems(TList List)
		{
			// Adds two split menu items, one built with true and one with false.
			List.Add(new TSplitRowAttributeMenuItem(true));
			List.Add(new TSplitRowAttributeMenuItem(false));
		}
		
		/// <summary>
		/// Refreshes the state of every split menu item in the popup for the current rows and
		/// manager.
		/// </summary>
		public override void UpdateRightClickMenuItems(TPopupMenu PopupMenu, TList Rows, object aRowManager)
		{
			int I;
			int TempB;
			TempB = PopupMenu.Items.Count - 1;
			I = 0;
			if (TempB >= I)
			{
				TempB++;
				do
				{
					if (PopupMenu.Items.get_Items(I) is TSplitRowAttributeMenuItem)
						(PopupMenu.Items.get_Items(I) as TSplitRowAttributeMenuItem).UpdateState((TCustomVisualRowManager) aRowManager, (TCustomVisualRowDragList) Rows);
					I++;
				}
				while (!(I == TempB));
			}
		}
		
		/// <summary>
		/// Does nothing when the lists are already equal. Otherwise the values are saved, cleared,
		/// and assigned back after the attribute list is replaced, so they survive the
		/// reassignment.
		/// </summary>
		public void UpdateRowAttributes(TRowAttributeList aRowAttributes)
		{
			TARMValues TempValues;
			if (!aRowAttributes.Equal(FRowAttributes))
			{
				TempValues = new TARMValues(Values);
				FValues.ClearValues();
				FRowAttributes.Assign(aRowAttributes, TRowAttributeKinds.rakRow | TRowAttributeKinds.rakInterval | TRowAttributeKinds.rakAccount | TRowAttributeKinds.rakSum);
				FValues.Assign(TempValues, -1);
				TempValues.Free();
			}
		}
		
		[Browsable(false)]
		public TARMValues Values
		{
			get
			{
				return FValues;
			}
		}
		
		[Browsable(false)]
		public TRowAttributeList RowAttributes
		{
			get
			{
				return FRowAttributes;
			}
		}
		
		[Browsable(false)]
		public TSplitRowAttributeKind SplitKind
		{
			get
			{
				return FSplitKind;
			}
		}
		
		[Browsable(false)]
		public string ToRowId
		{
			get
			{
				return FToRowId;
			}
		}
		
		[Browsable(false)]
		public string FromRowId
		{
			get
			{
				return FFromRowId;
			}
		}
		static TSplitRowAttribute()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SplitRowAttributeUnit.Units.SplitRowAttributeUnit).TypeHandle);
		}
	}
}
