/*
 * Connects account data rows to their on-screen tree, and keeps one visual round row per year or
 * column under the data manager's round rows. InitVisualRoundRow, SelectRoundRow, UpdateRoundRows
 * and RowChanged keep the FVisualRoundRows slots in step with those round rows. SetRoundRowDiff
 * and ResetRoundRowDiff load or clear the values those rows display. Summation and error seeking
 * run over the tree, and the manager registers with the application error registry on construction
 * and unregisters on Destroy.
 */
namespace AccountVisualRows
{
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Classes;
using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Delphi.Units;
using Borland.Delphi.XML;
using Borland.Vcl.Units;

using CustomRuntimeVisualRows;
using CustomVisualRows;
using CustomDataRows;
using ChooseRowZoneFormUnit;
using AccountRowManagerTypes;
using RowUnit;
using AccountRows;
using RowAccountUnit;
using StorageTypes;
using StorageXmlIndexUnit;
using AccountRowModelManagerUnit;
using AccountRowManagerStrings;
using RegisterApplicationErrorUnit;

    [TUnitNameAttribute("AccountVisualRows")]
    public partial class TVisualRowManager : CustomRuntimeVisualRows.TCustomRuntimeVisualRowManager, RegisterApplicationErrorUnit.IErrorSeeker {
        internal partial class TDataEntry : CustomRuntimeVisualRows.TCustomRuntimeVisualRowManager.TCustomDataEntry {
            public TDataEntry( IXMLEntryType aIndexNode, TStorageMetaData MetaData ) : base( aIndexNode, MetaData ) {
            }

            /// <summary>
            /// aInfo must be a TAccountRowModelManager, or the cast throws; note the ids are passed
            /// to InsertVisualRowManager as data id first, then id.
            /// </summary>
            protected internal override TCustomVisualRowManager CreateRowManager( object aInfo, [In] String aId, [In] String aDataId ) {
                return ((TAccountRowModelManager) aInfo).InsertVisualRowManager( aDataId, aId );
            } 
        }


        internal const String StorageId = "VisualAccountRowManager";
        /// <summary>
        /// Starts true in the constructor; changing it through SetShowAccounts rebuilds the tree.
        /// </summary>
        internal bool FShowAccounts;
        /// <summary>
        /// Index is the year or value column; a slot is null until InitVisualRoundRow finds a round
        /// row for it, or after RowChanged or SelectRoundRow drops the row.
        /// </summary>
        internal TObjectList FVisualRoundRows;
        internal CustomRuntimeVisualRows.TCustomSummation FSummation;

        /// <summary>
        /// Only a real change triggers the tree rebuild and resync, so setting the current value
        /// again is free.
        /// </summary>
        internal void SetShowAccounts( [In] bool Value ) {
            if( this.FShowAccounts != Value ) {
                this.FShowAccounts = Value;
                this.RebuildTree();
                this.Syncronize();
            }
        }

        /// <summary>
        /// Setting Count pads the list with nulls, so asking for year 3 while Count is 1 makes
        /// Count 4, with slots 1 to 3 empty. A row is created only when its slot is empty and a
        /// round row exists for that year. It is inserted as the round row's first child.
        /// </summary>
        internal void InitVisualRoundRow( int YearIndex ) {
            if( YearIndex >= this.FVisualRoundRows.Count ) {
                this.FVisualRoundRows.Count = YearIndex + 1;
            }
            if( ((TVisualRoundRow) this.FVisualRoundRows[YearIndex]) == null && (this.get_RoundRow( YearIndex )) != null ) {
                this.FVisualRoundRows[YearIndex] = new TVisualRoundRow( this, YearIndex );
                this.get_RoundRow( YearIndex ).AddChildFirst( ((TVisualRoundRow) this.FVisualRoundRows[YearIndex]) );
            }
        }

        /// <summary>
        /// Null when the manager was built without a summation object.
        /// </summary>
        internal TARMValues GetNonBookedValue() {
            if( this.FSummation != null ) {
                return this.FSummation.NonBookedValue;
            } else {
                return null;
            }
        }

        protected internal override String GetEntryType() {
            return TVisualRowManager.StorageId;
        }

        /// <summary>
        /// Once a deleted row is a visual round row, its slot is nulled so later code does not
        /// touch a freed row; this is skipped while the manager is being destroyed.
        /// </summary>
        protected internal override void RowChanged( TRowCommand Command, TRow aRow ) {
            base.RowChanged( Command, aRow );
            if( Command == TRowCommand.rcDelete && !this.Destroying ) {
                if( Command == TRowCommand.rcDelete ) {
                    int i = 0;
                    int stop = this.FVisualRoundRows.Count - 1;

                    if( i <= stop ) {
                        do {
                            if( Object.Equals( aRow, ((TVisualRoundRow) this.FVisualRoundRows[i]) ) ) {
                                this.FVisualRoundRows[i] = null;
                            }
                            i = i + 1;
                        } while( i <= stop );
                    }
                }
            }
        }

        protected internal override TCustomVisualDataRow CreateVisualRow( [In] TCustomDataRow aDataRow ) {
            return new TVisualRow( this, (TDataRow) aDataRow, true );
        }

        /// <summary>
        /// Gathers the account proxies of the row's data row and of every hidden child into one
        /// list, sorted by CompareAccountProxies. Each becomes a TVisualAccountRow whose values are
        /// added into aRow.Values. Each is inserted at aAccountpos, which is advanced so the
        /// accounts stay in sorted order. Example: aAccountpos 2 with three accounts inserts at 2,
        /// 3 and 4 and returns 5 to the caller.
        /// </summary>
        protected internal override void AddAccounts( [In] TCustomVisualDataRow aRow, ref int aAccountpos ) {
            int i;

            TObjectList TmpAccountlist = new TObjectList();
            try {
                ((TDataRow) aRow.DataRow).GetAccounts( TmpAccountlist );

                i = 0;
                int stop = aRow.HiddenChildren.Count - 1;
                if( i <= stop ) {
                    do {
                        TDataRow DataRow = (TDataRow) aRow.HiddenChildren[i];
                        DataRow.GetAccounts( TmpAccountlist );
                        i = i + 1;
                    } while( i <= stop );
                }
                // Sorting after collecting both sources merges the row's own accounts with those
                // of hidden children into one order.
                TmpAccountlist.Sort( Units.AccountVisualRows.CompareAccountProxies );

                TVisualAccountRow VisualAccountRow;

                i = 0;
                int stop2 = TmpAccountlist.Count - 1;
                if( i <= stop2 ) {
                    do {
                        // The as cast gives null for an item that is not a TAccountProxy.
                        VisualAccountRow = new TVisualAccountRow( this, TmpAccountlist[i] as TAccountProxy );
                        aRow.Values.AddValues( VisualAccountRow.Values );
                        aRow.InsertChild( aAccountpos, VisualAccountRow );
                        aAccountpos += 1;
                        i = i + 1;
                    } while( i <= stop2 );
                }

            } finally {
                // The temporary list is freed even if building a row throws.
                TmpAccountlist.Free();
            }
        }

        /// <summary>
        /// With a shared round row, only slot 0 is used and it takes every value at once. Otherwise
        /// column i goes to the round row of year i, and only value i is copied into it. Each row
        /// is hidden when its visual values hold nothing.
        /// </summary>
        protected internal override void SetRoundRowDiff( TARMValues aValues ) {
            if( this.DataRowManager.SameRoundRow ) {
                this.InitVisualRoundRow( 0 );
                if( ((TVisualRoundRow) this.FVisualRoundRows[0]) != null ) {
                    ((TVisualRoundRow) this.FVisualRoundRows[0]).Values.Assign( aValues, -1 );
                    ((TVisualRoundRow) this.FVisualRoundRows[0]).UpdateVisualValues();
                    ((TVisualRoundRow) this.FVisualRoundRows[0]).Visible = ((TVisualRoundRow) this.FVisualRoundRows[0]).VisualValues.HasValues();
                }
            } else {
                // Walks columns from the last down to 0, creating missing round rows on the way.
                int i = this.ValueColumnCount - 1;
                if( i >= 0 ) {
                    do {
                        this.InitVisualRoundRow( i );
                        if( ((TVisualRoundRow) this.FVisualRoundRows[i]) != null ) {
                            ((TVisualRoundRow) this.FVisualRoundRows[i]).Values[i] = aValues[i];
                            ((TVisualRoundRow) this.FVisualRoundRows[i]).UpdateVisualValues();
                            ((TVisualRoundRow) this.FVisualRoundRows[i]).Visible = ((TVisualRoundRow) this.FVisualRoundRows[i]).VisualValues.HasValues();
                        }
                        i -= 1;
                    } while( i != -1 );
                }
            }
        }

        /// <summary>
        /// Only existing rows are cleared; the null slots stay as they are.
        /// </summary>
        protected internal override void ResetRoundRowDiff() {
            int i = 0;
            int stop = this.FVisualRoundRows.Count - 1;
            if( i <= stop ) {
                do {
                    if( ((TVisualRoundRow) this.FVisualRoundRows[i]) != null ) {
                        ((TVisualRoundRow) this.FVisualRoundRows[i]).ClearValues();
                    }
                    i = i + 1;
                } while( i <= stop );
            }
        }

        protected internal override TRow CreateRoot() {
            return new TVisualRow( this, (TDataRow) this.DataRowManager.Root, false );
        }

        /// <summary>
        /// The list is grown first so the slot lookups below stay in range. The old round row is
        /// remembered before the base call so a change can be detected. On a change, the visual
        /// round row under the old parent is deleted, and a new one is built under the new parent.
        /// Totals are then summed again.
        /// </summary>
        protected internal override void SelectRoundRow( int YearIndex, [In] TCustomDataRow Value ) {
            if( YearIndex >= this.FVisualRoundRows.Count ) {
                this.FVisualRoundRows.Count = YearIndex + 1;
            }
            TCustomVisualDataRow OldRow = this.get_RoundRow( YearIndex );
            base.SelectRoundRow( YearIndex, Value );
            if( !Object.Equals( OldRow, this.get_RoundRow( YearIndex ) ) ) {
                if( ((TVisualRoundRow) this.FVisualRoundRows[YearIndex]) != null ) {
                    ((TVisualRoundRow) this.FVisualRoundRows[YearIndex]).Delete();
                    this.FVisualRoundRows[YearIndex] = null;
                }
                this.InitVisualRoundRow( YearIndex );
                this.Summation();
            }
        }

        /// <summary>
        /// Deletes every existing visual round row, resizes the list to the data manager's
        /// RoundRowCount, and rebuilds one per year, before the base update runs. Deleting goes
        /// from the last slot down to 0.
        /// </summary>
        protected internal override void UpdateRoundRows() {
            int i = this.FVisualRoundRows.Count - 1;
            if( i >= 0 ) {
                do {
                    if( ((TVisualRoundRow) this.FVisualRoundRows[i]) != null ) {
                        ((TCustomVisualRow) this.FVisualRoundRows[i]).Delete();
                    }
                    i -= 1;
                } while( i != -1 );
            }
            // Clear alone would not free the rows: the list was created without owning its items,
            // hence the explicit Delete above.
            this.FVisualRoundRows.Clear();
            this.FVisualRoundRows.Count = this.DataRowManager.RoundRowCount;
            i = this.FVisualRoundRows.Count - 1;
            if( i >= 0 ) {
                do {
                    this.InitVisualRoundRow( i );
                    i -= 1;
                } while( i != -1 );
            }
            base.UpdateRoundRows();
        }

        /// <summary>
        /// The summation, if given, receives this manager as its RowManager before Init runs. The
        /// manager registers as an error seeker, and Destroy must unregister it.
        /// </summary>
        public TVisualRowManager( [In] TDataRowManager aDataRowManager, CustomRuntimeVisualRows.TCustomSummation aSummation ) {
            this.FVisualRoundRows = new TObjectList( false );
            this.FSummation = aSummation;
            if( this.FSummation != null ) {
                this.FSummation.RowManager = this;
            }
            this.FShowAccounts = true;
            this.Init( aDataRowManager );

            TApplicationErrors.GetInstance( TApplicationErrors.MetaClass.Instance ).RegisterSeeker( this );    

            this.InitAfterConstruction();
        }

        /// <summary>
        /// The Disposed_ check makes a second call do nothing. The destroying flag is set before
        /// teardown starts. The summation and the round-row list are freed and their fields set to
        /// null before the base destroy.
        /// </summary>
        public override void Destroy() {
            if( !this.Disposed_ ) {
                this.FDestroying = true;
                TApplicationErrors.GetInstance( TApplicationErrors.MetaClass.Instance ).UnregisterSeeker( this );

                object TempObject_ = this.FSummation;
                SysUtils.FreeAndNil( ref TempObject_ );
                this.FSummation = (CustomRuntimeVisualRows.TCustomSummation) TempObject_;

                TempObject_ = this.FVisualRoundRows;
                SysUtils.FreeAndNil( ref TempObject_ );
                this.FVisualRoundRows = (TObjectList) TempObject_;

                base.Destroy();
                this.Disposed_ = true;
            }
        }

        public override void AddNewRow( TCustomVisualRow aCurrentRow ) {
            TVisualRowManager.AddNewRow( this, aCurrentRow );
        } 

        /// <summary>
        /// Decides where a new row may go relative to aCurrentRow. With sub-rows shown, a sub-row
        /// allows only "after"; otherwise "after" or "as child" are offered. With sub-rows hidden,
        /// a row that has sub-rows allows only "after". A null current row adds as a child of the
        /// root with no dialog. A visual row that is not a data row adds nothing.
        /// </summary>
        public static void AddNewRow( TCustomVisualRowManager aRowmanager, TCustomVisualRow aCurrentRow ) {
            TRowZone Zone = TRowZone.rzAsChild;
            TRowZones RowZones = TRowZones.rzAfter | TRowZones.rzAsChild;
            TCustomDataRow DataRow;
            TCustomDataRow DataRow_;

            if( aCurrentRow != null && aCurrentRow is TCustomVisualDataRow ) {
                DataRow = ((TCustomVisualDataRow) aCurrentRow).DataRow;
                if( aRowmanager.ShowSubRows ) {
                    if( DataRow.IsSubRow ) {
                        RowZones = TRowZones.rzAfter;
                    } else {
                        RowZones = TRowZones.rzAfter | TRowZones.rzAsChild;
                    }
                } else if( DataRow.HasSubRows() ) {
                    RowZones = TRowZones.rzAfter;
                } else {
                    RowZones = TRowZones.rzAfter | TRowZones.rzAsChild;
                }
            }

            // The && binds before ||, so the zone dialog is consulted only for data rows. A
            // cancelled dialog (false) adds no row.
            if( aCurrentRow == null || aCurrentRow is TCustomVisualDataRow && ChooseRowZone( RowZones, out Zone ) ) {
                DataRow_ = aRowmanager.AddRow( (Object)  aCurrentRow as TCustomVisualDataRow, Zone );
                DataRow_.RowAttributes.InitAfterAddNewRow();
            }
        } 

        /// <summary>
        /// Skipped while summation is stopped, when there is no summation object, or before a root
        /// exists. EndUpdate sits in finally so the update count is balanced even if summing
        /// throws.
        /// </summary>
        public override void Summation() {
            if( !this.FStopSummation && this.FSummation != null && this.RootExists ) {
                this.BeginUpdate();
                try {
                    this.FSummation.Summation();
                } finally {
                    this.EndUpdate();
                }
            }
        }

        /// <summary>
        /// Does nothing unless CheckSeekErrors is set, and clears it afterwards, so each request
        /// runs one seek. Each time point makes three full passes over the rows: start, main and
        /// end. The errors-changed command is added to the notify filter during the passes, and one
        /// notification is sent after it is removed. A time point not listed runs no passes but
        /// still notifies and clears the flag.
        /// </summary>
        public void SeekErrors( TTimePoint TimePoint ) {
            if( this.Destroying || !this.CheckSeekErrors ) {
                return;
            }
            this.NotifyCommandFilter |= TVisualRowManagerCommands.vrmcAttributeErrorsChanged;
            switch (TimePoint) {
                case TTimePoint.tpUpdateAllStartSeek: {
                    SeekError( this, TARMTimePoint.atpUpdateAllStartSeek );
                    SeekError( this, TARMTimePoint.atpUpdateAll );
                    SeekError( this, TARMTimePoint.atpUpdateAllEndSeek );
                    break;
                }
                case TTimePoint.tpIdleStartSeek: {
                    SeekError( this, TARMTimePoint.atpIdleStartSeek );
                    SeekError( this, TARMTimePoint.atpIdle );
                    SeekError( this, TARMTimePoint.atpIdleEndSeek );
                    break;
                }
            }
            this.NotifyCommandFilter &= ~TVisualRowManagerCommands.vrmcAttributeErrorsChanged;
            NotifyObservers( TVisualRowManagerCommand.vrmcAttributeErrorsChanged, null );
            CheckSeekErrors = false;
        }

        /// <summary>
        /// Linear walk of all rows in GetNextRow order. Ids must match exactly, case and all, by
        /// ordinal compare. Returns null when no account row matches.
        /// </summary>
        public TVisualAccountRow GetAccountRow( String AccountId ) {
            TRow Row;
            TVisualAccountRow result = null;
            Row = this.GetNextRow( null );
            if( Row != null ) {
                do {
                    if( ( Row is TVisualAccountRow ) && (String.CompareOrdinal( ((TVisualAccountRow) Row).RowAccount.AccountId, AccountId ) == 0) ) {
                        result = (TVisualAccountRow) Row;
                        break;
                    }
                    Row = this.GetNextRow( Row );
                } while( Row != null );
            }
            return result;
        }

        [global::System.ComponentModel.BrowsableAttribute(false)]
        public bool ShowAccounts {
            get {
                return this.FShowAccounts;
            }
            [param: In]
            set {
                this.SetShowAccounts( value );
            }
        }

        [global::System.ComponentModel.BrowsableAttribute(false)]
        public TARMValues NonBookedValue {
            get {
                return this.GetNonBookedValue();
            }
        }

        /// <summary>
        /// A set with exactly one zone resolves with no dialog. Any mix, such as rzAfter |
        /// rzAsChild, shows the zone dialog, whose result (false when cancelled) is returned.
        /// </summary>
        private static bool ChooseRowZone( TRowZones RowZones, out TRowZone Zone ) {
            bool Result = true;
            if( RowZones == TRowZones.rzBefore ) {
                Zone = TRowZone.rzBefore;
            } else if( RowZones == TRowZones.rzAsChild ) {
                Zone = TRowZone.rzAsChild;
            } else if( RowZones == TRowZones.rzAfter ) {
                Zone = TRowZone.rzAfter;
            } else {
                Result = TChooseRowZoneForm.ShowDialog( TChooseRowZoneForm.MetaClass.Instance, RowZones, out Zone );
            }
            return Result;
        }

        /// <summary>
        /// Rows already being destroyed are skipped but still used to reach the next row.
        /// </summary>
        private static void SeekError( [In] TVisualRowManager Self, TARMTimePoint ARMTimePoint ) {
            TCustomVisualRow Row = (TCustomVisualRow) Self.GetNextRow( null );
            if( Row != null ) {
                do {
                    if( !Row.Destroying ) {
                        Row.SeekErrors( ARMTimePoint );
                    }
                    Row = (TCustomVisualRow) Self.GetNextRow( Row );
                } while( Row != null );
            }
        }
    }
}
