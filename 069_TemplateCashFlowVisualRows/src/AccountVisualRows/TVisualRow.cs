/*
 * Adds account handling to drag and drop on a visual data row. Account rows, lists of account rows
 * and interval strings dropped on a row that allows accounts become account moves or additions
 * through the data row's manager. Any other source goes to the base class. The drag-over methods
 * offer only rzAsChild for accepted account drops. The drop methods retarget the first sub-row
 * when the row has sub-rows. Value changes are also passed to attribute observers through the
 * visual row manager's notification.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using AccountRowManagerTypes;
using AccountRows;
using CustomRuntimeVisualRows;
namespace AccountVisualRows {
  [TUnitNameAttribute("AccountVisualRows")]
  public partial class TVisualRow : CustomRuntimeVisualRows.TCustomRuntimeVisualDataRow {
    internal protected override void VisualValuesChanged([In]TARMValues OldValues, [In]TARMValues NewValues) {
                // While the data row is being destroyed, its attributes are not asked to update
                // observers, but the base notification below still runs.
                if(!DataRow.Destroying)
                    DataRow.RowAttributes.UpdateAttributeObservers(this, "", new TValueChangedNotification(((TVisualRowManager)RowManager).AttributeValueChangedNotification), 
                                                         OldValues, NewValues);
                base.VisualValuesChanged(OldValues, NewValues);
    }

    internal protected override TRowZones DragOverRow([In]CustomVisualRows.TCustomVisualRow Source) {
    	TRowZones Result = 0;
        if((Source is TVisualAccountRow) && DataRow.AccountsAllowed()) {
            TDataRow Row = ((TDataRow)DataRow);
            // The check runs against the first sub-row, because that is where the drop places the
            // account when the row has sub-rows.
            if (RowManager.ShowSubRows && Row.HasSubRows())
                Row = ((TDataRow)Row.FirstSubRow());
  				  // An account row's parent is the visual data row that holds it. Dropping the
  				  // account back onto that same data row gives 0, meaning no zone is offered.
  				  if (!object.Equals(((CustomVisualRows.TCustomVisualDataRow)((TVisualAccountRow)Source).Parent).DataRow, Row))
	            Result = TRowZones.rzAsChild;
        }
        else Result = base.DragOverRow(Source);
        return Result;
    }

    internal protected override void DragDropRow([In]CustomVisualRows.TCustomVisualRow Source, TRowZone RowZone) {
        TDataRow DataRow1 = ((TDataRow)DataRow);

        if((Source is TVisualAccountRow) && DataRow.AccountsAllowed()) {
            TVisualAccountRow SourceRow = (TVisualAccountRow)Source;
            if (DataRow1.HasSubRows())
                DataRow1 = ((TDataRow)DataRow1.FirstSubRow());
            // The manager receives the account id, the list the account currently sits in and the
            // target data row.
            DataRow1.RowManager.MoveAccount(SourceRow.RowAccount.AccountId, SourceRow.RowAccountList, 
                                            DataRow1);
        }
        else base.DragDropRow(Source, RowZone);
    }

    internal protected override TRowZones DragOverList([In]CustomVisualRows.TCustomVisualRowDragList Source) {
    	TRowZones Result = 0;

        if(Source.SameRowClass && (Source[0] is TVisualAccountRow) &&
           DataRow.AccountsAllowed()) {
            // The first row's zone is the reference, and every other row must give the same zone
            // or the whole list gets 0. Example: three account rows, one of which already belongs
            // to this data row, give rzAsChild, rzAsChild, 0, so the result is 0.
            Result = DragOverRow(Source[0]);
            int FirstIndex = 1;
            int LastIndex = Source.Count - 1;
            int i = FirstIndex;
            if (LastIndex >= i)
                for (;true;i++) {
                    if (DragOverRow(Source[i]) != Result) {
                        Result = 0;
                        break;
                    }
                    if (i == LastIndex)
                        break;
                }
        }
        else Result = base.DragOverList(Source);
        return Result;
    }

    internal protected override void DragDropList([In]CustomVisualRows.TCustomVisualRowDragList Source, TRowZone RowZone) {
        TVisualAccountRow SourceRow;

        TDataRow DataRow1 = ((TDataRow)DataRow);

        if(Source.SameRowClass && (Source[0] is TVisualAccountRow) &&
           DataRow.AccountsAllowed()) {
            // Every dragged account is collected as an id plus its source list, so the manager
            // moves them all in one call. The finally block frees the list even if the move
            // throws.
            RowAccountUnit.TMoveAccountList List = new RowAccountUnit.TMoveAccountList();
            try {
                int FirstIndex = 0;
                int LastIndex = Source.Count - 1;
                int i1 = FirstIndex;
                if (LastIndex >= i1)
                    for (;true;i1++) {
                        SourceRow = (TVisualAccountRow)(Source[i1]);
                        List.Add(new RowAccountUnit.TMoveAccount(SourceRow.RowAccount.AccountId,
                                                       SourceRow.RowAccountList));
                        if (i1 == LastIndex)
                            break;
                    }
                // The target is redirected to the first sub-row, like the single-row drop.
                if (DataRow1.HasSubRows())
                    DataRow1 = ((TDataRow)DataRow1.FirstSubRow());
                DataRow1.RowManager.MoveAccounts(List, DataRow1);
            } finally {List.Free();}
        }
        else base.DragDropList(Source, RowZone);
    }

    internal protected override TRowZones DragOverInterval([In]string Source) {
    	TRowZones Result = 0;
        // Any interval string is accepted as a child drop on a row that allows accounts; its
        // content is not examined here.
        if(DataRow.AccountsAllowed()) Result = TRowZones.rzAsChild;
        else Result = base.DragOverInterval(Source);
        return Result;
    }

    internal protected override void DragDropInterval([In]string Source, TRowZone RowZone) {
        TDataRow DataRow1 = ((TDataRow)DataRow);

        if(DataRow.AccountsAllowed()) {
            if(DataRow1.HasSubRows())
                DataRow1 = ((TDataRow)DataRow1.FirstSubRow());
            // The string goes unchanged to the manager, which adds accounts under the target row.
            DataRow1.RowManager.AddAccounts(Source, DataRow1);
        }
        else base.DragDropInterval(Source, RowZone);
    }

    public TVisualRow([In]TVisualRowManager aRowmanager, [In]AccountRows.TDataRow aRow, 
      [Optional, DefaultParameterValue(true)] bool aVisible) : 
            base(aRowmanager, aRow, aVisible) {
    }
  }
}
