/*
 * Wraps one XML element that describes a version item and gives typed access to its attributes and
 * child elements. Boolean flags are kept as attributes holding "1" or "0", and string fields are
 * kept as the text of named child elements. The description field is converted to and from comma
 * text through helpers in the DgdHistoryXml unit. Every IXMLNode member is re-exposed: each
 * explicit interface method calls a protected internal method that hides the inherited one and
 * passes the call to the TXMLNode base. The static constructor makes sure the DgdHistoryXml unit's
 * static setup has run before this type is used.
 */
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
        /// Flag stored in the "silent-update" attribute. The getter is true only when the attribute
        /// text is exactly "1", so "true", "yes" or empty text all read as false.
        /// </summary>
        bool IXMLVersionItemType.SilentUpdate
        {
            get
            {
                // String comparison against "1" rather than parsing, so "01" or " 1" also read as
                // false.
                return this.AttributeNodes.GetNode("silent-update").GetText() == "1";
            }
            set
            {
                // IfThen always writes the attribute, so setting false leaves an explicit "0" on
                // the element rather than leaving the attribute out.
                this.SetAttribute("silent-update", StrUtils.IfThen(value, "1", "0"));
            }
        }
        /// <summary>
        /// Same "1"/"0" attribute scheme as SilentUpdate, here on the "ignore-update" attribute,
        /// and setting false always writes "0".
        /// </summary>
        bool IXMLVersionItemType.IgnoreUpdate
        {
            get
            {
                return this.AttributeNodes.GetNode("ignore-update").GetText() == "1";
            }
            set
            {
                this.SetAttribute("ignore-update", StrUtils.IfThen(value, "1", "0"));
            }
        }
        /// <summary>
        /// String fields such as this one live in child elements rather than attributes: the getter
        /// returns the child's text and the setter replaces the child's node value.
        /// </summary>
        string IXMLVersionItemType.Nodeid
        {
            get
            {
                return this.ChildNodes.GetNode("node-id").GetText();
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
                return this.ChildNodes.GetNode("version").GetText();
            }
            set
            {
                this.ChildNodes.GetNode("version").SetNodeValue(value);
            }
        }
        /// <summary>
        /// "deleted" uses the same encoding as the other flags: true only for the exact text "1",
        /// and the setter always writes either "1" or "0".
        /// </summary>
        bool IXMLVersionItemType.Deleted
        {
            get
            {
                return this.AttributeNodes.GetNode("deleted").GetText() == "1";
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
                return this.ChildNodes.GetNode("group-id").GetText();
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
                return this.ChildNodes.GetNode("description-header").GetText();
            }
            set
            {
                this.ChildNodes.GetNode("description-header").SetNodeValue(value);
            }
        }
        /// <summary>
        /// The description is stored in the "description" child as comma text and converted on each
        /// access. Code that reads or writes that child directly, bypassing this property, skips
        /// the conversion, while this getter still applies CommaTextAsText to whatever text it
        /// finds.
        /// </summary>
        string IXMLVersionItemType.Description
        {
            get
            {
                string result;
                result = this.ChildNodes.GetNode("description").GetText();
                // Turns the stored comma text back into the form callers see, so callers never
                // handle the stored encoding.
                result = global::DgdHistoryXml.Units.DgdHistoryXml.CommaTextAsText(result);
                return result;
            }
            set
            {
                // The incoming value is converted before it is stored, so the XML holds only the
                // comma-text form that the getter expects.
                value = global::DgdHistoryXml.Units.DgdHistoryXml.TextAsCommaText(value);
                this.ChildNodes.GetNode("description").SetNodeValue(value);
            }
        }
        /// <summary>
        /// Unlike SilentUpdate, IgnoreUpdate and Deleted, this flag only adds its attribute when
        /// set to true. Setting false on an element without the attribute writes nothing, so
        /// elements that never had the flag stay without it.
        /// </summary>
        bool IXMLVersionItemType.UpdateRowSelection
        {
            get
            {
                return this.AttributeNodes.GetNode("update-row-selection").GetText() == "1";
            }
            set
            {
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
        string IXMLVersionItemType.AppVersion
        {
            get
            {
                return this.ChildNodes.GetNode("app-ver").GetText();
            }
            set
            {
                this.ChildNodes.GetNode("app-ver").SetNodeValue(value);
            }
        }
        /// <summary>
        /// Follows the same rule as UpdateRowSelection: true always writes "1", and false writes
        /// "0" only if a "parent-changed" attribute is already present.
        /// </summary>
        bool IXMLVersionItemType.ParentChanged
        {
            get
            {
                return this.AttributeNodes.GetNode("parent-changed").GetText() == "1";
            }
            set
            {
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
        /// Runs the DgdHistoryXml unit class's static constructor before any member of this type is
        /// used, so the comma-text helpers called by Description find that unit already set up.
        /// </summary>
        static TXMLVersionitemType()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::DgdHistoryXml.Units.DgdHistoryXml).TypeHandle);
        }

        /// <summary>
        /// Wraps an existing DOM node, recording its parent node and owning document through the
        /// base constructor. No other state is kept here, because every property reads and writes
        /// straight through to the XML.
        /// </summary>
        public TXMLVersionitemType(IDOMNode ADOMNode, TXMLNode AParentNode, TXMLDocument OwnerDoc) : base(ADOMNode, AParentNode, OwnerDoc)
        {
        }
        /// <summary>
        /// Hosted form of construction, tagged CreateHosted, that takes a host node and passes both
        /// it and the marker on to the matching base constructor.
        /// </summary>
        [Borland.Delphi.TIdentifierAttribute("CreateHosted")]
        public TXMLVersionitemType(TXMLNode HostNode, TXMLNode.__n067d0dea821bcc8cf9e4e63a marker = default(TXMLNode.__n067d0dea821bcc8cf9e4e63a)) : base(HostNode, marker)
        {
        }
        /// <summary>
        /// First of the hiding wrappers. Each protected internal new method only calls the base
        /// TXMLNode method of the same name, and the explicit IXMLNode method below it calls this
        /// wrapper. Because of that, interface calls and in-assembly calls end up in the same base
        /// code.
        /// </summary>
        [return: OleVariant]
        protected internal new object GetAttribute([In] string AttrName)
        {
            return base.GetAttribute(AttrName);
        }
        /// <summary>
        /// The explicit interface method routes through the protected internal wrapper above
        /// instead of calling base directly, so both paths share a single entry point.
        /// </summary>
        [return: OleVariant]
        object IXMLNode.GetAttribute(string AttrName)
        {
            return this.GetAttribute(AttrName);
        }
        protected internal new IXMLNodeList GetAttributeNodes()
        {
            return base.GetAttributeNodes();
        }
        IXMLNodeList IXMLNode.GetAttributeNodes()
        {
            return this.GetAttributeNodes();
        }
        protected internal new IXMLNodeList GetChildNodes()
        {
            return base.GetChildNodes();
        }
        IXMLNodeList IXMLNode.GetChildNodes()
        {
            return this.GetChildNodes();
        }
        [return: OleVariant]
        protected internal new object GetChildValue([In] [OleVariant] object IndexOrName)
        {
            return base.GetChildValue(IndexOrName);
        }
        [return: OleVariant]
        object IXMLNode.GetChildValue(object IndexOrName)
        {
            return this.GetChildValue(IndexOrName);
        }
        protected internal new IXMLNodeCollection GetCollection()
        {
            return base.GetCollection();
        }
        IXMLNodeCollection IXMLNode.GetCollection()
        {
            return this.GetCollection();
        }
        protected internal new IDOMNode GetDOMNode()
        {
            return base.GetDOMNode();
        }
        IDOMNode IXMLNode.GetDOMNode()
        {
            return this.GetDOMNode();
        }
        protected internal new bool GetHasChildNodes()
        {
            return base.GetHasChildNodes();
        }
        bool IXMLNode.GetHasChildNodes()
        {
            return this.GetHasChildNodes();
        }
        protected internal new bool GetIsTextElement()
        {
            return base.GetIsTextElement();
        }
        bool IXMLNode.GetIsTextElement()
        {
            return this.GetIsTextElement();
        }
        protected internal new string GetLocalName()
        {
            return base.GetLocalName();
        }
        string IXMLNode.GetLocalName()
        {
            return this.GetLocalName();
        }
        protected internal new string GetNamespaceURI()
        {
            return base.GetNamespaceURI();
        }
        string IXMLNode.GetNamespaceURI()
        {
            return this.GetNamespaceURI();
        }
        protected internal new string GetNodeName()
        {
            return base.GetNodeName();
        }
        string IXMLNode.GetNodeName()
        {
            return this.GetNodeName();
        }
        protected internal new TNodeType GetNodeType()
        {
            return base.GetNodeType();
        }
        TNodeType IXMLNode.GetNodeType()
        {
            return this.GetNodeType();
        }
        [return: OleVariant]
        protected internal new object GetNodeValue()
        {
            return base.GetNodeValue();
        }
        [return: OleVariant]
        object IXMLNode.GetNodeValue()
        {
            return this.GetNodeValue();
        }
        protected internal new IXMLDocument GetOwnerDocument()
        {
            return base.GetOwnerDocument();
        }
        IXMLDocument IXMLNode.GetOwnerDocument()
        {
            return this.GetOwnerDocument();
        }
        protected internal new IXMLNode GetParentNode()
        {
            return base.GetParentNode();
        }
        IXMLNode IXMLNode.GetParentNode()
        {
            return this.GetParentNode();
        }
        protected internal new string GetPrefix()
        {
            return base.GetPrefix();
        }
        string IXMLNode.GetPrefix()
        {
            return this.GetPrefix();
        }
        protected internal new bool GetReadOnly()
        {
            return base.GetReadOnly();
        }
        bool IXMLNode.GetReadOnly()
        {
            return this.GetReadOnly();
        }
        protected internal new string GetText()
        {
            return base.GetText();
        }
        string IXMLNode.GetText()
        {
            return this.GetText();
        }
        protected internal new string GetXML()
        {
            return base.GetXML();
        }
        string IXMLNode.GetXML()
        {
            return this.GetXML();
        }
        /// <summary>
        /// The typed flag setters above call this method, which passes the attribute name and value
        /// unchanged to the base implementation.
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
        /// When callers omit the index, the default of -1 is what gets passed to the base AddChild.
        /// </summary>
        protected internal new IXMLNode AddChild([In] string TagName, [In] [DefaultParameterValue(-1)] int Index)
        {
            return base.AddChild(TagName, Index);
        }
        IXMLNode IXMLNode.AddChild(string TagName, int Index)
        {
            return this.AddChild(TagName, Index);
        }
        /// <summary>
        /// This namespace-aware overload has no hiding wrapper, so it calls the base AddChild
        /// directly. GenPrefix defaults to false and Index to -1.
        /// </summary>
        IXMLNode IXMLNode.AddChild([In] string TagName, [In] string NamespaceURI, [DefaultParameterValue(false)] bool GenPrefix, [DefaultParameterValue(-1)] int Index)
        {
            return base.AddChild(TagName, NamespaceURI, GenPrefix, Index);
        }
        protected internal new IXMLNode CloneNode(bool Deep)
        {
            return base.CloneNode(Deep);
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
            return base.FindNamespaceURI(TagOrPrefix);
        }
        string IXMLNode.FindNamespaceURI(string TagOrPrefix)
        {
            return this.FindNamespaceURI(TagOrPrefix);
        }
        protected internal new IXMLNode FindNamespaceDecl([In] string NamespaceURI)
        {
            return base.FindNamespaceDecl(NamespaceURI);
        }
        IXMLNode IXMLNode.FindNamespaceDecl(string NamespaceURI)
        {
            return this.FindNamespaceDecl(NamespaceURI);
        }
        [return: OleVariant]
        protected internal new object GetAttributeNS([In] string AttrName, [In] string NamespaceURI)
        {
            return base.GetAttributeNS(AttrName, NamespaceURI);
        }
        [return: OleVariant]
        object IXMLNode.GetAttributeNS(string AttrName, string NamespaceURI)
        {
            return this.GetAttributeNS(AttrName, NamespaceURI);
        }
        /// <summary>
        /// Used by the UpdateRowSelection and ParentChanged setters to decide whether a false value
        /// needs to write "0".
        /// </summary>
        protected internal new bool HasAttribute([In] string Name)
        {
            return base.HasAttribute(Name);
        }
        bool IXMLNode.HasAttribute(string Name)
        {
            return this.HasAttribute(Name);
        }
        /// <summary>
        /// The overload that takes a namespace has no wrapper of its own and goes straight to the
        /// base HasAttribute.
        /// </summary>
        bool IXMLNode.HasAttribute([In] string Name, [In] string NamespaceURI)
        {
            return base.HasAttribute(Name, NamespaceURI);
        }
        protected internal new IXMLNode NextSibling()
        {
            return base.NextSibling();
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
            return base.PreviousSibling();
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
        /// This wrapper returns the transform result through the ref string, while the interface
        /// overload below writes into an IXMLDocument. The two are different overloads, not one
        /// forwarding to the other.
        /// </summary>
        protected internal new void TransformNode([In] IXMLNode stylesheet, ref string output)
        {
            base.TransformNode(stylesheet, ref output);
        }
        /// <summary>
        /// The IXMLDocument output overload has no hiding wrapper, so it calls the base
        /// TransformNode directly with the stylesheet and target document.
        /// </summary>
        void IXMLNode.TransformNode([In] IXMLNode stylesheet, [In] IXMLDocument output)
        {
            base.TransformNode(stylesheet, output);
        }
    }
}
