/*
 * Wraps an XML index document in typed node classes: a collection node whose items are "entry"
 * elements, and an entry node that exposes a "type" attribute and the name, descr, names, info and
 * children child elements. Each class registers tag-to-class mappings in AfterConstruction, so
 * child lookups come back as typed wrappers, and the casts in the indexer and entry properties
 * rely on that. Nearly every other member forwards an IXMLNode or IXMLNodeCollection call to the
 * inherited implementation through a protected internal method. Both static constructors first
 * force the unit class's static constructor to run.
 */
namespace StorageXmlIndexUnit {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using Borland.Vcl;
    
    
    /// <summary>
    /// Collection node whose items are "entry" child elements, each wrapped as TXMLEntryType; the
    /// IXMLFileType members add typed access on top of the inherited collection behaviour.
    /// </summary>
    [TUnitName("StorageXmlIndexUnit")]
    public class TXMLFileType : TXMLNodeCollection, IXMLFileType, IXMLNode, IXMLNodeCollection {
        
        /// <summary>
        /// RunClassConstructor runs the static constructor of the unit class if it has not run yet,
        /// so unit-level setup is done before any TXMLFileType member is used.
        /// </summary>
        static TXMLFileType() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StorageXmlIndexUnit.Units.StorageXmlIndexUnit).TypeHandle);
        }
        
        /// <summary>
        /// Wraps an existing DOM node with its parent wrapper and owning document; everything is
        /// handed to the base constructor, and the typed setup happens later in AfterConstruction.
        /// </summary>
        public TXMLFileType([In()] IDOMNode ADOMNode, [In()] TXMLNode AParentNode, [In()] TXMLDocument OwnerDoc) : 
                base(ADOMNode, AParentNode, OwnerDoc) {
        }
        
        /// <summary>
        /// Reads the item at Index from the inherited list and casts it to IXMLEntryType; the cast
        /// works only because AfterConstruction mapped the "entry" tag to TXMLEntryType, and range
        /// checking is left to the list.
        /// </summary>
        IXMLEntryType IXMLFileType.this[int Index] {
            get {
                return ((IXMLEntryType)(this.List.GetNode(Index)));
            }
        }
        
        /// <summary>
        /// AddItem(-1) appends a new item element after the existing ones; the element name and
        /// wrapper class come from ItemTag and ItemInterface set in AfterConstruction, so this must
        /// not run before that setup.
        /// </summary>
        protected internal IXMLEntryType Add() {
            return ((IXMLEntryType)(this.AddItem(-1)));
        }
        
        /// <summary>
        /// The explicit interface member only forwards to the protected internal method, so callers
        /// that hold the IXMLFileType interface and code inside the assembly share one
        /// implementation.
        /// </summary>
        IXMLEntryType IXMLFileType.Add() {
            return this.Add();
        }
        
        /// <summary>
        /// Inserts a new entry at Index and not at the end; for example, with two entries present,
        /// Insert(0) puts the new element before both, and it becomes item 0 while the old ones
        /// move to 1 and 2.
        /// </summary>
        protected internal IXMLEntryType Insert([In()] int Index) {
            return ((IXMLEntryType)(this.AddItem(Index)));
        }
        
        IXMLEntryType IXMLFileType.Insert(int Index) {
            return this.Insert(Index);
        }
        
        /// <summary>
        /// Constructor marked with the identifier CreateHosted; it passes the host node and the
        /// second argument unchanged to the base, and nothing else happens here.
        /// </summary>
        [TIdentifier("CreateHosted")]
        public TXMLFileType(TXMLNode HostNode, [In(), DefaultParameterValue(default(TXMLNode.__n067d0dea821bcc8cf9e4e63a))] 
                TXMLNode.__n067d0dea821bcc8cf9e4e63a Dummy) : 
                base(HostNode, Dummy) {
        }
        
        /// <summary>
        /// The base setup runs first, and then this collection's item type is fixed: "entry" is
        /// bound to TXMLEntryType, and ItemTag and ItemInterface tell AddItem which element to
        /// create and how to type it.
        /// </summary>
        public override void AfterConstruction() {
            base.AfterConstruction();
            // Without this mapping, child nodes named "entry" would not be created as
            // TXMLEntryType, and the IXMLEntryType casts in the indexer, Add and Insert would
            // fail.
            base.RegisterChildNode("entry", typeof(TXMLEntryType), "");
            this.ItemTag = "entry";
            // Records the type information of TXMLEntryType as the collection's item interface;
            // AddItem and the item lookup use it together with ItemTag.
            this.ItemInterface = TXMLNode.ClassInfo(typeof(TXMLEntryType));
        }
        
        /// <summary>
        /// Count of items as kept by the inherited collection; this and the members below follow
        /// one pattern: a protected internal method calling base, plus an explicit interface member
        /// that calls it.
        /// </summary>
        protected internal int GetCount() {
            return base.GetCount();
        }
        
        int IXMLNodeCollection.GetCount() {
            return this.GetCount();
        }
        
        /// <summary>
        /// Returns the item at Index as a plain IXMLNode; the IXMLFileType indexer wraps this same
        /// lookup with a cast to IXMLEntryType.
        /// </summary>
        protected internal IXMLNode GetNode(int Index) {
            return base.GetNode(Index);
        }
        
        IXMLNode IXMLNodeCollection.GetNode(int Index) {
            return this.GetNode(Index);
        }
        
        /// <summary>
        /// Clear, Delete and Remove change the collection only through the inherited
        /// implementation; this class keeps no item state of its own that would need updating with
        /// them.
        /// </summary>
        protected internal void Clear() {
            base.Clear();
        }
        
        void IXMLNodeCollection.Clear() {
            this.Clear();
        }
        
        protected internal void Delete(int Index) {
            base.Delete(Index);
        }
        
        void IXMLNodeCollection.Delete(int Index) {
            this.Delete(Index);
        }
        
        /// <summary>
        /// Removes the given item node and returns the base result as it is; the result is not
        /// checked here.
        /// </summary>
        protected internal int Remove([In()] IXMLNode AItem) {
            return base.Remove(AItem);
        }
        
        int IXMLNodeCollection.Remove(IXMLNode AItem) {
            return this.Remove(AItem);
        }
        
        /// <summary>
        /// OleVariant marks the return as a variant, so the attribute value comes back as object
        /// and callers must convert it themselves.
        /// </summary>
        [return: OleVariant()]
        protected internal object GetAttribute([In()] string AttrName) {
            return base.GetAttribute(AttrName);
        }
        
        object IXMLNode.GetAttribute(string AttrName) {
            return this.GetAttribute(AttrName);
        }
        
        protected internal IXMLNodeList GetAttributeNodes() {
            return base.GetAttributeNodes();
        }
        
        IXMLNodeList IXMLNode.GetAttributeNodes() {
            return this.GetAttributeNodes();
        }
        
        protected internal IXMLNodeList GetChildNodes() {
            return base.GetChildNodes();
        }
        
        IXMLNodeList IXMLNode.GetChildNodes() {
            return this.GetChildNodes();
        }
        
        [return: OleVariant()]
        protected internal object GetChildValue([In()] [OleVariant()] object IndexOrName) {
            return base.GetChildValue(IndexOrName);
        }
        
        object IXMLNode.GetChildValue(object IndexOrName) {
            return this.GetChildValue(IndexOrName);
        }
        
        protected internal IXMLNodeCollection GetCollection() {
            return base.GetCollection();
        }
        
        IXMLNodeCollection IXMLNode.GetCollection() {
            return this.GetCollection();
        }
        
        protected internal IDOMNode GetDOMNode() {
            return base.GetDOMNode();
        }
        
        IDOMNode IXMLNode.GetDOMNode() {
            return this.GetDOMNode();
        }
        
        protected internal bool GetHasChildNodes() {
            return base.GetHasChildNodes();
        }
        
        bool IXMLNode.GetHasChildNodes() {
            return this.GetHasChildNodes();
        }
        
        protected internal bool GetIsTextElement() {
            return base.GetIsTextElement();
        }
        
        bool IXMLNode.GetIsTextElement() {
            return this.GetIsTextElement();
        }
        
        protected internal string GetLocalName() {
            return base.GetLocalName();
        }
        
        string IXMLNode.GetLocalName() {
            return this.GetLocalName();
        }
        
        protected internal string GetNamespaceURI() {
            return base.GetNamespaceURI();
        }
        
        string IXMLNode.GetNamespaceURI() {
            return this.GetNamespaceURI();
        }
        
        protected internal string GetNodeName() {
            return base.GetNodeName();
        }
        
        string IXMLNode.GetNodeName() {
            return this.GetNodeName();
        }
        
        protected internal TNodeType GetNodeType() {
            return base.GetNodeType();
        }
        
        TNodeType IXMLNode.GetNodeType() {
            return this.GetNodeType();
        }
        
        [return: OleVariant()]
        protected internal object GetNodeValue() {
            return base.GetNodeValue();
        }
        
        object IXMLNode.GetNodeValue() {
            return this.GetNodeValue();
        }
        
        protected internal IXMLDocument GetOwnerDocument() {
            return base.GetOwnerDocument();
        }
        
        IXMLDocument IXMLNode.GetOwnerDocument() {
            return this.GetOwnerDocument();
        }
        
        protected internal IXMLNode GetParentNode() {
            return base.GetParentNode();
        }
        
        IXMLNode IXMLNode.GetParentNode() {
            return this.GetParentNode();
        }
        
        protected internal string GetPrefix() {
            return base.GetPrefix();
        }
        
        string IXMLNode.GetPrefix() {
            return this.GetPrefix();
        }
        
        protected internal bool GetReadOnly() {
            return base.GetReadOnly();
        }
        
        bool IXMLNode.GetReadOnly() {
            return this.GetReadOnly();
        }
        
        protected internal string GetText() {
            return base.GetText();
        }
        
        string IXMLNode.GetText() {
            return this.GetText();
        }
        
        protected internal string GetXML() {
            return base.GetXML();
        }
        
        string IXMLNode.GetXML() {
            return this.GetXML();
        }
        
        /// <summary>
        /// Writes an attribute through the base; the entry class uses this same call for its "type"
        /// attribute setter.
        /// </summary>
        protected internal void SetAttribute([In()] string AttrName, [In()] [OleVariant()] object Value) {
            base.SetAttribute(AttrName, Value);
        }
        
        void IXMLNode.SetAttribute(string AttrName, object Value) {
            this.SetAttribute(AttrName, Value);
        }
        
        /// <summary>
        /// IndexOrName is a variant that takes either a child position or a child name; the base
        /// resolves which one was given.
        /// </summary>
        protected internal void SetChildValue([In()] [OleVariant()] object IndexOrName, [In()] [OleVariant()] object Value) {
            base.SetChildValue(IndexOrName, Value);
        }
        
        void IXMLNode.SetChildValue(object IndexOrName, object Value) {
            this.SetChildValue(IndexOrName, Value);
        }
        
        protected internal void SetNodeValue([In()] [OleVariant()] object Value) {
            base.SetNodeValue(Value);
        }
        
        void IXMLNode.SetNodeValue(object Value) {
            this.SetNodeValue(Value);
        }
        
        protected internal void SetReadOnly([In()] bool Value) {
            base.SetReadOnly(Value);
        }
        
        void IXMLNode.SetReadOnly(bool Value) {
            this.SetReadOnly(Value);
        }
        
        protected internal void SetText([In()] string Value) {
            base.SetText(Value);
        }
        
        void IXMLNode.SetText(string Value) {
            this.SetText(Value);
        }
        
        /// <summary>
        /// The Index default of -1 appends the new child at the end, as AddItem(-1) does in Add.
        /// </summary>
        protected internal IXMLNode AddChild([In()] string TagName, [DefaultParameterValue(-1)] int Index) {
            return base.AddChild(TagName, Index);
        }
        
        IXMLNode IXMLNode.AddChild(string TagName, int Index) {
            return this.AddChild(TagName, Index);
        }
        
        /// <summary>
        /// This namespace-aware overload calls base directly and has no protected internal
        /// counterpart, unlike the one-argument-name overload above it.
        /// </summary>
        IXMLNode IXMLNode.AddChild([In()] string TagName, [In()] string NamespaceURI, [DefaultParameterValue(false)] bool GenPrefix, [DefaultParameterValue(-1)] int Index) {
            return base.AddChild(TagName, NamespaceURI, GenPrefix, Index);
        }
        
        /// <summary>
        /// Deep selects whether child nodes are cloned along with this node; the clone is produced
        /// by the base.
        /// </summary>
        protected internal IXMLNode CloneNode(bool Deep) {
            return base.CloneNode(Deep);
        }
        
        IXMLNode IXMLNode.CloneNode(bool Deep) {
            return this.CloneNode(Deep);
        }
        
        protected internal void DeclareNamespace([In()] string Prefix, [In()] string URI) {
            base.DeclareNamespace(Prefix, URI);
        }
        
        void IXMLNode.DeclareNamespace(string Prefix, string URI) {
            this.DeclareNamespace(Prefix, URI);
        }
        
        protected internal string FindNamespaceURI([In()] string TagOrPrefix) {
            return base.FindNamespaceURI(TagOrPrefix);
        }
        
        string IXMLNode.FindNamespaceURI(string TagOrPrefix) {
            return this.FindNamespaceURI(TagOrPrefix);
        }
        
        protected internal IXMLNode FindNamespaceDecl([In()] string NamespaceURI) {
            return base.FindNamespaceDecl(NamespaceURI);
        }
        
        IXMLNode IXMLNode.FindNamespaceDecl(string NamespaceURI) {
            return this.FindNamespaceDecl(NamespaceURI);
        }
        
        [return: OleVariant()]
        protected internal object GetAttributeNS([In()] string AttrName, [In()] string NamespaceURI) {
            return base.GetAttributeNS(AttrName, NamespaceURI);
        }
        
        object IXMLNode.GetAttributeNS(string AttrName, string NamespaceURI) {
            return this.GetAttributeNS(AttrName, NamespaceURI);
        }
        
        protected internal bool HasAttribute([In()] string Name) {
            return base.HasAttribute(Name);
        }
        
        bool IXMLNode.HasAttribute(string Name) {
            return this.HasAttribute(Name);
        }
        
        /// <summary>
        /// The two-argument HasAttribute is implemented only for the interface and goes straight to
        /// base.
        /// </summary>
        bool IXMLNode.HasAttribute([In()] string Name, [In()] string NamespaceURI) {
            return base.HasAttribute(Name, NamespaceURI);
        }
        
        protected internal IXMLNode NextSibling() {
            return base.NextSibling();
        }
        
        IXMLNode IXMLNode.NextSibling() {
            return this.NextSibling();
        }
        
        /// <summary>
        /// Normalize and Resync act on the underlying DOM through the base; this class adds nothing
        /// before or after those calls.
        /// </summary>
        protected internal void Normalize() {
            base.Normalize();
        }
        
        void IXMLNode.Normalize() {
            this.Normalize();
        }
        
        protected internal IXMLNode PreviousSibling() {
            return base.PreviousSibling();
        }
        
        IXMLNode IXMLNode.PreviousSibling() {
            return this.PreviousSibling();
        }
        
        protected internal void Resync() {
            base.Resync();
        }
        
        void IXMLNode.Resync() {
            this.Resync();
        }
        
        protected internal void SetAttributeNS([In()] string AttrName, [In()] string NamespaceURI, [In()] [OleVariant()] object Value) {
            base.SetAttributeNS(AttrName, NamespaceURI, Value);
        }
        
        void IXMLNode.SetAttributeNS(string AttrName, string NamespaceURI, object Value) {
            this.SetAttributeNS(AttrName, NamespaceURI, Value);
        }
        
        /// <summary>
        /// This overload returns the transformation result through the ref string output.
        /// </summary>
        protected internal void TransformNode([In()] IXMLNode stylesheet, ref string output) {
            base.TransformNode(stylesheet, ref output);
        }
        
        /// <summary>
        /// This interface overload writes the transformation result into the given IXMLDocument and
        /// calls base directly, with no protected internal method in between.
        /// </summary>
        void IXMLNode.TransformNode([In()] IXMLNode stylesheet, [In()] IXMLDocument output) {
            base.TransformNode(stylesheet, output);
        }
    }
    
    /// <summary>
    /// Typed wrapper for one "entry" element: the type comes from an attribute, name and descr are
    /// text child elements, and names, info and children are child element nodes.
    /// </summary>
    [TUnitName("StorageXmlIndexUnit")]
    public class TXMLEntryType : TXMLNode, IXMLEntryType, IXMLNode {
        
        /// <summary>
        /// Forces the unit class's static constructor to run before this type is first used, just
        /// as the collection class does.
        /// </summary>
        static TXMLEntryType() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StorageXmlIndexUnit.Units.StorageXmlIndexUnit).TypeHandle);
        }
        
        /// <summary>
        /// Wraps an existing DOM element; the collection creates it for each "entry" node because
        /// of the mapping registered in TXMLFileType.AfterConstruction.
        /// </summary>
        public TXMLEntryType([In()] IDOMNode ADOMNode, [In()] TXMLNode AParentNode, [In()] TXMLDocument OwnerDoc) : 
                base(ADOMNode, AParentNode, OwnerDoc) {
        }
        
        /// <summary>
        /// Type_ reads the "type" attribute node's text and writes through SetAttribute, so the
        /// getter and setter take different paths to the same attribute.
        /// </summary>
        string IXMLEntryType.Type_ {
            get {
                return this.AttributeNodes.GetNode("type").GetText();
            }
            set {
                this.SetAttribute("type", value);
            }
        }
        
        /// <summary>
        /// Descr is the text of the "descr" child element; the setter writes the node value of that
        /// same child and does not add an attribute.
        /// </summary>
        string IXMLEntryType.Descr {
            get {
                return this.ChildNodes.GetNode("descr").GetText();
            }
            set {
                this.ChildNodes.GetNode("descr").SetNodeValue(value);
            }
        }
        
        /// <summary>
        /// Name works like Descr but on the "name" child element, reading its text and setting its
        /// node value.
        /// </summary>
        string IXMLEntryType.Name {
            get {
                return this.ChildNodes.GetNode("name").GetText();
            }
            set {
                this.ChildNodes.GetNode("name").SetNodeValue(value);
            }
        }
        
        /// <summary>
        /// The cast to IXMLNamesType depends on the "names" registration in AfterConstruction;
        /// without it the lookup would give an untyped node and the cast would fail.
        /// </summary>
        IXMLNamesType IXMLEntryType.Names {
            get {
                return ((IXMLNamesType)(this.ChildNodes.GetNode("names")));
            }
        }
        
        /// <summary>
        /// Info is returned as a plain IXMLNode because no class is registered for "info", so its
        /// contents are read with the generic node API.
        /// </summary>
        IXMLNode IXMLEntryType.Info {
            get {
                return this.ChildNodes.GetNode("info");
            }
        }
        
        /// <summary>
        /// The property is named ChildEntries but reads the child element named "children", which
        /// AfterConstruction maps to TXMLChildEntriesType, so the cast matches that registration.
        /// </summary>
        IXMLChildEntriesType IXMLEntryType.ChildEntries {
            get {
                return ((IXMLChildEntriesType)(this.ChildNodes.GetNode("children")));
            }
        }
        
        /// <summary>
        /// Hosted constructor tagged CreateHosted; it only forwards both arguments to the base.
        /// </summary>
        [TIdentifier("CreateHosted")]
        public TXMLEntryType(TXMLNode HostNode, [In(), DefaultParameterValue(default(TXMLNode.__n067d0dea821bcc8cf9e4e63a))] 
                TXMLNode.__n067d0dea821bcc8cf9e4e63a Dummy) : 
                base(HostNode, Dummy) {
        }
        
        /// <summary>
        /// Unlike TXMLFileType, this registers its child mappings before calling
        /// base.AfterConstruction, so both mappings already exist when the base setup runs.
        /// </summary>
        public override void AfterConstruction() {
            // Two tags are registered here, "names" and "children"; any other child, such as
            // "info", is returned by lookups as an untyped node.
            base.RegisterChildNode("names", typeof(TXMLNamesType), "");
            base.RegisterChildNode("children", typeof(TXMLChildEntriesType), "");
            base.AfterConstruction();
        }
        
        /// <summary>
        /// From here on, every member forwards to the inherited node implementation, following the
        /// same two-step pattern used in TXMLFileType.
        /// </summary>
        [return: OleVariant()]
        protected internal object GetAttribute([In()] string AttrName) {
            return base.GetAttribute(AttrName);
        }
        
        object IXMLNode.GetAttribute(string AttrName) {
            return this.GetAttribute(AttrName);
        }
        
        protected internal IXMLNodeList GetAttributeNodes() {
            return base.GetAttributeNodes();
        }
        
        IXMLNodeList IXMLNode.GetAttributeNodes() {
            return this.GetAttributeNodes();
        }
        
        /// <summary>
        /// The ChildNodes list from this call is the one the Descr, Name, Names, Info and
        /// ChildEntries properties search by tag name.
        /// </summary>
        protected internal IXMLNodeList GetChildNodes() {
            return base.GetChildNodes();
        }
        
        IXMLNodeList IXMLNode.GetChildNodes() {
            return this.GetChildNodes();
        }
        
        [return: OleVariant()]
        protected internal object GetChildValue([In()] [OleVariant()] object IndexOrName) {
            return base.GetChildValue(IndexOrName);
        }
        
        object IXMLNode.GetChildValue(object IndexOrName) {
            return this.GetChildValue(IndexOrName);
        }
        
        protected internal IXMLNodeCollection GetCollection() {
            return base.GetCollection();
        }
        
        IXMLNodeCollection IXMLNode.GetCollection() {
            return this.GetCollection();
        }
        
        protected internal IDOMNode GetDOMNode() {
            return base.GetDOMNode();
        }
        
        IDOMNode IXMLNode.GetDOMNode() {
            return this.GetDOMNode();
        }
        
        protected internal bool GetHasChildNodes() {
            return base.GetHasChildNodes();
        }
        
        bool IXMLNode.GetHasChildNodes() {
            return this.GetHasChildNodes();
        }
        
        protected internal bool GetIsTextElement() {
            return base.GetIsTextElement();
        }
        
        bool IXMLNode.GetIsTextElement() {
            return this.GetIsTextElement();
        }
        
        protected internal string GetLocalName() {
            return base.GetLocalName();
        }
        
        string IXMLNode.GetLocalName() {
            return this.GetLocalName();
        }
        
        protected internal string GetNamespaceURI() {
            return base.GetNamespaceURI();
        }
        
        string IXMLNode.GetNamespaceURI() {
            return this.GetNamespaceURI();
        }
        
        protected internal string GetNodeName() {
            return base.GetNodeName();
        }
        
        string IXMLNode.GetNodeName() {
            return this.GetNodeName();
        }
        
        protected internal TNodeType GetNodeType() {
            return base.GetNodeType();
        }
        
        TNodeType IXMLNode.GetNodeType() {
            return this.GetNodeType();
        }
        
        [return: OleVariant()]
        protected internal object GetNodeValue() {
            return base.GetNodeValue();
        }
        
        object IXMLNode.GetNodeValue() {
            return this.GetNodeValue();
        }
        
        protected internal IXMLDocument GetOwnerDocument() {
            return base.GetOwnerDocument();
        }
        
        IXMLDocument IXMLNode.GetOwnerDocument() {
            return this.GetOwnerDocument();
        }
        
        protected internal IXMLNode GetParentNode() {
            return base.GetParentNode();
        }
        
        IXMLNode IXMLNode.GetParentNode() {
            return this.GetParentNode();
        }
        
        protected internal string GetPrefix() {
            return base.GetPrefix();
        }
        
        string IXMLNode.GetPrefix() {
            return this.GetPrefix();
        }
        
        protected internal bool GetReadOnly() {
            return base.GetReadOnly();
        }
        
        bool IXMLNode.GetReadOnly() {
            return this.GetReadOnly();
        }
        
        /// <summary>
        /// Returns the text of this entry element itself; the Name and Descr properties call
        /// GetText on child nodes, not on this one.
        /// </summary>
        protected internal string GetText() {
            return base.GetText();
        }
        
        string IXMLNode.GetText() {
            return this.GetText();
        }
        
        protected internal string GetXML() {
            return base.GetXML();
        }
        
        string IXMLNode.GetXML() {
            return this.GetXML();
        }
        
        /// <summary>
        /// The Type_ setter calls this method, so changing how it writes attributes changes the
        /// entry type property too.
        /// </summary>
        protected internal void SetAttribute([In()] string AttrName, [In()] [OleVariant()] object Value) {
            base.SetAttribute(AttrName, Value);
        }
        
        void IXMLNode.SetAttribute(string AttrName, object Value) {
            this.SetAttribute(AttrName, Value);
        }
        
        protected internal void SetChildValue([In()] [OleVariant()] object IndexOrName, [In()] [OleVariant()] object Value) {
            base.SetChildValue(IndexOrName, Value);
        }
        
        void IXMLNode.SetChildValue(object IndexOrName, object Value) {
            this.SetChildValue(IndexOrName, Value);
        }
        
        /// <summary>
        /// Sets this element's own node value; the Name and Descr setters call SetNodeValue on the
        /// child nodes instead.
        /// </summary>
        protected internal void SetNodeValue([In()] [OleVariant()] object Value) {
            base.SetNodeValue(Value);
        }
        
        void IXMLNode.SetNodeValue(object Value) {
            this.SetNodeValue(Value);
        }
        
        protected internal void SetReadOnly([In()] bool Value) {
            base.SetReadOnly(Value);
        }
        
        void IXMLNode.SetReadOnly(bool Value) {
            this.SetReadOnly(Value);
        }
        
        protected internal void SetText([In()] string Value) {
            base.SetText(Value);
        }
        
        void IXMLNode.SetText(string Value) {
            this.SetText(Value);
        }
        
        /// <summary>
        /// Adds a child element with the given tag; -1 appends it after the existing children.
        /// </summary>
        protected internal IXMLNode AddChild([In()] string TagName, [DefaultParameterValue(-1)] int Index) {
            return base.AddChild(TagName, Index);
        }
        
        IXMLNode IXMLNode.AddChild(string TagName, int Index) {
            return this.AddChild(TagName, Index);
        }
        
        /// <summary>
        /// The namespace overload goes to base directly, so it skips the protected internal layer
        /// the other members use.
        /// </summary>
        IXMLNode IXMLNode.AddChild([In()] string TagName, [In()] string NamespaceURI, [DefaultParameterValue(false)] bool GenPrefix, [DefaultParameterValue(-1)] int Index) {
            return base.AddChild(TagName, NamespaceURI, GenPrefix, Index);
        }
        
        protected internal IXMLNode CloneNode(bool Deep) {
            return base.CloneNode(Deep);
        }
        
        IXMLNode IXMLNode.CloneNode(bool Deep) {
            return this.CloneNode(Deep);
        }
        
        protected internal void DeclareNamespace([In()] string Prefix, [In()] string URI) {
            base.DeclareNamespace(Prefix, URI);
        }
        
        void IXMLNode.DeclareNamespace(string Prefix, string URI) {
            this.DeclareNamespace(Prefix, URI);
        }
        
        protected internal string FindNamespaceURI([In()] string TagOrPrefix) {
            return base.FindNamespaceURI(TagOrPrefix);
        }
        
        string IXMLNode.FindNamespaceURI(string TagOrPrefix) {
            return this.FindNamespaceURI(TagOrPrefix);
        }
        
        protected internal IXMLNode FindNamespaceDecl([In()] string NamespaceURI) {
            return base.FindNamespaceDecl(NamespaceURI);
        }
        
        IXMLNode IXMLNode.FindNamespaceDecl(string NamespaceURI) {
            return this.FindNamespaceDecl(NamespaceURI);
        }
        
        [return: OleVariant()]
        protected internal object GetAttributeNS([In()] string AttrName, [In()] string NamespaceURI) {
            return base.GetAttributeNS(AttrName, NamespaceURI);
        }
        
        object IXMLNode.GetAttributeNS(string AttrName, string NamespaceURI) {
            return this.GetAttributeNS(AttrName, NamespaceURI);
        }
        
        protected internal bool HasAttribute([In()] string Name) {
            return base.HasAttribute(Name);
        }
        
        bool IXMLNode.HasAttribute(string Name) {
            return this.HasAttribute(Name);
        }
        
        /// <summary>
        /// The namespace-qualified attribute check, like the one in TXMLFileType, is exposed only
        /// through the interface.
        /// </summary>
        bool IXMLNode.HasAttribute([In()] string Name, [In()] string NamespaceURI) {
            return base.HasAttribute(Name, NamespaceURI);
        }
        
        protected internal IXMLNode NextSibling() {
            return base.NextSibling();
        }
        
        IXMLNode IXMLNode.NextSibling() {
            return this.NextSibling();
        }
        
        protected internal void Normalize() {
            base.Normalize();
        }
        
        void IXMLNode.Normalize() {
            this.Normalize();
        }
        
        protected internal IXMLNode PreviousSibling() {
            return base.PreviousSibling();
        }
        
        IXMLNode IXMLNode.PreviousSibling() {
            return this.PreviousSibling();
        }
        
        protected internal void Resync() {
            base.Resync();
        }
        
        void IXMLNode.Resync() {
            this.Resync();
        }
        
        protected internal void SetAttributeNS([In()] string AttrName, [In()] string NamespaceURI, [In()] [OleVariant()] object Value) {
            base.SetAttributeNS(AttrName, NamespaceURI, Value);
        }
        
        void IXMLNode.SetAttributeNS(string AttrName, string NamespaceURI, object Value) {
            this.SetAttributeNS(AttrName, NamespaceURI, Value);
        }
        
        /// <summary>
        /// The result of the transformation comes back through the ref string output.
        /// </summary>
        protected internal void TransformNode([In()] IXMLNode stylesheet, ref string output) {
            base.TransformNode(stylesheet, ref output);
        }
        
        /// <summary>
        /// The interface form writes the transformation result into the given document and calls
        /// base directly.
        /// </summary>
        void IXMLNode.TransformNode([In()] IXMLNode stylesheet, [In()] IXMLDocument output) {
            base.TransformNode(stylesheet, output);
        }
    }
}
