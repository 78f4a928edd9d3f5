/*
 * Shows one split account row attribute as a visual row and keeps its parent's totals in step with
 * it. The constructor registers for the attribute's change and value notifications and loads the
 * attribute's values. Later value changes come in through ValueChangedNotification, which takes
 * this row's old contribution out of the parent, refreshes the row and then adds the new
 * contribution back. Destroy undoes the constructor's setup: it removes the row's share from the
 * parent, reports its values as dropping to empty and unregisters both observers. Dragging the row
 * onto another data row moves the attribute itself into that data row's attribute list.
 */
namespace SplitAccountRowAttributeUnit
{
	using System;
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using AccountRowManagerStrings;
	using AccountRowManagerTypes;
    using AccountRows;
	using CustomDataRows;
	using CustomVisualRows;
	using Borland.Delphi.Types;
	using RowAttributeUnit;
	using AccountVisualRows;

	[TUnitName("SplitAccountRowAttributeUnit")]
	public partial class TSplitAccountRow : TCustomVisualRow
	{
		/// <summary>
		/// The attribute behind this row; the id, caption, account and raw values all come from it.
		/// It is set once, in the constructor.
		/// </summary>
		internal TSplitAccountRowAttribute FRowAttribute;

		[Browsable(false)]
		public string UniqueId
		{
			get { return GetUniqueId(); }
		}

		[Browsable(false)]
		public TSplitAccountRowAttribute Attribute
		{
			get { return FRowAttribute; }
		}

		internal string GetUniqueId()
		{
			return FRowAttribute.FUniqueId;
		}

		/// <summary>
		/// Passes each year of NewValues through the manager's sign and scale adjustment into
		/// Values, then recomputes the visual values and visibility. Attribute observers are
		/// notified only when the visual values actually differ from the snapshot taken at the
		/// start, which must be copied before UpdateVisualValues replaces them. OldValues is not
		/// read here.
		/// </summary>
		internal void UpdateValues([In] TARMValues OldValues, [In] TARMValues NewValues)
		{
			TARMValues OldVisualValues = new TARMValues(VisualValues);
			Values.MaxYears = NewValues.MaxYears;
			// Runs for years 0 to MaxYears-1, so when MaxYears is 0 no year is copied.
			for (int Year = 0; Year <= NewValues.MaxYears - 1; Year++)
			{
				Currency Value = RowManager.AdjustSign(NewValues[Year]);
				Values[Year] = RowManager.AdjustValueScale(Value);
			}
			UpdateVisualValues();
			// The row is hidden as soon as no visual values remain.
			Visible = VisualValues.HasValues();
			if (!VisualValues.Equal(OldVisualValues))
			{
				FRowAttribute.RowAttributes.UpdateAttributeObservers(this, "", new TValueChangedNotification(((TVisualRowManager)RowManager).AttributeValueChangedNotification), OldVisualValues, VisualValues);
			}
			OldVisualValues.Free();
		}

		/// <summary>
		/// Finds the data row through the attribute's paired attribute and returns null when there
		/// is no pair.
		/// </summary>
		internal CustomDataRows.TCustomDataRow FindFromDataRow(TCustomDataRowManager RowManager, string UniqueId)
		{
			TSplitAccountRowAttribute Attribute = FRowAttribute.FindRowAttributePair();
			if (Attribute != null)
				return (TCustomDataRow)Attribute.GetDataRow();
			else
				return null;
		}

		/// <summary>
		/// ccChanged is passed on to the manager's observers as a row change, and ccRemoved deletes
		/// this visual row. Other commands are ignored.
		/// </summary>
		internal void ChangedNotification([In] TChangedCommand Command, [In] object Sender, [In] object Data)
		{
			switch (Command)
			{
				case TChangedCommand.ccChanged:
					RowManager.NotifyObservers(TVisualRowManagerCommand.vrmcRowChanged, this);
					break;
				case TChangedCommand.ccRemoved:
					Delete();
					break;
			}
		}

		/// <summary>
		/// The order matters, because the parent holds a running total. For example, if the parent
		/// is 100 and includes this row's 30, and the new value is 50, then 100 - 30 = 70 and 70 +
		/// 50 = 120. With no parent, nothing is updated, not even this row's own values.
		/// </summary>
		internal void ValueChangedNotification([In] object Sender, [In] TARMValues OldValues, [In] TARMValues NewValues)
		{
			if (Parent != null)
			{
				((TCustomVisualRow)Parent).Values.SubValues(Values);
				UpdateValues(OldValues, NewValues);
				((TCustomVisualRow)Parent).Values.AddValues(Values);
				((TCustomVisualRow)Parent).UpdateVisualValues();
				RowManager.Summation();
			}
		}

		protected internal override string GetCaption()
		{
			string Result;
			TCustomDataRow DataRow = FindFromDataRow(RowManager.DataRowManager, FRowAttribute.UniqueId);
			string DataRowCaption;
			if (DataRow != null)
				DataRowCaption = DataRow[RowManager.Language];
			else
				DataRowCaption = "";
			// Produces the account id, the account name and the formatted resource text in
			// parentheses. The data row caption inside the parentheses is empty when no paired
			// data row exists.
			Result = FRowAttribute.FAccountId + " " + FRowAttribute.FRowAccount.AccountName + " (" + SysUtils.Format(Borland.Delphi.Units.System.LoadResString(typeof(AccountRowManagerStrings.Units.AccountRowManagerStrings), "AccountRowManagerStrings:SplitAccountCaptionToRow"), new object[] { DataRowCaption }) + ")";
			return Result;
		}

		protected internal override bool GetVisible()
		{
			bool Result;
			// The row is visible only when the manager shows accounts and the base rules also
			// allow it.
			if (!((TVisualRowManager)RowManager).ShowAccounts || !base.GetVisible())
				Result = false;
			else
				Result = true;
			return Result;
		}

		protected internal override TRowZones DragOverSourceRow([In] TCustomVisualRow Destination)
		{
			TRowZones Result;
			// Accepts the drop as a child only on a different visual data row whose data row
			// allows accounts. Anything else falls back to the base rules.
			if (Destination  is TCustomVisualDataRow && !Object.ReferenceEquals(Destination, Parent) && ((TCustomVisualDataRow)Destination).DataRow.AccountsAllowed())
			{
				Result = TRowZones.rzAsChild;
			}
			else
			{
				Result = base.DragOverSourceRow(Destination);
			}
			return Result;
		}

		protected internal override void DragDropSourceRow([In] TCustomVisualRow Destination, TRowZone RowZone)
		{
			// The same checks as DragOverSourceRow, plus the zone must be rzAsChild. The move then
			// takes the attribute out of the current parent's list, adds it to the destination's
			// list and notifies both data rows.
			if (Destination  is TCustomVisualDataRow && !Object.ReferenceEquals(Destination, Parent) && RowZone == TRowZone.rzAsChild && ((TCustomVisualDataRow)Destination).DataRow.AccountsAllowed())
			{
				TRowAttributeList RowAttributes;
				IRowAttribute Attribute;
				TDataRow DataRow;

				Attribute = FRowAttribute;
				RowAttributes = ((TCustomVisualDataRow)Parent).DataRow.RowAttributes;
				RowAttributes.Remove(Attribute);
				DataRow = (TDataRow)((TCustomVisualDataRow)Destination).DataRow;
				RowAttributes = DataRow.RowAttributes;
				RowAttributes.Add(Attribute);
				DataRow.NotifyObservers(TChangedCommand.ccChildAdded, DataRow);
				((TCustomVisualDataRow)Parent).DataRow.NotifyObservers(TChangedCommand.ccChildAdded, DataRow);
			}
			else
			{
				base.DragDropSourceRow(Destination, RowZone);
			}
		}

		protected internal override TRowAttributeList GetRowAttributes()
		{
			return FRowAttribute.RowAttributes;
		}

		protected internal override void SetRowAttributes([In] TRowAttributeList Value)
		{
			// Only row, interval, account and sum attributes are taken over from Value.
			FRowAttribute.RowAttributes.Assign(Value, TRowAttributeKinds.rakRow | TRowAttributeKinds.rakInterval |
				TRowAttributeKinds.rakAccount | TRowAttributeKinds.rakSum);
		}

		public TSplitAccountRow([In] TCustomVisualRowManager aRowmanager, TSplitAccountRowAttribute aRowAttribute) : base(aRowmanager, true)
		{
			FRowAttribute = aRowAttribute;
			FRowAttribute.FObservers.AddObserver(new TChangedNotification(ChangedNotification));
			FRowAttribute.FValueObservers.AddObserver(new TValueChangedNotification(ValueChangedNotification));
			// The initial load is treated as a change from EmptyValues, so observers see the
			// attribute's full values.
			UpdateValues(AccountRowManagerTypes.Units.AccountRowManagerTypes.EmptyValues, FRowAttribute.FValues);
		}

		public override void Destroy()
		{
			// Disposed_ makes any second call do nothing.
			if (!Disposed_)
			{
				FDestroying = true;
				TCustomVisualRow Parent_ = (TCustomVisualRow)Parent;
				// The row's share is subtracted only when the parent is not being destroyed
				// itself.
				if (Parent_ != null && Parent_.Destroying == false)
				{
					Parent_.Values.SubValues(Values);
					Parent_.UpdateVisualValues();
					RowManager.Summation();
				}
				// Tells observers that the visual values went down to empty before the observers
				// are unregistered.
				FRowAttribute.RowAttributes.UpdateAttributeObservers(this, "", new TValueChangedNotification(((TVisualRowManager)RowManager).AttributeValueChangedNotification), VisualValues, AccountRowManagerTypes.Units.AccountRowManagerTypes.EmptyValues);
				FRowAttribute.FObservers.RemoveObserver(new TChangedNotification(ChangedNotification));
				FRowAttribute.FValueObservers.RemoveObserver(new TValueChangedNotification(ValueChangedNotification));
				base.Destroy();
				Disposed_ = true;
			}
		}

		public override TCustomVisualRowProxy CreateRowProxy() /* virtual */
		{
			TCustomVisualRow Row = this;
			// The search starts at the parent, not at this row, and stops at the nearest ancestor
			// that is a visual data row. If no such ancestor exists, no proxy is created.
			do
			{
				Row = (TCustomVisualRow)Row.Parent;
			} while (Row != null && !(Row  is TCustomVisualDataRow));
			if (Row != null)
				return new TSplitAccountRowProxy(((TCustomVisualDataRow)Row).DataRow, FRowAttribute.FSplitKind, FRowAttribute.FUniqueId);
			else
				return null;
		}

		public override void RefreshAttributeObservers([In] string AttributeId, [In] TValueChangedNotification Observer) /* virtual */
		{
			base.RefreshAttributeObservers(AttributeId, Observer);
			// Replays the current visual values as a change from empty to the given observer, for
			// the given attribute id.
			FRowAttribute.RowAttributes.UpdateAttributeObservers(this, AttributeId, Observer, AccountRowManagerTypes.Units.AccountRowManagerTypes.EmptyValues, VisualValues);
		}

		public void UpdateRowAttributes(TRowAttributeList aRowAttributes)
		{
			FRowAttribute.UpdateRowAttributes(aRowAttributes);
		}

		public override string GetAlternateCaption()
		{
			return FRowAttribute.FRowAccount.AccountName;
		}

		public override bool IsValueRow()
		{
			return VisualValues.HasValues();
		}

		public string GetAccountId()
		{
			return FRowAttribute.FAccountId;
		}

		[return: Extended]
		public double GetUB()
		{
			// Reads the attribute's raw value for index 0, not the sign-adjusted and scaled
			// Values.
			return (double)FRowAttribute.FValues[0];
		}

		[return: Extended]
		public double GetIB()
		{
			// Reads the attribute's raw value for index 1.
			return (double)FRowAttribute.FValues[1];
		}

		static TSplitAccountRow()
		{
			// Forces the unit's class constructor to run before this type is first used.
			RuntimeHelpers.RunClassConstructor(typeof(SplitAccountRowAttributeUnit.Units.SplitAccountRowAttributeUnit).TypeHandle);
		}
	}
}
