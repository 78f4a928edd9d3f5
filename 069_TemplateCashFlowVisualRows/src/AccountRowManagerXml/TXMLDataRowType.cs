/*
 * Wraps one data-row element of the account-row XML as a typed node. Each property getter or
 * setter finds a named child element through ChildNodes.GetNode and reads or writes its text, or
 * reads and writes an attribute on the element itself. Structured children (row attributes, chart
 * of accounts, account intervals and nested data rows) are returned cast to their own interfaces,
 * and AfterConstruction registers those same tags. The static constructor runs another unit's
 * class constructor first. Every other member passes an IXMLNode call through to the TXMLNode
 * base, mostly as a protected internal method plus an explicit interface method that calls it.
 */
using System;
using System.Runtime.CompilerServices;

using Borland.Delphi;
using Borland.Vcl;

namespace AccountRowManagerXml
{
    [TUnitNameAttribute("AccountRowManagerXml")]
    public partial class TXMLDataRowType : TXMLNode, IXMLDataRowType, IXMLNode
    {
        /// <summary>
        /// Reads the text of the "id" child; set_Id writes the same tag, so both strings must stay
        /// spelled alike for a written id to read back.
        /// </summary>
        protected internal string get_Id()
        {
            return ChildNodes.GetNode(OleVariantHelper.op_Implicit("id")).GetText();
        }
        
        protected internal string get_Caption()
        {
            return ChildNodes.GetNode(OleVariantHelper.op_Implicit("caption")).GetText();
        }
        
        /// <summary>
        /// The node from GetNode is cast, not converted, so a node object that does not implement
        /// IXMLRowAttributesType makes this throw InvalidCastException; "row-attributes" is one of
        /// the tags registered in AfterConstruction.
        /// </summary>
        protected internal IXMLRowAttributesType get_RowAttributes()
        {
            return (IXMLRowAttributesType)ChildNodes.GetNode(OleVariantHelper.op_Implicit("row-attributes"));
        }
        
        protected internal IXMLChartOfAccountsType get_ChartOfAccounts()
        {
            // Same cast pattern as the row-attributes getter, here for the "chart-of-accounts" tag
            // registered in AfterConstruction.
            return (IXMLChartOfAccountsType)ChildNodes.GetNode(OleVariantHelper.op_Implicit("chart-of-accounts"));
        }
        
        protected internal IXMLAccountIntervalsType get_AccountIntervals()
        {
            return (IXMLAccountIntervalsType)ChildNodes.GetNode(OleVariantHelper.op_Implicit("account-intervals"));
        }
        
        /// <summary>
        /// The "datarows" child is typed as IXMLDataRowsType, so a row element can carry a further
        /// rows element beneath it and the tree can nest.
        /// </summary>
        protected internal IXMLDataRowsType get_DataRows()
        {
            return (IXMLDataRowsType)ChildNodes.GetNode(OleVariantHelper.op_Implicit("datarows"));
        }
        
        protected internal string get_SumCaption()
        {
            return ChildNodes.GetNode(OleVariantHelper.op_Implicit("sum-caption")).GetText();
        }
        
        /// <summary>
        /// Uses a separate "sum-row-attributes" tag with the same interface as row-attributes, so
        /// the sum line keeps its own attribute set.
        /// </summary>
        protected internal IXMLRowAttributesType get_SumRowAttributes()
        {
            return (IXMLRowAttributesType)ChildNodes.GetNode(OleVariantHelper.op_Implicit("sum-row-attributes"));
        }
        
        /// <summary>
        /// Tag spellings differ between related members ("totalsum-caption" here,
        /// "total-sum-row-attributes" below, "additional-totsum-captions" later), and each string
        /// is matched exactly, so changing one changes which element is read or written.
        /// </summary>
        protected internal string get_TotalSumCaption()
        {
            return ChildNodes.GetNode(OleVariantHelper.op_Implicit("totalsum-caption")).GetText();
        }
        
        protected internal IXMLRowAttributesType get_TotalSumRowAttributes()
        {
            return (IXMLRowAttributesType)ChildNodes.GetNode(OleVariantHelper.op_Implicit("total-sum-row-attributes"));
        }
        
        /// <summary>
        /// Reads the "subrow" attribute as a bool, with any exception becoming false. For example,
        /// subrow="true" gives true, while a value the helper cannot turn into a bool throws inside
        /// the try and yields false.
        /// </summary>
        protected internal bool get_IsSubRow()
        {
            bool result;
            try
            {
                result = OleVariantHelper.op_Implicit(GetAttribute("subrow"));
            }
            catch (Exception exception)
            {
                // Non-Exception objects thrown by other code reach .NET handlers wrapped in
                // RuntimeWrappedException, so the wrapped object is unwrapped to keep the actual
                // thrown value.
                object exceptionObject = exception is RuntimeWrappedException?((RuntimeWrappedException)exception).WrappedException:exception;
                // The caught object sits in this runtime-wide field only while the handler body
                // runs, and is reset to null before the method returns.
                Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = exceptionObject;
                result = false;
                Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
            }
            return result;
        }
        
        protected internal string get_AdditionalCaptions()
        {
            // Returns the whole "additional-captions" text as one string; any structure inside
            // that text is left to the caller.
            return ChildNodes.GetNode(OleVariantHelper.op_Implicit("additional-captions")).GetText();
        }
        
        protected internal string get_AdditionalSumCaptions()
        {
            return ChildNodes.GetNode(OleVariantHelper.op_Implicit("additional-sum-captions")).GetText();
        }
        
        protected internal string get_AdditionalTotalSumCaptions()
        {
            return ChildNodes.GetNode(OleVariantHelper.op_Implicit("additional-totsum-captions")).GetText();
        }
        
        /// <summary>
        /// Setters write through SetNodeValue on the child that GetNode returns, so get_Id and
        /// set_Id address the same "id" element.
        /// </summary>
        protected internal void set_Id(string Value)
        {
            ChildNodes.GetNode(OleVariantHelper.op_Implicit("id")).SetNodeValue(OleVariantHelper.op_Implicit(Value));
        }
        
        protected internal void set_Caption(string Value)
        {
            ChildNodes.GetNode(OleVariantHelper.op_Implicit("caption")).SetNodeValue(OleVariantHelper.op_Implicit(Value));
        }
        
        /// <summary>
        /// Writes the literal strings "true" or "false" into the "sum" attribute, whatever
        /// formatting the variant helper would give a bool.
        /// </summary>
        protected internal void set_HasSum(bool Value)
        {
            if (Value)
                SetAttribute("sum", OleVariantHelper.op_Implicit("true"));
            else
                SetAttribute("sum", OleVariantHelper.op_Implicit("false"));
        }
        
        protected internal void set_SumCaption(string Value)
        {
            ChildNodes.GetNode(OleVariantHelper.op_Implicit("sum-caption")).SetNodeValue(OleVariantHelper.op_Implicit(Value));
        }
        
        /// <summary>
        /// Same literal-string scheme as set_HasSum, for the "totalsum" attribute.
        /// </summary>
        protected internal void set_HasTotalSum(bool Value)
        {
            if (Value)
                SetAttribute("totalsum", OleVariantHelper.op_Implicit("true"));
            else
                SetAttribute("totalsum", OleVariantHelper.op_Implicit("false"));
        }
        
        protected internal void set_TotalSumCaption(string Value)
        {
            ChildNodes.GetNode(OleVariantHelper.op_Implicit("totalsum-caption")).SetNodeValue(OleVariantHelper.op_Implicit(Value));
        }
        
        /// <summary>
        /// Unlike set_HasSum, this passes the bool itself through OleVariantHelper, so the
        /// attribute text is whatever that conversion produces; get_IsSubRow reads it back through
        /// the same helper.
        /// </summary>
        protected internal void set_IsSubRow(bool Value)
        {
            SetAttribute("subrow", OleVariantHelper.op_Implicit(Value));
        }
        
        protected internal void set_AdditionalCaptions(string Value)
        {
            ChildNodes.GetNode(OleVariantHelper.op_Implicit("additional-captions")).SetNodeValue(OleVariantHelper.op_Implicit(Value));
        }
        
        protected internal void set_AdditionalSumCaptions(string Value)
        {
            ChildNodes.GetNode(OleVariantHelper.op_Implicit("additional-sum-captions")).SetNodeValue(OleVariantHelper.op_Implicit(Value));
        }
        
        protected internal void set_AdditionalTotalSumCaptions(string Value)
        {
            ChildNodes.GetNode(OleVariantHelper.op_Implicit("additional-totsum-captions")).SetNodeValue(OleVariantHelper.op_Implicit(Value));
        }
        /// <summary>
        /// Registers each structured child tag with the value its node type supplies. The tags
        /// match those cast in the getters above, so a getter and its registration must change
        /// together.
        /// </summary>
        public override void AfterConstruction()
        {
            RegisterChildNode("row-attributes", TXMLRowAttributesType.af.os, "");
            RegisterChildNode("sum-row-attributes", TXMLRowAttributesType.af.os, "");
            RegisterChildNode("total-sum-row-attributes", TXMLRowAttributesType.af.os, "");
            RegisterChildNode("chart-of-accounts", TXMLChartOfAccountsType.ai.ov, "");
            RegisterChildNode("account-intervals", TXMLAccountIntervalsType.ak.ox, "");
            RegisterChildNode("datarows", TXMLDataRowsType.am.oz, "");
            // The base call comes after all six registrations, so construction finishes with the
            // tags already registered.
            base.AfterConstruction();
        }
        /// <summary>
        /// RuntimeHelpers.RunClassConstructor makes the named unit's static initialization run
        /// before this type's first use, regardless of which class the program touched first.
        /// </summary>
        static TXMLDataRowType()
        {
            RuntimeHelpers.RunClassConstructor((typeof(AccountRowManagerXml.Units.AccountRowManagerXml)).TypeHandle);
        }
        /// <summary>
        /// Wraps an existing DOM node, attaching it to its parent wrapper and owning document; all
        /// work is in the base constructor.
        /// </summary>
        public TXMLDataRowType(IDOMNode ADOMNode, TXMLNode AParentNode, TXMLDocument OwnerDoc) 
            : base(ADOMNode, AParentNode, OwnerDoc)
        {
        }
        
        /// <summary>
        /// Hosted-construction overload marked with the "CreateHosted" identifier; AWrapperInfo
        /// defaults to 0 and passes to the base unchanged.
        /// </summary>
        [TIdentifierAttribute("CreateHosted")]
        public TXMLDataRowType(TXMLNode HostNode, TXMLNode.__n067d0dea821bcc8cf9e4e63a AWrapperInfo = 0) 
            : base(HostNode, AWrapperInfo)
        {
        }
        
        /// <summary>
        /// Pattern for the rest of the class: a protected internal method calls the base member,
        /// and an explicit IXMLNode method calls that, so interface callers and in-assembly or
        /// derived callers reach the same base logic.
        /// </summary>
        protected internal object GetAttribute(string AttrName)
        {
            return base.GetAttribute(AttrName);
        }
        /// <summary>
        /// Explicit implementation, reachable only through an IXMLNode reference, routed through
        /// the protected internal GetAttribute that get_IsSubRow also uses.
        /// </summary>
        object IXMLNode.GetAttribute(string AttrName)
        {
            return this.GetAttribute(AttrName);
        }
        
        protected internal IXMLNodeList GetAttributeNodes()
        {
            return base.GetAttributeNodes();
        }
        IXMLNodeList IXMLNode.GetAttributeNodes()
        {
            return this.GetAttributeNodes();
        }
        
        /// <summary>
        /// Forwards to the base child-node list; the typed getters above reach children through the
        /// ChildNodes property.
        /// </summary>
        protected internal IXMLNodeList GetChildNodes()
        {
            return base.GetChildNodes();
        }
        IXMLNodeList IXMLNode.GetChildNodes()
        {
            return this.GetChildNodes();
        }
        
        protected internal object GetChildValue(object IndexOrName)
        {
            return base.GetChildValue(IndexOrName);
        }
        object IXMLNode.GetChildValue(object IndexOrName)
        {
            return this.GetChildValue(IndexOrName);
        }
        
        protected internal IXMLNodeCollection GetCollection()
        {
            return base.GetCollection();
        }
        IXMLNodeCollection IXMLNode.GetCollection()
        {
            return this.GetCollection();
        }
        
        protected internal IDOMNode GetDOMNode()
        {
            return base.GetDOMNode();
        }
        IDOMNode IXMLNode.GetDOMNode()
        {
            return this.GetDOMNode();
        }
        
        protected internal bool GetHasChildNodes()
        {
            return base.GetHasChildNodes();
        }
        bool IXMLNode.GetHasChildNodes()
        {
            return this.GetHasChildNodes();
        }
        
        protected internal bool GetIsTextElement()
        {
            return base.GetIsTextElement();
        }
        bool IXMLNode.GetIsTextElement()
        {
            return this.GetIsTextElement();
        }
        
        protected internal string GetLocalName()
        {
            return base.GetLocalName();
        }
        string IXMLNode.GetLocalName()
        {
            return this.GetLocalName();
        }
        
        protected internal string GetNamespaceURI()
        {
            return base.GetNamespaceURI();
        }
        string IXMLNode.GetNamespaceURI()
        {
            return this.GetNamespaceURI();
        }
        
        protected internal string GetNodeName()
        {
            return base.GetNodeName();
        }
        string IXMLNode.GetNodeName()
        {
            return this.GetNodeName();
        }
        
        protected internal TNodeType GetNodeType()
        {
            return base.GetNodeType();
        }
        TNodeType IXMLNode.GetNodeType()
        {
            return this.GetNodeType();
        }
        
        /// <summary>
        /// Returns the element's own node value as an object, as opposed to the child text that the
        /// typed getters read.
        /// </summary>
        protected internal object GetNodeValue()
        {
            return base.GetNodeValue();
        }
        object IXMLNode.GetNodeValue()
        {
            return this.GetNodeValue();
        }
        
        protected internal IXMLDocument GetOwnerDocument()
        {
            return base.GetOwnerDocument();
        }
        IXMLDocument IXMLNode.GetOwnerDocument()
        {
            return this.GetOwnerDocument();
        }
        
        protected internal IXMLNode GetParentNode()
        {
            return base.GetParentNode();
        }
        IXMLNode IXMLNode.GetParentNode()
        {
            return this.GetParentNode();
        }
        
        protected internal string GetPrefix()
        {
            return base.GetPrefix();
        }
        string IXMLNode.GetPrefix()
        {
            return this.GetPrefix();
        }
        
        protected internal bool GetReadOnly()
        {
            return base.GetReadOnly();
        }
        bool IXMLNode.GetReadOnly()
        {
            return this.GetReadOnly();
        }
        
        protected internal string GetText()
        {
            return base.GetText();
        }
        string IXMLNode.GetText()
        {
            return this.GetText();
        }
        
        protected internal string GetXML()
        {
            return base.GetXML();
        }
        string IXMLNode.GetXML()
        {
            return this.GetXML();
        }
        
        /// <summary>
        /// set_HasSum, set_HasTotalSum and set_IsSubRow call this protected internal SetAttribute,
        /// which forwards to the base.
        /// </summary>
        protected internal void SetAttribute(string AttrName, object Value)
        {
            base.SetAttribute(AttrName, Value);
        }
        void IXMLNode.SetAttribute(string AttrName, object Value)
        {
            this.SetAttribute(AttrName, Value);
        }
        
        protected internal void SetChildValue(object IndexOrName, object Value)
        {
            base.SetChildValue(IndexOrName, Value);
        }
        void IXMLNode.SetChildValue(object IndexOrName, object Value)
        {
            this.SetChildValue(IndexOrName, Value);
        }
        
        /// <summary>
        /// Sets this element's own value; the typed setters call SetNodeValue on child nodes
        /// instead.
        /// </summary>
        protected internal void SetNodeValue(object Value)
        {
            base.SetNodeValue(Value);
        }
        void IXMLNode.SetNodeValue(object Value)
        {
            this.SetNodeValue(Value);
        }
        
        protected internal void SetReadOnly(bool Value)
        {
            base.SetReadOnly(Value);
        }
        void IXMLNode.SetReadOnly(bool Value)
        {
            this.SetReadOnly(Value);
        }
        
        protected internal void SetText(string Value)
        {
            base.SetText(Value);
        }
        void IXMLNode.SetText(string Value)
        {
            this.SetText(Value);
        }
        
        /// <summary>
        /// Index defaults to -1 and passes to the base unchanged; only the tag name and position
        /// decide where the child goes.
        /// </summary>
        protected internal IXMLNode AddChild(string TagName, int Index = -1)
        {
            return base.AddChild(TagName, Index);
        }
        IXMLNode IXMLNode.AddChild(string TagName, int Index)
        {
            return this.AddChild(TagName, Index);
        }
        /// <summary>
        /// This namespace-aware overload exists only as an explicit interface method and goes
        /// straight to the base, with no protected internal twin.
        /// </summary>
        IXMLNode IXMLNode.AddChild(string TagName, string NamespaceURI, bool GenPrefix, int Index)
        {
            return base.AddChild(TagName, NamespaceURI, GenPrefix, Index);
        }
        
        protected internal IXMLNode CloneNode(bool Deep)
        {
            return base.CloneNode(Deep);
        }
        IXMLNode IXMLNode.CloneNode(bool Deep)
        {
            return this.CloneNode(Deep);
        }
        
        protected internal void DeclareNamespace(string Prefix, string URI)
        {
            base.DeclareNamespace(Prefix, URI);
        }
        void IXMLNode.DeclareNamespace(string Prefix, string URI)
        {
            this.DeclareNamespace(Prefix, URI);
        }
        
        protected internal string FindNamespaceURI(string TagOrPrefix)
        {
            return base.FindNamespaceURI(TagOrPrefix);
        }
        string IXMLNode.FindNamespaceURI(string TagOrPrefix)
        {
            return this.FindNamespaceURI(TagOrPrefix);
        }
        
        protected internal IXMLNode FindNamespaceDecl(string NamespaceURI)
        {
            return base.FindNamespaceDecl(NamespaceURI);
        }
        IXMLNode IXMLNode.FindNamespaceDecl(string NamespaceURI)
        {
            return this.FindNamespaceDecl(NamespaceURI);
        }
        
        protected internal object GetAttributeNS(string AttrName, string NamespaceURI)
        {
            return base.GetAttributeNS(AttrName, NamespaceURI);
        }
        object IXMLNode.GetAttributeNS(string AttrName, string NamespaceURI)
        {
            return this.GetAttributeNS(AttrName, NamespaceURI);
        }
        
        protected internal bool HasAttribute(string Name)
        {
            return base.HasAttribute(Name);
        }
        bool IXMLNode.HasAttribute(string Name)
        {
            return this.HasAttribute(Name);
        }
        /// <summary>
        /// Like the namespace AddChild, this overload calls the base directly instead of the
        /// one-argument HasAttribute.
        /// </summary>
        bool IXMLNode.HasAttribute(string Name, string NamespaceURI)
        {
            return base.HasAttribute(Name, NamespaceURI);
        }
        
        protected internal IXMLNode NextSibling()
        {
            return base.NextSibling();
        }
        IXMLNode IXMLNode.NextSibling()
        {
            return this.NextSibling();
        }
        
        protected internal void Normalize()
        {
            base.Normalize();
        }
        void IXMLNode.Normalize()
        {
            this.Normalize();
        }
        
        protected internal IXMLNode PreviousSibling()
        {
            return base.PreviousSibling();
        }
        IXMLNode IXMLNode.PreviousSibling()
        {
            return this.PreviousSibling();
        }
        
        /// <summary>
        /// Forwards to the base Resync; nothing in this class keeps its own state that would need
        /// refreshing.
        /// </summary>
        protected internal void Resync()
        {
            base.Resync();
        }
        void IXMLNode.Resync()
        {
            this.Resync();
        }
        
        protected internal void SetAttributeNS(string AttrName, string NamespaceURI, object Value)
        {
            base.SetAttributeNS(AttrName, NamespaceURI, Value);
        }
        void IXMLNode.SetAttributeNS(string AttrName, string NamespaceURI, object Value)
        {
            this.SetAttributeNS(AttrName, NamespaceURI, Value);
        }
        
        /// <summary>
        /// The transformed result comes back through the ref string argument rather than as a
        /// return value.
        /// </summary>
        protected internal void TransformNode(IXMLNode stylesheet, ref string output)
        {
            base.TransformNode(stylesheet, ref output);
        }
        /// <summary>
        /// This overload hands the output as a document to the base directly, with no protected
        /// internal counterpart.
        /// </summary>
        void IXMLNode.TransformNode(IXMLNode stylesheet, IXMLDocument output)
        {
            base.TransformNode(stylesheet, output);
        }
    }
}
