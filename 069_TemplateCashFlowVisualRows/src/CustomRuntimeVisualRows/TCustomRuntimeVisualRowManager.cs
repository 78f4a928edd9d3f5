/*
 * Abstract base for visual row managers stored through the storage layer. On write,
 * IStorageWriteEntry records the manager's id and its data row manager's id in the index node and
 * supplies one memory stream from WriteSettings. On read, TCustomDataEntry reads both ids in
 * ReadFromIndex, then ReadData asks the subclass to create the manager and loads its settings.
 * SumRow recursively accumulates values into the sum rows, and the round-row hooks default to
 * doing nothing.
 */
namespace CustomRuntimeVisualRows
{
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Classes;
using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Delphi.Units;
using Borland.Delphi.XML;
using Borland.Vcl.Units;

using CustomVisualRows;
using CustomDataRows;
using AccountRowManagerTypes;
using StorageTypes;
using StorageXmlIndexUnit;
using AccountRowManagerStrings;
using CustomRuntimeRows;

    [TUnitNameAttribute("CustomRuntimeVisualRows")]
    public abstract partial class TCustomRuntimeVisualRowManager : CustomVisualRows.TCustomVisualRowManager, StorageTypes.IStorageWriteEntry {
        protected internal abstract partial class TCustomDataEntry : StorageTypes.TStorageReadEntry {
            internal String FId;
            internal String FDataId;

            public TCustomDataEntry( IXMLEntryType aIndexNode, TStorageMetaData MetaData ) : base( aIndexNode, MetaData ) {
            }

            protected internal abstract TCustomVisualRowManager CreateRowManager( Object aInfo, [In] String aId, [In] String aDataId );

            /// <summary>
            /// Must run before ReadData, which relies on FId and FDataId read here from the "id"
            /// and "dataId" child nodes.
            /// </summary>
            protected internal override void ReadFromIndex( Borland.Vcl.IXMLNode aNode ) {
                this.FId = aNode.GetChildNodes().GetNode( Borland.Vcl.OleVariantHelper.op_Implicit( "id" ) ).GetText();
                this.FDataId = aNode.GetChildNodes().GetNode( Borland.Vcl.OleVariantHelper.op_Implicit( "dataId" ) ).GetText();
            }

            /// <summary>
            /// The subclass decides, from aInfo, where the new manager is created; the stream then
            /// restores its settings.
            /// </summary>
            public override void ReadData(  ref TStream aStream, [In] int aIndex, Object aInfo ) {
                TCustomVisualRowManager RowManager = this.CreateRowManager( aInfo, this.FId, this.FDataId );
                RowManager.ReadSettings( aStream );
            
            }
        }

        
        internal String FId;

        protected internal abstract String GetEntryType();

        internal String GetDescription() {
            return Borland.Delphi.Units.System.LoadResString( typeof( AccountRowManagerStrings.Units.AccountRowManagerStrings ), "AccountRowManagerStrings:VisualAccountRowManagerStorageDescription" );
        }

        String StorageTypes.IStorageWriteEntry.GetDescription() {
            return this.GetDescription();
        }

        internal bool OkToWrite() {
            return true;
        }

        bool StorageTypes.IStorageWriteEntry.OkToWrite() {
            return this.OkToWrite();
        }

        internal void WriteChildren( StorageTypes.IWriteManager aWriteManager, [In] StorageXmlIndexUnit.IXMLEntryType aParentEntry, StorageTypes.TWriteSettings aSettings ) {}

        void StorageTypes.IStorageWriteEntry.WriteChildren( StorageTypes.IWriteManager aWriteManager, StorageXmlIndexUnit.IXMLEntryType aParentEntry, StorageTypes.TWriteSettings aSettings ) {
            this.WriteChildren( aWriteManager, aParentEntry, aSettings );
        }

        /// <summary>
        /// The whole manager is written as one memory stream of its settings.
        /// </summary>
        internal TStream WriteFirst( StorageTypes.TWriteSettings aSettings ) {
            TStream result = new TMemoryStream();
            WriteSettings( result );
            return result;
        }

        TStream StorageTypes.IStorageWriteEntry.WriteFirst( StorageTypes.TWriteSettings aSettings ) {
            return this.WriteFirst( aSettings );
        }

        /// <summary>
        /// Returning null after WriteFirst means the entry provides no further streams.
        /// </summary>
        internal TStream WriteNext( StorageTypes.TWriteSettings aSettings ) {
            return null;
        }

        TStream StorageTypes.IStorageWriteEntry.WriteNext( StorageTypes.TWriteSettings aSettings ) {
            return this.WriteNext( aSettings );
        }

        /// <summary>
        /// The dataId written is taken live from DataRowManager.Id, so reading it back in
        /// TCustomDataEntry links the manager to its data manager.
        /// </summary>
        internal virtual void WriteToIndex( Borland.Vcl.IXMLNode aNode, StorageTypes.TWriteSettings aSettings ) {
            aNode.AddChild( "id", -1 ).SetNodeValue( Borland.Vcl.OleVariantHelper.op_Implicit( this.FId ) );
            aNode.AddChild( "dataId", -1 ).SetNodeValue( Borland.Vcl.OleVariantHelper.op_Implicit( DataRowManager.Id ) );
        }

        void StorageTypes.IStorageWriteEntry.WriteToIndex( Borland.Vcl.IXMLNode aNode, StorageTypes.TWriteSettings aSettings ) {
            this.WriteToIndex( aNode, aSettings );
        }

        /// <summary>
        /// Throws if the base manager holds a data row manager that is not a runtime one.
        /// </summary>
        internal TCustomRuntimeDataRowManager GetDataRowManager() {
            return (TCustomRuntimeDataRowManager) base.DataRowManager;
        }

        /// <summary>
        /// No-op by default; TVisualRowManager overrides it to clear its round-row values.
        /// </summary>
        protected internal virtual void ResetRoundRowDiff() {
        }

        protected internal virtual void SetRoundRowDiff( TARMValues aValues ) {
        }

        /// <summary>
        /// Depth-first: moves both accumulators up a level, adds the row's own values, and recurses
        /// only into children that are visual data rows. Sum and total-sum rows are updated only
        /// after all children have been added, so they show the full subtree. Each UpOneLevel is
        /// matched by one DownOneLevel at the end, keeping levels balanced across the recursion.
        /// </summary>
        protected internal virtual void SumRow( [In] TCustomVisualDataRow aRow, [In] TCalculateSum CalculateSum, [In] TOptionalCalculateSumList OptionalSummation ) {
            CalculateSum.UpOneLevel();
            OptionalSummation.UpOneLevel();
            CalculateSum.AddValues( aRow );
            OptionalSummation.AddValues( aRow );
            int i = 0;
            int stop = aRow.ChildCount - 1;
            if( i <= stop ) {
                do {
                    if( aRow[i] is TCustomVisualDataRow ) {
                        this.SumRow( (TCustomVisualDataRow) aRow[i], CalculateSum, OptionalSummation );
                    }
                    i = i + 1;
                } while( i <= stop );
            }
            if( aRow.SumRow != null ) {
                CalculateSum.UpdateSumRow( aRow.SumRow );
                OptionalSummation.UpdateSumRow( aRow.SumRow );
            }
            if( aRow.TotalSumRow != null ) {
                CalculateSum.UpdateTotalSumRow( aRow.TotalSumRow );
                OptionalSummation.UpdateTotalSumRow( aRow.TotalSumRow );
            }
            CalculateSum.DownOneLevel();
            OptionalSummation.DownOneLevel();
        }

        [global::System.ComponentModel.BrowsableAttribute(false)]
        public String Id {
            get {
                return this.FId;
            }
            set {
                this.FId = value;
            }
        }

        [global::System.ComponentModel.BrowsableAttribute(false)]
        public TCustomRuntimeDataRowManager DataRowManager {
            get {
                return this.GetDataRowManager();
            }
        }

        public TCustomRuntimeVisualRowManager() {
        }
    }
}
