using Borland.Vcl;
using Borland.Delphi;

namespace TemplateTypesUnit
{
    /// <summary>
    /// Owns its column list; Dispose frees the list, and any access to columns after disposal is
    /// undefined.
    /// </summary>
    public partial class TTemplateData : System.IDisposable
    {
        internal string FName;
        internal string FAddress;
        internal string FCnvToType;
        internal string FFormat;
        internal string FSortOnColumn;
        internal string FSortOrder;
        internal TObjectList FColumnList;
        protected internal bool Disposed_;

        // function GetColumnCount(): int;
        internal int GetColumnCount()
        {
            // Counts every entry added through Add, including null columns.
            return FColumnList.Count;
        }

        // function GetColumnItem(I: int): TTemplateColumn;
        internal TTemplateColumn GetColumnItem(int I)
        {
            // Index must lie in 0..ColumnCount-1; an entry that is not a TTemplateColumn comes
            // back as null.
            return FColumnList[I] as TTemplateColumn;
        }

        // constructor Create(aName: string; aAddress: string);
        public TTemplateData(string Name, string Address)
        {
            // Every optional setting starts as an empty string rather than null, so callers may
            // compare against "" without a null check.
            FName = Name; FAddress = Address; FCnvToType = ""; FFormat = ""; FSortOnColumn = ""; FSortOrder = ""; FColumnList = new TObjectList();
        }

        public virtual void Dispose()
        {
            // The guard makes Dispose idempotent, so a second call does not free the list twice.
            if (!Disposed_)
            {
                FColumnList.Free();
                Disposed_ = true;
            }
        }

        // procedure Add(TemplateColumn: TTemplateColumn);
        public void Add(TTemplateColumn TemplateColumn)
        {
            // Columns keep insertion order, and that order is what the indexer exposes.
            FColumnList.Add(TemplateColumn);
        }

        // property Name: string read FName write FName;
        [System.ComponentModel.Browsable(false)]
        public string Name
        {
            get { return FName; }
            set { FName = value; }
        }

        // property Address: string read FAddress write FAddress;
        [System.ComponentModel.Browsable(false)]
        public string Address
        {
            get { return FAddress; }
            set { FAddress = value; }
        }

        // property CnvToType: string read FCnvToType write FCnvToType;
        [System.ComponentModel.Browsable(false)]
        public string CnvToType
        {
            get { return FCnvToType; }
            set { FCnvToType = value; }
        }

        // property Format: string read FFormat write FFormat;
        [System.ComponentModel.Browsable(false)]
        public string Format
        {
            get { return FFormat; }
            set { FFormat = value; }
        }

        // property SortOnColumn: string read FSortOnColumn write FSortOnColumn;
        [System.ComponentModel.Browsable(false)]
        public string SortOnColumn
        {
            get { return FSortOnColumn; }
            set { FSortOnColumn = value; }
        }

        // property SortOrder: string read FSortOrder write FSortOrder;
        [System.ComponentModel.Browsable(false)]
        public string SortOrder
        {
            get { return FSortOrder; }
            set { FSortOrder = value; }
        }

        // property ColumnItems[int I]: TTemplateColumn read GetColumnItem; default;
        [System.Runtime.CompilerServices.IndexerName("ColumnItems")]
        [System.ComponentModel.Browsable(false)]
        public TTemplateColumn this[int I]
        {
            get
            {
                return GetColumnItem(I);
            }
        }

        // property ColumnCount: int read GetColumnCount;
        [System.ComponentModel.Browsable(false)]
        public int ColumnCount
        {
            get { return GetColumnCount(); }
        }
    }
}
