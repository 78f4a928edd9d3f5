/*
 * Binds two XLIFF elements, a file element and its header, to typed node classes over the Borland
 * VCL XML document model. TXMLFileType reads and writes six string attributes of its element and
 * returns its header and body children as typed interfaces. TXMLHeaderType does the same for a
 * prop-group child. Each class maps its child tag names to node classes in AfterConstruction,
 * which is what makes the casts in the child properties hold. The IXMLNode members declared here
 * are implemented explicitly and forwarded to the inherited TXMLNode code, most through a
 * protected internal wrapper, and both static constructors first force the
 * XLIFF_XML.Units.XLIFF_XML class constructor to run.
 */
namespace XLIFF_XML
{
    using Borland.Delphi;
    using Borland.Vcl;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TUnitName("XLIFF_XML")]
    public partial class TXMLFileType : TXMLNode, IXMLFileType, IXMLNode
    {
        /// <summary>
        /// Reading and writing take different paths: the getter asks the unit-level GetString
        /// helper to pick the attribute out of the attribute list, while the setter goes through
        /// SetAttribute. Both must use the same literal attribute name, or a value written here
        /// will not read back.
        /// </summary>
        string IXMLFileType.Original
        {
            get
            {
                // GetString receives the whole attribute list plus the name and does the lookup
                // itself, so what comes back when the attribute is absent is decided by that
                // helper.
                return XLIFF_XML.Units.XLIFF_XML.GetString(base.AttributeNodes, "original");
            }

            set
            {
                // The string is passed as the object Value of the protected internal SetAttribute
                // wrapper further down, which hands it to TXMLNode.SetAttribute.
                this.SetAttribute("original", value);
            }
        }

        /// <summary>
        /// The property name drops the hyphen, but the attribute literal keeps it. A getter and
        /// setter that disagree on source-language would silently split into two attributes.
        /// </summary>
        string IXMLFileType.Sourcelanguage
        {
            get
            {
                return XLIFF_XML.Units.XLIFF_XML.GetString(base.AttributeNodes, "source-language");
            }

            set
            {
                this.SetAttribute("source-language", value);
            }
        }

        /// <summary>
        /// Same pairing as Sourcelanguage. Both accessors use the hyphenated name target-language,
        /// so a value set here is found again by the getter.
        /// </summary>
        string IXMLFileType.Targetlanguage
        {
            get
            {
                return XLIFF_XML.Units.XLIFF_XML.GetString(base.AttributeNodes, "target-language");
            }

            set
            {
                this.SetAttribute("target-language", value);
            }
        }

        /// <summary>
        /// The datatype attribute is read through GetString and written through SetAttribute, under
        /// one shared literal.
        /// </summary>
        string IXMLFileType.Datatype
        {
            get
            {
                return XLIFF_XML.Units.XLIFF_XML.GetString(base.AttributeNodes, "datatype");
            }

            set
            {
                this.SetAttribute("datatype", value);
            }
        }

        /// <summary>
        /// The tool attribute uses the same GetString and SetAttribute pairing as the other string
        /// attributes.
        /// </summary>
        string IXMLFileType.Tool
        {
            get
            {
                return XLIFF_XML.Units.XLIFF_XML.GetString(base.AttributeNodes, "tool");
            }

            set
            {
                this.SetAttribute("tool", value);
            }
        }

        /// <summary>
        /// The ts attribute follows the same read and write paths. Nothing here checks or reformats
        /// the value in either direction.
        /// </summary>
        string IXMLFileType.Ts
        {
            get
            {
                return XLIFF_XML.Units.XLIFF_XML.GetString(base.AttributeNodes, "ts");
            }

            set
            {
                this.SetAttribute("ts", value);
            }
        }

        /// <summary>
        /// Fetches the child tagged header from ChildNodes and casts it to IXMLHeaderType. The cast
        /// relies on AfterConstruction having mapped header to TXMLHeaderType; without that mapping
        /// the child would not be of that class and the cast would throw.
        /// </summary>
        IXMLHeaderType IXMLFileType.Header
        {
            get
            {
                return (IXMLHeaderType)base.ChildNodes.GetNode("header");
            }
        }

        /// <summary>
        /// Same lookup-and-cast as Header. This one depends on the body registration in
        /// AfterConstruction pointing at TXMLBodyType.
        /// </summary>
        IXMLBodyType IXMLFileType.Body
        {
            get
            {
                return (IXMLBodyType)base.ChildNodes.GetNode("body");
            }
        }

        /// <summary>
        /// Both tag-to-class registrations are made before the inherited AfterConstruction runs, so
        /// they are in place before either child property is used. Each registration passes an
        /// empty string as its third argument.
        /// </summary>
        public override void AfterConstruction()
        {
            base.RegisterChildNode("header", TXMLHeaderType.MetaTXMLHeaderType.Instance, "");
            base.RegisterChildNode("body", TXMLBodyType.MetaTXMLBodyType.Instance, "");
            base.AfterConstruction();
        }

        /// <summary>
        /// Running the XLIFF_XML.Units.XLIFF_XML class constructor here ensures the unit's static
        /// setup has completed before this class's members, including the GetString calls above,
        /// are first used.
        /// </summary>
        static TXMLFileType()
        {
            RuntimeHelpers.RunClassConstructor(typeof(XLIFF_XML.Units.XLIFF_XML).TypeHandle);
        }

        /// <summary>
        /// Wraps an existing DOM node with its parent node and owning document, all handled by the
        /// base constructor. No child registration happens here; that lives in AfterConstruction.
        /// </summary>
        public TXMLFileType([In] IDOMNode ADOMNode, [In] TXMLNode AParentNode, [In] TXMLDocument OwnerDoc) : base(ADOMNode, AParentNode, OwnerDoc)
        {
        }

        /// <summary>
        /// Exposed under the identifier CreateHosted. It builds the node on a host node and, when
        /// the caller omits Options, uses the Default member of
        /// TXMLNode.__n067d0dea821bcc8cf9e4e63a.
        /// </summary>
        [TIdentifier("CreateHosted")]
        public TXMLFileType(TXMLNode HostNode, [In, DefaultParameterValue(TXMLNode.__n067d0dea821bcc8cf9e4e63a.Default)] TXMLNode.__n067d0dea821bcc8cf9e4e63a Options) : base(HostNode, Options)
        {
        }

        /// <summary>
        /// Returns TXMLNode.GetAttribute's result unchanged, marked for OLE variant marshalling.
        /// The explicit interface member below calls this wrapper, so interface and internal
        /// callers reach the same base code.
        /// </summary>
        [return: OleVariant]
        protected internal object GetAttribute([In] string AttrName)
        {
            return base.GetAttribute(AttrName);
        }

        /// <summary>
        /// Routes through the wrapper rather than straight to base, so any change made in the
        /// wrapper also reaches IXMLNode callers.
        /// </summary>
        object IXMLNode.GetAttribute(string AttrName)
        {
            return this.GetAttribute(AttrName);
        }

        /// <summary>
        /// Returns the base attribute list. This is the same list the attribute getters above read
        /// through base.AttributeNodes.
        /// </summary>
        protected internal IXMLNodeList GetAttributeNodes()
        {
            return base.GetAttributeNodes();
        }

        IXMLNodeList IXMLNode.GetAttributeNodes()
        {
            return this.GetAttributeNodes();
        }

        /// <summary>
        /// Returns the base child list, which is the list Header and Body search by tag name.
        /// </summary>
        protected internal IXMLNodeList GetChildNodes()
        {
            return base.GetChildNodes();
        }

        IXMLNodeList IXMLNode.GetChildNodes()
        {
            return this.GetChildNodes();
        }

        /// <summary>
        /// IndexOrName is passed on untouched, so it can be a position or a tag name, whichever the
        /// base accepts.
        /// </summary>
        [return: OleVariant]
        protected internal object GetChildValue([In, OleVariant] object IndexOrName)
        {
            return base.GetChildValue(IndexOrName);
        }

        object IXMLNode.GetChildValue(object IndexOrName)
        {
            return this.GetChildValue(IndexOrName);
        }

        /// <summary>
        /// Returns the base collection result with no added handling.
        /// </summary>
        protected internal IXMLNodeCollection GetCollection()
        {
            return base.GetCollection();
        }

        IXMLNodeCollection IXMLNode.GetCollection()
        {
            return this.GetCollection();
        }

        /// <summary>
        /// Returns the DOM node held by the base, which is the one every forwarded read and write
        /// acts on.
        /// </summary>
        protected internal IDOMNode GetDOMNode()
        {
            return base.GetDOMNode();
        }

        IDOMNode IXMLNode.GetDOMNode()
        {
            return this.GetDOMNode();
        }

        /// <summary>
        /// Answers from the base child list with no local logic.
        /// </summary>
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

        /// <summary>
        /// Returns the base result. The XLIFF-specific attribute and child accessors never consult
        /// it.
        /// </summary>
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

        /// <summary>
        /// Returns the base node type unchanged.
        /// </summary>
        protected internal TNodeType GetNodeType()
        {
            return base.GetNodeType();
        }

        TNodeType IXMLNode.GetNodeType()
        {
            return this.GetNodeType();
        }

        [return: OleVariant]
        protected internal object GetNodeValue()
        {
            return base.GetNodeValue();
        }

        object IXMLNode.GetNodeValue()
        {
            return this.GetNodeValue();
        }

        /// <summary>
        /// Returns the owning document held by the base, the one given to the first constructor.
        /// </summary>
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

        /// <summary>
        /// Returns the base read-only flag. This class does not check that flag before its own
        /// attribute writes; any effect comes from the base.
        /// </summary>
        protected internal bool GetReadOnly()
        {
            return base.GetReadOnly();
        }

        bool IXMLNode.GetReadOnly()
        {
            return this.GetReadOnly();
        }

        /// <summary>
        /// Returns the base text of the element. The XLIFF attributes above are not part of this
        /// value.
        /// </summary>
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
        /// Every attribute setter above ends here, with the name and value going straight on to
        /// TXMLNode.SetAttribute.
        /// </summary>
        protected internal void SetAttribute([In] string AttrName, [In, OleVariant] object Value)
        {
            base.SetAttribute(AttrName, Value);
        }

        void IXMLNode.SetAttribute(string AttrName, object Value)
        {
            this.SetAttribute(AttrName, Value);
        }

        /// <summary>
        /// IndexOrName and Value are both forwarded as given, so an index or a name works exactly
        /// as it does in the base.
        /// </summary>
        protected internal void SetChildValue([In, OleVariant] object IndexOrName, [In, OleVariant] object Value)
        {
            base.SetChildValue(IndexOrName, Value);
        }

        void IXMLNode.SetChildValue(object IndexOrName, object Value)
        {
            this.SetChildValue(IndexOrName, Value);
        }

        protected internal void SetNodeValue([In, OleVariant] object Value)
        {
            base.SetNodeValue(Value);
        }

        void IXMLNode.SetNodeValue(object Value)
        {
            this.SetNodeValue(Value);
        }

        /// <summary>
        /// Sets the base read-only flag. Nothing in this class reacts to it.
        /// </summary>
        protected internal void SetReadOnly([In] bool Value)
        {
            base.SetReadOnly(Value);
        }

        void IXMLNode.SetReadOnly(bool Value)
        {
            this.SetReadOnly(Value);
        }

        protected internal void SetText([In] string Value)
        {
            base.SetText(Value);
        }

        void IXMLNode.SetText(string Value)
        {
            this.SetText(Value);
        }

        /// <summary>
        /// Index defaults to -1 and is handed to the base unchanged, so where that places the new
        /// child is the base's rule.
        /// </summary>
        protected internal IXMLNode AddChild([In] string TagName, [DefaultParameterValue(-1)] int Index)
        {
            return base.AddChild(TagName, Index);
        }

        IXMLNode IXMLNode.AddChild(string TagName, int Index)
        {
            return this.AddChild(TagName, Index);
        }

        /// <summary>
        /// The namespace-aware overload has no protected internal wrapper and calls the base
        /// directly.
        /// </summary>
        IXMLNode IXMLNode.AddChild([In] string TagName, [In] string NamespaceURI, [DefaultParameterValue(false)] bool GenPrefix, [DefaultParameterValue(-1)] int Index)
        {
            return base.AddChild(TagName, NamespaceURI, GenPrefix, Index);
        }

        /// <summary>
        /// Deep is forwarded as given. The copy comes from the base and is returned typed only as
        /// IXMLNode.
        /// </summary>
        protected internal IXMLNode CloneNode(bool Deep)
        {
            return base.CloneNode(Deep);
        }

        IXMLNode IXMLNode.CloneNode(bool Deep)
        {
            return this.CloneNode(Deep);
        }

        /// <summary>
        /// Prefix and URI go to the base unchanged.
        /// </summary>
        protected internal void DeclareNamespace([In] string Prefix, [In] string URI)
        {
            base.DeclareNamespace(Prefix, URI);
        }

        void IXMLNode.DeclareNamespace(string Prefix, string URI)
        {
            this.DeclareNamespace(Prefix, URI);
        }

        /// <summary>
        /// Returns the base lookup for a tag or prefix, with no fallback added here.
        /// </summary>
        protected internal string FindNamespaceURI([In] string TagOrPrefix)
        {
            return base.FindNamespaceURI(TagOrPrefix);
        }

        string IXMLNode.FindNamespaceURI(string TagOrPrefix)
        {
            return this.FindNamespaceURI(TagOrPrefix);
        }

        protected internal IXMLNode FindNamespaceDecl([In] string NamespaceURI)
        {
            return base.FindNamespaceDecl(NamespaceURI);
        }

        IXMLNode IXMLNode.FindNamespaceDecl(string NamespaceURI)
        {
            return this.FindNamespaceDecl(NamespaceURI);
        }

        /// <summary>
        /// Returns the base namespace-qualified attribute value, marked for OLE variant marshalling
        /// like GetAttribute.
        /// </summary>
        [return: OleVariant]
        protected internal object GetAttributeNS([In] string AttrName, [In] string NamespaceURI)
        {
            return base.GetAttributeNS(AttrName, NamespaceURI);
        }

        object IXMLNode.GetAttributeNS(string AttrName, string NamespaceURI)
        {
            return this.GetAttributeNS(AttrName, NamespaceURI);
        }

        /// <summary>
        /// Answers from the base attribute list, the same list the string properties read.
        /// </summary>
        protected internal bool HasAttribute([In] string Name)
        {
            return base.HasAttribute(Name);
        }

        bool IXMLNode.HasAttribute(string Name)
        {
            return this.HasAttribute(Name);
        }

        /// <summary>
        /// The namespace-qualified check skips the wrapper and calls the base directly.
        /// </summary>
        bool IXMLNode.HasAttribute([In] string Name, [In] string NamespaceURI)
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

        /// <summary>
        /// Delegates normalization to the base.
        /// </summary>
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
        /// Delegates to the base Resync. Typed child access still goes through ChildNodes
        /// afterwards.
        /// </summary>
        protected internal void Resync()
        {
            base.Resync();
        }

        void IXMLNode.Resync()
        {
            this.Resync();
        }

        /// <summary>
        /// The name, namespace and value are forwarded unchanged to the base.
        /// </summary>
        protected internal void SetAttributeNS([In] string AttrName, [In] string NamespaceURI, [In, OleVariant] object Value)
        {
            base.SetAttributeNS(AttrName, NamespaceURI, Value);
        }

        void IXMLNode.SetAttributeNS(string AttrName, string NamespaceURI, object Value)
        {
            this.SetAttributeNS(AttrName, NamespaceURI, Value);
        }

        /// <summary>
        /// The base writes the transformation result into output through the ref parameter,
        /// replacing the caller's string.
        /// </summary>
        protected internal void TransformNode([In] IXMLNode stylesheet, ref string output)
        {
            base.TransformNode(stylesheet, ref output);
        }

        /// <summary>
        /// The overload that outputs to a document has no wrapper and goes straight to the base.
        /// </summary>
        void IXMLNode.TransformNode([In] IXMLNode stylesheet, [In] IXMLDocument output)
        {
            base.TransformNode(stylesheet, output);
        }
    }

    [TUnitName("XLIFF_XML")]
    public partial class TXMLHeaderType : TXMLNode, IXMLHeaderType, IXMLNode
    {
        /// <summary>
        /// Looks up the child tagged prop-group, keeping the hyphen, and casts it to
        /// IXMLPropGroupType. The cast holds only because AfterConstruction maps that tag to
        /// TXMLPropgroupType.
        /// </summary>
        IXMLPropGroupType IXMLHeaderType.Propgroup
        {
            get
            {
                return (IXMLPropGroupType)base.ChildNodes.GetNode("prop-group");
            }
        }

        /// <summary>
        /// Registers prop-group before the inherited AfterConstruction, the same order TXMLFileType
        /// uses. Removing the registration would break the Propgroup cast.
        /// </summary>
        public override void AfterConstruction()
        {
            base.RegisterChildNode("prop-group", TXMLPropgroupType.MetaTXMLPropgroupType.Instance, "");
            base.AfterConstruction();
        }

        /// <summary>
        /// Forces the unit class constructor to run first, as TXMLFileType does, so this class is
        /// safe to use on its own.
        /// </summary>
        static TXMLHeaderType()
        {
            RuntimeHelpers.RunClassConstructor(typeof(XLIFF_XML.Units.XLIFF_XML).TypeHandle);
        }

        /// <summary>
        /// Wraps an existing DOM node under its parent and owning document, with no setup beyond
        /// the base constructor.
        /// </summary>
        public TXMLHeaderType([In] IDOMNode ADOMNode, [In] TXMLNode AParentNode, [In] TXMLDocument OwnerDoc) : base(ADOMNode, AParentNode, OwnerDoc)
        {
        }

        /// <summary>
        /// The CreateHosted form has the same Options default as in TXMLFileType.
        /// </summary>
        [TIdentifier("CreateHosted")]
        public TXMLHeaderType(TXMLNode HostNode, [In, DefaultParameterValue(TXMLNode.__n067d0dea821bcc8cf9e4e63a.Default)] TXMLNode.__n067d0dea821bcc8cf9e4e63a Options) : base(HostNode, Options)
        {
        }

        /// <summary>
        /// Forwards to TXMLNode.GetAttribute. The explicit member below routes interface calls
        /// through here.
        /// </summary>
        [return: OleVariant]
        protected internal object GetAttribute([In] string AttrName)
        {
            return base.GetAttribute(AttrName);
        }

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
        /// Returns the base child list that Propgroup searches by tag name.
        /// </summary>
        protected internal IXMLNodeList GetChildNodes()
        {
            return base.GetChildNodes();
        }

        IXMLNodeList IXMLNode.GetChildNodes()
        {
            return this.GetChildNodes();
        }

        /// <summary>
        /// IndexOrName is forwarded unchanged, so an index or a name is resolved by the base.
        /// </summary>
        [return: OleVariant]
        protected internal object GetChildValue([In, OleVariant] object IndexOrName)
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

        /// <summary>
        /// Returns the DOM node the base holds for this header element.
        /// </summary>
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

        [return: OleVariant]
        protected internal object GetNodeValue()
        {
            return base.GetNodeValue();
        }

        object IXMLNode.GetNodeValue()
        {
            return this.GetNodeValue();
        }

        /// <summary>
        /// Returns the owning document held by the base.
        /// </summary>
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
        /// Forwards the name and value to the base. The header declares no typed attribute
        /// properties that use this wrapper.
        /// </summary>
        protected internal void SetAttribute([In] string AttrName, [In, OleVariant] object Value)
        {
            base.SetAttribute(AttrName, Value);
        }

        void IXMLNode.SetAttribute(string AttrName, object Value)
        {
            this.SetAttribute(AttrName, Value);
        }

        protected internal void SetChildValue([In, OleVariant] object IndexOrName, [In, OleVariant] object Value)
        {
            base.SetChildValue(IndexOrName, Value);
        }

        void IXMLNode.SetChildValue(object IndexOrName, object Value)
        {
            this.SetChildValue(IndexOrName, Value);
        }

        protected internal void SetNodeValue([In, OleVariant] object Value)
        {
            base.SetNodeValue(Value);
        }

        void IXMLNode.SetNodeValue(object Value)
        {
            this.SetNodeValue(Value);
        }

        protected internal void SetReadOnly([In] bool Value)
        {
            base.SetReadOnly(Value);
        }

        void IXMLNode.SetReadOnly(bool Value)
        {
            this.SetReadOnly(Value);
        }

        protected internal void SetText([In] string Value)
        {
            base.SetText(Value);
        }

        void IXMLNode.SetText(string Value)
        {
            this.SetText(Value);
        }

        /// <summary>
        /// Index defaults to -1 and reaches the base unchanged.
        /// </summary>
        protected internal IXMLNode AddChild([In] string TagName, [DefaultParameterValue(-1)] int Index)
        {
            return base.AddChild(TagName, Index);
        }

        IXMLNode IXMLNode.AddChild(string TagName, int Index)
        {
            return this.AddChild(TagName, Index);
        }

        /// <summary>
        /// Calls the base directly, without a wrapper, as in TXMLFileType.
        /// </summary>
        IXMLNode IXMLNode.AddChild([In] string TagName, [In] string NamespaceURI, [DefaultParameterValue(false)] bool GenPrefix, [DefaultParameterValue(-1)] int Index)
        {
            return base.AddChild(TagName, NamespaceURI, GenPrefix, Index);
        }

        /// <summary>
        /// The copy is made by the base and comes back typed only as IXMLNode.
        /// </summary>
        protected internal IXMLNode CloneNode(bool Deep)
        {
            return base.CloneNode(Deep);
        }

        IXMLNode IXMLNode.CloneNode(bool Deep)
        {
            return this.CloneNode(Deep);
        }

        protected internal void DeclareNamespace([In] string Prefix, [In] string URI)
        {
            base.DeclareNamespace(Prefix, URI);
        }

        void IXMLNode.DeclareNamespace(string Prefix, string URI)
        {
            this.DeclareNamespace(Prefix, URI);
        }

        protected internal string FindNamespaceURI([In] string TagOrPrefix)
        {
            return base.FindNamespaceURI(TagOrPrefix);
        }

        string IXMLNode.FindNamespaceURI(string TagOrPrefix)
        {
            return this.FindNamespaceURI(TagOrPrefix);
        }

        protected internal IXMLNode FindNamespaceDecl([In] string NamespaceURI)
        {
            return base.FindNamespaceDecl(NamespaceURI);
        }

        IXMLNode IXMLNode.FindNamespaceDecl(string NamespaceURI)
        {
            return this.FindNamespaceDecl(NamespaceURI);
        }

        [return: OleVariant]
        protected internal object GetAttributeNS([In] string AttrName, [In] string NamespaceURI)
        {
            return base.GetAttributeNS(AttrName, NamespaceURI);
        }

        object IXMLNode.GetAttributeNS(string AttrName, string NamespaceURI)
        {
            return this.GetAttributeNS(AttrName, NamespaceURI);
        }

        protected internal bool HasAttribute([In] string Name)
        {
            return base.HasAttribute(Name);
        }

        bool IXMLNode.HasAttribute(string Name)
        {
            return this.HasAttribute(Name);
        }

        /// <summary>
        /// The namespace-qualified check goes straight to the base.
        /// </summary>
        bool IXMLNode.HasAttribute([In] string Name, [In] string NamespaceURI)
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
        /// Delegates to the base Resync. Propgroup still looks up its child through ChildNodes.
        /// </summary>
        protected internal void Resync()
        {
            base.Resync();
        }

        void IXMLNode.Resync()
        {
            this.Resync();
        }

        protected internal void SetAttributeNS([In] string AttrName, [In] string NamespaceURI, [In, OleVariant] object Value)
        {
            base.SetAttributeNS(AttrName, NamespaceURI, Value);
        }

        void IXMLNode.SetAttributeNS(string AttrName, string NamespaceURI, object Value)
        {
            this.SetAttributeNS(AttrName, NamespaceURI, Value);
        }

        /// <summary>
        /// The base writes the result into the caller's string through the ref parameter.
        /// </summary>
        protected internal void TransformNode([In] IXMLNode stylesheet, ref string output)
        {
            base.TransformNode(stylesheet, ref output);
        }

        /// <summary>
        /// Outputs to a document through the base directly, with no wrapper.
        /// </summary>
        void IXMLNode.TransformNode([In] IXMLNode stylesheet, [In] IXMLDocument output)
        {
            base.TransformNode(stylesheet, output);
        }
    }
}
