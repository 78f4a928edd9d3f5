/*
 * Holds an ordered collection of selection queries in a TObjectList and loads it from XML.
 * LoadFromFile opens the file read-only and passes the stream to LoadFromStream, which parses it
 * and hands the document element to LoadFromXml. LoadFromXml looks for a child named queries and
 * builds one TAptaSelectionQuery per query child. SaveToFile creates the file with exclusive
 * sharing and writes through SaveToStream. The constructor's OwnsQueries flag sets once whether
 * removing or clearing entries also frees the queries.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using XmlUnit;

namespace GarvoLia
{
    [TUnitName("GarvoLia")]
    public partial class TAptaSelectionQueries : IDisposable
    {
        internal TObjectList FList;
        protected internal bool Disposed_;
        internal int GetCount()
        {
            return FList.Count;
        }

        internal TAptaSelectionQuery GetItem(int I)
        {
            TAptaSelectionQuery result;
            // The as cast yields null for an entry that is not a TAptaSelectionQuery.
            result = FList[I] as TAptaSelectionQuery;
            return result;
        }

        public TAptaSelectionQueries(bool OwnsQueries)
        {
            FList = new TObjectList();
            // With OwnsObjects true, Delete, Clear and freeing the list also free the queries;
            // with false, the caller keeps ownership.
            FList.OwnsObjects = OwnsQueries;
        }

        public virtual void Dispose()
        {
            // Disposed_ makes a second Dispose a no-op, so the list is freed only once.
            if (!Disposed_)
            {
                FList.Free();
                Disposed_ = true;
            }
        }

        public void Add(TAptaSelectionQuery AptaQuestion)
        {
            FList.Add(AptaQuestion);
        }

        public void Delete(int I)
        {
            FList.Delete(I);
        }

        public void Clear()
        {
            FList.Clear();
        }

        public void  LoadFromXml(IXMLNode QueriesParentNode, string NameOfQueriesNode)
        {
            IXMLNode Node;
            int FileVersion;
            TAptaSelectionQuery Query;
            // Clearing first makes a load replace the current entries; if the named node is
            // missing, the collection ends up empty.
            Clear();
            Node = QueriesParentNode.GetChildNodes().FindNode(NameOfQueriesNode);
            if (Node != null)
            {
                FileVersion = TXml.IntegerAttr(TXml.TAttrDefault.FileVersionBelow, Node, "file-version");
                // A file-version of 0 is read as version 1, and the resulting version is passed to
                // each query's LoadFromXml.
                if (FileVersion == 0)
                    FileVersion = 1;
                Node = Node.GetChildNodes().First();
                if (Node != null)
                {
                    do
                    {
                        // Only direct children whose local name is exactly query become queries;
                        // the ordinal comparison is case-sensitive, and other children are
                        // skipped.
                        if (string.CompareOrdinal(Node.GetLocalName(), "query") == 0)
                        {
                            Query = new TAptaSelectionQuery();
                            Query.LoadFromXml(Node, FileVersion);
                            FList.Add(Query);
                        }
                        Node = Node.NextSibling();
                    } while (!(Node == null));
                }
            }
        }

        public void  LoadFromFile(string FileName)
        {
            TFileStream S;
            S = new TFileStream(FileName, Borland.Vcl.Units.SysUtils.fmOpenRead);
            try
            {
                LoadFromStream(S);
            }
            finally
            {
                // The stream is freed in finally, so the file is released even when parsing
                // raises.
                S.Free();
            }
        }

        public void  LoadFromStream(TStream Stream)
        {
            IXMLNode Node;
            IXMLDocument QueriesDoc;
            QueriesDoc = new TXMLDocument(null);
            QueriesDoc.SetOptions(new TXMLDocOptions());
            // Whitespace is preserved while parsing. The expected shape is a root element that
            // contains a queries element whose children are query elements.
            QueriesDoc.SetParseOptions(TParseOptions.poPreserveWhiteSpace);
            QueriesDoc.LoadFromStream(Stream, TXMLEncodingType.xetUnknown);
            Node = QueriesDoc.GetDocumentElement();
            LoadFromXml(Node,"queries");
        }

        public void  SaveToFile(string FileName)
        {
            TFileStream S;
            // fmCreate creates the file or truncates an existing one, and fmShareExclusive keeps
            // other openers out while it is written.
            S = new TFileStream(FileName, (Borland.Vcl.Units.Classes.fmCreate | Borland.Vcl.Units.SysUtils.fmShareExclusive));
            try
            {
                SaveToStream(S);
            }
            finally
            {
                S.Free();
            }
        }

        [System.ComponentModel.Browsable(false)]
        public int Count
        {
            get
            {
                return GetCount();
            }
        }

        [System.Runtime.CompilerServices.IndexerName("Items")]
        [System.ComponentModel.Browsable(false)]
        public TAptaSelectionQuery this[int I]
        {
            get
            {
                return GetItem(I);
            }
        }
        /// <summary>
        /// Free, ClassType and the static class-reference methods below forward to TObjectHelper,
        /// giving this IDisposable class the same members as a TObject descendant.
        /// </summary>
        public void Free()
        {
            TObjectHelper.Free(this);
        }

        public TClass ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        [TMethod(4u)]
        public static string ClassName(TAptaSelectionQueries.__ClassType Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethod(4u)]
        public static bool ClassNameIs(TAptaSelectionQueries.__ClassType Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethod(4u)]
        public static TClass ClassParent(TAptaSelectionQueries.__ClassType Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethod(4u)]
        public static System.Type ClassInfo(TAptaSelectionQueries.__ClassType Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethod(4u)]
        public static bool InheritsFrom(TAptaSelectionQueries.__ClassType Self, TClass AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethod(4u)]
        public static MemberInfo MethodAddress(TAptaSelectionQueries.__ClassType Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethod(4u)]
        public static string MethodName(TAptaSelectionQueries.__ClassType Self, MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }
        public object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }
    }

}
