/*
 * Loads template data from an XML file into a TObjectList and lets callers read items by index or
 * find one by name. LoadFile appends one TTemplateData per "data" element directly under the root,
 * so loading twice keeps the earlier items. Dispose frees the list once.
 */
using System;
using System.ComponentModel;
using System.Configuration.Assemblies;
using System.Data.SqlTypes;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml.XPath;

using Borland.Delphi;
using Borland.Vcl;

namespace TemplateTypesUnit
{
    [TUnitName("TemplateTypesUnit")]
    public partial class TTemplateDataList : System.IDisposable
    {
        /// <summary>
        /// Holds the TTemplateData items created by LoadFile; freed in Dispose.
        /// </summary>
        internal TObjectList FList;

        protected internal bool Disposed_;

        internal int GetCount()
        {
            return FList.Count;
        }

        /// <summary>
        /// Casts with as, so an entry that is not a TTemplateData comes back as null; an
        /// out-of-range index is left to TObjectList to handle.
        /// </summary>
        internal TTemplateData GetItem(int I)
        {
            return FList.get_Items(I) as TemplateTypesUnit.TTemplateData;
        }

        public TTemplateDataList()
        {
            FList = new Borland.Vcl.TObjectList();
            this.FList.Sort(TemplateTypesUnit.Units.TemplateTypesUnit.CompareField);
        }

        /// <summary>
        /// The flag stops the list from being freed a second time when Dispose is called again.
        /// </summary>
        public virtual void Dispose()
        {
            if (!(Disposed_))
            {
                FList.Free();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Exceptions raised by LoadFromFile for a missing or malformed file propagate, and nothing
        /// is added to the list in that case.
        /// </summary>
        public void LoadFile(string FileName)
        {
            IXMLDocument XMLDoc = new TXMLDocument(null);
            XMLDoc.SetOptions(default(TXMLDocOptions));
            XMLDoc.SetActive(true);
            XMLDoc.SetParseOptions(XMLDoc.GetParseOptions() | TParseOptions.poPreserveWhiteSpace);
            (XMLDoc.GetDOMDocument() as IDOMParseOptions).preserveWhiteSpace = true;
            XMLDoc.LoadFromFile(FileName);
            IXMLNode Node = XMLDoc.GetDocumentElement();
            for (int J = 0; J < Node.GetChildNodes().GetCount(); J++)
            {
                IXMLNode TempNode = null;
                TempNode = Node.GetChildNodes().Get(J);
                // Only element children named exactly "data" become items; comments, text and
                // other elements are skipped. For example, a root holding <data/>, <!--x--> and
                // <info/> adds one item.
                if ((TempNode.GetNodeType() == TNodeType.ntElement) && (TempNode.GetLocalName() == "data"))
                {
                    this.FList.Add(new TTemplateData(TempNode, TemplateTypesUnit.TTemplateData.afc.Load));
                }
            }
        }

        /// <summary>
        /// Linear search that returns the first item whose Name equals the argument with ==, or
        /// null when none matches or the list is empty.
        /// </summary>
        public TTemplateData Find(string Name)
        {
            TTemplateData Result = null;
            for (int J = 0; J < Count; J++)
            {
                if (this[J].Name == Name)
                {
                    Result = this[J];
                    break;
                }
            }
            return Result;
        }

        [Browsable(false)]
        [IndexerName("Items")]
        public TTemplateData this[int I]
        {
            get
            {
                return GetItem(I);
            }
        }

        [Browsable(false)]
        public int Count
        {
            get
            {
                return GetCount();
            }
        }
        /// <summary>
        /// Forwards to TObjectHelper.Free; the members that follow likewise forward to
        /// TObjectHelper.
        /// </summary>
        public void Free()
        {
            TObjectHelper.Free(this);
        }

        public TClass ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        [TMethodAttribute(4u)]
        public static string ClassName(TTemplateDataList.yv Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethodAttribute(4u)]
        public static bool ClassNameIs(TTemplateDataList.yv Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethodAttribute(4u)]
        public static TClass ClassParent(TTemplateDataList.yv Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethodAttribute(4u)]
        public static System.Type ClassInfo(TTemplateDataList.yv Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethodAttribute(4u)]
        public static bool InheritsFrom(TTemplateDataList.yv Self, TClass AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethodAttribute(4u)]
        public static System.Reflection.MemberInfo MethodAddress(TTemplateDataList.yv Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethodAttribute(4u)]
        public static string MethodName(TTemplateDataList.yv Self, System.Reflection.MemberInfo ACode)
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

        /// <summary>
        /// Runs the TemplateTypesUnit unit class's static constructor before the list is first
        /// used.
        /// </summary>
        static TTemplateDataList()
        {
            RuntimeHelpers.RunClassConstructor(typeof(TemplateTypesUnit.Units.TemplateTypesUnit).TypeHandle);
        }
    }

}
