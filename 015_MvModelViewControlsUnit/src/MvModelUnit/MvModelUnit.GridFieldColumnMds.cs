/*
 * Keeps a grid model as a list of column models, where each column is a list of field models with
 * one field per row. Row operations on the grid apply to every column first, then notify each
 * column's observers, then the grid's own observers. Each field tracks a defined flag and an
 * opaque data object, and either one can be handed off to a single handler. A change to a field is
 * reported up to its owning column, which passes it on to its owner when that owner is a TGridMd.
 * Each column keeps a default field that it duplicates for every new row and writes to XML under
 * "default-value".
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace MvModelUnit
{
    [TUnitName("MvModelUnit")]

    public abstract partial class TCustomGridMd : TMd
    {
        /// <summary>
        /// Used as the row bound in ExchangeRows and as the number of rows to pad in InsertColumn.
        /// </summary>
        protected internal abstract Int32 TotalRowCount();
        
        public abstract Int32 RowCount();
        
        public TCustomGridMd([In] String Id)
            : base(Id)
        {
        }
        
        public TCustomGridMd([In] String Id, [In] String Caption)
            : base(Id, Caption)
        {
        }
        [TIdentifier("CreateXml")]
        public TCustomGridMd(IXMLNode ModelElement, String FileVersion, [In, DefaultParameterValue(__n61fe8b8c67aa6043a72eb7fa.none)] __n61fe8b8c67aa6043a72eb7fa v)
            : base(ModelElement, FileVersion, v)
        {
        }
        
        public TCustomGridMd()
        {
        }
        
        /// <summary>
        /// Reached from a column's ChildUpdated; it passes the changed field as event data with
        /// index -1, so observers can tell which cell changed.
        /// </summary>
        internal void ChildUpdated(TFldMd Child)
        {
            NotifyObservers(TObserverEvent.oeChanged, Child, -1);
        }
        
        /// <summary>
        /// Columns delete the row without notifying on their own (DeleteRow passes false).
        /// Observers hear about it only here, and only when DoNotifyObservers is true, so a caller
        /// can remove several rows quietly and refresh once.
        /// </summary>
        protected internal void DoDeleteRow(Int32 Index, [DefaultParameterValue(true)] Boolean DoNotifyObservers)
        {
            for (Int32 _i = 0; _i <= FModelList.Count - 1; _i++)
            {
                (FModelList[_i] as TColMd).DeleteRow(Index);
            }

            // Every column has already lost the row before any observer is told, so an observer
            // that reads another column never sees columns of different lengths.
            if (DoNotifyObservers)
            {
                for (Int32 _i = 0; _i <= FModelList.Count - 1; _i++)
                {
                    (FModelList[_i] as TColMd).NotifyObservers(TObserverEvent.oeDestroyed, null, Index);
                }

                NotifyObservers(TObserverEvent.oeDestroyed, null, Index);
            }
        }
        
        /// <summary>
        /// Adds a copy of each column's default value to the end of that column, so all columns
        /// grow by exactly one row. The oeCreated events carry index -1 because the new row is
        /// always the last one.
        /// </summary>
        protected internal void DoAddRow()
        {
            for (Int32 _i = 0; _i <= FModelList.Count - 1; _i++)
            {
                (FModelList[_i] as TColMd).AddRow();
            }

            for (Int32 _i = 0; _i <= FModelList.Count - 1; _i++)
            {
                (FModelList[_i] as TColMd).NotifyObservers(TObserverEvent.oeCreated, null, -1);
            }

            NotifyObservers(TObserverEvent.oeCreated, null, -1);
        }
        
        /// <summary>
        /// Same order as DoAddRow: all columns insert a duplicated default at Index first, then
        /// every observer gets oeInsertedIndex with that Index.
        /// </summary>
        protected internal void DoInsertRow(Int32 Index)
        {
            for (Int32 _i = 0; _i <= FModelList.Count - 1; _i++)
            {
                (FModelList[_i] as TColMd).InsertRow(Index);
            }

            for (Int32 _i = 0; _i <= FModelList.Count - 1; _i++)
            {
                (FModelList[_i] as TColMd).NotifyObservers(TObserverEvent.oeInsertedIndex, null, Index);
            }

            NotifyObservers(TObserverEvent.oeInsertedIndex, null, Index);
        }
        
        /// <summary>
        /// Empties every column. Each column then sends oeChanged under its own address, and the
        /// grid sends oeDestroyed with index -1 to mean all rows.
        /// </summary>
        protected internal void DoDeleteAllRows()
        {
            for (Int32 _i = 0; _i <= FModelList.Count - 1; _i++)
            {
                (FModelList[_i] as TColMd).RemoveModels(false);
            }

            for (Int32 _i = 0; _i <= FModelList.Count - 1; _i++)
            {
                (FModelList[_i] as TColMd).NotifyObserversUnderAddress((FModelList[_i] as TColMd).GetAddress().GetAsString(), TObserverEvent.oeChanged);
            }

            NotifyObservers(TObserverEvent.oeDestroyed, null, -1);
        }
        
        /// <summary>
        /// Maps a model row to a displayed row one to one; it is virtual so subclasses can change
        /// the mapping, and VisualRowToRow must stay its inverse.
        /// </summary>
        public virtual Int32 RowToVisualRow(Int32 Row)
        {
            return Row;
        }
        
        public virtual Int32 VisualRowToRow(Int32 VisualRow)
        {
            return VisualRow;
        }
        
        /// <summary>
        /// Returns true when no column named ColName is found, as well as when every cell of the
        /// column equals its default.
        /// </summary>
        public Boolean EmptyColumn([In] String ColName)
        {
            Boolean v = true;
            TMd mtmp = default(TMd);
            if (FindModel(ColName, ref mtmp, false))
            {
                v = (mtmp as TColMd).IsEmptyColumn();
            }

            return v;
        }
        
        public Int32 FindColumnIndex(TMd Column)
        {
            return FModelList.IndexOf(Column);
        }
        
        /// <summary>
        /// Checks both indices against TotalRowCount and returns false with nothing changed if
        /// either is out of range. Each column's list is swapped directly, so columns send no
        /// notifications of their own. The grid then sends a single oeChanged under its own
        /// address.
        /// </summary>
        public Boolean ExchangeRows(Int32 Index1, Int32 Index2)
        {
            Boolean pas_v;
            // Example: with 3 rows, Index1=0 and Index2=3 fails because 3 >= 3. Equal indices pass
            // the check.
            if (Index1 < 0 || Index2 < 0 || Index1 >= TotalRowCount() || Index2 >= TotalRowCount())
            {
                pas_v = false;
            }
            else
            {
                pas_v = true;
            }

            Boolean v = pas_v;
            if (v)
            {
                Int32 v3 = ModelCount() - 1;
                for (Int32 _i = 0; _i <= v3; _i++)
                {
                    GetModel(_i).FModelList.Exchange(Index1, Index2);
                }

                NotifyObserversUnderAddress(GetAddress().GetAsString(), TObserverEvent.oeChanged);
                Changed = true;
            }

            return v;
        }
        
        /// <summary>
        /// There is no bounds check here, so CurIndex and NewIndex go straight to every column's
        /// Move with notification off. Changed is set even when DoNotify is false.
        /// </summary>
        public void Move(Int32 CurIndex, Int32 NewIndex, [DefaultParameterValue(true)] Boolean DoNotify)
        {
            Int32 v2 = ModelCount() - 1;
            for (Int32 _i = 0; _i <= v2; _i++)
            {
                (GetModel(_i) as TColMd).Move(CurIndex, NewIndex, false);
            }

            if (DoNotify)
            {
                NotifyObserversUnderAddress(GetAddress().GetAsString(), TObserverEvent.oeChanged);
            }

            Changed = true;
        }
        
        /// <summary>
        /// Before insertion the column gets one copy of its default per existing row. For example,
        /// 5 rows means 5 AddRow calls, and 0 rows means none, so the new column matches the others
        /// in length.
        /// </summary>
        public void InsertColumn(Int32 Index, TColMd Column)
        {
            for (Int32 _i = TotalRowCount(); _i >= 1; _i-=1)
            {
                Column.AddRow();
            }

            InsertModel(Index, Column, true);
        }
    }

    [TUnitName("MvModelUnit")]

    public abstract partial class TFldMd : TMd
    {
        /// <summary>
        /// Stores the defined flag only while no OnVirtualGetDefined handler is set; GetDefined
        /// ignores it otherwise.
        /// </summary>
        internal Boolean FDefined;
        /// <summary>
        /// An opaque object attached to the field; setting it through SetVirtualData sends change
        /// notifications.
        /// </summary>
        internal Object FVirtualData;
        internal TGetDefinedEvent FVirtualGetDefined;
        internal TSetDefinedEvent FVirtualSetDefined;
        
        public TFldMd([In] String Id)
            : this(Id, "")
        {
        }
        
        /// <summary>
        /// A new field starts undefined and has no virtual data.
        /// </summary>
        public TFldMd([In] String Id, [In] String Caption)
            : base(Id, Caption)
        {
            FDefined = false;
            FVirtualData = null;
        }
        [TIdentifier("CreateXml")]
        public TFldMd(IXMLNode ModelElement, String FileVersion, [In, DefaultParameterValue(__n61fe8b8c67aa6043a72eb7fa.none)] __n61fe8b8c67aa6043a72eb7fa v)
            : base(ModelElement, FileVersion, v)
        {
        }
        
        public TFldMd()
        {
        }
        
        public abstract void Clear();
        
        public abstract String ToString(String Format);
        
        public abstract TFldMd Duplicate();
        
        public abstract Boolean IsEqual(TFldMd FldMd);

        public virtual void SetXmlValue(IXMLNode ModelElement)
        {
        }

        /// <summary>
        /// Reports the change one level up to the owning column only; that column decides whether
        /// to pass it on to its grid.
        /// </summary>
        internal void CheckForGridUpdate()
        {
            if (Owner != null && (Owner as TColMd) != null)
            {
                (Owner as TColMd).ChildUpdated(this);
            }
        }
        
        /// <summary>
        /// Compares against Defined, which may come from the getter handler, so nothing happens
        /// when the value is unchanged. When a setter handler is set it does all the work: Clear is
        /// not called and FDefined is not written. Afterwards the field's observers, then the
        /// column and grid, are notified, and Changed is set.
        /// </summary>
        internal void SetDefined(Boolean value)
        {
            if (Defined != value)
            {
                if (FVirtualSetDefined != null)
                {
                    FVirtualSetDefined(this, value);
                }
                else
                {
                    // Without a handler, the value is cleared before the flag is set to false, so
                    // an undefined field never keeps stale content.
                    if (!value)
                    {
                        Clear();
                    }

                    FDefined = value;
                }

                NotifyObservers(TObserverEvent.oeChanged, null, -1);
                CheckForGridUpdate();
                Changed = true;
            }
        }
        
        internal Boolean GetDefined()
        {
            Boolean v;
            // A getter handler overrides FDefined completely.
            if (FVirtualGetDefined != null)
            {
                v = FVirtualGetDefined(this);
            }
            else
            {
                v = FDefined;
            }

            return v;
        }
        
        internal void SetVirtualData(Object VirtualData)
        {
            // Object.Equals compares by value for types that override Equals, so setting an equal
            // boxed value, or null over null, does not notify.
            if (!Object.Equals(VirtualData, FVirtualData))
            {
                FVirtualData = VirtualData;
                NotifyObservers(TObserverEvent.oeChanged, null, -1);
                CheckForGridUpdate();
                Changed = true;
            }
        }
        [Browsable(false)]
        public Boolean Defined
        {
            get
            {
                return GetDefined();
            }
            set
            {
                SetDefined(value);
            }
        }
        [Browsable(false)]
        public Object VirtualData
        {
            get
            {
                return FVirtualData;
            }
            set
            {
                SetVirtualData(value);
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TGetDefinedEvent get_OnVirtualGetDefined()
        {
            return FVirtualGetDefined;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnVirtualGetDefined(TGetDefinedEvent Value)
        {
            FVirtualGetDefined = Value;
        }
        /// <summary>
        /// Holds at most one handler. Adding replaces the current one, and removing clears it
        /// whichever handler is passed.
        /// </summary>
        [Browsable(false)]
        public event TGetDefinedEvent OnVirtualGetDefined
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnVirtualGetDefined(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                set_OnVirtualGetDefined(null);
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TSetDefinedEvent get_OnVirtualSetDefined()
        {
            return FVirtualSetDefined;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnVirtualSetDefined(TSetDefinedEvent Value)
        {
            FVirtualSetDefined = Value;
        }
        /// <summary>
        /// Same single-handler rule as OnVirtualGetDefined: add replaces and remove clears.
        /// </summary>
        [Browsable(false)]
        public event TSetDefinedEvent OnVirtualSetDefined
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnVirtualSetDefined(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                set_OnVirtualSetDefined(null);
            }
        }
    }

    [TUnitName("MvModelUnit")]

    public partial class TColMd : TIndLstMd
    {
        /// <summary>
        /// The template that every new row copies; the column owns it and frees it in Dispose.
        /// </summary>
        internal TFldMd FDefaultValue;

        /// <summary>
        /// The column's own observers are notified first, then the change is passed on only if
        /// Owner is a TGridMd.
        /// </summary>
        internal void ChildUpdated(TFldMd Child)
        {
            NotifyObservers(TObserverEvent.oeChanged, Child, -1);
            if (Owner != null && Owner is TGridMd)
            {
                (Owner as TGridMd).ChildUpdated(Child);
            }
        }
        
        internal TFldMd GetValue(Int32 Index)
        {
            return GetModel(Index) as TFldMd;
        }
        
        public TColMd(String Id, TFldMd DefaultValue)
            : this(Id, "", DefaultValue)
        {
        }
        
        public TColMd(String Id, [In] String Caption, TFldMd DefaultValue)
            : base(Id, Caption)
        {
            FDefaultValue = DefaultValue;
        }
        /// <summary>
        /// Reads the default-value/md/cs text as a registered class name and builds the default
        /// field from the md node. The base always receives none whatever v is passed in.
        /// </summary>
        [TIdentifier("CreateXml")]
        public TColMd(IXMLNode ModelElement, String FileVersion, [In, DefaultParameterValue(__n61fe8b8c67aa6043a72eb7fa.none)] __n61fe8b8c67aa6043a72eb7fa v)
            : base(ModelElement, FileVersion, __n61fe8b8c67aa6043a72eb7fa.none)
        {
            IXMLNode vn1 = ModelElement.GetChildNodes().FindNode("default-value");
            IXMLNode vn2 = vn1.GetChildNodes().FindNode("md");
            IXMLNode vn3 = vn2.GetChildNodes().FindNode("cs");
            FDefaultValue = TRegisteredModels.GetInstance(TRegisteredModels.i.dm).FindRegisterdModel(vn3.GetText()).CreateXml(vn2, FileVersion, __n61fe8b8c67aa6043a72eb7fa.none) as TFldMd;
        }

        public TColMd([In] String Id)
            : base(Id)
        {
        }

        public TColMd([In] String Id, [In] String Caption)
            : base(Id, Caption)
        {
        }

        public TColMd()
        {
        }
        
        /// <summary>
        /// Disposed_ makes a second call do nothing. The default value is freed before the base
        /// disposes the rows.
        /// </summary>
        public override void Dispose()
        {
            if (!Disposed_)
            {
                Object v = FDefaultValue;
                SysUtils.FreeAndNil(ref v);
                FDefaultValue = v as TFldMd;
                base.Dispose();
                Disposed_ = true;
            }
        }
        
        public void DeleteRow(Int32 Index)
        {
            DeleteModel(Index, false);
        }
        
        /// <summary>
        /// Every row gets its own duplicate, so editing one cell leaves the default and all other
        /// rows unchanged.
        /// </summary>
        public void AddRow()
        {
            AddModel(FDefaultValue.Duplicate(), false);
        }
        
        public void InsertRow(Int32 Index)
        {
            InsertModel(Index, FDefaultValue.Duplicate(), false);
        }

        public Int32 RowCount()
        {
            return ModelCount();
        }
        
        /// <summary>
        /// A column with zero rows counts as empty. The loop ANDs the result for every row and
        /// keeps going even after a mismatch is found.
        /// </summary>
        public Boolean IsEmptyColumn()
        {
            Boolean v = true;
            Int32 v2 = ModelCount() - 1;
            for (Int32 _i = 0; _i <= v2; _i++)
            {
                v = (v && DefaultValue.IsEqual(GetModel(_i) as TFldMd));
            }

            return v;
        }
        
        /// <summary>
        /// Writes the base element, then a default-value child holding the default field's element,
        /// which is the layout the XML constructor reads back.
        /// </summary>
        public override IXMLNode ToXmlElement(IXMLNode ParentElement, [DefaultParameterValue(null)] TWriteXmlParam Param)
        {
            IXMLNode v = base.ToXmlElement(ParentElement, Param);
            IXMLNode v0 = v.AddChild("default-value", -1);
            FDefaultValue.ToXmlElement(v0, Param);

            return v;
        }
        
        /// <summary>
        /// Casts the cell at Index to a field; how Format is read depends on that field's own
        /// ToString.
        /// </summary>
        public String ToString(Int32 Index, String Format)
        {
            return (GetModel(Index) as TFldMd).ToString(Format);
        }

        /// <summary>
        /// Read-only by index. Rows are added or removed only through AddRow, InsertRow and
        /// DeleteRow, which keep the default-based layout.
        /// </summary>
        [IndexerName("Value")]
        [Browsable(false)]
        public TFldMd this[Int32 Index]
        {
            get
            {
                return GetValue(Index);
            }
        }
        [Browsable(false)]
        public TFldMd DefaultValue
        {
            get
            {
                return FDefaultValue;
            }
        }
    }
}
