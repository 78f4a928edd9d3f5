/*
 * Defines the on-screen cash-flow rows and the rules for dragging them. Headers accept other
 * headers as siblings and sum headers as children. Sum headers accept sum headers as siblings and
 * content rows as children. Content rows accept only content rows as siblings. A manual-entry row
 * keeps its parent sum header's totals current: it subtracts its old values, stores the new ones,
 * adds them back and asks the row manager to re-sum. TRowFrameInfo pairs a row class with a frame
 * class.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using AccountRowIntervalUnit;
using CustomVisualRows;
using RowAccountUnit;
using RowUnit;
using CashFlowRows;
using Borland.Vcl;
using RowFrameFactoryUnit;
using CustomDataRows;
using AccountIntervalUnit;
using CustomRuntimeVisualRows;
using AccountRowManagerTypes;


namespace CashFlowVisualRows
{
    [Borland.Delphi.TUnitNameAttribute("CashFlowVisualRows")]
    public partial class TCashFlowVisualHeaderRow : TCashFlowVisualRow
    {

        /// <summary>
        /// For a header source that is not this row and for which IsParentTo(this) is false: under
        /// the same parent the source goes before this row if it currently lies below it, and after
        /// it otherwise. For example, a source at ListIndex 5 over a target at 2 gives rzBefore.
        /// Under a different parent it always goes after. A sum-header source becomes a child, and
        /// 0 means no drop zone.
        /// </summary>
        protected internal override TRowZones DragOverRow([In] TCustomVisualRow Source)
        {
            if ((Source is TCashFlowVisualHeaderRow) && !object.Equals(Source, this) &&
              (!Source.IsParentTo(this)))
                if (object.Equals(Parent, Source.Parent))
                    if (Source.ListIndex > ListIndex)
                        return TRowZones.rzBefore;
                    else
                        return TRowZones.rzAfter;
                else
                    return TRowZones.rzAfter;
            else
                if (Source is TCashFlowVisualHeaderSumRow)
                    return TRowZones.rzAsChild;
                else
                    return 0;
        }


        protected internal override void DragDropRow([In] TCustomVisualRow Source, TRowZone RowZone)
        {
            base.DragDropRow(Source, RowZone);
        }

        /// <summary>
        /// Header rows show no values. Plain cash-flow rows show them.
        /// </summary>
        public override Boolean GetShowValues() { return false; }
        static TCashFlowVisualHeaderRow() { }
        public TCashFlowVisualHeaderRow([In] TCustomVisualRowManager aRowmanager, [In] TCustomDataRow aRow, [DefaultParameterValue(true)] Boolean aVisible) :
          base(aRowmanager, aRow, aVisible)
        {
        }
    }



    [Borland.Delphi.TUnitNameAttribute("CashFlowVisualRows")]
    public class TCashFlowVisualRow : TCustomRuntimeVisualDataRow
    {

        /// <summary>
        /// Acts only when the parent is a TCashFlowVisualHeaderSumRow that is not being destroyed.
        /// For example, a parent at 100 that includes this row's 30, with new values of 45, drops
        /// to 70, takes 45 back, and ends at 115. Both displays are refreshed before the row
        /// manager runs Summation.
        /// </summary>
        internal void DoUpdateValues(TARMValues aValues)
        {
            if ((Parent == null) ||
              (!(Parent is TCashFlowVisualHeaderSumRow)))
                return;
            TCustomVisualRow P = (TCustomVisualRow)Parent;
            if (!P.Destroying)
            {
                P.Values.SubValues(Values);
                Values.Assign(aValues, -1);
                UpdateVisualValues();
                P.Values.AddValues(Values);
                P.UpdateVisualValues();
                RowManager.Summation();
            }
        }

        public override Boolean GetShowValues() { return true; }
        static TCashFlowVisualRow() { }
        public TCashFlowVisualRow([In] TCustomVisualRowManager aRowmanager, [In] TCustomDataRow aRow, [DefaultParameterValue(true)] Boolean aVisible) :
          base(aRowmanager, aRow, aVisible)
        {
        }
    }



    [Borland.Delphi.TUnitNameAttribute("CashFlowVisualRows")]
    public partial class TCashFlowVisualManualEntryRow : TCashFlowVisualContentRow
    {

        /// <summary>
        /// A null aValues means the values are reloaded from the data row's TCFManualEntryData.
        /// </summary>
        internal void UpdateValues(TARMValues aValues)
        {
            if (aValues == null)
                aValues = ((TCFManualEntryData)((TCashFlowRow)DataRow).Data).Values;
            DoUpdateValues(aValues);
        }

        /// <summary>
        /// Only a content change raised by this row's own data row triggers the refresh. It runs
        /// before the base handler sees the notification.
        /// </summary>
        protected internal override
          void ChangedNotification([In] TChangedCommand Command, [In] Object Sender, [In] Object Data)
        {
            if ((Command == TChangedCommand.ccRowContentChanged) && (Sender == DataRow))
                UpdateValues(null);
            base.ChangedNotification(Command, Sender, Data);
        }



        /// <summary>
        /// Pushes the initial data values at creation, so the parent total includes this row from
        /// the start.
        /// </summary>
        public TCashFlowVisualManualEntryRow([In] TCustomVisualRowManager aRowmanager, [In] TCustomDataRow aRow, [DefaultParameterValue(true)] Boolean aVisible) :
          base(aRowmanager, aRow, aVisible)
        {
            UpdateValues(null);
        }

        /// <summary>
        /// FDestroying is set first, and then EmptyValues go through the same subtract-then-add
        /// path. The parent therefore loses this row's previous contribution before the base
        /// teardown.
        /// </summary>
        public override void Destroy()
        {
            if (!Disposed_)
            {
                FDestroying = true;
                UpdateValues(AccountRowManagerTypes.Units.AccountRowManagerTypes.EmptyValues);
                base.Destroy();
                Disposed_ = true;
            }
        }
        static TCashFlowVisualManualEntryRow() { }
    }



    [Borland.Delphi.TUnitNameAttribute("CashFlowVisualRows")]
    public partial class TCashFlowVisualHeaderSumRow : TCashFlowVisualRow
    {

        /// <summary>
        /// Sibling placement compares the underlying data rows' parents and ListIndex values, not
        /// the visual ones. Otherwise the rules are those of the header row, and content rows are
        /// accepted as children.
        /// </summary>
        protected internal override TRowZones DragOverRow([In] TCustomVisualRow Source)
        {
            if ((Source is TCashFlowVisualHeaderSumRow) && !object.Equals(Source, this) &&
              (!Source.IsParentTo(this)))
            {
                TCustomDataRow ddr = ((TCustomVisualDataRow)Source).DataRow;
                if (object.Equals(DataRow.Parent, ddr.Parent))
                    if (ddr.ListIndex > DataRow.ListIndex)
                        return TRowZones.rzBefore;
                    else
                        return TRowZones.rzAfter;
                else
                    return TRowZones.rzAfter;
            }
            else
                if (Source is TCashFlowVisualContentRow)
                    return TRowZones.rzAsChild;
                else
                    return 0;
        }


        protected internal override void DragDropRow([In] TCustomVisualRow Source, TRowZone RowZone)
        {
            base.DragDropRow(Source, RowZone);
        }

        static TCashFlowVisualHeaderSumRow() { }
        public TCashFlowVisualHeaderSumRow([In] TCustomVisualRowManager aRowmanager, [In] TCustomDataRow aRow, [DefaultParameterValue(true)] Boolean aVisible) :
          base(aRowmanager, aRow, aVisible)
        {
        }
    }
}

namespace CashFlowVisualRows
{
    [Borland.Delphi.TUnitNameAttribute("CashFlowVisualRows")]
    public partial class TCashFlowVisualContentRow : TCashFlowVisualRow
    {

        /// <summary>
        /// Accepts only other content rows as siblings, using the same before/after rule as the
        /// header row but with no IsParentTo check. Sources of every other class get 0.
        /// </summary>
        protected internal override TRowZones DragOverRow([In] TCustomVisualRow Source)
        {
            if ((Source is TCashFlowVisualContentRow) && !object.Equals(Source, this))
                if (object.Equals(Parent, Source.Parent))
                    if (Source.ListIndex > ListIndex)
                        return TRowZones.rzBefore;
                    else
                        return TRowZones.rzAfter;
                else
                    return TRowZones.rzAfter;
            else
                return 0;
        }


        protected internal override void DragDropRow([In] TCustomVisualRow Source, TRowZone RowZone)
        {
            base.DragDropRow(Source, RowZone);
        }

        static TCashFlowVisualContentRow() { }
        public TCashFlowVisualContentRow([In] TCustomVisualRowManager aRowmanager, [In] TCustomDataRow aRow, [DefaultParameterValue(true)] Boolean aVisible) :
          base(aRowmanager, aRow, aVisible)
        {
        }
    }
}

namespace RowFrameFactoryUnit
{
    internal partial class TRowFrameInfo
    {

        /// <summary>
        /// Records which frame class goes with a given visual row class.
        /// </summary>
        public TRowFrameInfo(TCustomVisualRow.s aRowClass, [TAliasType(typeof(TCustomFrame.__nff18e4c0f1c56ea513fc06a7))] TCustomFrame.__nff18e4c0f1c56ea513fc06a7 aFrameClass)
        {
            this.RowClass = aRowClass;
            this.FrameClass = aFrameClass;
        }

        public void Free() { TObjectHelper.Free(this); }
        public __na21253d601aa31a4612b438b ClassType() { return TObjectHelper.ClassType(this); }
        [TMethod(MethodFlag.ccStatic)]
        public static string ClassName(TRowFrameInfo.cn Self) { return TObjectHelper.ClassName(Self); }
        [TMethod(MethodFlag.ccStatic)]
        public static Boolean ClassNameIs(TRowFrameInfo.cn Self, [In] string Name) { return TObjectHelper.ClassNameIs(Self, Name); }
        [TMethod(MethodFlag.ccStatic)]
        public static __na21253d601aa31a4612b438b ClassParent(TRowFrameInfo.cn Self) { return TObjectHelper.ClassParent(Self); }
        [TMethod(MethodFlag.ccStatic)]
        public static System.Type ClassInfo(TRowFrameInfo.cn Self) { return TObjectHelper.ClassInfo(Self); }
        [TMethod(MethodFlag.ccStatic)]
        public static Boolean InheritsFrom(TRowFrameInfo.cn Self, __na21253d601aa31a4612b438b AClass) { return TObjectHelper.InheritsFrom(Self, AClass); }
        [TMethod(MethodFlag.ccStatic)]
        public static System.Reflection.MemberInfo MethodAddress(TRowFrameInfo.cn Self, [In] string AName) { return TObjectHelper.MethodAddress(Self, AName); }
        [TMethod(MethodFlag.ccStatic)]
        public static string MethodName(TRowFrameInfo.cn Self, System.Reflection.MemberInfo ACode) { return TObjectHelper.MethodName(Self, ACode); }
        public Object FieldAddress([In] string AName) { return TObjectHelper.FieldAddress(this, AName); }
        public void Dispatch(ref Object Message) { TObjectHelper.Dispatch(this, ref Message); }
        static TRowFrameInfo() { }
    }
}
