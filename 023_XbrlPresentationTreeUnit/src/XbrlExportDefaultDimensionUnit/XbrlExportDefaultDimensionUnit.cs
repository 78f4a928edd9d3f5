/*
 * Keeps the set of dimension references that export treats as defaults, with XML loading, saving
 * and lookup by reference. Each TXbrlExportDefaultDimension wraps just one reference string. The
 * list keeps these items sorted by a WideCompareStr comparison of that string and is set to
 * dupError. Find builds a temporary item as the search key and frees it afterwards. Load turns the
 * text of each child node into an item, and Save writes each item as an "item" child in sorted
 * order. TXbrlContext.Export uses Find to decide which dimension values are left out of a context.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace XbrlExportDefaultDimensionUnit
{
    [TUnitName("XbrlExportDefaultDimensionUnit")]
    public class TXbrlExportDefaultDimension
    {
        internal string FRef;
        /// <summary>
        /// The marker's value is never read; it only gives the loading constructor a signature
        /// distinct from the string constructor.
        /// </summary>
        public enum TCreateOnLoadMarker : byte
        {
            cmDefault = 0,
        }

        /// <summary>
        /// The reference is stored as node text, which the loading constructor reads back through
        /// GetText.
        /// </summary>
        internal void Save([In] IXMLNode Node)
        {
            Node.SetNodeValue(FRef);
        }

        public TXbrlExportDefaultDimension([In] string aRef)
        {
            FRef = aRef;
        }

        [TIdentifier("CreateOnLoad")]
        public TXbrlExportDefaultDimension([In] IXMLNode Node, [In][DefaultParameterValue(TCreateOnLoadMarker.cmDefault)] TCreateOnLoadMarker Marker)
            : this(Node.GetText())
        {
        }

        [Browsable(false)]
        public string Ref
        {
            get
            {
                return FRef;
            }
        }

        public void Free()
        {
            TObjectHelper.Free(this);
        }

        public object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        static TXbrlExportDefaultDimension()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(XbrlExportDefaultDimensionUnit.Units.XbrlExportDefaultDimensionUnit).TypeHandle);
        }
    }

    [TUnitName("XbrlExportDefaultDimensionUnit")]
    public class TXbrlExportDefaultDimensionList : IDisposable
    {
        internal SortedObjectListUnit.TSortedObjectList FList;
        protected internal bool Disposed_;

        /// <summary>
        /// Items are ordered and matched by the reference string alone, so Find succeeds for any
        /// stored item whose FRef compares equal to the searched text.
        /// </summary>
        internal int CompareEvent(Object Item1, Object Item2)
        {
            int result;
            result = Borland.Vcl.Units.SysUtils.WideCompareStr((Item1 as XbrlExportDefaultDimensionUnit.TXbrlExportDefaultDimension).FRef, (Item2 as XbrlExportDefaultDimensionUnit.TXbrlExportDefaultDimension).FRef);
            return result;
        }

        internal int GetCount()
        {
            return FList.Count;
        }

        public TXbrlExportDefaultDimensionList()
        {
            FList = new SortedObjectListUnit.TSortedObjectList(new SortedObjectListUnit.TCompareEvent(CompareEvent));
            // dupError makes the sorted list refuse a second item whose reference compares equal
            // to one already stored.
            FList.Duplicates = TDuplicates.dupError;
        }

        /// <summary>
        /// The Disposed_ flag makes repeated Dispose calls free FList only once.
        /// </summary>
        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                FList.Free();
                Disposed_ = true;
            }
        }

        public void Add(TXbrlExportDefaultDimension Item)
        {
            FList.Add(Item);
        }

        /// <summary>
        /// The temporary item exists only as a search key. The finally block frees it even if
        /// Search throws, and the found index is discarded.
        /// </summary>
        public bool Find([In] string aRef)
        {
            bool result;
            TXbrlExportDefaultDimension defaultDimensionToFind;
            int i_Ignore = default(int);
            defaultDimensionToFind = new TXbrlExportDefaultDimension(aRef);
            try
            {
                result = FList.Search(defaultDimensionToFind, ref i_Ignore);
            }
            finally
            {
                defaultDimensionToFind.Free();
            }
            return result;
        }

        /// <summary>
        /// Existing items are kept and the loaded ones are appended. Every child node is read
        /// whatever its name, and a node with no children adds nothing.
        /// </summary>
        public void Load([In] IXMLNode Node)
        {
            IXMLNode AChildNode;
            AChildNode = Node.GetChildNodes().First();
            if (AChildNode != null)
            {
                do
                {
                    FList.Add(new XbrlExportDefaultDimensionUnit.TXbrlExportDefaultDimension(AChildNode, XbrlExportDefaultDimensionUnit.TXbrlExportDefaultDimension.TCreateOnLoadMarker.cmDefault));
                    AChildNode = AChildNode.NextSibling();
                } while (!(AChildNode == null));
            }
        }

        /// <summary>
        /// Writes one "item" child per reference in the list's sorted order, which Load can read
        /// back.
        /// </summary>
        public void Save([In] IXMLNode Node)
        {
            var lastIndex = FList.Count - 1;
            for (int i = 0; i <= lastIndex; i++)
                ((XbrlExportDefaultDimensionUnit.TXbrlExportDefaultDimension)FList[i]).Save(Node.AddChild("item", -1));
        }

        [Browsable(false)]
        public int Count
        {
            get
            {
                return GetCount();
            }
        }

        public void Free()
        {
            TObjectHelper.Free(this);
        }

        public object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        /// <summary>
        /// Forces the unit's class constructor to run before this list class is first used.
        /// </summary>
        static TXbrlExportDefaultDimensionList()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(XbrlExportDefaultDimensionUnit.Units.XbrlExportDefaultDimensionUnit).TypeHandle);
        }
    }
}
