/*
 * TBaseItemClass is the abstract base for stored items. It holds the owning accounts manager, its
 * own extended table info, three cache flags and an optional snapshot of the item's database
 * values. Both constructors create the table info with a callback to MakeDBOriginal, so the table
 * info can ask for the snapshot. The snapshot is built once through the subclass's CreateCopy, and
 * the copy's table info is then told to take its database values as its values. Assign copies all
 * base state and builds a separate copy of the source's snapshot.
 */
namespace AMBaseClassUnit {
    using AMConstantsUnit;
    using AMExtendedTableInfoUnit;
    using Borland.Delphi;
    using System.ComponentModel;
    using System.Runtime.InteropServices;


    public abstract class TBaseItemClass : IGetInstance, System.IDisposable {
        
        internal bool FNewInCache;
        
        internal bool FChangedInCache;

        internal bool FDeletedInCache;

        /// <summary>
        /// Typed as object; subclasses cast it to their manager interface. It stays null when the
        /// item is built from a null database.
        /// </summary>
        protected internal object FAccountsManager;

        protected internal AMExtendedTableInfoUnit.IAMExtendedTableInfo FExtendedTableInfo;

        /// <summary>
        /// Null until MakeDBOriginal runs; it then holds an item made by CreateCopy, reached
        /// through IGetInstance.
        /// </summary>
        protected internal object FDBOriginal;

        protected internal bool Disposed_;

        public abstract object CreateCopy();

        internal object GetInstance() {
            return this;
        }
        object AMConstantsUnit.IGetInstance.GetInstance() {
            return this.GetInstance();
        }

        /// <summary>
        /// Runs only while no snapshot exists, so later calls leave the first snapshot in place.
        /// SetDBValueAsValue is called on the copy's table info, not on this item's.
        /// </summary>
        protected internal virtual void MakeDBOriginal() {
            if (this.FDBOriginal == null) {
                this.FDBOriginal = this.CreateCopy();
                TBaseItemClass Original = ((TBaseItemClass)(((IGetInstance)(this.FDBOriginal)).GetInstance()));
                IGetInstance TableInfoInstance = ((IGetInstance)((object)(Original.FExtendedTableInfo)));
                ((TAMExtendedTableInfo)(TableInfoInstance.GetInstance())).SetDBValueAsValue();
            }
        }

        public TBaseItemClass([In] object aAccountsManager, [In] string TableName) {
            this.FAccountsManager = aAccountsManager;
            this.FExtendedTableInfo = new TAMExtendedTableInfo(TableName, new AMExtendedTableInfoUnit.TMakeDBOriginalEvent(this.MakeDBOriginal));
        }

        /// <summary>
        /// With a database, the manager comes from it, and the table info is cloned from the
        /// database's table list for this table name; with a null database, the table info is new
        /// and the manager stays null.
        /// </summary>
        public TBaseItemClass(AccountsDbUnit.TAccountsDatabase DB, [In] string TableName) {
            if ((DB != null)) {
                this.FAccountsManager = DB.AccountsManager;
                this.FExtendedTableInfo = DB.ExtendedTableList.CloneTableInfo(TableName, new AMExtendedTableInfoUnit.TMakeDBOriginalEvent(this.MakeDBOriginal));
            }
            else {
                this.FExtendedTableInfo = new TAMExtendedTableInfo(TableName, new AMExtendedTableInfoUnit.TMakeDBOriginalEvent(this.MakeDBOriginal));
            }
        }

        /// <summary>
        /// Drops the table info reference and does not touch FDBOriginal; Disposed_ makes repeat
        /// calls no-ops.
        /// </summary>
        public virtual void Dispose() {
            if (!this.Disposed_) {
                this.FExtendedTableInfo = null;
                this.Disposed_ = true;
            }
        }

        /// <summary>
        /// Source must be non-null. The source's snapshot is copied through its own CreateCopy, so
        /// the two items never share one FDBOriginal, and a source with no snapshot clears this
        /// item's snapshot.
        /// </summary>
        public virtual void Assign(TBaseItemClass Source) {
            this.FAccountsManager = Source.FAccountsManager;
            this.FNewInCache = Source.FNewInCache;
            this.FChangedInCache = Source.FChangedInCache;
            this.FDeletedInCache = Source.FDeletedInCache;
            this.FExtendedTableInfo.Assign(Source.FExtendedTableInfo);
            if ((Source.FDBOriginal != null)) {
                this.FDBOriginal = ((TBaseItemClass)(((IGetInstance)(Source.FDBOriginal)).GetInstance())).CreateCopy();
            }
            else {
                this.FDBOriginal = null;
            }
        }
        
        [Browsable(false)]
        public bool NewInCache {
            get {
                return this.FNewInCache;
            }
            set {
                this.FNewInCache = value;
            }
        }
        
        [Browsable(false)]
        public bool ChangedInCache {
            get {
                return this.FChangedInCache;
            }
            set {
                this.FChangedInCache = value;
            }
        }
        
        [Browsable(false)]
        public bool DeletedInCache {
            get {
                return this.FDeletedInCache;
            }
            set {
                this.FDeletedInCache = value;
            }
        }

        public void Free() {
            TObjectHelper.Free(this);
        }

        public object FieldAddress([In] string AName) {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message) {
            TObjectHelper.Dispatch(this, ref Message);
        }
    }
}
