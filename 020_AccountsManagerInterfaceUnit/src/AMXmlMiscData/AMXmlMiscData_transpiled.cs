/*
 * Holds two unrelated types. TXMLMiscDataType is an XML node that exposes ChartOfAccountsType and
 * UsedCurrency as strings; each is read from, and written to, the child element of the same name.
 * Its other members pass each IXMLNode call through to the TXMLNode base. TCompactDataBase
 * compacts the accounts database file in a fixed sequence run by Compact. Prepare moves the live
 * file aside to a "~"-prefixed temporary copy in the same folder. DoCompact then writes a
 * compacted file from that copy back to the original path. Restore copies the temporary file back
 * only when DoCompact reports failure. DoCompact and Restore rely on FTempDbPath, which Prepare
 * sets, so Prepare must succeed first.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace AMXmlMiscData
{
    [Borland.Delphi.TUnitNameAttribute("AMXmlMiscData")]
    public class TXMLMiscDataType : Borland.Vcl.TXMLNode, AccountsManagerInterfaceUnit.IXMLMiscDataType, Borland.Vcl.IXMLNode
    {
        /// <summary>
        /// The value comes from the text of the ChartOfAccountsType child. The setter writes the
        /// child's node value, so a get after a set reads back the text just written.
        /// </summary>
        string AccountsManagerInterfaceUnit.IXMLMiscDataType.ChartOfAccountsType
        {
            get
            {
                return this.ChildNodes.GetNode("ChartOfAccountsType").GetText();
            }

            set
            {
                this.ChildNodes.GetNode("ChartOfAccountsType").SetNodeValue(value);
            }
        }

        /// <summary>
        /// Follows the same pattern as ChartOfAccountsType, using the UsedCurrency child element.
        /// </summary>
        string AccountsManagerInterfaceUnit.IXMLMiscDataType.UsedCurrency
        {
            get
            {
                return this.ChildNodes.GetNode("UsedCurrency").GetText();
            }

            set
            {
                this.ChildNodes.GetNode("UsedCurrency").SetNodeValue(value);
            }
        }

        static TXMLMiscDataType()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AMXmlMiscData.Units.AMXmlMiscData).TypeHandle);
        }

        /// <summary>
        /// Passes the DOM node, the parent node and the owning document to the base unchanged.
        /// </summary>
        public TXMLMiscDataType([In] Borland.Vcl.IDOMNode ADOMNode,[In] Borland.Vcl.TXMLNode AParentNode,[In] Borland.Vcl.TXMLDocument OwnerDoc) : base((ADOMNode), (AParentNode), (OwnerDoc))
        {
        }

        /// <summary>
        /// Each of the members that follow comes as a pair. A protected internal method calls the
        /// TXMLNode base, and an explicit IXMLNode implementation calls that method, so calls made
        /// through the interface get the base behaviour.
        /// </summary>
        protected internal object GetAttribute([In] string AttrName)
        {
            return base.GetAttribute(AttrName);
        }

        object Borland.Vcl.IXMLNode.GetAttribute(string AttrName)
        {
            return this.GetAttribute(AttrName);
        }

        protected internal Borland.Vcl.IXMLNodeList GetAttributeNodes()
        {
            return base.GetAttributeNodes();
        }

        Borland.Vcl.IXMLNodeList Borland.Vcl.IXMLNode.GetAttributeNodes()
        {
            return this.GetAttributeNodes();
        }

        protected internal Borland.Vcl.IXMLNodeList GetChildNodes()
        {
            return base.GetChildNodes();
        }

        Borland.Vcl.IXMLNodeList Borland.Vcl.IXMLNode.GetChildNodes()
        {
            return this.GetChildNodes();
        }

        protected internal object GetChildValue([In] object IndexOrName)
        {
            return base.GetChildValue(IndexOrName);
        }

        object Borland.Vcl.IXMLNode.GetChildValue(object IndexOrName)
        {
            return this.GetChildValue(IndexOrName);
        }

        protected internal Borland.Vcl.IXMLNodeCollection GetCollection()
        {
            return base.GetCollection();
        }

        Borland.Vcl.IXMLNodeCollection Borland.Vcl.IXMLNode.GetCollection()
        {
            return this.GetCollection();
        }

        protected internal Borland.Vcl.IDOMNode GetDOMNode()
        {
            return base.GetDOMNode();
        }

        Borland.Vcl.IDOMNode Borland.Vcl.IXMLNode.GetDOMNode()
        {
            return this.GetDOMNode();
        }

        protected internal bool GetHasChildNodes()
        {
            return base.GetHasChildNodes();
        }

        bool Borland.Vcl.IXMLNode.GetHasChildNodes()
        {
            return this.GetHasChildNodes();
        }

        protected internal bool GetIsTextElement()
        {
            return base.GetIsTextElement();
        }

        bool Borland.Vcl.IXMLNode.GetIsTextElement()
        {
            return this.GetIsTextElement();
        }

        protected internal string GetLocalName()
        {
            return base.GetLocalName();
        }

        string Borland.Vcl.IXMLNode.GetLocalName()
        {
            return this.GetLocalName();
        }

        protected internal string GetNamespaceURI()
        {
            return base.GetNamespaceURI();
        }

        string Borland.Vcl.IXMLNode.GetNamespaceURI()
        {
            return this.GetNamespaceURI();
        }

        protected internal string GetNodeName()
        {
            return base.GetNodeName();
        }

        string Borland.Vcl.IXMLNode.GetNodeName()
        {
            return this.GetNodeName();
        }

        protected internal Borland.Vcl.TNodeType GetNodeType()
        {
            return base.GetNodeType();
        }

        Borland.Vcl.TNodeType Borland.Vcl.IXMLNode.GetNodeType()
        {
            return this.GetNodeType();
        }

        protected internal object GetNodeValue()
        {
            return base.GetNodeValue();
        }

        object Borland.Vcl.IXMLNode.GetNodeValue()
        {
            return this.GetNodeValue();
        }

        protected internal Borland.Vcl.IXMLDocument GetOwnerDocument()
        {
            return base.GetOwnerDocument();
        }

        Borland.Vcl.IXMLDocument Borland.Vcl.IXMLNode.GetOwnerDocument()
        {
            return this.GetOwnerDocument();
        }

        protected internal Borland.Vcl.IXMLNode GetParentNode()
        {
            return base.GetParentNode();
        }

        Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.GetParentNode()
        {
            return this.GetParentNode();
        }

        protected internal string GetPrefix()
        {
            return base.GetPrefix();
        }

        string Borland.Vcl.IXMLNode.GetPrefix()
        {
            return this.GetPrefix();
        }

        protected internal bool GetReadOnly()
        {
            return base.GetReadOnly();
        }

        bool Borland.Vcl.IXMLNode.GetReadOnly()
        {
            return this.GetReadOnly();
        }

        protected internal string GetText()
        {
            return base.GetText();
        }

        string Borland.Vcl.IXMLNode.GetText()
        {
            return this.GetText();
        }

        protected internal string GetXML()
        {
            return base.GetXML();
        }

        string Borland.Vcl.IXMLNode.GetXML()
        {
            return this.GetXML();
        }

        protected internal void SetAttribute([In] string AttrName,[In] object Value)
        {
            base.SetAttribute((AttrName), (Value));
        }

        void Borland.Vcl.IXMLNode.SetAttribute(string AttrName, object Value)
        {
            this.SetAttribute((AttrName), (Value));
        }

        protected internal void SetChildValue([In] object IndexOrName,[In] object Value)
        {
            base.SetChildValue((IndexOrName), (Value));
        }

        void Borland.Vcl.IXMLNode.SetChildValue(object IndexOrName, object Value)
        {
            this.SetChildValue((IndexOrName), (Value));
        }

        protected internal void SetNodeValue([In] object Value)
        {
            base.SetNodeValue((Value));
        }

        void Borland.Vcl.IXMLNode.SetNodeValue(object Value)
        {
            this.SetNodeValue((Value));
        }

        protected internal void SetReadOnly([In] bool Value)
        {
            base.SetReadOnly((Value));
        }

        void Borland.Vcl.IXMLNode.SetReadOnly(bool Value)
        {
            this.SetReadOnly((Value));
        }

        protected internal void SetText([In] string Value)
        {
            base.SetText((Value));
        }

        void Borland.Vcl.IXMLNode.SetText(string Value)
        {
            this.SetText((Value));
        }

        /// <summary>
        /// The default Index of -1 applies only to direct calls; interface callers always pass
        /// their own value.
        /// </summary>
        protected internal Borland.Vcl.IXMLNode AddChild([In] string TagName, int Index = -1)
        {
            return base.AddChild((TagName), (Index));
        }

        Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.AddChild(string TagName, int Index)
        {
            return this.AddChild((TagName), (Index));
        }

        /// <summary>
        /// This namespace-aware overload has no protected wrapper and calls the base directly.
        /// </summary>
        Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.AddChild([In] string TagName,[In] string NamespaceURI, bool GenPrefix, int Index)
        {
            return base.AddChild((TagName), (NamespaceURI), (GenPrefix), (Index));
        }

        protected internal Borland.Vcl.IXMLNode CloneNode(bool Deep)
        {
            return base.CloneNode((Deep));
        }

        Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.CloneNode(bool Deep)
        {
            return this.CloneNode((Deep));
        }

        protected internal void DeclareNamespace([In] string Prefix,[In] string URI)
        {
            base.DeclareNamespace((Prefix), (URI));
        }

        void Borland.Vcl.IXMLNode.DeclareNamespace(string Prefix, string URI)
        {
            this.DeclareNamespace((Prefix), (URI));
        }

        protected internal string FindNamespaceURI([In] string TagOrPrefix)
        {
            return base.FindNamespaceURI((TagOrPrefix));
        }

        string Borland.Vcl.IXMLNode.FindNamespaceURI(string TagOrPrefix)
        {
            return this.FindNamespaceURI((TagOrPrefix));
        }

        protected internal Borland.Vcl.IXMLNode FindNamespaceDecl([In] string NamespaceURI)
        {
            return base.FindNamespaceDecl((NamespaceURI));
        }

        Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.FindNamespaceDecl(string NamespaceURI)
        {
            return this.FindNamespaceDecl((NamespaceURI));
        }

        protected internal object GetAttributeNS([In] string AttrName,[In] string NamespaceURI)
        {
            return base.GetAttributeNS((AttrName), (NamespaceURI));
        }

        object Borland.Vcl.IXMLNode.GetAttributeNS(string AttrName, string NamespaceURI)
        {
            return this.GetAttributeNS((AttrName), (NamespaceURI));
        }

        protected internal bool HasAttribute([In] string Name)
        {
            return base.HasAttribute((Name));
        }

        bool Borland.Vcl.IXMLNode.HasAttribute(string Name)
        {
            return this.HasAttribute((Name));
        }

        /// <summary>
        /// The two-argument overload goes straight to the base, unlike the one-argument
        /// HasAttribute pair.
        /// </summary>
        bool Borland.Vcl.IXMLNode.HasAttribute([In] string Name,[In] string NamespaceURI)
        {
            return base.HasAttribute((Name), (NamespaceURI));
        }

        protected internal Borland.Vcl.IXMLNode NextSibling()
        {
            return base.NextSibling();
        }

        Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.NextSibling()
        {
            return this.NextSibling();
        }

        protected internal void Normalize()
        {
            base.Normalize();
        }

        void Borland.Vcl.IXMLNode.Normalize()
        {
            this.Normalize();
        }

        protected internal Borland.Vcl.IXMLNode PreviousSibling()
        {
            return base.PreviousSibling();
        }

        Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.PreviousSibling()
        {
            return this.PreviousSibling();
        }

        protected internal void Resync()
        {
            base.Resync();
        }

        void Borland.Vcl.IXMLNode.Resync()
        {
            this.Resync();
        }

        protected internal void SetAttributeNS([In] string AttrName,[In] string NamespaceURI,[In] object Value)
        {
            base.SetAttributeNS((AttrName), (NamespaceURI), (Value));
        }

        void Borland.Vcl.IXMLNode.SetAttributeNS(string AttrName, string NamespaceURI, object Value)
        {
            this.SetAttributeNS((AttrName), (NamespaceURI), (Value));
        }

        /// <summary>
        /// This overload returns its result in a string through ref output.
        /// </summary>
        protected internal void TransformNode([In] Borland.Vcl.IXMLNode stylesheet, ref string output)
        {
            base.TransformNode((stylesheet), ref output);
        }

        /// <summary>
        /// The interface version writes its result into an IXMLDocument and calls the base overload
        /// directly.
        /// </summary>
        void Borland.Vcl.IXMLNode.TransformNode([In] Borland.Vcl.IXMLNode stylesheet,[In] Borland.Vcl.IXMLDocument output)
        {
            base.TransformNode((stylesheet), (output));
        }
    }

}

namespace AccountsDbUnit
{
    internal partial class TCompactDataBase
    {
        /// <summary>
        /// Database used to build connection strings for both the live path and the temporary path.
        /// </summary>
        internal TAccountsDatabase FDB;
        /// <summary>
        /// Path of the live database file, taken from aDB.DbPath.
        /// </summary>
        internal string FDbPath;
        /// <summary>
        /// Set by Prepare to the same folder with "~" added before the file name; for example,
        /// Data\books.db becomes Data\~books.db.
        /// </summary>
        internal string FTempDbPath;

        /// <summary>
        /// Returns true only when the temporary copy was made and the original file is gone. Any
        /// stale temporary file is deleted first; if that deletion fails, the method returns false
        /// and touches nothing. CopyFile runs with its fail-if-exists flag set to false. If
        /// deleting the original fails, the method polls 10 times, 100 ms apart, which is about one
        /// second, until the original file disappears.
        /// </summary>
        internal bool Prepare()
        {
            bool result = false;
            FTempDbPath = Borland.Vcl.Units.SysUtils.ExtractFilePath(FDbPath) + "~" + Borland.Vcl.Units.SysUtils.ExtractFileName(FDbPath);
            // DeleteFile is reached only when the temporary file already exists, because the ||
            // short-circuits.
            if (!Borland.Vcl.Units.SysUtils.FileExists(FTempDbPath) || Borland.Vcl.Units.SysUtils.DeleteFile(FTempDbPath))
            {
                if (Borland.Vcl.Units.Windows.CopyFile(FDbPath, FTempDbPath, false) != false)
                {
                    if (Borland.Vcl.Units.SysUtils.DeleteFile(FDbPath))
                    {
                        result = true;
                    }
                    else
                    {
                        {
                            // Counts down from 10. The result from the last poll stands, so it
                            // stays false if the file still exists after the tenth check.
                            int v__1_ = 10;
                            do
                            {
                                Borland.Vcl.Units.SysUtils.Sleep(100);
                                result = !Borland.Vcl.Units.SysUtils.FileExists(FDbPath);
                                if (result)
                                {
                                    break;
                                }

                                v__1_--;
                            } while (v__1_ != 0);
                        }
                    }

                }

            }

            return result;
        }

        /// <summary>
        /// Compacts from the temporary file into the original path. Any exception is swallowed and
        /// turned into false, and Compact then calls Restore. If no file appears at the original
        /// path, the method returns false and keeps the temporary file. On success the temporary
        /// file is deleted without checking the result.
        /// </summary>
        internal bool DoCompact()
        {
            bool result = false;
            try
            {
                string ConnectString = FDB.GetConnectionString(FDbPath);
                string TempConnString = FDB.GetConnectionString(FTempDbPath);
                DBClassLibrary.DBClass.CompactDatabase(TempConnString, ConnectString);
                if (!Borland.Vcl.Units.SysUtils.FileExists(FDbPath))
                {
                    return result;
                }

                Borland.Vcl.Units.SysUtils.DeleteFile(FTempDbPath);
                result = true;
            }
            catch (System.Exception)
            {
            }

            return result;
        }

        /// <summary>
        /// Copies the temporary file back over the original path with overwrite allowed. If the
        /// copy fails, it raises the last OS error as an exception and leaves the temporary file in
        /// place.
        /// </summary>
        internal void Restore()
        {
            if (Borland.Vcl.Units.Windows.CopyFile(FTempDbPath, FDbPath, false) == false)
            {
                Borland.Vcl.Units.SysUtils.RaiseLastOSError();
            }

        }

        /// <summary>
        /// Nothing else runs if Prepare returns false. Restore runs only when DoCompact returns
        /// false. The instance is freed in the finally block, so an exception raised by Restore
        /// propagates after cleanup.
        /// </summary>
        public static void Compact(TAccountsDatabase aDB)
        {
            TCompactDataBase DCDb;
            DCDb = new TCompactDataBase();
            try
            {
                DCDb.FDB = aDB;
                DCDb.FDbPath = aDB.DbPath;
                if (DCDb.Prepare())
                {
                    if (!DCDb.DoCompact())
                    {
                        DCDb.Restore();
                    }

                }

            }
            finally
            {
                DCDb.Free();
            }

        }

        public void Free()
        {
            Borland.Delphi.TObjectHelper.Free(this);
        }

        public Borland.Delphi.TClass ClassType()
        {
            return Borland.Delphi.TObjectHelper.ClassType(this);
        }

        public static string ClassName(TCompactDataBaseClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassName(Self);
        }

        public static bool ClassNameIs(TCompactDataBaseClass Self,[In] string Name)
        {
            return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }

        public static Borland.Delphi.TClass ClassParent(TCompactDataBaseClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassParent(Self);
        }

        public static System.Type ClassInfo(TCompactDataBaseClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassInfo(Self);
        }

        public static bool InheritsFrom(TCompactDataBaseClass Self,Borland.Delphi.TClass AClass)
        {
            return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }

        public static System.Reflection.MemberInfo MethodAddress(TCompactDataBaseClass Self,[In] string AName)
        {
            return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }

        public static string MethodName(TCompactDataBaseClass Self,System.Reflection.MemberInfo ACode)
        {
            return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress([In] string AName)
        {
            return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }

        /// <summary>
        /// Runs the AccountsDbUnit class constructor before this class is used.
        /// </summary>
        static TCompactDataBase()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountsDbUnit.Units.AccountsDbUnit).TypeHandle);
        }

        public TCompactDataBase()
        {
        }
    }

}
