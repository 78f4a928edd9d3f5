/*
 * Keeps namespace prefix/URI pairs sorted and unique by prefix, and copies, loads, saves and
 * applies them to XML nodes. Assign and Load clear the list and then rebuild it. Add ignores a
 * prefix that is already present. Load accepts only children named "item", which matches what Save
 * writes. SetNameSpaces passes the target node to each namespace in prefix order.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace XbrlNameSpaceUnit
{
    [TUnitName("XbrlNameSpaceUnit")]
    public class TXbrlNameSpaceList : IDisposable
    {
        internal SortedObjectListUnit.TSortedObjectList FList;
        protected internal bool Disposed_;

        /// <summary>
        /// Only prefixes are compared, so two entries with the same prefix but different URIs count
        /// as equal for both sorting and search.
        /// </summary>
        internal int CompareEvent(Object Item1, Object Item2)
        {
            int result;
            result = Borland.Vcl.Units.SysUtils.WideCompareStr(((XbrlNameSpaceUnit.TXbrlNameSpace)Item1).FPrefix, ((XbrlNameSpaceUnit.TXbrlNameSpace)Item2).FPrefix);
            return result;
        }

        public TXbrlNameSpaceList()
        {
            FList = new SortedObjectListUnit.TSortedObjectList(new SortedObjectListUnit.TCompareEvent(CompareEvent));
            // dupError makes the list refuse a second entry with an equal prefix.
            FList.Duplicates = TDuplicates.dupError;
        }

        /// <summary>
        /// The Disposed_ flag keeps FList from being freed twice.
        /// </summary>
        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                FList.Free();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Makes a deep copy: each source entry is rebuilt as a new object, so the two lists share
        /// no items. Entries already here are discarded first.
        /// </summary>
        public void Assign(TXbrlNameSpaceList Source)
        {
            FList.Clear();
            var lastIndex = Source.FList.Count - 1;
            for (int i = 0; i <= lastIndex; i++)
            {
                var
                    sourceNameSpace = (XbrlNameSpaceUnit.TXbrlNameSpace)Source.FList[i];
                FList.Add(new XbrlNameSpaceUnit.TXbrlNameSpace(sourceNameSpace.FPrefix, sourceNameSpace.FURI));
            }
        }

        /// <summary>
        /// The parameter is reused as the cursor over the children. The name test is ordinal, so
        /// only an exact, case-matching "item" is loaded.
        /// </summary>
        public void Load(IXMLNode Node)
        {
            FList.Clear();
            Node = Node.GetChildNodes().First();
            if (Node != null)
            {
                do
                {
                    if (string.CompareOrdinal(Node.GetNodeName(), "item") == 0)
                        FList.Add(new XbrlNameSpaceUnit.TXbrlNameSpace(Node));
                    Node = Node.NextSibling();
                } while (!(Node == null));
            }
        }

        public void Save([In] IXMLNode Node)
        {
            var lastIndex = FList.Count - 1;
            for (int i = 0; i <= lastIndex; i++)
                ((XbrlNameSpaceUnit.TXbrlNameSpace)FList[i]).Save(Node.AddChild("item", -1));
        }

        /// <summary>
        /// When the prefix already exists, the stored URI is kept and the new object is freed. For
        /// example, Add("a", X) followed by Add("a", Y) leaves "a" mapped to X.
        /// </summary>
        public void Add([In] string Prefix, [In] string URI)
        {
            XbrlNameSpaceUnit.TXbrlNameSpace nameSpace;
            nameSpace = new XbrlNameSpaceUnit.TXbrlNameSpace(Prefix, URI);
            int index = default(int);
            if (!FList.Search(nameSpace, ref index))
                FList.Add(nameSpace);
            else
                nameSpace.Free();
        }

        /// <summary>
        /// Each entry applies itself to the given node, in ascending prefix order.
        /// </summary>
        public void SetNameSpaces([In] IXMLNode Node)
        {
            var lastIndex = FList.Count - 1;
            for (int i = 0; i <= lastIndex; i++)
                ((XbrlNameSpaceUnit.TXbrlNameSpace)FList[i]).SetNameSpaces(Node);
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
        /// Forces the unit's class constructor to run before this class is first used.
        /// </summary>
        static TXbrlNameSpaceList()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(XbrlNameSpaceUnit.Units.XbrlNameSpaceUnit).TypeHandle);
        }
    }

}
