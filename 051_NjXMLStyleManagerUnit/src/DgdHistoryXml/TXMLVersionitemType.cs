using Borland.Vcl;
using Borland.Vcl.Units;
using DgdHistoryXml.Units;
using System;
using System.Runtime.InteropServices;

namespace DgdHistoryXml
{
    [Borland.Delphi.TUnitNameAttribute("DgdHistoryXml")]
    public class TXMLVersionitemType : TXMLNode, IXMLVersionItemType, IXMLNode
    {
        /// <summary>
        /// Flag stored as a "1"/"0" attribute. Only the exact text "1" reads as true, and the
        /// setter always writes the attribute.
        /// </summary>
        bool IXMLVersionItemType.SilentUpdate
        {
            get
            {
                bool result;
                result = this.AttributeNodes.GetNode("silent-update").GetText() == "1";
                return result;
            }
            set
            {
                this.SetAttribute("silent-update", StrUtils.IfThen(value, "1", "0"));
            }
        }
        /// <summary>
        /// Flag stored as a "1"/"0" attribute. Only "1" reads as true, and false is written out
        /// explicitly as "0".
        /// </summary>
        bool IXMLVersionItemType.IgnoreUpdate
        {
            get
            {
                bool result;
                result = this.AttributeNodes.GetNode("ignore-update").GetText() == "1";
                return result;
            }
            set
            {
                this.SetAttribute("ignore-update", StrUtils.IfThen(value, "1", "0"));
            }
        }
        /// <summary>
        /// Identifiers, version texts and headers are child elements, not attributes. Each property
        /// reads or writes the text of the child element with that tag.
        /// </summary>
        string IXMLVersionItemType.Nodeid
        {
            get
            {
                string result;
                result = this.ChildNodes.GetNode("node-id").GetText();
                return result;
            }
            set
            {
                this.ChildNodes.GetNode("node-id").SetNodeValue(value);
            }
        }
        string IXMLVersionItemType.Version
        {
            get
            {
                string result;
                result = this.ChildNodes.GetNode("version").GetText();
                return result;
            }
            set
            {
                this.ChildNodes.GetNode("version").SetNodeValue(value);
            }
        }
        /// <summary>
        /// Deletion flag, using the same "1"/"0" attribute rule as SilentUpdate. Clearing it writes
        /// "0" and does not remove the attribute.
        /// </summary>
        bool IXMLVersionItemType.Deleted
        {
            get
            {
                bool result;
                result = this.AttributeNodes.GetNode("deleted").GetText() == "1";
                return result;
            }
            set
            {
                this.SetAttribute("deleted", StrUtils.IfThen(value, "1", "0"));
            }
        }
        string IXMLVersionItemType.Groupid
        {
            get
            {
                string result;
                result = this.ChildNodes.GetNode("group-id").GetText();
                return result;
            }
            set
            {
                this.ChildNodes.GetNode("group-id").SetNodeValue(value);
            }
        }
        string IXMLVersionItemType.Descriptionheader
        {
            get
            {
                string result;
                result = this.ChildNodes.GetNode("description-header").GetText();
                return result;
            }
            set
            {
                this.ChildNodes.GetNode("description-header").SetNodeValue(value);
            }
        }
        /// <summary>
        /// Description text is kept in the document in comma-text form. The getter decodes it with
        /// CommaTextAsText and the setter encodes it with TextAsCommaText. Both sides must change
        /// together, or text written here will not read back the same.
        /// </summary>
        string IXMLVersionItemType.Description
        {
            get
            {
                string result;
                result = this.ChildNodes.GetNode("description").GetText();
                // Decodes the stored comma text back to plain text for callers.
                result = global::DgdHistoryXml.Units.DgdHistoryXml.CommaTextAsText(result);
                return result;
            }
            set
            {
                // Encoding happens before the store, so the element always holds the comma-text
                // form and never the raw text.
                value = global::DgdHistoryXml.Units.DgdHistoryXml.TextAsCommaText(value);
                this.ChildNodes.GetNode("description").SetNodeValue(value);
            }
        }
        /// <summary>
        /// Row-selection flag stored as an attribute; only the exact text "1" reads as true, so
        /// "true", "yes" or an empty value all read as false.
        /// </summary>
        bool IXMLVersionItemType.UpdateRowSelection
        {
            get
            {
                bool result;
                result = this.AttributeNodes.GetNode("update-row-selection").GetText() == "1";
                return result;
            }
            set
            {
                // Setting true always writes "1". Setting false writes "0" only when the attribute
                // already exists, so an entry that never had the flag keeps no attribute. Setting
                // SilentUpdate, IgnoreUpdate or Deleted to false always writes "0".
                if (value)
                {
                    this.SetAttribute("update-row-selection", "1");
                }
                else
                    if (this.HasAttribute("update-row-selection"))
                    {
                        this.SetAttribute("update-row-selection", "0");
                    }
            }
        }
        /// <summary>
        /// The application version is kept in the app-ver child element, which is separate from the
        /// entry's own version element.
        /// </summary>
        string IXMLVersionItemType.AppVersion
        {
            get
            {
                string result;
                result = this.ChildNodes.GetNode("app-ver").GetText();
                return result;
            }
            set
            {
                this.ChildNodes.GetNode("app-ver").SetNodeValue(value);
            }
        }
        /// <summary>
        /// Parent-change flag stored as an attribute; only the exact text "1" reads as true.
        /// </summary>
        bool IXMLVersionItemType.ParentChanged
        {
            get
            {
                bool result;
                result = this.AttributeNodes.GetNode("parent-changed").GetText() == "1";
                return result;
            }
            set
            {
                // Same rule as UpdateRowSelection: false writes "0" only over an attribute that is
                // already there, and leaves it absent otherwise.
                if (value)
                {
                    this.SetAttribute("parent-changed", "1");
                }
                else
                    if (this.HasAttribute("parent-changed"))
                    {
                        this.SetAttribute("parent-changed", "0");
                    }
            }
        }
        /// <summary>
        /// Forces the DgdHistoryXml unit's class constructor to run before any instance is used, so
        /// the unit's static state is set up before the Description property calls its conversion
        /// helpers.
        /// </summary>
        static TXMLVersionitemType()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::DgdHistoryXml.Units.DgdHistoryXml).TypeHandle);
        }

        /// <summary>
        /// Wraps an existing DOM node under the given parent in the owner document.
        /// </summary>
        public TXMLVersionitemType(IDOMNode ADOMNode, TXMLNode AParentNode, TXMLDocument OwnerDoc) : base(ADOMNode, AParentNode, OwnerDoc)
        {
        }
        /// <summary>
        /// Hosted form exposed to Delphi code as CreateHosted. The marker parameter only selects
        /// this overload.
        /// </summary>
        [Borland.Delphi.TIdentifierAttribute("CreateHosted")]
        public TXMLVersionitemType(TXMLNode HostNode, TXMLNode.__n067d0dea821bcc8cf9e4e63a marker = default(TXMLNode.__n067d0dea821bcc8cf9e4e63a)) : base(HostNode, marker)
        {
        }
        /// <summary>
        /// From here to the end, each IXMLNode member comes in a pair. A protected internal "new"
        /// method forwards to TXMLNode, and an explicit interface method forwards to that method. A
        /// call through the interface therefore runs any replacement placed in the protected
        /// method.
        /// </summary>
        [return: OleVariant]
        protected internal new object GetAttribute([In] string AttrName)
        {
            object result;
            result = base.GetAttribute(AttrName);
            return result;
        }
        [return: OleVariant]
        object IXMLNode.GetAttribute(string AttrName)
        {
            return this.GetAttribute(AttrName);
        }
        protected internal new IXMLNodeList GetAttributeNodes()
        {
            IXMLNodeList result;
            result = base.GetAttributeNodes();
            return result;
        }
        IXMLNodeList IXMLNode.GetAttributeNodes()
        {
            return this.GetAttributeNodes();
        }
        protected internal new IXMLNodeList GetChildNodes()
        {
            IXMLNodeList result;
            result = base.GetChildNodes();
            return result;
        }
        IXMLNodeList IXMLNode.GetChildNodes()
        {
            return this.GetChildNodes();
        }
        [return: OleVariant]
        protected internal new object GetChildValue([In] [OleVariant] object IndexOrName)
        {
            object result;
            result = base.GetChildValue(IndexOrName);
            return result;
        }
        [return: OleVariant]
        object IXMLNode.GetChildValue(object IndexOrName)
        {
            return this.GetChildValue(IndexOrName);
        }
        protected internal new IXMLNodeCollection GetCollection()
        {
            IXMLNodeCollection result;
            result = base.GetCollection();
            return result;
        }
        IXMLNodeCollection IXMLNode.GetCollection()
        {
            return this.GetCollection();
        }
        protected internal new IDOMNode GetDOMNode()
        {
            IDOMNode result;
            result = base.GetDOMNode();
            return result;
        }
        IDOMNode IXMLNode.GetDOMNode()
        {
            return this.GetDOMNode();
        }
        protected internal new bool GetHasChildNodes()
        {
            bool result;
            result = base.GetHasChildNodes();
            return result;
        }
        bool IXMLNode.GetHasChildNodes()
        {
            return this.GetHasChildNodes();
        }
        protected internal new bool GetIsTextElement()
        {
            bool result;
            result = base.GetIsTextElement();
            return result;
        }
        bool IXMLNode.GetIsTextElement()
        {
            return this.GetIsTextElement();
        }
        protected internal new string GetLocalName()
        {
            string result;
            result = base.GetLocalName();
            return result;
        }
        string IXMLNode.GetLocalName()
        {
            return this.GetLocalName();
        }
        protected internal new string GetNamespaceURI()
        {
            string result;
            result = base.GetNamespaceURI();
            return result;
        }
        string IXMLNode.GetNamespaceURI()
        {
            return this.GetNamespaceURI();
        }
        protected internal new string GetNodeName()
        {
            string result;
            result = base.GetNodeName();
            return result;
        }
        string IXMLNode.GetNodeName()
        {
            return this.GetNodeName();
        }
        protected internal new TNodeType GetNodeType()
        {
            TNodeType result;
            result = base.GetNodeType();
            return result;
        }
        TNodeType IXMLNode.GetNodeType()
        {
            return this.GetNodeType();
        }
        [return: OleVariant]
        protected internal new object GetNodeValue()
        {
            object result;
            result = base.GetNodeValue();
            return result;
        }
        [return: OleVariant]
        object IXMLNode.GetNodeValue()
        {
            return this.GetNodeValue();
        }
        protected internal new IXMLDocument GetOwnerDocument()
        {
            IXMLDocument result;
            result = base.GetOwnerDocument();
            return result;
        }
        IXMLDocument IXMLNode.GetOwnerDocument()
        {
            return this.GetOwnerDocument();
        }
        protected internal new IXMLNode GetParentNode()
        {
            IXMLNode result;
            result = base.GetParentNode();
            return result;
        }
        IXMLNode IXMLNode.GetParentNode()
        {
            return this.GetParentNode();
        }
        protected internal new string GetPrefix()
        {
            string result;
            result = base.GetPrefix();
            return result;
        }
        string IXMLNode.GetPrefix()
        {
            return this.GetPrefix();
        }
        protected internal new bool GetReadOnly()
        {
            bool result;
            result = base.GetReadOnly();
            return result;
        }
        bool IXMLNode.GetReadOnly()
        {
            return this.GetReadOnly();
        }
        protected internal new string GetText()
        {
            string result;
            result = base.GetText();
            return result;
        }
        string IXMLNode.GetText()
        {
            return this.GetText();
        }
        protected internal new string GetXML()
        {
            string result;
            result = base.GetXML();
            return result;
        }
        string IXMLNode.GetXML()
        {
            return this.GetXML();
        }
        /// <summary>
        /// The flag setters in this class call this method, so a change here also affects how every
        /// flag attribute is written.
        /// </summary>
        protected internal new void SetAttribute([In] string AttrName, [In] [OleVariant] object Value)
        {
            base.SetAttribute(AttrName, Value);
        }
        void IXMLNode.SetAttribute(string AttrName, [OleVariant] object Value)
        {
            this.SetAttribute(AttrName, Value);
        }
        protected internal new void SetChildValue([In] [OleVariant] object IndexOrName, [In] [OleVariant] object Value)
        {
            base.SetChildValue(IndexOrName, Value);
        }
        void IXMLNode.SetChildValue([OleVariant] object IndexOrName, [OleVariant] object Value)
        {
            this.SetChildValue(IndexOrName, Value);
        }
        protected internal new void SetNodeValue([In] [OleVariant] object Value)
        {
            base.SetNodeValue(Value);
        }
        void IXMLNode.SetNodeValue([OleVariant] object Value)
        {
            this.SetNodeValue(Value);
        }
        protected internal new void SetReadOnly([In] bool Value)
        {
            base.SetReadOnly(Value);
        }
        void IXMLNode.SetReadOnly(bool Value)
        {
            this.SetReadOnly(Value);
        }
        protected internal new void SetText([In] string Value)
        {
            base.SetText(Value);
        }
        void IXMLNode.SetText(string Value)
        {
            this.SetText(Value);
        }
        /// <summary>
        /// An Index of -1 is the default value passed through to TXMLNode.AddChild.
        /// </summary>
        protected internal new IXMLNode AddChild([In] string TagName, [In] [DefaultParameterValue(-1)] int Index)
        {
            IXMLNode result;
            result = base.AddChild(TagName, Index);
            return result;
        }
        IXMLNode IXMLNode.AddChild(string TagName, int Index)
        {
            return this.AddChild(TagName, Index);
        }
        /// <summary>
        /// This namespace-aware overload also calls TXMLNode directly, without a protected wrapper.
        /// Index -1 is the default value.
        /// </summary>
        IXMLNode IXMLNode.AddChild([In] string TagName, [In] string NamespaceURI, [DefaultParameterValue(false)] bool GenPrefix, [DefaultParameterValue(-1)] int Index)
        {
            IXMLNode result;
            result = base.AddChild(TagName, NamespaceURI, GenPrefix, Index);
            return result;
        }
        protected internal new IXMLNode CloneNode(bool Deep)
        {
            IXMLNode result;
            result = base.CloneNode(Deep);
            return result;
        }
        IXMLNode IXMLNode.CloneNode(bool Deep)
        {
            return this.CloneNode(Deep);
        }
        protected internal new void DeclareNamespace([In] string Prefix, [In] string URI)
        {
            base.DeclareNamespace(Prefix, URI);
        }
        void IXMLNode.DeclareNamespace(string Prefix, string URI)
        {
            this.DeclareNamespace(Prefix, URI);
        }
        protected internal new string FindNamespaceURI([In] string TagOrPrefix)
        {
            string result;
            result = base.FindNamespaceURI(TagOrPrefix);
            return result;
        }
        string IXMLNode.FindNamespaceURI(string TagOrPrefix)
        {
            return this.FindNamespaceURI(TagOrPrefix);
        }
        protected internal new IXMLNode FindNamespaceDecl([In] string NamespaceURI)
        {
            IXMLNode result;
            result = base.FindNamespaceDecl(NamespaceURI);
            return result;
        }
        IXMLNode IXMLNode.FindNamespaceDecl(string NamespaceURI)
        {
            return this.FindNamespaceDecl(NamespaceURI);
        }
        [return: OleVariant]
        protected internal new object GetAttributeNS([In] string AttrName, [In] string NamespaceURI)
        {
            object result;
            result = base.GetAttributeNS(AttrName, NamespaceURI);
            return result;
        }
        [return: OleVariant]
        object IXMLNode.GetAttributeNS(string AttrName, string NamespaceURI)
        {
            return this.GetAttributeNS(AttrName, NamespaceURI);
        }
        /// <summary>
        /// UpdateRowSelection and ParentChanged both depend on this method when a flag is cleared.
        /// </summary>
        protected internal new bool HasAttribute([In] string Name)
        {
            bool result;
            result = base.HasAttribute(Name);
            return result;
        }
        bool IXMLNode.HasAttribute(string Name)
        {
            return this.HasAttribute(Name);
        }
        /// <summary>
        /// This namespace-aware overload has no protected twin and calls TXMLNode directly, so it
        /// bypasses the single-argument HasAttribute.
        /// </summary>
        bool IXMLNode.HasAttribute([In] string Name, [In] string NamespaceURI)
        {
            bool result;
            result = base.HasAttribute(Name, NamespaceURI);
            return result;
        }
        protected internal new IXMLNode NextSibling()
        {
            IXMLNode result;
            result = base.NextSibling();
            return result;
        }
        IXMLNode IXMLNode.NextSibling()
        {
            return this.NextSibling();
        }
        protected internal new void Normalize()
        {
            base.Normalize();
        }
        void IXMLNode.Normalize()
        {
            this.Normalize();
        }
        protected internal new IXMLNode PreviousSibling()
        {
            IXMLNode result;
            result = base.PreviousSibling();
            return result;
        }
        IXMLNode IXMLNode.PreviousSibling()
        {
            return this.PreviousSibling();
        }
        protected internal new void Resync()
        {
            base.Resync();
        }
        void IXMLNode.Resync()
        {
            this.Resync();
        }
        protected internal new void SetAttributeNS([In] string AttrName, [In] string NamespaceURI, [In] [OleVariant] object Value)
        {
            base.SetAttributeNS(AttrName, NamespaceURI, Value);
        }
        void IXMLNode.SetAttributeNS(string AttrName, string NamespaceURI, [OleVariant] object Value)
        {
            this.SetAttributeNS(AttrName, NamespaceURI, Value);
        }
        /// <summary>
        /// The protected version returns the result through a string reference.
        /// </summary>
        protected internal new void TransformNode([In] IXMLNode stylesheet, ref string output)
        {
            base.TransformNode(stylesheet, ref output);
        }
        /// <summary>
        /// The interface version takes an output document instead, and calls TXMLNode directly
        /// rather than the string-based protected method.
        /// </summary>
        void IXMLNode.TransformNode([In] IXMLNode stylesheet, [In] IXMLDocument output)
        {
            base.TransformNode(stylesheet, output);
        }
    }
}
