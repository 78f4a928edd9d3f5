/*
 * Defines the abstract base for rows shown in a visual row tree: it keeps a caption, visibility,
 * expansion state, an image kind and two value sets, the stored Values and the rounded
 * VisualValues. Changes to these are reported to the owning visual row manager through
 * NotifyObservers with vrmcRowChanged. Drag-and-drop is dispatched by the kind of the dragged
 * object. A dragged row is first checked against every attribute metadata entry of the data row
 * manager, then offered to the source row through a second virtual call. MoveUp and MoveDown reuse
 * the same acceptance checks to find a neighbouring destination row and then perform the drop.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using AccountRowManagerDragObjectUnit;
using AccountRowManagerTypes;
using AccountRowManagerStrings.Units;
using CustomDataRows;
using AlreVia;
using RowAttributeUnit;
using RowUnit;
using SimpleObjects;
using Borland.Delphi;
using Borland.Vcl;
using System.ComponentModel;
namespace CustomVisualRows
{
    [TUnitNameAttribute("CustomVisualRows")]
    public abstract partial class TCustomVisualRow : TRow
    {
        internal bool FVisible;
        internal string FCaption;
        internal TARMValues FValues;
        internal TARMValues FVisualValues;
        internal bool FExpanded;
        internal TImageKind FImageKind;
        internal string FOwnerDefinedImageId;
        protected internal bool FDestroying;
        /// <summary>
        /// Each concrete row supplies its own proxy object; the base class gives no default.
        /// </summary>
        public abstract TCustomVisualRowProxy CreateRowProxy();
        internal TCustomVisualRowManager GetRowManager()
        {
            // The `as` cast yields null when the row was created with a manager of another type,
            // so every member that goes through RowManager needs a TCustomVisualRowManager owner.
            return FRowManager as TCustomVisualRowManager;
        }
        internal void SetVisible(
            [In] bool Value)
        {
            // Observers are told only on a real change, so setting the same value again causes no
            // repaint notification.
            if (FVisible != Value)
            {
                FVisible = Value;
                RowManager.NotifyObservers(TVisualRowManagerCommand.vrmcRowChanged, this);
            }
        }
        internal void SetImageKind(
            [In] TImageKind Value)
        {
            if (FImageKind != Value)
            {
                FImageKind = Value;
                RowManager.NotifyObservers(TVisualRowManagerCommand.vrmcRowChanged, this);
            }
        }
        protected internal virtual void PreRebuildRow()
        {
            // Goes through the ImageKind property so observers hear of the reset, while
            // OwnerDefinedImageId is written straight to the field without a notification.
            ImageKind = TImageKind.ikNone;
            OwnerDefinedImageId = "";
        }
        protected internal virtual void PostRebuildRow()
        {
        }
        protected internal virtual void VisualValuesChanged(
            [In] TARMValues OldValues,
            [In] TARMValues NewValues)
        {
            // Wired up in the constructor as the handler of VisualValues.OnValuesChanged, so
            // changes to the displayed values, not to the raw Values, reach observers.
            RowManager.NotifyObservers(TVisualRowManagerCommand.vrmcRowChanged, this);
        }
        protected internal virtual bool GetVisible()
        {
            return FVisible;
        }
        protected internal virtual TRowAttributeList GetRowAttributes()
        {
            return null;
        }
        protected internal virtual void SetRowAttributes(
            [In] TRowAttributeList Value)
        {
        }
        protected internal virtual string GetCaption()
        {
            return FCaption;
        }
        protected internal virtual void SetCaption(
            [In] string Value)
        {
            // The caption is replaced and observers notified only when this comparison of old and
            // new caption gives a nonzero result.
            if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(FCaption, Value) != 0)
            {
                FCaption = Value;
                RowManager.NotifyObservers(TVisualRowManagerCommand.vrmcRowChanged, this);
            }
        }
        protected internal virtual string GetDataRowId()
        {
            return "";
        }
        protected internal virtual string GetOwnerDefinedImageId()
        {
            return FOwnerDefinedImageId;
        }
        protected internal virtual TRowZones DragOverRow(
            [In] TCustomVisualRow Source)
        {
            // Double dispatch: the target row asks the dragged row which zones it would accept
            // here; the base DragOverSourceRow returns no zones, so a row pair accepts nothing
            // unless one of them overrides it.
            return Source.DragOverSourceRow(this);
        }
        protected internal virtual void DragDropRow(
            [In] TCustomVisualRow Source,
            TRowZone RowZone)
        {
            // The drop is likewise handed to the source row, which receives this row as
            // destination together with the chosen zone.
            Source.DragDropSourceRow(this, RowZone);
        }
        protected internal virtual TRowZones DragOverList(
            [In] TCustomVisualRowDragList Source)
        {
            return 0;
        }
        protected internal virtual void DragDropList(
            [In] TCustomVisualRowDragList Source,
            TRowZone RowZone)
        {
        }
        protected internal virtual TRowZones DragOverInterval(
            [In] string Source)
        {
            return 0;
        }
        protected internal virtual void DragDropInterval(
            [In] string Source,
            TRowZone RowZone)
        {
        }
        protected internal virtual TRowZones DragOverError(
            [In] TAttributeError Source)
        {
            // Error objects decide for themselves whether they can land on this row.
            return Source.DragOver(this);
        }
        protected internal virtual void DragDropError(
            [In] TAttributeError Source,
            TRowZone RowZone)
        {
            Source.DragDrop(this, RowZone);
        }
        protected internal bool CheckAttributeMetadataDragOverList(
            [In] TAccountRowManagerDragObject Source)
        {
            int IteratorEnd1;
            // Starts as true, so a null drag object, null data or an empty list all count as
            // allowed.
            bool Result = true;
            if (Source != null && Source.Data != null)
            {
                int IteratorBegin1;
                int IteratorStep1;
                // Assumes Data holds a row drag list; this method is only reached from DragOver
                // for the row-list kind.
                TCustomVisualRowDragList VisualRowList = (TCustomVisualRowDragList)Source.Data;
                IteratorBegin1 = 0;
                IteratorEnd1 = VisualRowList.Count - 1;
                IteratorStep1 = 1;
                if (IteratorEnd1 >= IteratorBegin1)
                {
                    // Loop bound trick: with Count 3 the end becomes 3 and indices 0, 1 and 2 are
                    // visited; with Count 0 the loop body never runs.
                    IteratorEnd1 = IteratorEnd1 + IteratorStep1;
                    do
                    {
                        // Once one row fails, the short-circuit skips further metadata checks and
                        // the result stays false.
                        if (Result && CheckAttributeMetadataDragOver(VisualRowList[IteratorBegin1]))
                            Result = true;
                        else
                            Result = false;
                        IteratorBegin1 = IteratorBegin1 + IteratorStep1;
                    } while (IteratorBegin1 != IteratorEnd1);
                }
            }
            return Result;
        }
        protected internal bool CheckAttributeMetadataDragOver(
            TCustomVisualRow SourceVisualRow)
        {
            int IteratorEnd1;
            // True when there is no row manager or no metadata entries, so missing metadata never
            // blocks a drag.
            bool Result = true;
            if (RowManager != null)
            {
                int IteratorBegin1;
                int IteratorStep1;
                TCustomDataRowManager DataRowManager = RowManager.DataRowManager;
                IteratorBegin1 = 0;
                IteratorEnd1 = DataRowManager.RowAttributesMetaData.MetaDataCount() - 1;
                IteratorStep1 = 1;
                if (IteratorEnd1 >= IteratorBegin1)
                {
                    IteratorEnd1 = IteratorEnd1 + IteratorStep1;
                    do
                    {
                        // Every metadata entry must accept moving the source row onto this row;
                        // after the first refusal the remaining entries are no longer asked.
                        if (Result && DataRowManager.RowAttributesMetaData
                            .GetMetaDataFromIndex(IteratorBegin1)
                            .DragOver(SourceVisualRow, this))
                            Result = true;
                        else
                            Result = false;
                        IteratorBegin1 = IteratorBegin1 + IteratorStep1;
                    } while (IteratorBegin1 != IteratorEnd1);
                }
            }
            return Result;
        }
        protected internal virtual TRowZones DragOverSourceRow(
            [In] TCustomVisualRow Destination)
        {
            return 0;
        }
        protected internal virtual void DragDropSourceRow(
            [In] TCustomVisualRow Destination,
            TRowZone RowZone)
        {
        }
        public TCustomVisualRow(
            [In] TCustomVisualRowManager aRowmanager,
            [Optional, DefaultParameterValue(true)] bool aVisible) : 
            base(aRowmanager)
        {
            FValues = new TARMValues();
            FVisualValues = new TARMValues();
            // Only VisualValues is hooked, so notifications follow the displayed values; Values
            // changes silently.
            FVisualValues.OnValuesChanged = VisualValuesChanged;
            FVisible = aVisible;
            // New rows start expanded.
            FExpanded = true;
        }
        public override void Destroy()
        {
            // The Disposed_ guard makes repeated Destroy calls do nothing.
            if (!Disposed_)
            {
                // Set before teardown so code reached while the values are cleared can check
                // Destroying.
                FDestroying = true;
                FValues.ClearValues();
                FVisualValues.ClearValues();
                FValues.Free();
                FVisualValues.Free();
                base.Destroy();
                Disposed_ = true;
            }
        }
        public void RebuildRow()
        {
            // The manager performs the rebuild; PreRebuildRow and PostRebuildRow are the hooks
            // around it.
            RowManager.DoRebuildRow(this, false);
        }
        public void ClearValues()
        {
            FValues.ClearValues();
            FVisualValues.ClearValues();
        }
        public virtual void UpdateVisualValues()
        {
            int IteratorBegin1;
            int IteratorEnd1;
            int IteratorStep1;
            IteratorBegin1 = 0;
            // Copies years 0 to MaxYears minus one; with MaxYears 0 nothing is copied and only the
            // count is synced below.
            IteratorEnd1 = Values.MaxYears - 1;
            IteratorStep1 = 1;
            if (IteratorEnd1 >= IteratorBegin1)
            {
                IteratorEnd1 = IteratorEnd1 + IteratorStep1;
                do
                {
                    // Each displayed value is the stored value passed through the manager's
                    // decimal adjustment, so VisualValues is derived data and is rebuilt by
                    // calling this again.
                    VisualValues[IteratorBegin1] = RowManager.AdjustDecimals(Values[IteratorBegin1]);
                    IteratorBegin1 = IteratorBegin1 + IteratorStep1;
                } while (IteratorBegin1 != IteratorEnd1);
            }
            // The year count is set after the copy loop, so VisualValues ends with exactly as many
            // years as Values.
            VisualValues.MaxYears = Values.MaxYears;
        }
        public void DragDrop(
            [In] TAccountRowManagerDragObject Source,
            TRowZone RowZone)
        {
            // Unlike DragOver, no metadata check is repeated here; the caller is expected to drop
            // only where DragOver reported a zone, and unknown kinds are ignored.
            switch (Source.Kind)
            {
                case TAccountRowManagerDragKind.armdkRow:
                    DragDropRow((TCustomVisualRow)Source.Data, RowZone);
                    break;
                case TAccountRowManagerDragKind.armdkRowList:
                    DragDropList((TCustomVisualRowDragList)Source.Data, RowZone);
                    break;
                case TAccountRowManagerDragKind.armdkAccountIntervals:
                    DragDropInterval(((TStringObject)Source.Data).Value, RowZone);
                    break;
                case TAccountRowManagerDragKind.armdkError:
                    DragDropError((TAttributeError)Source.Data, RowZone);
                    break;
            }
        }
        public TRowZones DragOver(
            [In] TAccountRowManagerDragObject Source)
        {
            // Kinds not listed fall through and report no zones.
            TRowZones Result = 0;
            switch (Source.Kind)
            {
                case TAccountRowManagerDragKind.armdkRow:
                    // The row-level handler is consulted only when all attribute metadata allow
                    // the move.
                    if (CheckAttributeMetadataDragOver((TCustomVisualRow)Source.Data))
                        Result = DragOverRow((TCustomVisualRow)Source.Data);
                    break;
                case TAccountRowManagerDragKind.armdkRowList:
                    if (CheckAttributeMetadataDragOverList(Source))
                        Result = DragOverList((TCustomVisualRowDragList)Source.Data);
                    break;
                case TAccountRowManagerDragKind.armdkAccountIntervals:
                    Result = DragOverInterval(((TStringObject)Source.Data).Value);
                    break;
                case TAccountRowManagerDragKind.armdkError:
                    Result = DragOverError((TAttributeError)Source.Data);
                    break;
            }
            return Result;
        }
        public virtual void DblClickRow()
        {
            RowManager.NotifyObservers(TVisualRowManagerCommand.vrmcRowDblClicked, this);
        }
        public virtual void ImageClicked()
        {
        }
        public bool MoveUp(
            out TCustomVisualRow aDestRow)
        {
            TRow CurRow;
            TRow DestRow;
            bool Result = false;
            aDestRow = null;
            CurRow = this;
            // Filled in by CheckMoveDestination with the accepted zone of the row finally chosen.
            TRowZone DestRowZone = default;
            do
            {
                // Walks backwards one row at a time, skipping rows that are not visual rows, until
                // some row accepts this one or the start is passed.
                CurRow = CurRow.GetPrevRow();
                while (CurRow != null && !(CurRow is TCustomVisualRow))
                {
                    CurRow = CurRow.GetPrevRow();
                }
                DestRow = CheckMoveDestination(this, CurRow, ref DestRowZone);
            } while (CurRow != null && DestRow == null);
            if (DestRow != null)
            {
                ((TCustomVisualRow)DestRow).DragDropRow(this, DestRowZone);
                aDestRow = (TCustomVisualRow)DestRow;
                Result = true;
            }
            return Result;
        }
        public bool MoveDown(
            out TCustomVisualRow aDestRow)
        {
            TRow CurRow;
            TRow DestRow;
            bool Result = false;
            aDestRow = null;
            // The search starts at the row right after this one and first descends into its
            // subtree.
            CurRow = GetNextRow();
            TRowZone DestRowZone = default;
            DestRow = FindMoveDownDestination(this, CurRow, ref DestRowZone);
            while (CurRow != null && DestRow == null)
            {
                // If nothing in that subtree accepted, it moves on to the next sibling, or an
                // ancestor's next sibling, without revisiting children.
                CurRow = GetNextRowSkippingChildren(CurRow);
                DestRow = FindMoveDownDestination(this, CurRow, ref DestRowZone);
            }
            if (DestRow != null)
            {
                ((TCustomVisualRow)DestRow).DragDropRow(this, DestRowZone);
                aDestRow = (TCustomVisualRow)DestRow;
                Result = true;
            }
            return Result;
        }
        public virtual string GetEmptyCaption()
        {
            // Returns whatever this call yields for the AccountRowManagerStrings type and the
            // RowWithoutCaption key.
            return Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(
                typeof(AccountRowManagerStrings.Units.AccountRowManagerStrings),
                "AccountRowManagerStrings:RowWithoutCaption");
        }
        public virtual string GetAlternateCaption()
        {
            return Caption;
        }
        public virtual string GetLanguageCaption(
            [In] string Language)
        {
            return Caption;
        }
        public virtual TFontStyles GetFontStyles()
        {
            // Zero means no extra font styles.
            return 0;
        }
        public virtual bool GetShowValues()
        {
            return true;
        }
        public virtual bool IsValueRow()
        {
            return false;
        }
        public virtual void RefreshAttributeObservers(
            [In] string AttributeId,
            [In] TValueChangedNotification Observer)
        {
        }
        public virtual void SeekErrors(
            TARMTimePoint TimePoint)
        {
        }
        public TCustomDataRow GetParentDataRow()
        {
            TCustomVisualRow VisualRow = this;
            // The row itself is tested first, then each ancestor; the explicit cast expects every
            // parent on the way to be a visual row.
            while (VisualRow != null && !(VisualRow is TCustomVisualDataRow))
            {
                VisualRow = (TCustomVisualRow)VisualRow.Parent;
            }
            // Returns null when neither this row nor any ancestor is a visual data row.
            if (VisualRow != null)
                return ((TCustomVisualDataRow)VisualRow).DataRow;
            else
                return null;
        }
        public virtual bool PrintRow(
            TCyveviaReport CyveviaReport)
        {
            return false;
        }
        [Browsable(false)]
        public string DataRowId
        {
            get
            {
                return GetDataRowId();
            }
        }
        [Browsable(false)]
        public TCustomVisualRowManager RowManager
        {
            get
            {
                return GetRowManager();
            }
        }
        [Browsable(false)]
        public bool Visible
        {
            get
            {
                // Reads go through the virtual GetVisible, so a subclass can report visibility
                // independently of the stored flag, while writes always store FVisible.
                return GetVisible();
            }
            [param: In]
            set
            {
                SetVisible(value);
            }
        }
        [Browsable(false)]
        public string Caption
        {
            get
            {
                return GetCaption();
            }
            [param: In]
            set
            {
                SetCaption(value);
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
        public TARMValues VisualValues
        {
            get
            {
                return FVisualValues;
            }
        }
        [Browsable(false)]
        public bool Expanded
        {
            get
            {
                return FExpanded;
            }
            set
            {
                // Changing Expanded sends no observer notification.
                FExpanded = value;
            }
        }
        [Browsable(false)]
        public TImageKind ImageKind
        {
            get
            {
                return FImageKind;
            }
            [param: In]
            set
            {
                SetImageKind(value);
            }
        }
        [Browsable(false)]
        public string OwnerDefinedImageId
        {
            get
            {
                return GetOwnerDefinedImageId();
            }
            set
            {
                // Written without a notification, unlike ImageKind.
                FOwnerDefinedImageId = value;
            }
        }
        [Browsable(false)]
        public TRowAttributeList RowAttributes
        {
            get
            {
                return GetRowAttributes();
            }
            [param: In]
            set
            {
                SetRowAttributes(value);
            }
        }
        [Browsable(false)]
        public bool Destroying
        {
            get
            {
                return FDestroying;
            }
        }
        static TCustomVisualRow()
        {
            // Forces the static initialisation of the CustomVisualRows unit class to run before
            // this type is first used.
            RuntimeHelpers.RunClassConstructor(typeof(CustomVisualRows.Units.CustomVisualRows).TypeHandle);
        }
        private static TRow FindMoveDownDestination(
            [In] TCustomVisualRow Self,
            TRow ParentRow,
            ref TRowZone DestRowZone)
        {
            int IteratorEnd1;
            TRow Result = null;
            // A missing, non-visual or invisible row cannot be a destination, so the search under
            // it yields null.
            if (ParentRow == null || !(ParentRow is TCustomVisualRow) || !((TCustomVisualRow)ParentRow).GetVisible())
            {
            }
            else
            {
                // The row itself is preferred as the new parent when it accepts the moved row as a
                // child.
                if ((((TCustomVisualRow)ParentRow).DragOverRow(Self) & TRowZones.rzAsChild) != 0)
                {
                    Result = ParentRow;
                    DestRowZone = TRowZone.rzAsChild;
                }
                else
                {
                    int IteratorBegin1;
                    int IteratorStep1;
                    IteratorBegin1 = 0;
                    IteratorEnd1 = ParentRow.ChildCount - 1;
                    IteratorStep1 = 1;
                    if (IteratorEnd1 >= IteratorBegin1)
                    {
                        IteratorEnd1 = IteratorEnd1 + IteratorStep1;
                        do
                        {
                            // Hidden children and children that are not visual rows are skipped
                            // entirely.
                            if (!(ParentRow.get_Children(IteratorBegin1) is TCustomVisualRow) || !((TCustomVisualRow)ParentRow.get_Children(IteratorBegin1)).GetVisible())
                            {
                            }
                            else
                            {
                                // A child with children is searched depth first, so a deeper match
                                // wins over the child itself.
                                if (ParentRow.get_Children(IteratorBegin1).HasChildren())
                                    Result = FindMoveDownDestination(Self, ParentRow.get_Children(IteratorBegin1), ref DestRowZone);
                                if (Result != null)
                                {
                                    break;
                                }
                                else
                                {
                                    // The child itself is tried next; among the accepted zones, as
                                    // child beats after, and after beats before.
                                    TRowZones RowZones = ((TCustomVisualRow)ParentRow.get_Children(IteratorBegin1)).DragOverRow(Self);
                                    if (RowZones != 0)
                                    {
                                        Result = ParentRow.get_Children(IteratorBegin1);
                                        if ((RowZones & TRowZones.rzAsChild) != 0)
                                            DestRowZone = TRowZone.rzAsChild;
                                        else if ((RowZones & TRowZones.rzAfter) != 0)
                                            DestRowZone = TRowZone.rzAfter;
                                        else
                                            DestRowZone = TRowZone.rzBefore;
                                        break;
                                    }
                                }
                            }
                            IteratorBegin1 = IteratorBegin1 + IteratorStep1;
                        } while (IteratorBegin1 != IteratorEnd1);
                    }
                    // Last resort: when no child accepted, the row is used if it accepts the moved
                    // row after it. For example, with children that all refuse and a row that
                    // allows rzAfter, the move lands after that row.
                    if (Result == null && (((TCustomVisualRow)ParentRow).DragOverRow(Self) & TRowZones.rzAfter) != 0)
                    {
                        Result = ParentRow;
                        DestRowZone = TRowZone.rzAfter;
                    }
                }
            }
            return Result;
        }
        private static TRow GetNextRowSkippingChildren(TRow DestRow)
        {
            TRow Result = null;
            // Rows without a parent row have no next sibling here, so the walk ends with null at
            // the top level.
            if (DestRow != null && DestRow.HasParentRow())
                if (DestRow.Parent.ChildCount > DestRow.ListIndex + 1)
                    Result = DestRow.Parent.get_Children(DestRow.ListIndex + 1);
                else
                    Result = GetNextRowSkippingChildren(DestRow.Parent);
            return Result;
        }
        private static TRow CheckMoveDestination(
            [In] TCustomVisualRow Self,
            TRow ParentRow,
            ref TRowZone DestRowZone)
        {
            TRowZones RowZones;
            TRow Result = null;
            // Only visible visual rows are candidates, matching the checks used by the move-down
            // search.
            if (ParentRow != null && ParentRow is TCustomVisualRow && ((TCustomVisualRow)ParentRow).GetVisible())
            {
                RowZones = ((TCustomVisualRow)ParentRow).DragOverRow(Self);
                // Any accepted zone makes the row the destination; the zone preference is as
                // child, then after, then before.
                if (RowZones != 0)
                {
                    Result = ParentRow;
                    if ((RowZones & TRowZones.rzAsChild) != 0)
                        DestRowZone = TRowZone.rzAsChild;
                    else if ((RowZones & TRowZones.rzAfter) != 0)
                        DestRowZone = TRowZone.rzAfter;
                    else
                        DestRowZone = TRowZone.rzBefore;
                }
            }
            return Result;
        }
    }
}
