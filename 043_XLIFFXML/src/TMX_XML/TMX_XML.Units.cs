/*
 * Provides typed wrappers over XML nodes. One wrapper is a root element with a "version" attribute
 * and "header" and "body" child elements. The other is a header element with eight string
 * attributes. Each typed getter reads an attribute's text or looks up a named child, and each
 * setter writes through SetAttribute. The generic IXMLNode members are explicit interface
 * implementations that call a protected internal method of the same name, which then calls the
 * inherited TXMLNode method. The root's AfterConstruction registers the header and body tags, so
 * looking up those children yields nodes that can be cast to the typed interfaces.
 */
using Borland.Delphi;
using Borland.Vcl;
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace TMX_XML
{
    [global::Borland.Delphi.TUnitName("TMX_XML")]
    public partial class TXMLTmxType : global::Borland.Vcl.TXMLNode, global::TMX_XML.IXMLTmxType, global::Borland.Vcl.IXMLNode
    {
        /// <summary>
        /// Before any member of this class is used, this forces the static constructor of
        /// TMX_XML.Units.TMX_XML to run. Any static state set up there therefore exists before a
        /// node is created or registered.
        /// </summary>
        static TXMLTmxType()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::TMX_XML.Units.TMX_XML).TypeHandle);
        }

        /// <summary>
        /// Wraps an existing DOM node. The parent node and owner document are passed unchanged to
        /// TXMLNode, which keeps the link between this wrapper and the tree.
        /// </summary>
        public TXMLTmxType([In] global::Borland.Vcl.IDOMNode ADOMNode, [In] global::Borland.Vcl.TXMLNode AParentNode, [In] global::Borland.Vcl.TXMLDocument OwnerDoc)
            : base(ADOMNode, AParentNode, OwnerDoc)
        {
        }
        /// <summary>
        /// A second way to construct the node. It is built on HostNode instead of on a DOM node.
        /// When a caller leaves out ANodeType, it receives the default value of its type, and the
        /// value goes unchanged to the base constructor.
        /// </summary>
        [global::Borland.Delphi.TIdentifier("CreateHosted")]
        public TXMLTmxType(global::Borland.Vcl.TXMLNode HostNode, [In][global::System.Runtime.InteropServices.DefaultParameterValueAttribute(default(global::Borland.Vcl.TXMLNode.__n067d0dea821bcc8cf9e4e63a))]  global::Borland.Vcl.TXMLNode.__n067d0dea821bcc8cf9e4e63a ANodeType)
            : base(HostNode, ANodeType)
        {
        }
        /// <summary>
        /// Reads the "version" attribute by finding its node in AttributeNodes and taking that
        /// node's text. The value comes back as a plain string, not as a variant. Any conversion is
        /// left to the caller.
        /// </summary>
        protected internal string get_Version()
        {
            return base.AttributeNodes.GetNode("version").GetText();
        }

        /// <summary>
        /// Looks up the child element named "header". The value is cast through object to the typed
        /// interface, so it only succeeds if that child is an object implementing IXMLHeaderType.
        /// That is why AfterConstruction below registers the tag. If the registration were gone,
        /// the child would be a plain node and the cast would throw InvalidCastException.
        /// </summary>
        protected internal global::TMX_XML.IXMLHeaderType get_Header()
        {
            return (global::TMX_XML.IXMLHeaderType)(object)base.ChildNodes.GetNode("header");
        }

        /// <summary>
        /// Works the same way as get_Header for the "body" child. It relies on the "body"
        /// registration in AfterConstruction for the cast to succeed.
        /// </summary>
        protected internal global::TMX_XML.IXMLBodyType get_Body()
        {
            return (global::TMX_XML.IXMLBodyType)(object)base.ChildNodes.GetNode("body");
        }

        /// <summary>
        /// Writes the string through this class's SetAttribute, which hands it as an object to
        /// TXMLNode.SetAttribute. An empty string is written like any other value.
        /// </summary>
        protected internal void set_Version(string Value)
        {
            this.SetAttribute("version", Value);
        }

        /// <summary>
        /// This is the first of the forwarding pairs. The protected internal method calls the
        /// inherited implementation directly. The explicit IXMLNode method just below calls this
        /// one, so callers using the interface and callers inside the assembly end up in the same
        /// base code.
        /// </summary>
        [return: global::Borland.Vcl.OleVariant]
        protected internal object GetAttribute([In] string AttrName)
        {
            return base.GetAttribute(AttrName);
        }

        /// <summary>
        /// An explicit interface implementation, so it can only be reached through an IXMLNode
        /// reference. It does nothing but call the protected internal GetAttribute above. The
        /// OleVariant marker is on that method's return, not on this one.
        /// </summary>
        object global::Borland.Vcl.IXMLNode.GetAttribute(string AttrName)
        {
            return this.GetAttribute(AttrName);
        }

        protected internal global::Borland.Vcl.IXMLNodeList GetAttributeNodes()
        {
            return base.GetAttributeNodes();
        }

        global::Borland.Vcl.IXMLNodeList global::Borland.Vcl.IXMLNode.GetAttributeNodes()
        {
            return this.GetAttributeNodes();
        }

        protected internal global::Borland.Vcl.IXMLNodeList GetChildNodes()
        {
            return base.GetChildNodes();
        }

        global::Borland.Vcl.IXMLNodeList global::Borland.Vcl.IXMLNode.GetChildNodes()
        {
            return this.GetChildNodes();
        }

        /// <summary>
        /// IndexOrName is an untyped value that may be either a position or a child name. It is
        /// passed through without any check, so how an index is told from a name is left to
        /// TXMLNode.
        /// </summary>
        [return: global::Borland.Vcl.OleVariant]
        protected internal object GetChildValue([In][global::Borland.Vcl.OleVariant] object IndexOrName)
        {
            return base.GetChildValue(IndexOrName);
        }

        object global::Borland.Vcl.IXMLNode.GetChildValue(object IndexOrName)
        {
            return this.GetChildValue(IndexOrName);
        }

        protected internal global::Borland.Vcl.IXMLNodeCollection GetCollection()
        {
            return base.GetCollection();
        }

        global::Borland.Vcl.IXMLNodeCollection global::Borland.Vcl.IXMLNode.GetCollection()
        {
            return this.GetCollection();
        }

        /// <summary>
        /// Returns the DOM node under this wrapper. Changes made directly to it bypass the wrapper,
        /// and Resync below is the inherited hook for bringing the two back in line.
        /// </summary>
        protected internal global::Borland.Vcl.IDOMNode GetDOMNode()
        {
            return base.GetDOMNode();
        }

        global::Borland.Vcl.IDOMNode global::Borland.Vcl.IXMLNode.GetDOMNode()
        {
            return this.GetDOMNode();
        }

        protected internal bool GetHasChildNodes()
        {
            return base.GetHasChildNodes();
        }

        bool global::Borland.Vcl.IXMLNode.GetHasChildNodes()
        {
            return this.GetHasChildNodes();
        }

        protected internal bool GetIsTextElement()
        {
            return base.GetIsTextElement();
        }

        bool global::Borland.Vcl.IXMLNode.GetIsTextElement()
        {
            return this.GetIsTextElement();
        }

        protected internal string GetLocalName()
        {
            return base.GetLocalName();
        }

        string global::Borland.Vcl.IXMLNode.GetLocalName()
        {
            return this.GetLocalName();
        }

        protected internal string GetNamespaceURI()
        {
            return base.GetNamespaceURI();
        }

        string global::Borland.Vcl.IXMLNode.GetNamespaceURI()
        {
            return this.GetNamespaceURI();
        }

        protected internal string GetNodeName()
        {
            return base.GetNodeName();
        }

        string global::Borland.Vcl.IXMLNode.GetNodeName()
        {
            return this.GetNodeName();
        }

        protected internal global::Borland.Vcl.TNodeType GetNodeType()
        {
            return base.GetNodeType();
        }

        global::Borland.Vcl.TNodeType global::Borland.Vcl.IXMLNode.GetNodeType()
        {
            return this.GetNodeType();
        }

        /// <summary>
        /// The value comes back as an untyped object marked as an OleVariant. Callers have to
        /// convert it themselves, unlike get_Version, which returns text.
        /// </summary>
        [return: global::Borland.Vcl.OleVariant]
        protected internal object GetNodeValue()
        {
            return base.GetNodeValue();
        }

        object global::Borland.Vcl.IXMLNode.GetNodeValue()
        {
            return this.GetNodeValue();
        }

        protected internal global::Borland.Vcl.IXMLDocument GetOwnerDocument()
        {
            return base.GetOwnerDocument();
        }

        global::Borland.Vcl.IXMLDocument global::Borland.Vcl.IXMLNode.GetOwnerDocument()
        {
            return this.GetOwnerDocument();
        }

        protected internal global::Borland.Vcl.IXMLNode GetParentNode()
        {
            return base.GetParentNode();
        }

        global::Borland.Vcl.IXMLNode global::Borland.Vcl.IXMLNode.GetParentNode()
        {
            return this.GetParentNode();
        }

        protected internal string GetPrefix()
        {
            return base.GetPrefix();
        }

        string global::Borland.Vcl.IXMLNode.GetPrefix()
        {
            return this.GetPrefix();
        }

        /// <summary>
        /// Reports the read-only flag kept by TXMLNode. It is set through SetReadOnly further down,
        /// and this class keeps no flag of its own.
        /// </summary>
        protected internal bool GetReadOnly()
        {
            return base.GetReadOnly();
        }

        bool global::Borland.Vcl.IXMLNode.GetReadOnly()
        {
            return this.GetReadOnly();
        }

        protected internal string GetText()
        {
            return base.GetText();
        }

        string global::Borland.Vcl.IXMLNode.GetText()
        {
            return this.GetText();
        }

        protected internal string GetXML()
        {
            return base.GetXML();
        }

        string global::Borland.Vcl.IXMLNode.GetXML()
        {
            return this.GetXML();
        }

        /// <summary>
        /// Every typed setter of this class ends here, so each attribute write finally reaches
        /// TXMLNode.SetAttribute with the value boxed as an object.
        /// </summary>
        protected internal void SetAttribute([In] string AttrName, [In][global::Borland.Vcl.OleVariant] object Value)
        {
            base.SetAttribute(AttrName, Value);
        }

        void global::Borland.Vcl.IXMLNode.SetAttribute(string AttrName, object Value)
        {
            this.SetAttribute(AttrName, Value);
        }

        protected internal void SetChildValue([In][global::Borland.Vcl.OleVariant] object IndexOrName, [In][global::Borland.Vcl.OleVariant] object Value)
        {
            base.SetChildValue(IndexOrName, Value);
        }

        void global::Borland.Vcl.IXMLNode.SetChildValue(object IndexOrName, object Value)
        {
            this.SetChildValue(IndexOrName, Value);
        }

        protected internal void SetNodeValue([In][global::Borland.Vcl.OleVariant] object Value)
        {
            base.SetNodeValue(Value);
        }

        void global::Borland.Vcl.IXMLNode.SetNodeValue(object Value)
        {
            this.SetNodeValue(Value);
        }

        protected internal void SetReadOnly([In] bool Value)
        {
            base.SetReadOnly(Value);
        }

        void global::Borland.Vcl.IXMLNode.SetReadOnly(bool Value)
        {
            this.SetReadOnly(Value);
        }

        protected internal void SetText([In] string Value)
        {
            base.SetText(Value);
        }

        void global::Borland.Vcl.IXMLNode.SetText(string Value)
        {
            this.SetText(Value);
        }

        /// <summary>
        /// If the caller gives no Index, it is -1. The value is passed unchanged to
        /// TXMLNode.AddChild, which decides where the new child goes.
        /// </summary>
        protected internal global::Borland.Vcl.IXMLNode AddChild([In] string TagName, [DefaultParameterValue(-1)] int Index)
        {
            return base.AddChild(TagName, Index);
        }

        global::Borland.Vcl.IXMLNode global::Borland.Vcl.IXMLNode.AddChild(string TagName, int Index)
        {
            return this.AddChild(TagName, Index);
        }

        /// <summary>
        /// Unlike most interface members here, this overload has no protected internal counterpart
        /// and calls the base method directly. GenPrefix defaults to false and Index to -1.
        /// </summary>
        global::Borland.Vcl.IXMLNode global::Borland.Vcl.IXMLNode.AddChild([In] string TagName, [In] string NamespaceURI, [DefaultParameterValue(false)] bool GenPrefix, [DefaultParameterValue(-1)] int Index)
        {
            return base.AddChild(TagName, NamespaceURI, GenPrefix, Index);
        }

        /// <summary>
        /// Deep is passed to TXMLNode unchanged. In DOM terms, true also copies the descendants,
        /// and false copies only this node.
        /// </summary>
        protected internal global::Borland.Vcl.IXMLNode CloneNode(bool Deep)
        {
            return base.CloneNode(Deep);
        }

        global::Borland.Vcl.IXMLNode global::Borland.Vcl.IXMLNode.CloneNode(bool Deep)
        {
            return this.CloneNode(Deep);
        }

        /// <summary>
        /// Passes the prefix and URI pair to TXMLNode, which adds a namespace declaration on this
        /// node.
        /// </summary>
        protected internal void DeclareNamespace([In] string Prefix, [In] string URI)
        {
            base.DeclareNamespace(Prefix, URI);
        }

        void global::Borland.Vcl.IXMLNode.DeclareNamespace(string Prefix, string URI)
        {
            this.DeclareNamespace(Prefix, URI);
        }

        protected internal string FindNamespaceURI([In] string TagOrPrefix)
        {
            return base.FindNamespaceURI(TagOrPrefix);
        }

        string global::Borland.Vcl.IXMLNode.FindNamespaceURI(string TagOrPrefix)
        {
            return this.FindNamespaceURI(TagOrPrefix);
        }


        /// <summary>
        /// Searches for a declaration of the given namespace URI and returns the node holding it,
        /// as TXMLNode.FindNamespaceDecl does.
        /// </summary>
        protected internal global::Borland.Vcl.IXMLNode FindNamespaceDecl([In] string NamespaceURI)
        {
            return base.FindNamespaceDecl(NamespaceURI);
        }

        global::Borland.Vcl.IXMLNode global::Borland.Vcl.IXMLNode.FindNamespaceDecl(string NamespaceURI)
        {
            return this.FindNamespaceDecl(NamespaceURI);
        }

        [return: global::Borland.Vcl.OleVariant]
        protected internal object GetAttributeNS([In] string AttrName, [In] string NamespaceURI)
        {
            return base.GetAttributeNS(AttrName, NamespaceURI);
        }

        object global::Borland.Vcl.IXMLNode.GetAttributeNS(string AttrName, string NamespaceURI)
        {
            return this.GetAttributeNS(AttrName, NamespaceURI);
        }

        protected internal bool HasAttribute([In] string Name)
        {
            return base.HasAttribute(Name);
        }

        bool global::Borland.Vcl.IXMLNode.HasAttribute(string Name)
        {
            return this.HasAttribute(Name);
        }

        /// <summary>
        /// The namespaced form of HasAttribute goes straight to the base class. Only the
        /// single-argument form has a protected internal method.
        /// </summary>
        bool global::Borland.Vcl.IXMLNode.HasAttribute([In] string Name, [In] string NamespaceURI)
        {
            return base.HasAttribute(Name, NamespaceURI);
        }

        protected internal global::Borland.Vcl.IXMLNode NextSibling()
        {
            return base.NextSibling();
        }

        global::Borland.Vcl.IXMLNode global::Borland.Vcl.IXMLNode.NextSibling()
        {
            return this.NextSibling();
        }

        /// <summary>
        /// In DOM terms, this merges adjacent text children into one. The work is done entirely by
        /// TXMLNode.
        /// </summary>
        protected internal void Normalize()
        {
            base.Normalize();
        }

        void global::Borland.Vcl.IXMLNode.Normalize()
        {
            this.Normalize();
        }

        protected internal global::Borland.Vcl.IXMLNode PreviousSibling()
        {
            return base.PreviousSibling();
        }

        global::Borland.Vcl.IXMLNode global::Borland.Vcl.IXMLNode.PreviousSibling()
        {
            return this.PreviousSibling();
        }

        protected internal void Resync()
        {
            base.Resync();
        }

        void global::Borland.Vcl.IXMLNode.Resync()
        {
            this.Resync();
        }

        protected internal void SetAttributeNS([In] string AttrName, [In] string NamespaceURI, [In] [global::Borland.Vcl.OleVariant] object Value)
        {
            base.SetAttributeNS(AttrName, NamespaceURI, Value);
        }

        void global::Borland.Vcl.IXMLNode.SetAttributeNS(string AttrName, string NamespaceURI, object Value)
        {
            this.SetAttributeNS(AttrName, NamespaceURI, Value);
        }

        /// <summary>
        /// output is passed by reference, so the base method can replace the caller's string with
        /// the transform result.
        /// </summary>
        protected internal void TransformNode([In] global::Borland.Vcl.IXMLNode stylesheet, ref string output)
        {
            base.TransformNode(stylesheet, ref output);
        }

        /// <summary>
        /// This interface overload writes the result into an IXMLDocument instead of a string. Like
        /// the namespaced AddChild, it calls the base method directly.
        /// </summary>
        void global::Borland.Vcl.IXMLNode.TransformNode([In] global::Borland.Vcl.IXMLNode stylesheet, [In] global::Borland.Vcl.IXMLDocument output)
        {
            base.TransformNode(stylesheet, output);
        }

        /// <summary>
        /// Registration happens before the inherited AfterConstruction, so the tag-to-class mapping
        /// is in place by the time the base finishes building the node. Any header or body child
        /// looked up later is then created with the registered class.
        /// </summary>
        public override void AfterConstruction()
        {
            // Maps the "header" tag, in the empty namespace, so that get_Header can cast the child
            // it finds to IXMLHeaderType.
            this.RegisterChildNode("header", global::TMX_XML.TXMLHeaderType.l.bb, "");
            // Maps the "body" tag, also in the empty namespace, which get_Body's cast to
            // IXMLBodyType depends on.
            this.RegisterChildNode("body", global::TMX_XML.TXMLBodyType.m.bc, "");
            // The inherited step runs last, after both registrations, so the base construction
            // already sees them.
            base.AfterConstruction();
        }
    }

    [global::Borland.Delphi.TUnitName("TMX_XML")]
    public partial class TXMLHeaderType : global::Borland.Vcl.TXMLNode, global::TMX_XML.IXMLHeaderType, global::Borland.Vcl.IXMLNode
    {
        /// <summary>
        /// Does the same as the root type's static constructor: it makes sure the
        /// TMX_XML.Units.TMX_XML class constructor has run before this type is used.
        /// </summary>
        static TXMLHeaderType()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::TMX_XML.Units.TMX_XML).TypeHandle);
        }

        /// <summary>
        /// Builds the header wrapper over a DOM node. It has no AfterConstruction override, so no
        /// child tags are registered and every child is reached as a generic node.
        /// </summary>
        public TXMLHeaderType([In] global::Borland.Vcl.IDOMNode ADOMNode, [In] global::Borland.Vcl.TXMLNode AParentNode, [In] global::Borland.Vcl.TXMLDocument OwnerDoc)
            : base(ADOMNode, AParentNode, OwnerDoc)
        {
        }
        /// <summary>
        /// Same hosted constructor as the root type. HostNode replaces the DOM node, and ANodeType
        /// falls back to its type's default value.
        /// </summary>
        [global::Borland.Delphi.TIdentifier("CreateHosted")]
        public TXMLHeaderType(global::Borland.Vcl.TXMLNode HostNode, [In][global::System.Runtime.InteropServices.DefaultParameterValueAttribute(default(global::Borland.Vcl.TXMLNode.__n067d0dea821bcc8cf9e4e63a))]  global::Borland.Vcl.TXMLNode.__n067d0dea821bcc8cf9e4e63a ANodeType)
            : base(HostNode, ANodeType)
        {
        }
        /// <summary>
        /// Each header getter reads one attribute's text by name from AttributeNodes. The names are
        /// fixed strings and must match the document exactly, since lookup is by name.
        /// </summary>
        protected internal string get_CreationTool()
        {
            return base.AttributeNodes.GetNode("creationtool").GetText();
        }

        protected internal string get_CreationToolVersion()
        {
            return base.AttributeNodes.GetNode("creationtoolversion").GetText();
        }

        protected internal string get_SegType()
        {
            return base.AttributeNodes.GetNode("segtype").GetText();
        }

        protected internal string get_DataType()
        {
            return base.AttributeNodes.GetNode("datatype").GetText();
        }

        /// <summary>
        /// Dates are read as raw text. No parsing is done, so the format is whatever the document
        /// holds.
        /// </summary>
        protected internal string get_CreationDate()
        {
            return base.AttributeNodes.GetNode("creationdate").GetText();
        }

        protected internal string get_AdminLang()
        {
            return base.AttributeNodes.GetNode("adminlang").GetText();
        }

        /// <summary>
        /// Reads "srclang" as raw text. The getter does not check that the value is a language
        /// code.
        /// </summary>
        protected internal string get_SrcLang()
        {
            return base.AttributeNodes.GetNode("srclang").GetText();
        }

        protected internal string get_ChangeDate()
        {
            return base.AttributeNodes.GetNode("changedate").GetText();
        }

        /// <summary>
        /// Each header setter writes a single attribute through SetAttribute under its fixed name.
        /// The getter with the same name reads it back by that same name.
        /// </summary>
        protected internal void set_CreationTool(string Value)
        {
            this.SetAttribute("creationtool", Value);
        }

        protected internal void set_CreationToolVersion(string Value)
        {
            this.SetAttribute("creationtoolversion", Value);
        }

        protected internal void set_SegType(string Value)
        {
            this.SetAttribute("segtype", Value);
        }

        protected internal void set_DataType(string Value)
        {
            this.SetAttribute("datatype", Value);
        }

        /// <summary>
        /// The value is written as given, with no date check or reformatting. A malformed or empty
        /// string is stored unchanged and read back the same way by get_CreationDate.
        /// </summary>
        protected internal void set_CreationDate(string Value)
        {
            this.SetAttribute("creationdate", Value);
        }

        protected internal void set_AdminLang(string Value)
        {
            this.SetAttribute("adminlang", Value);
        }

        protected internal void set_SrcLang(string Value)
        {
            this.SetAttribute("srclang", Value);
        }

        protected internal void set_ChangeDate(string Value)
        {
            // Changes only "changedate". Writing other attributes does not update it, so callers
            // must set it themselves.
            this.SetAttribute("changedate", Value);
        }

        [return: global::Borland.Vcl.OleVariant]
        protected internal object GetAttribute([In] string AttrName)
        {
            return base.GetAttribute(AttrName);
        }

        object global::Borland.Vcl.IXMLNode.GetAttribute(string AttrName)
        {
            return this.GetAttribute(AttrName);
        }

        protected internal global::Borland.Vcl.IXMLNodeList GetAttributeNodes()
        {
            return base.GetAttributeNodes();
        }

        global::Borland.Vcl.IXMLNodeList global::Borland.Vcl.IXMLNode.GetAttributeNodes()
        {
            return this.GetAttributeNodes();
        }

        protected internal global::Borland.Vcl.IXMLNodeList GetChildNodes()
        {
            return base.GetChildNodes();
        }

        global::Borland.Vcl.IXMLNodeList global::Borland.Vcl.IXMLNode.GetChildNodes()
        {
            return this.GetChildNodes();
        }

        /// <summary>
        /// IndexOrName is again passed through untouched, whether it holds a position or a child
        /// name.
        /// </summary>
        [return: global::Borland.Vcl.OleVariant]
        protected internal object GetChildValue([In][global::Borland.Vcl.OleVariant] object IndexOrName)
        {
            return base.GetChildValue(IndexOrName);
        }

        object global::Borland.Vcl.IXMLNode.GetChildValue(object IndexOrName)
        {
            return this.GetChildValue(IndexOrName);
        }

        protected internal global::Borland.Vcl.IXMLNodeCollection GetCollection()
        {
            return base.GetCollection();
        }

        global::Borland.Vcl.IXMLNodeCollection global::Borland.Vcl.IXMLNode.GetCollection()
        {
            return this.GetCollection();
        }

        protected internal global::Borland.Vcl.IDOMNode GetDOMNode()
        {
            return base.GetDOMNode();
        }

        global::Borland.Vcl.IDOMNode global::Borland.Vcl.IXMLNode.GetDOMNode()
        {
            return this.GetDOMNode();
        }

        protected internal bool GetHasChildNodes()
        {
            return base.GetHasChildNodes();
        }

        bool global::Borland.Vcl.IXMLNode.GetHasChildNodes()
        {
            return this.GetHasChildNodes();
        }

        protected internal bool GetIsTextElement()
        {
            return base.GetIsTextElement();
        }

        bool global::Borland.Vcl.IXMLNode.GetIsTextElement()
        {
            return this.GetIsTextElement();
        }

        protected internal string GetLocalName()
        {
            return base.GetLocalName();
        }

        string global::Borland.Vcl.IXMLNode.GetLocalName()
        {
            return this.GetLocalName();
        }

        protected internal string GetNamespaceURI()
        {
            return base.GetNamespaceURI();
        }

        string global::Borland.Vcl.IXMLNode.GetNamespaceURI()
        {
            return this.GetNamespaceURI();
        }

        protected internal string GetNodeName()
        {
            return base.GetNodeName();
        }

        string global::Borland.Vcl.IXMLNode.GetNodeName()
        {
            return this.GetNodeName();
        }

        /// <summary>
        /// Returns the node kind reported by TXMLNode. This wrapper adds no checks of its own on
        /// it.
        /// </summary>
        protected internal global::Borland.Vcl.TNodeType GetNodeType()
        {
            return base.GetNodeType();
        }

        global::Borland.Vcl.TNodeType global::Borland.Vcl.IXMLNode.GetNodeType()
        {
            return this.GetNodeType();
        }

        [return: global::Borland.Vcl.OleVariant]
        protected internal object GetNodeValue()
        {
            return base.GetNodeValue();
        }

        object global::Borland.Vcl.IXMLNode.GetNodeValue()
        {
            return this.GetNodeValue();
        }

        protected internal global::Borland.Vcl.IXMLDocument GetOwnerDocument()
        {
            return base.GetOwnerDocument();
        }

        global::Borland.Vcl.IXMLDocument global::Borland.Vcl.IXMLNode.GetOwnerDocument()
        {
            return this.GetOwnerDocument();
        }

        protected internal global::Borland.Vcl.IXMLNode GetParentNode()
        {
            return base.GetParentNode();
        }

        global::Borland.Vcl.IXMLNode global::Borland.Vcl.IXMLNode.GetParentNode()
        {
            return this.GetParentNode();
        }

        protected internal string GetPrefix()
        {
            return base.GetPrefix();
        }

        string global::Borland.Vcl.IXMLNode.GetPrefix()
        {
            return this.GetPrefix();
        }

        protected internal bool GetReadOnly()
        {
            return base.GetReadOnly();
        }

        bool global::Borland.Vcl.IXMLNode.GetReadOnly()
        {
            return this.GetReadOnly();
        }

        protected internal string GetText()
        {
            return base.GetText();
        }

        string global::Borland.Vcl.IXMLNode.GetText()
        {
            return this.GetText();
        }

        protected internal string GetXML()
        {
            return base.GetXML();
        }

        string global::Borland.Vcl.IXMLNode.GetXML()
        {
            return this.GetXML();
        }

        /// <summary>
        /// All eight header setters end here and reach TXMLNode.SetAttribute with their string
        /// boxed as an object.
        /// </summary>
        protected internal void SetAttribute([In] string AttrName, [In][global::Borland.Vcl.OleVariant] object Value)
        {
            base.SetAttribute(AttrName, Value);
        }

        void global::Borland.Vcl.IXMLNode.SetAttribute(string AttrName, object Value)
        {
            this.SetAttribute(AttrName, Value);
        }

        protected internal void SetChildValue([In][global::Borland.Vcl.OleVariant] object IndexOrName, [In][global::Borland.Vcl.OleVariant] object Value)
        {
            base.SetChildValue(IndexOrName, Value);
        }

        void global::Borland.Vcl.IXMLNode.SetChildValue(object IndexOrName, object Value)
        {
            this.SetChildValue(IndexOrName, Value);
        }

        protected internal void SetNodeValue([In][global::Borland.Vcl.OleVariant] object Value)
        {
            base.SetNodeValue(Value);
        }

        void global::Borland.Vcl.IXMLNode.SetNodeValue(object Value)
        {
            this.SetNodeValue(Value);
        }

        protected internal void SetReadOnly([In] bool Value)
        {
            base.SetReadOnly(Value);
        }

        void global::Borland.Vcl.IXMLNode.SetReadOnly(bool Value)
        {
            this.SetReadOnly(Value);
        }

        protected internal void SetText([In] string Value)
        {
            base.SetText(Value);
        }

        void global::Borland.Vcl.IXMLNode.SetText(string Value)
        {
            this.SetText(Value);
        }

        /// <summary>
        /// Children added to the header are not typed, because this class registers no child tags.
        /// Index defaults to -1 and is passed through.
        /// </summary>
        protected internal global::Borland.Vcl.IXMLNode AddChild([In] string TagName, [DefaultParameterValue(-1)] int Index)
        {
            return base.AddChild(TagName, Index);
        }

        global::Borland.Vcl.IXMLNode global::Borland.Vcl.IXMLNode.AddChild(string TagName, int Index)
        {
            return this.AddChild(TagName, Index);
        }

        /// <summary>
        /// This namespaced AddChild calls the base method directly. Its defaults are false for
        /// GenPrefix and -1 for Index.
        /// </summary>
        global::Borland.Vcl.IXMLNode global::Borland.Vcl.IXMLNode.AddChild([In] string TagName, [In] string NamespaceURI, [DefaultParameterValue(false)] bool GenPrefix, [DefaultParameterValue(-1)] int Index)
        {
            return base.AddChild(TagName, NamespaceURI, GenPrefix, Index);
        }

        /// <summary>
        /// Copies this header node. When Deep is false, only this node is copied, as in the DOM.
        /// </summary>
        protected internal global::Borland.Vcl.IXMLNode CloneNode(bool Deep)
        {
            return base.CloneNode(Deep);
        }

        global::Borland.Vcl.IXMLNode global::Borland.Vcl.IXMLNode.CloneNode(bool Deep)
        {
            return this.CloneNode(Deep);
        }

        protected internal void DeclareNamespace([In] string Prefix, [In] string URI)
        {
            base.DeclareNamespace(Prefix, URI);
        }

        void global::Borland.Vcl.IXMLNode.DeclareNamespace(string Prefix, string URI)
        {
            this.DeclareNamespace(Prefix, URI);
        }

        protected internal string FindNamespaceURI([In] string TagOrPrefix)
        {
            return base.FindNamespaceURI(TagOrPrefix);
        }

        string global::Borland.Vcl.IXMLNode.FindNamespaceURI(string TagOrPrefix)
        {
            return this.FindNamespaceURI(TagOrPrefix);
        }

        protected internal global::Borland.Vcl.IXMLNode FindNamespaceDecl([In] string NamespaceURI)
        {
            return base.FindNamespaceDecl(NamespaceURI);
        }

        global::Borland.Vcl.IXMLNode global::Borland.Vcl.IXMLNode.FindNamespaceDecl(string NamespaceURI)
        {
            return this.FindNamespaceDecl(NamespaceURI);
        }

        [return: global::Borland.Vcl.OleVariant]
        protected internal object GetAttributeNS([In] string AttrName, [In] string NamespaceURI)
        {
            return base.GetAttributeNS(AttrName, NamespaceURI);
        }

        object global::Borland.Vcl.IXMLNode.GetAttributeNS(string AttrName, string NamespaceURI)
        {
            return this.GetAttributeNS(AttrName, NamespaceURI);
        }

        protected internal bool HasAttribute([In] string Name)
        {
            return base.HasAttribute(Name);
        }

        bool global::Borland.Vcl.IXMLNode.HasAttribute(string Name)
        {
            return this.HasAttribute(Name);
        }

        /// <summary>
        /// The two-argument HasAttribute calls the base method directly. The one-argument form goes
        /// through the protected internal method above it.
        /// </summary>
        bool global::Borland.Vcl.IXMLNode.HasAttribute([In] string Name, [In] string NamespaceURI)
        {
            return base.HasAttribute(Name, NamespaceURI);
        }

        protected internal global::Borland.Vcl.IXMLNode NextSibling()
        {
            return base.NextSibling();
        }

        global::Borland.Vcl.IXMLNode global::Borland.Vcl.IXMLNode.NextSibling()
        {
            return this.NextSibling();
        }

        /// <summary>
        /// Merges adjacent text children of the header through TXMLNode, just as the root type
        /// does.
        /// </summary>
        protected internal void Normalize()
        {
            base.Normalize();
        }

        void global::Borland.Vcl.IXMLNode.Normalize()
        {
            this.Normalize();
        }

        protected internal global::Borland.Vcl.IXMLNode PreviousSibling()
        {
            return base.PreviousSibling();
        }

        global::Borland.Vcl.IXMLNode global::Borland.Vcl.IXMLNode.PreviousSibling()
        {
            return this.PreviousSibling();
        }

        protected internal void Resync()
        {
            base.Resync();
        }

        void global::Borland.Vcl.IXMLNode.Resync()
        {
            this.Resync();
        }

        protected internal void SetAttributeNS([In] string AttrName, [In] string NamespaceURI, [In] [global::Borland.Vcl.OleVariant] object Value)
        {
            base.SetAttributeNS(AttrName, NamespaceURI, Value);
        }

        void global::Borland.Vcl.IXMLNode.SetAttributeNS(string AttrName, string NamespaceURI, object Value)
        {
            this.SetAttributeNS(AttrName, NamespaceURI, Value);
        }

        /// <summary>
        /// The transform result can replace the caller's string, because output is passed by
        /// reference.
        /// </summary>
        protected internal void TransformNode([In] global::Borland.Vcl.IXMLNode stylesheet, ref string output)
        {
            base.TransformNode(stylesheet, ref output);
        }

        /// <summary>
        /// Writes the transform result into the given document instead of a string. It calls the
        /// base method directly, with no protected internal step.
        /// </summary>
        void global::Borland.Vcl.IXMLNode.TransformNode([In] global::Borland.Vcl.IXMLNode stylesheet, [In] global::Borland.Vcl.IXMLDocument output)
        {
            base.TransformNode(stylesheet, output);
        }
    }
}
