/*
 * Binds a chart-of-accounts XML element and its coa children to typed node classes built on the
 * VCL XML node framework. TXMLChartOfAccountsType is a collection node whose items are coa
 * elements. Its AfterConstruction registers the coa tag with TXMLCOAType, so get_COA, Add and
 * Insert can cast what they get to IXMLCOAType. TXMLCOAType does the same for its
 * account-intervals child and reads and writes the text of its name child. Nearly every other
 * member is a pair: a protected internal method that calls the base class, and an explicit
 * interface implementation that calls that method, so both routes reach the same base behaviour.
 */
namespace AccountRowManagerXml
{
    using Borland.Delphi;
    using Borland.Vcl;
    using System;
    using System.Runtime.InteropServices;

    /// <summary>Представляет схему коллекции DOM-узлов элемента chart-of-accounts</summary>
    [TUnitName("AccountRowManagerXml")]
    public partial class TXMLChartOfAccountsType : TXMLNodeCollection, IXMLChartOfAccountsType, IXMLNode, IXMLNodeCollection
    {
        /// <summary>
        /// Takes the item at Index from the collection's list and casts it to IXMLCOAType. The cast
        /// depends on AfterConstruction having registered coa with TXMLCOAType and set
        /// ItemInterface; a node of another kind in that slot makes the cast throw
        /// InvalidCastException.
        /// </summary>
        protected internal IXMLCOAType get_COA(int Index) =>
            (IXMLCOAType)this.List.GetNode(Index);

        /// <summary>
        /// Makes the same AddItem call as Insert, but with -1 in place of a caller's index, so the
        /// caller picks no position for the new coa item. The result is cast to IXMLCOAType, as in
        /// get_COA.
        /// </summary>
        protected internal IXMLCOAType Add() =>
            (IXMLCOAType)this.AddItem(-1);

        /// <summary>
        /// Explicit IXMLChartOfAccountsType implementation that forwards to the protected internal
        /// Add, so interface callers and in-assembly callers share one code path.
        /// </summary>
        IXMLCOAType IXMLChartOfAccountsType.Add() =>
            this.Add();

        /// <summary>
        /// Passes the caller's Index straight to AddItem and casts the new node to IXMLCOAType. No
        /// range check is made here, so an out-of-range Index is left to AddItem.
        /// </summary>
        protected internal IXMLCOAType Insert([In] int Index) =>
            (IXMLCOAType)this.AddItem(Index);

        /// <summary>
        /// Interface route to Insert, forwarding Index unchanged.
        /// </summary>
        IXMLCOAType IXMLChartOfAccountsType.Insert(int Index) =>
            this.Insert(Index);
        /// <summary>
        /// Configures the collection before the base class runs its own construction step. The
        /// child registration, item tag and item interface must be set before
        /// base.AfterConstruction is called.
        /// </summary>
        public override void AfterConstruction()
        {
            // Maps the coa tag to the TXMLCOAType metaclass with an empty namespace, so coa
            // children are created as TXMLCOAType objects. This is what makes the IXMLCOAType
            // casts in get_COA, Add and Insert hold.
            this.RegisterChildNode("coa", TXMLCOAType.MetaClass.Instance, "");
            // Marks coa as the element name that this collection counts and indexes as its items.
            this.ItemTag = "coa";
            // Declares IXMLCOAType as the interface that items are expected to expose, matching
            // the type of the registered class above.
            this.ItemInterface = typeof(IXMLCOAType);
            // Called last, so the base sees the registration, tag and interface already in place.
            base.AfterConstruction();
        }

        /// <summary>
        /// Wraps an existing DOM node, passing its parent node and owning document to the base so
        /// the wrapper is tied to that tree.
        /// </summary>
        public TXMLChartOfAccountsType([In] IDOMNode ADOMNode, [In] TXMLNode AParentNode, [In] TXMLDocument OwnerDoc) :
            base(ADOMNode, AParentNode, OwnerDoc)
        {
        }

        /// <summary>
        /// Hosted form of construction, exposed under the CreateHosted identifier. It passes the
        /// host node and an option to the base, and the option falls back to Default when omitted.
        /// </summary>
        [TIdentifier("CreateHosted")]
        public TXMLChartOfAccountsType(TXMLNode HostNode,
                                       [In, DefaultParameterValue(TXMLNode.__n067d0dea821bcc8cf9e4e63a.Default)] TXMLNode.__n067d0dea821bcc8cf9e4e63a hostOption) :
            base(HostNode, hostOption)
        {
        }

        /// <summary>
        /// Number of items as counted by the base collection, i.e. the coa children given by
        /// ItemTag.
        /// </summary>
        protected internal int GetCount() =>
            base.GetCount();

        /// <summary>
        /// IXMLNodeCollection route to GetCount; the pattern of an explicit member forwarding to
        /// its protected internal twin repeats through the rest of this class.
        /// </summary>
        int IXMLNodeCollection.GetCount() =>
            this.GetCount();

        /// <summary>
        /// Untyped access to an item by index, returning IXMLNode; get_COA is the typed route over
        /// the same list.
        /// </summary>
        protected internal IXMLNode GetNode(int Index) =>
            base.GetNode(Index);

        IXMLNode IXMLNodeCollection.GetNode(int Index) =>
            this.GetNode(Index);

        /// <summary>Очищает все элементы коллекции, удаляя их из нижележащего XML-документа</summary>
        protected internal void Clear() =>
            base.Clear();

        /// <summary>Очищает все элементы коллекции, удаляя их из нижележащего XML-документа</summary>
        void IXMLNodeCollection.Clear() =>
            this.Clear();

        /// <summary>
        /// Removes the item at Index through the base collection; item indices after it then refer
        /// to different coa elements.
        /// </summary>
        protected internal void Delete(int Index) =>
            base.Delete(Index);

        void IXMLNodeCollection.Delete(int Index) =>
            this.Delete(Index);

        /// <summary>
        /// Removes the given node through the base and returns the int the base reports for it.
        /// </summary>
        protected internal int Remove([In] IXMLNode AItem) =>
            base.Remove(AItem);

        int IXMLNodeCollection.Remove(IXMLNode AItem) =>
            this.Remove(AItem);

        /// <summary>
        /// Attribute values travel as OleVariant, so the result is an object whose runtime type
        /// depends on the base conversion.
        /// </summary>
        [return: OleVariant]
        protected internal object GetAttribute([In] string AttrName) =>
            base.GetAttribute(AttrName);

        [return: OleVariant]
        object IXMLNode.GetAttribute(string AttrName) =>
            this.GetAttribute(AttrName);

        /// <summary>
        /// Attribute list of the chart-of-accounts element itself, not of its coa items.
        /// </summary>
        protected internal IXMLNodeList GetAttributeNodes() =>
            base.GetAttributeNodes();

        IXMLNodeList IXMLNode.GetAttributeNodes() =>
            this.GetAttributeNodes();

        /// <summary>
        /// All child nodes of the element, which can include nodes other than the coa items the
        /// collection methods work on.
        /// </summary>
        protected internal IXMLNodeList GetChildNodes() =>
            base.GetChildNodes();

        IXMLNodeList IXMLNode.GetChildNodes() =>
            this.GetChildNodes();

        /// <summary>
        /// IndexOrName is an OleVariant object, so one parameter accepts either a position or a
        /// child name.
        /// </summary>
        [return: OleVariant]
        protected internal object GetChildValue([In, OleVariant] object IndexOrName) =>
            base.GetChildValue(IndexOrName);

        [return: OleVariant]
        object IXMLNode.GetChildValue([OleVariant] object IndexOrName) =>
            this.GetChildValue(IndexOrName);

        /// <summary>
        /// Collection view reported by the base for this node.
        /// </summary>
        protected internal IXMLNodeCollection GetCollection() =>
            base.GetCollection();

        IXMLNodeCollection IXMLNode.GetCollection() =>
            this.GetCollection();

        /// <summary>
        /// Underlying DOM node that this wrapper was built on or hosts.
        /// </summary>
        protected internal IDOMNode GetDOMNode() =>
            base.GetDOMNode();

        IDOMNode IXMLNode.GetDOMNode() =>
            this.GetDOMNode();

        protected internal bool GetHasChildNodes() =>
            base.GetHasChildNodes();

        bool IXMLNode.GetHasChildNodes() =>
            this.GetHasChildNodes();

        protected internal bool GetIsTextElement() =>
            base.GetIsTextElement();

        bool IXMLNode.GetIsTextElement() =>
            this.GetIsTextElement();

        protected internal string GetLocalName() =>
            base.GetLocalName();

        string IXMLNode.GetLocalName() =>
            this.GetLocalName();

        protected internal string GetNamespaceURI() =>
            base.GetNamespaceURI();

        string IXMLNode.GetNamespaceURI() =>
            this.GetNamespaceURI();

        /// <summary>
        /// Node name from the base, which for this collection is expected to be the
        /// chart-of-accounts element.
        /// </summary>
        protected internal string GetNodeName() =>
            base.GetNodeName();

        string IXMLNode.GetNodeName() =>
            this.GetNodeName();

        protected internal TNodeType GetNodeType() =>
            base.GetNodeType();

        TNodeType IXMLNode.GetNodeType() =>
            this.GetNodeType();

        [return: OleVariant]
        protected internal object GetNodeValue() =>
            base.GetNodeValue();

        [return: OleVariant]
        object IXMLNode.GetNodeValue() =>
            this.GetNodeValue();

        protected internal IXMLDocument GetOwnerDocument() =>
            base.GetOwnerDocument();

        IXMLDocument IXMLNode.GetOwnerDocument() =>
            this.GetOwnerDocument();

        protected internal IXMLNode GetParentNode() =>
            base.GetParentNode();

        IXMLNode IXMLNode.GetParentNode() =>
            this.GetParentNode();

        protected internal string GetPrefix() =>
            base.GetPrefix();

        string IXMLNode.GetPrefix() =>
            this.GetPrefix();

        protected internal bool GetReadOnly() =>
            base.GetReadOnly();

        bool IXMLNode.GetReadOnly() =>
            this.GetReadOnly();

        /// <summary>
        /// Text content as the base reads it; SetText below writes the same value.
        /// </summary>
        protected internal string GetText() =>
            base.GetText();

        string IXMLNode.GetText() =>
            this.GetText();

        protected internal string GetXML() =>
            base.GetXML();

        string IXMLNode.GetXML() =>
            this.GetXML();

        /// <summary>
        /// Value is an OleVariant object converted by the base when stored in the attribute.
        /// </summary>
        protected internal void SetAttribute([In] string AttrName, [In, OleVariant] object Value) =>
            base.SetAttribute(AttrName, Value);

        void IXMLNode.SetAttribute(string AttrName, [OleVariant] object Value) =>
            this.SetAttribute(AttrName, Value);

        /// <summary>
        /// Writes Value into the child picked by IndexOrName, which, as in GetChildValue, can be a
        /// position or a name.
        /// </summary>
        protected internal void SetChildValue([In, OleVariant] object IndexOrName,
                                              [In, OleVariant] object Value) =>
            base.SetChildValue(IndexOrName, Value);

        void IXMLNode.SetChildValue([OleVariant] object IndexOrName, [OleVariant] object Value) =>
            this.SetChildValue(IndexOrName, Value);

        protected internal void SetNodeValue([In, OleVariant] object Value) =>
            base.SetNodeValue(Value);

        void IXMLNode.SetNodeValue([OleVariant] object Value) =>
            this.SetNodeValue(Value);

        protected internal void SetReadOnly([In] bool Value) =>
            base.SetReadOnly(Value);

        void IXMLNode.SetReadOnly(bool Value) =>
            this.SetReadOnly(Value);

        protected internal void SetText([In] string Value) =>
            base.SetText(Value);

        void IXMLNode.SetText(string Value) =>
            this.SetText(Value);

        /// <summary>
        /// Index defaults to -1, the same no-position value that Add passes to AddItem.
        /// </summary>
        protected internal IXMLNode AddChild([In] string TagName,
                                             [In, DefaultParameterValue(-1)] int Index) =>
            base.AddChild(TagName, Index);

        IXMLNode IXMLNode.AddChild(string TagName, int Index) =>
            this.AddChild(TagName, Index);

        /// <summary>
        /// Unlike most interface members here, this namespace-aware overload calls the base
        /// directly and has no protected internal twin; GenPrefix defaults to false and Index to
        /// -1.
        /// </summary>
        IXMLNode IXMLNode.AddChild([In] string TagName, [In] string NamespaceURI,
                                   [In, DefaultParameterValue(false)] bool GenPrefix,
                                   [In, DefaultParameterValue(-1)] int Index) =>
            base.AddChild(TagName, NamespaceURI, GenPrefix, Index);

        /// <summary>
        /// Deep chooses whether the base copies descendants as well as the node itself.
        /// </summary>
        protected internal IXMLNode CloneNode(bool Deep) =>
            base.CloneNode(Deep);

        IXMLNode IXMLNode.CloneNode(bool Deep) =>
            this.CloneNode(Deep);

        protected internal void DeclareNamespace([In] string Prefix, [In] string URI) =>
            base.DeclareNamespace(Prefix, URI);

        void IXMLNode.DeclareNamespace(string Prefix, string URI) =>
            this.DeclareNamespace(Prefix, URI);

        protected internal string FindNamespaceURI([In] string TagOrPrefix) =>
            base.FindNamespaceURI(TagOrPrefix);

        string IXMLNode.FindNamespaceURI(string TagOrPrefix) =>
            this.FindNamespaceURI(TagOrPrefix);

        protected internal IXMLNode FindNamespaceDecl([In] string NamespaceURI) =>
            base.FindNamespaceDecl(NamespaceURI);

        IXMLNode IXMLNode.FindNamespaceDecl(string NamespaceURI) =>
            this.FindNamespaceDecl(NamespaceURI);

        [return: OleVariant]
        protected internal object GetAttributeNS([In] string AttrName, [In] string NamespaceURI) =>
            base.GetAttributeNS(AttrName, NamespaceURI);

        [return: OleVariant]
        object IXMLNode.GetAttributeNS(string AttrName, string NamespaceURI) =>
            this.GetAttributeNS(AttrName, NamespaceURI);

        /// <summary>
        /// Checks for the attribute by plain name only; the namespace form is the interface
        /// overload further down.
        /// </summary>
        protected internal bool HasAttribute([In] string Name) =>
            base.HasAttribute(Name);

        bool IXMLNode.HasAttribute(string Name) =>
            this.HasAttribute(Name);

        /// <summary>
        /// Namespace-aware overload that goes straight to the base, with no protected internal
        /// counterpart.
        /// </summary>
        bool IXMLNode.HasAttribute([In] string Name, [In] string NamespaceURI) =>
            base.HasAttribute(Name, NamespaceURI);

        protected internal IXMLNode NextSibling() =>
            base.NextSibling();

        IXMLNode IXMLNode.NextSibling() =>
            this.NextSibling();

        protected internal void Normalize() =>
            base.Normalize();

        void IXMLNode.Normalize() =>
            this.Normalize();

        protected internal IXMLNode PreviousSibling() =>
            base.PreviousSibling();

        IXMLNode IXMLNode.PreviousSibling() =>
            this.PreviousSibling();

        /// <summary>
        /// Asks the base to resynchronise this wrapper with its DOM node; used after the DOM has
        /// been changed by other means.
        /// </summary>
        protected internal void Resync() =>
            base.Resync();

        void IXMLNode.Resync() =>
            this.Resync();

        protected internal void SetAttributeNS([In] string AttrName, [In] string NamespaceURI,
                                               [In, OleVariant] object Value) =>
            base.SetAttributeNS(AttrName, NamespaceURI, Value);

        void IXMLNode.SetAttributeNS(string AttrName, string NamespaceURI, [OleVariant] object Value) =>
            this.SetAttributeNS(AttrName, NamespaceURI, Value);

        /// <summary>
        /// String-output form of the transform; the result comes back through the ref parameter.
        /// </summary>
        protected internal void TransformNode([In] IXMLNode stylesheet, ref string output) =>
            base.TransformNode(stylesheet, ref output);

        /// <summary>
        /// Document-output overload that calls the base directly rather than through the string
        /// form above, so the two TransformNode routes do not share code in this class.
        /// </summary>
        void IXMLNode.TransformNode([In] IXMLNode stylesheet, [In] IXMLDocument output) =>
            base.TransformNode(stylesheet, output);
    }

    [TUnitName("AccountRowManagerXml")]
    public partial class TXMLCOAType : TXMLNode, IXMLCOAType, IXMLNode
    {
        /// <summary>
        /// Finds the child named name and returns its text, so the coa's name is kept as a child
        /// element's text and not as an attribute.
        /// </summary>
        protected internal string get_Name() =>
            this.ChildNodes.GetNode("name").GetText();

        /// <summary>
        /// Fetches the account-intervals child and casts it to IXMLAccountIntervalsType. The cast
        /// relies on the registration in AfterConstruction below; without it the child would be a
        /// plain node and the cast would throw InvalidCastException.
        /// </summary>
        protected internal IXMLAccountIntervalsType get_AccountIntervals() =>
            (IXMLAccountIntervalsType)this.ChildNodes.GetNode("account-intervals");

        /// <summary>
        /// Writes the name through SetNodeValue on the same name child that get_Name reads with
        /// GetText.
        /// </summary>
        protected internal void set_Name(string Value) =>
            this.ChildNodes.GetNode("name").SetNodeValue(Value);
        /// <summary>
        /// Registers the typed child before the base construction step runs, in the same order the
        /// collection class uses.
        /// </summary>
        public override void AfterConstruction()
        {
            // Only account-intervals is registered, so name stays an ordinary node read and
            // written as text.
            this.RegisterChildNode("account-intervals", TXMLAccountIntervalsType.MetaClass.Instance, "");
            // Called after registration so the base sees the child class mapping.
            base.AfterConstruction();
        }

        /// <summary>
        /// Wraps an existing coa DOM node. This is the signature the collection needs when it
        /// builds items through the registered TXMLCOAType metaclass.
        /// </summary>
        public TXMLCOAType([In] IDOMNode ADOMNode, [In] TXMLNode AParentNode, [In] TXMLDocument OwnerDoc) :
            base(ADOMNode, AParentNode, OwnerDoc)
        {
        }

        /// <summary>
        /// Hosted constructor under the CreateHosted identifier; the option falls back to Default,
        /// as in the collection class.
        /// </summary>
        [TIdentifier("CreateHosted")]
        public TXMLCOAType(TXMLNode HostNode,
                           [In, DefaultParameterValue(TXMLNode.__n067d0dea821bcc8cf9e4e63a.Default)] TXMLNode.__n067d0dea821bcc8cf9e4e63a hostOption) :
            base(HostNode, hostOption)
        {
        }

        [return: OleVariant]
        protected internal object GetAttribute([In] string AttrName) =>
            base.GetAttribute(AttrName);

        [return: OleVariant]
        object IXMLNode.GetAttribute(string AttrName) =>
            this.GetAttribute(AttrName);

        /// <summary>
        /// Attributes of this coa element; the name value is not among them, because get_Name reads
        /// a child element.
        /// </summary>
        protected internal IXMLNodeList GetAttributeNodes() =>
            base.GetAttributeNodes();

        IXMLNodeList IXMLNode.GetAttributeNodes() =>
            this.GetAttributeNodes();

        /// <summary>
        /// Child nodes of the coa element, among them the name and account-intervals children that
        /// the accessors above look up by name.
        /// </summary>
        protected internal IXMLNodeList GetChildNodes() =>
            base.GetChildNodes();

        IXMLNodeList IXMLNode.GetChildNodes() =>
            this.GetChildNodes();

        /// <summary>
        /// Same position-or-name lookup as the collection's GetChildValue, so GetChildValue("name")
        /// here gives the name child's value by a separate route.
        /// </summary>
        [return: OleVariant]
        protected internal object GetChildValue([In, OleVariant] object IndexOrName) =>
            base.GetChildValue(IndexOrName);

        [return: OleVariant]
        object IXMLNode.GetChildValue([OleVariant] object IndexOrName) =>
            this.GetChildValue(IndexOrName);

        protected internal IXMLNodeCollection GetCollection() =>
            base.GetCollection();

        IXMLNodeCollection IXMLNode.GetCollection() =>
            this.GetCollection();

        protected internal IDOMNode GetDOMNode() =>
            base.GetDOMNode();

        IDOMNode IXMLNode.GetDOMNode() =>
            this.GetDOMNode();

        protected internal bool GetHasChildNodes() =>
            base.GetHasChildNodes();

        bool IXMLNode.GetHasChildNodes() =>
            this.GetHasChildNodes();

        protected internal bool GetIsTextElement() =>
            base.GetIsTextElement();

        bool IXMLNode.GetIsTextElement() =>
            this.GetIsTextElement();

        protected internal string GetLocalName() =>
            base.GetLocalName();

        string IXMLNode.GetLocalName() =>
            this.GetLocalName();

        protected internal string GetNamespaceURI() =>
            base.GetNamespaceURI();

        string IXMLNode.GetNamespaceURI() =>
            this.GetNamespaceURI();

        /// <summary>
        /// Node name from the base, which for items of the collection matches the coa ItemTag.
        /// </summary>
        protected internal string GetNodeName() =>
            base.GetNodeName();

        string IXMLNode.GetNodeName() =>
            this.GetNodeName();

        protected internal TNodeType GetNodeType() =>
            base.GetNodeType();

        TNodeType IXMLNode.GetNodeType() =>
            this.GetNodeType();

        [return: OleVariant]
        protected internal object GetNodeValue() =>
            base.GetNodeValue();

        [return: OleVariant]
        object IXMLNode.GetNodeValue() =>
            this.GetNodeValue();

        protected internal IXMLDocument GetOwnerDocument() =>
            base.GetOwnerDocument();

        IXMLDocument IXMLNode.GetOwnerDocument() =>
            this.GetOwnerDocument();

        /// <summary>
        /// Parent node from the base; for items created through the collection this is the
        /// chart-of-accounts node.
        /// </summary>
        protected internal IXMLNode GetParentNode() =>
            base.GetParentNode();

        IXMLNode IXMLNode.GetParentNode() =>
            this.GetParentNode();

        protected internal string GetPrefix() =>
            base.GetPrefix();

        string IXMLNode.GetPrefix() =>
            this.GetPrefix();

        protected internal bool GetReadOnly() =>
            base.GetReadOnly();

        bool IXMLNode.GetReadOnly() =>
            this.GetReadOnly();

        /// <summary>
        /// Text of the whole coa element as the base reads it, which is not the same as the text of
        /// its name child returned by get_Name.
        /// </summary>
        protected internal string GetText() =>
            base.GetText();

        string IXMLNode.GetText() =>
            this.GetText();

        protected internal string GetXML() =>
            base.GetXML();

        string IXMLNode.GetXML() =>
            this.GetXML();

        protected internal void SetAttribute([In] string AttrName, [In, OleVariant] object Value) =>
            base.SetAttribute(AttrName, Value);

        void IXMLNode.SetAttribute(string AttrName, [OleVariant] object Value) =>
            this.SetAttribute(AttrName, Value);

        /// <summary>
        /// Writes a child's value chosen by position or name; with name it reaches the same element
        /// that set_Name changes.
        /// </summary>
        protected internal void SetChildValue([In, OleVariant] object IndexOrName,
                                              [In, OleVariant] object Value) =>
            base.SetChildValue(IndexOrName, Value);

        void IXMLNode.SetChildValue([OleVariant] object IndexOrName, [OleVariant] object Value) =>
            this.SetChildValue(IndexOrName, Value);

        protected internal void SetNodeValue([In, OleVariant] object Value) =>
            base.SetNodeValue(Value);

        void IXMLNode.SetNodeValue([OleVariant] object Value) =>
            this.SetNodeValue(Value);

        protected internal void SetReadOnly([In] bool Value) =>
            base.SetReadOnly(Value);

        void IXMLNode.SetReadOnly(bool Value) =>
            this.SetReadOnly(Value);

        protected internal void SetText([In] string Value) =>
            base.SetText(Value);

        void IXMLNode.SetText(string Value) =>
            this.SetText(Value);

        /// <summary>
        /// Index defaults to -1, as in the collection class's AddChild.
        /// </summary>
        protected internal IXMLNode AddChild([In] string TagName,
                                             [In, DefaultParameterValue(-1)] int Index) =>
            base.AddChild(TagName, Index);

        IXMLNode IXMLNode.AddChild(string TagName, int Index) =>
            this.AddChild(TagName, Index);

        /// <summary>
        /// Namespace-aware overload that calls the base directly, with the same defaults as in the
        /// collection class.
        /// </summary>
        IXMLNode IXMLNode.AddChild([In] string TagName, [In] string NamespaceURI,
                                   [In, DefaultParameterValue(false)] bool GenPrefix,
                                   [In, DefaultParameterValue(-1)] int Index) =>
            base.AddChild(TagName, NamespaceURI, GenPrefix, Index);

        protected internal IXMLNode CloneNode(bool Deep) =>
            base.CloneNode(Deep);

        IXMLNode IXMLNode.CloneNode(bool Deep) =>
            this.CloneNode(Deep);

        protected internal void DeclareNamespace([In] string Prefix, [In] string URI) =>
            base.DeclareNamespace(Prefix, URI);

        void IXMLNode.DeclareNamespace(string Prefix, string URI) =>
            this.DeclareNamespace(Prefix, URI);

        protected internal string FindNamespaceURI([In] string TagOrPrefix) =>
            base.FindNamespaceURI(TagOrPrefix);

        string IXMLNode.FindNamespaceURI(string TagOrPrefix) =>
            this.FindNamespaceURI(TagOrPrefix);

        protected internal IXMLNode FindNamespaceDecl([In] string NamespaceURI) =>
            base.FindNamespaceDecl(NamespaceURI);

        IXMLNode IXMLNode.FindNamespaceDecl(string NamespaceURI) =>
            this.FindNamespaceDecl(NamespaceURI);

        [return: OleVariant]
        protected internal object GetAttributeNS([In] string AttrName, [In] string NamespaceURI) =>
            base.GetAttributeNS(AttrName, NamespaceURI);

        [return: OleVariant]
        object IXMLNode.GetAttributeNS(string AttrName, string NamespaceURI) =>
            this.GetAttributeNS(AttrName, NamespaceURI);

        protected internal bool HasAttribute([In] string Name) =>
            base.HasAttribute(Name);

        bool IXMLNode.HasAttribute(string Name) =>
            this.HasAttribute(Name);

        /// <summary>
        /// Namespace form of HasAttribute, which goes to the base with no protected internal twin.
        /// </summary>
        bool IXMLNode.HasAttribute([In] string Name, [In] string NamespaceURI) =>
            base.HasAttribute(Name, NamespaceURI);

        protected internal IXMLNode NextSibling() =>
            base.NextSibling();

        IXMLNode IXMLNode.NextSibling() =>
            this.NextSibling();

        protected internal void Normalize() =>
            base.Normalize();

        void IXMLNode.Normalize() =>
            this.Normalize();

        protected internal IXMLNode PreviousSibling() =>
            base.PreviousSibling();

        IXMLNode IXMLNode.PreviousSibling() =>
            this.PreviousSibling();

        /// <summary>
        /// Brings the wrapper back in line with its DOM node through the base.
        /// </summary>
        protected internal void Resync() =>
            base.Resync();

        void IXMLNode.Resync() =>
            this.Resync();

        protected internal void SetAttributeNS([In] string AttrName, [In] string NamespaceURI,
                                               [In, OleVariant] object Value) =>
            base.SetAttributeNS(AttrName, NamespaceURI, Value);

        void IXMLNode.SetAttributeNS(string AttrName, string NamespaceURI, [OleVariant] object Value) =>
            this.SetAttributeNS(AttrName, NamespaceURI, Value);

        /// <summary>
        /// Transform result returned as a string through the ref parameter.
        /// </summary>
        protected internal void TransformNode([In] IXMLNode stylesheet, ref string output) =>
            base.TransformNode(stylesheet, ref output);

        /// <summary>
        /// Document-output transform that goes straight to the base, as in the collection class.
        /// </summary>
        void IXMLNode.TransformNode([In] IXMLNode stylesheet, [In] IXMLDocument output) =>
            base.TransformNode(stylesheet, output);
    }
}
