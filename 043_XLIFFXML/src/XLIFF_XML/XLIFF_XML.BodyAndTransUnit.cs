/*
 * Wraps the body and trans-unit elements of an XLIFF document as typed nodes over the VCL XML node
 * classes. TXMLBodyType is a node collection whose items are the trans-unit children. Its indexer,
 * Add and Insert return those items cast to IXMLTransUnitType, and that cast relies on
 * AfterConstruction registering TXMLTransunitType for the trans-unit tag. TXMLTransunitType
 * exposes the id and resname attributes and the source, target and prop-group children, and it
 * passes source and target text through TLocalizationUtils on each read and write. Almost every
 * other member forwards an IXMLNode or IXMLNodeCollection call to the inherited implementation, so
 * most behaviour comes from the base classes.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using XLIFF_XML.Units;
using LocalizationUtilsUnit;

namespace XLIFF_XML
{
    [Borland.Delphi.TUnitNameAttribute("XLIFF_XML")]
    public partial class TXMLBodyType : Borland.Vcl.TXMLNodeCollection, IXMLBodyType, Borland.Vcl.IXMLNode, Borland.Vcl.IXMLNodeCollection
    {
        /// <summary>
        /// Read-only typed indexer over the body's items. It reads from List, the collection's item
        /// list, rather than from ChildNodes. The int index is converted to an OleVariant because
        /// GetNode takes either a position or a name, and an int selects by position, so this[0] is
        /// the first item.
        /// </summary>
        IXMLTransUnitType IXMLBodyType.this[int Index]
        {
            get
            {
                // The cast to IXMLTransUnitType succeeds only for a node that was created as
                // TXMLTransunitType, which the trans-unit registration in AfterConstruction
                // arranges. A node of any other class makes the cast throw InvalidCastException.
                return (IXMLTransUnitType)(System.Object)this.@List.GetNode(Borland.Vcl.OleVariantHelper.op_Implicit(Index));
            }
        }
        /// <summary>
        /// Appends a new trans-unit item. AddItem(-1) uses -1 for "no position", so the node goes
        /// after the existing items, and ItemTag from AfterConstruction supplies its element name.
        /// With three items present, the new one becomes index 3.
        /// </summary>
        protected internal IXMLTransUnitType Add()
        {
            return (IXMLTransUnitType)(System.Object)(this.AddItem(-1));
        }
        /// <summary>
        /// Explicit IXMLBodyType implementation. Callers holding the interface reach the same
        /// protected internal Add, so both routes create nodes the same way.
        /// </summary>
        IXMLTransUnitType IXMLBodyType.Add()
        {
            return Add();
        }
        /// <summary>
        /// Creates a trans-unit at position Index instead of appending. Insert(0) makes the new
        /// node the first item and moves the former first item to index 1. Insert(-1) behaves like
        /// Add, because both go through AddItem.
        /// </summary>
        protected internal IXMLTransUnitType Insert([System.Runtime.InteropServices.In] int Index)
        {
            return (IXMLTransUnitType)(System.Object)(this.AddItem(Index));
        }
        /// <summary>
        /// Interface route to the protected internal Insert above, with the same index meaning.
        /// </summary>
        IXMLTransUnitType IXMLBodyType.Insert(int Index)
        {
            return Insert(Index);
        }
        
        /// <summary>
        /// Sets up the collection before the base class finishes construction. RegisterChildNode
        /// maps the trans-unit tag to TXMLTransunitType, so children with that tag are wrapped in
        /// that class. ItemTag names the element that Add and Insert create. ItemInterface records
        /// the item type taken from the class info.
        /// </summary>
        public override void AfterConstruction()
        {
            RegisterChildNode("trans-unit", TXMLTransunitType.@MetaTXMLTransunitType.@Instance, "");
            ItemTag = "trans-unit";
            ItemInterface = Borland.Vcl.TXMLNode.ClassInfo(TXMLTransunitType.@MetaTXMLTransunitType.@Instance);
            // The base AfterConstruction runs last, after the tag registration and item settings
            // are in place.
            base.AfterConstruction();
        }
        
        /// <summary>
        /// Wraps an existing DOM node. AParentNode and OwnerDoc link the wrapper into its tree and
        /// document, and the base constructor does all the work.
        /// </summary>
        public TXMLBodyType([System.Runtime.InteropServices.In] Borland.Vcl.IDOMNode ADOMNode, [System.Runtime.InteropServices.In] Borland.Vcl.TXMLNode AParentNode, [System.Runtime.InteropServices.In] Borland.Vcl.TXMLDocument OwnerDoc) : base(ADOMNode, AParentNode, OwnerDoc)
        {
        }

        
        /// <summary>
        /// CreateHosted form: builds the node on top of HostNode. The second argument defaults to
        /// its type's Default member and is passed through unchanged.
        /// </summary>
        [Borland.Delphi.TIdentifierAttribute("CreateHosted")]
        public TXMLBodyType(Borland.Vcl.TXMLNode HostNode, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue(Borland.Vcl.TXMLNode.__n067d0dea821bcc8cf9e4e63a.Default)] Borland.Vcl.TXMLNode.__n067d0dea821bcc8cf9e4e63a @as) : base(HostNode, @as)
        {
        }
        /// <summary>
        /// Item count reported by the base collection. Valid positions for the typed indexer run
        /// from 0 to this value minus one.
        /// </summary>
        protected internal int GetCount()
        {
            return base.GetCount();
        }
        /// <summary>
        /// The members from here on follow one pattern. A protected internal method calls the base
        /// implementation, and an explicit interface method calls that protected internal method,
        /// so interface callers and code in this assembly share one path.
        /// </summary>
        int Borland.Vcl.IXMLNodeCollection.GetCount()
        {
            return GetCount();
        }
        /// <summary>
        /// Returns the item at Index as a plain IXMLNode. Unlike the typed indexer, it does not
        /// cast to IXMLTransUnitType.
        /// </summary>
        protected internal Borland.Vcl.IXMLNode GetNode(int Index)
        {
            return base.GetNode(Index);
        }
        Borland.Vcl.IXMLNode Borland.Vcl.IXMLNodeCollection.GetNode(int Index)
        {
            return GetNode(Index);
        }
        /// <summary>
        /// Removes the collection's items through the base class, after which GetCount returns
        /// zero.
        /// </summary>
        protected internal void Clear(){
            base.Clear();
        }
        void Borland.Vcl.IXMLNodeCollection.Clear(){
            Clear();
        }
        /// <summary>
        /// Removes the item at Index, and later items shift down by one. Deleting index 1 of four
        /// items leaves three, and the old index 2 becomes index 1.
        /// </summary>
        protected internal void Delete(int Index){
            base.Delete(Index);
        }
        void Borland.Vcl.IXMLNodeCollection.Delete(int Index){
            Delete(Index);
        }
        /// <summary>
        /// Removes the given node through the base collection and returns the integer result of the
        /// base Remove.
        /// </summary>
        protected internal int Remove([System.Runtime.InteropServices.In] Borland.Vcl.IXMLNode AItem)
        {
            return base.Remove(AItem);
        }
        int Borland.Vcl.IXMLNodeCollection.Remove(Borland.Vcl.IXMLNode AItem)
        {
            return Remove(AItem);
        }
        /// <summary>
        /// Start of the IXMLNode members, which repeat the forwarding pattern for the body element
        /// itself. The result is marked as an OleVariant, so callers convert it to the type they
        /// need.
        /// </summary>
        [return: Borland.Vcl.OleVariant]
        protected internal System.Object GetAttribute([System.Runtime.InteropServices.In] System.String AttrName)
        {
            return base.GetAttribute(AttrName);
        }
        System.Object Borland.Vcl.IXMLNode.GetAttribute(System.String AttrName)
        {
            return GetAttribute(AttrName);
        }
        /// <summary>
        /// Attribute list of the body element. TXMLTransunitType reads its id and resname from the
        /// same kind of list.
        /// </summary>
        protected internal Borland.Vcl.IXMLNodeList GetAttributeNodes()
        {
            return base.GetAttributeNodes();
        }
        Borland.Vcl.IXMLNodeList Borland.Vcl.IXMLNode.GetAttributeNodes()
        {
            return GetAttributeNodes();
        }
        /// <summary>
        /// All child nodes of the body element, taken from ChildNodes. The typed indexer reads List
        /// instead.
        /// </summary>
        protected internal Borland.Vcl.IXMLNodeList GetChildNodes()
        {
            return base.GetChildNodes();
        }
        Borland.Vcl.IXMLNodeList Borland.Vcl.IXMLNode.GetChildNodes()
        {
            return GetChildNodes();
        }
        /// <summary>
        /// IndexOrName is a variant holding either a child position or a child name. The base class
        /// chooses the lookup from what it holds.
        /// </summary>
        [return: Borland.Vcl.OleVariant]
        protected internal System.Object GetChildValue([System.Runtime.InteropServices.In] [Borland.Vcl.OleVariant] System.Object IndexOrName)
        {
            return base.GetChildValue(IndexOrName);
        }
        System.Object Borland.Vcl.IXMLNode.GetChildValue(System.Object IndexOrName)
        {
            return GetChildValue(IndexOrName);
        }
        /// <summary>
        /// Collection this node belongs to, as reported by the base class.
        /// </summary>
        protected internal Borland.Vcl.IXMLNodeCollection GetCollection()
        {
            return base.GetCollection();
        }
        Borland.Vcl.IXMLNodeCollection Borland.Vcl.IXMLNode.GetCollection()
        {
            return GetCollection();
        }
        /// <summary>
        /// The DOM node this wrapper sits over, which is the node passed to the first constructor
        /// when that one was used.
        /// </summary>
        protected internal Borland.Vcl.IDOMNode GetDOMNode()
        {
            return base.GetDOMNode();
        }
        Borland.Vcl.IDOMNode Borland.Vcl.IXMLNode.GetDOMNode()
        {
            return GetDOMNode();
        }
        protected internal bool GetHasChildNodes()
        {
            return base.GetHasChildNodes();
        }
        bool Borland.Vcl.IXMLNode.GetHasChildNodes()
        {
            return GetHasChildNodes();
        }
        /// <summary>
        /// Whether the base class treats this element as a text-only element.
        /// </summary>
        protected internal bool GetIsTextElement()
        {
            return base.GetIsTextElement();
        }
        bool Borland.Vcl.IXMLNode.GetIsTextElement()
        {
            return GetIsTextElement();
        }
        protected internal System.String GetLocalName()
        {
            return base.GetLocalName();
        }
        System.String Borland.Vcl.IXMLNode.GetLocalName()
        {
            return GetLocalName();
        }
        protected internal System.String GetNamespaceURI()
        {
            return base.GetNamespaceURI();
        }
        System.String Borland.Vcl.IXMLNode.GetNamespaceURI()
        {
            return GetNamespaceURI();
        }
        /// <summary>
        /// Element name as held by the base node.
        /// </summary>
        protected internal System.String GetNodeName()
        {
            return base.GetNodeName();
        }
        System.String Borland.Vcl.IXMLNode.GetNodeName()
        {
            return GetNodeName();
        }
        protected internal Borland.Vcl.TNodeType GetNodeType()
        {
            return base.GetNodeType();
        }
        Borland.Vcl.TNodeType Borland.Vcl.IXMLNode.GetNodeType()
        {
            return GetNodeType();
        }
        /// <summary>
        /// Node value as a variant, from the base class.
        /// </summary>
        [return: Borland.Vcl.OleVariant]
        protected internal System.Object GetNodeValue()
        {
            return base.GetNodeValue();
        }
        System.Object Borland.Vcl.IXMLNode.GetNodeValue()
        {
            return GetNodeValue();
        }
        /// <summary>
        /// Owning XML document, the one linked in at construction.
        /// </summary>
        protected internal Borland.Vcl.IXMLDocument GetOwnerDocument()
        {
            return base.GetOwnerDocument();
        }
        Borland.Vcl.IXMLDocument Borland.Vcl.IXMLNode.GetOwnerDocument()
        {
            return GetOwnerDocument();
        }
        protected internal Borland.Vcl.IXMLNode GetParentNode()
        {
            return base.GetParentNode();
        }
        Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.GetParentNode()
        {
            return GetParentNode();
        }
        protected internal System.String GetPrefix()
        {
            return base.GetPrefix();
        }
        System.String Borland.Vcl.IXMLNode.GetPrefix()
        {
            return GetPrefix();
        }
        /// <summary>
        /// Read-only flag kept by the base class. SetReadOnly below changes it.
        /// </summary>
        protected internal bool GetReadOnly()
        {
            return base.GetReadOnly();
        }
        bool Borland.Vcl.IXMLNode.GetReadOnly()
        {
            return GetReadOnly();
        }
        /// <summary>
        /// Text content of the element, from the base class.
        /// </summary>
        protected internal System.String GetText()
        {
            return base.GetText();
        }
        System.String Borland.Vcl.IXMLNode.GetText()
        {
            return GetText();
        }
        /// <summary>
        /// Markup of this element and its children as produced by the base class. This shows what
        /// Add and Insert wrote.
        /// </summary>
        protected internal System.String GetXML()
        {
            return base.GetXML();
        }
        System.String Borland.Vcl.IXMLNode.GetXML()
        {
            return GetXML();
        }
        /// <summary>
        /// Value is a variant. TXMLTransunitType's Id and Resname setters convert their strings
        /// with OleVariantHelper.op_Implicit before making the same call.
        /// </summary>
        protected internal void SetAttribute([System.Runtime.InteropServices.In] System.String AttrName, [System.Runtime.InteropServices.In] [Borland.Vcl.OleVariant] System.Object Value){
            base.SetAttribute(AttrName, Value);
        }
        void Borland.Vcl.IXMLNode.SetAttribute(System.String AttrName, System.Object Value){
            SetAttribute(AttrName, Value);
        }
        /// <summary>
        /// Both arguments are variants, and IndexOrName selects the child by position or name as in
        /// GetChildValue.
        /// </summary>
        protected internal void SetChildValue([System.Runtime.InteropServices.In] [Borland.Vcl.OleVariant] System.Object IndexOrName, [System.Runtime.InteropServices.In] [Borland.Vcl.OleVariant] System.Object Value){
            base.SetChildValue(IndexOrName, Value);
        }
        void Borland.Vcl.IXMLNode.SetChildValue(System.Object IndexOrName, System.Object Value){
            SetChildValue(IndexOrName, Value);
        }
        /// <summary>
        /// Stores Value as this node's value through the base class.
        /// </summary>
        protected internal void SetNodeValue([System.Runtime.InteropServices.In] [Borland.Vcl.OleVariant] System.Object Value){
            base.SetNodeValue(Value);
        }
        void Borland.Vcl.IXMLNode.SetNodeValue(System.Object Value){
            SetNodeValue(Value);
        }
        /// <summary>
        /// Sets the flag that GetReadOnly returns.
        /// </summary>
        protected internal void SetReadOnly([System.Runtime.InteropServices.In] bool Value){
            base.SetReadOnly(Value);
        }
        void Borland.Vcl.IXMLNode.SetReadOnly(bool Value){
            SetReadOnly(Value);
        }
        /// <summary>
        /// Replaces the element's text through the base class.
        /// </summary>
        protected internal void SetText([System.Runtime.InteropServices.In] System.String Value){
            base.SetText(Value);
        }
        void Borland.Vcl.IXMLNode.SetText(System.String Value){
            SetText(Value);
        }
        /// <summary>
        /// Adds a child element named TagName at Index, and the default -1 appends. The tag is
        /// whatever the caller passes, unlike Add and Insert, which always use ItemTag.
        /// </summary>
        protected internal Borland.Vcl.IXMLNode AddChild([System.Runtime.InteropServices.In] System.String TagName, [System.Runtime.InteropServices.DefaultParameterValue(-1)] int Index)
        {
            return base.AddChild(TagName, Index);
        }
        Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.AddChild(System.String TagName, int Index)
        {
            return AddChild(TagName, Index);
        }
        /// <summary>
        /// This namespace-aware overload has no protected internal twin and calls the base
        /// directly. GenPrefix defaults to false and Index to -1.
        /// </summary>
        Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.AddChild([System.Runtime.InteropServices.In] System.String TagName, [System.Runtime.InteropServices.In] System.String NamespaceURI, [System.Runtime.InteropServices.DefaultParameterValue(false)] bool GenPrefix, [System.Runtime.InteropServices.DefaultParameterValue(-1)] int Index)
        {
            return base.AddChild(TagName, NamespaceURI, GenPrefix, Index);
        }
        /// <summary>
        /// Deep selects whether descendants are copied along with the node. The copy comes from the
        /// base class.
        /// </summary>
        protected internal Borland.Vcl.IXMLNode CloneNode(bool Deep)
        {
            return base.CloneNode(Deep);
        }
        Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.CloneNode(bool Deep)
        {
            return CloneNode(Deep);
        }
        /// <summary>
        /// Declares Prefix for URI on this element through the base class.
        /// </summary>
        protected internal void DeclareNamespace([System.Runtime.InteropServices.In] System.String Prefix, [System.Runtime.InteropServices.In] System.String URI){
            base.DeclareNamespace(Prefix, URI);
        }
        void Borland.Vcl.IXMLNode.DeclareNamespace(System.String Prefix, System.String URI){
            DeclareNamespace(Prefix, URI);
        }
        /// <summary>
        /// Looks up the namespace URI for a tag or prefix, starting from this node.
        /// </summary>
        protected internal System.String FindNamespaceURI([System.Runtime.InteropServices.In] System.String TagOrPrefix)
        {
            return base.FindNamespaceURI(TagOrPrefix);
        }
        System.String Borland.Vcl.IXMLNode.FindNamespaceURI(System.String TagOrPrefix)
        {
            return FindNamespaceURI(TagOrPrefix);
        }
        /// <summary>
        /// Finds the node that declares NamespaceURI, as located by the base class.
        /// </summary>
        protected internal Borland.Vcl.IXMLNode FindNamespaceDecl([System.Runtime.InteropServices.In] System.String NamespaceURI)
        {
            return base.FindNamespaceDecl(NamespaceURI);
        }
        Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.FindNamespaceDecl(System.String NamespaceURI)
        {
            return FindNamespaceDecl(NamespaceURI);
        }
        /// <summary>
        /// Namespace-qualified attribute read, returned as a variant like GetAttribute.
        /// </summary>
        [return: Borland.Vcl.OleVariant]
        protected internal System.Object GetAttributeNS([System.Runtime.InteropServices.In] System.String AttrName, [System.Runtime.InteropServices.In] System.String NamespaceURI)
        {
            return base.GetAttributeNS(AttrName, NamespaceURI);
        }
        System.Object Borland.Vcl.IXMLNode.GetAttributeNS(System.String AttrName, System.String NamespaceURI)
        {
            return GetAttributeNS(AttrName, NamespaceURI);
        }
        /// <summary>
        /// Name-only check. The two-argument form below also matches NamespaceURI and calls the
        /// base directly.
        /// </summary>
        protected internal bool HasAttribute([System.Runtime.InteropServices.In] System.String Name)
        {
            return base.HasAttribute(Name);
        }
        bool Borland.Vcl.IXMLNode.HasAttribute(System.String Name)
        {
            return HasAttribute(Name);
        }
        /// <summary>
        /// No protected internal twin, so this goes straight to the base overload.
        /// </summary>
        bool Borland.Vcl.IXMLNode.HasAttribute([System.Runtime.InteropServices.In] System.String Name, [System.Runtime.InteropServices.In] System.String NamespaceURI)
        {
            return base.HasAttribute(Name, NamespaceURI);
        }
        /// <summary>
        /// Next node after this one among the parent's children, from the base class.
        /// </summary>
        protected internal Borland.Vcl.IXMLNode NextSibling()
        {
            return base.NextSibling();
        }
        Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.NextSibling()
        {
            return NextSibling();
        }
        protected internal void Normalize(){
            base.Normalize();
        }
        void Borland.Vcl.IXMLNode.Normalize(){
            Normalize();
        }
        /// <summary>
        /// Previous node among the parent's children, from the base class.
        /// </summary>
        protected internal Borland.Vcl.IXMLNode PreviousSibling()
        {
            return base.PreviousSibling();
        }
        Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.PreviousSibling()
        {
            return PreviousSibling();
        }
        /// <summary>
        /// Asks the base class to bring the wrapper back in line with its DOM node.
        /// </summary>
        protected internal void Resync(){
            base.Resync();
        }
        void Borland.Vcl.IXMLNode.Resync(){
            Resync();
        }
        /// <summary>
        /// Namespace-qualified attribute write, taking a variant value like SetAttribute.
        /// </summary>
        protected internal void SetAttributeNS([System.Runtime.InteropServices.In] System.String AttrName, [System.Runtime.InteropServices.In] System.String NamespaceURI, [System.Runtime.InteropServices.In] [Borland.Vcl.OleVariant] System.Object Value){
            base.SetAttributeNS(AttrName, NamespaceURI, Value);
        }
        void Borland.Vcl.IXMLNode.SetAttributeNS(System.String AttrName, System.String NamespaceURI, System.Object Value){
            SetAttributeNS(AttrName, NamespaceURI, Value);
        }
        /// <summary>
        /// Applies stylesheet to this node. The result lands in output, which is passed by ref so
        /// the base class can replace the caller's string.
        /// </summary>
        protected internal void TransformNode([System.Runtime.InteropServices.In] Borland.Vcl.IXMLNode stylesheet, ref System.String output){
            base.TransformNode(stylesheet, ref output);
        }
        /// <summary>
        /// This overload writes the transformation result into an XML document instead of a string,
        /// and it calls the base directly.
        /// </summary>
        void Borland.Vcl.IXMLNode.TransformNode([System.Runtime.InteropServices.In] Borland.Vcl.IXMLNode stylesheet, [System.Runtime.InteropServices.In] Borland.Vcl.IXMLDocument output){
            base.TransformNode(stylesheet, output);
        }
    }

    [Borland.Delphi.TUnitNameAttribute("XLIFF_XML")]
    public partial class TXMLTransunitType : Borland.Vcl.TXMLNode, IXMLTransUnitType, Borland.Vcl.IXMLNode
    {
        /// <summary>
        /// The trans-unit's id attribute. The getter reads it with
        /// XLIFF_XML.Units.XLIFF_XML.GetString from the attribute node list. The setter converts
        /// the string to a variant and stores it with SetAttribute, so reading and writing take
        /// different routes to the same attribute.
        /// </summary>
        System.String IXMLTransUnitType.Id
        {
            get
            {
                return XLIFF_XML.Units.XLIFF_XML.GetString(this.@AttributeNodes, "id");
            }
            set
            {
                SetAttribute("id", Borland.Vcl.OleVariantHelper.op_Implicit(value));
            }
        }
        
        /// <summary>
        /// Same shape as Id, for the resname attribute. Neither property goes through
        /// TLocalizationUtils, unlike Source and Target.
        /// </summary>
        System.String IXMLTransUnitType.Resname
        {
            get
            {
                return XLIFF_XML.Units.XLIFF_XML.GetString(this.@AttributeNodes, "resname");
            }
            set
            {
                SetAttribute("resname", Borland.Vcl.OleVariantHelper.op_Implicit(value));
            }
        }
        
        /// <summary>
        /// Text of the source child element. Reads pass the stored text through RestoreLowerAnsi.
        /// Writes pass the new value through ModifyLowerAnsi before SetNodeValue, so the XML holds
        /// the ModifyLowerAnsi form of the text. Writing the child node any other way, for example
        /// with SetChildValue, skips both calls.
        /// </summary>
        System.String IXMLTransUnitType.Source
        {
            get
            {
                return LocalizationUtilsUnit.TLocalizationUtils.RestoreLowerAnsi(XLIFF_XML.Units.XLIFF_XML.GetString(this.@ChildNodes, "source"));
            }
            set
            {
                // The string "source" is converted to a variant, so GetNode finds the child by
                // name rather than by position.
                this.@ChildNodes.GetNode(Borland.Vcl.OleVariantHelper.op_Implicit("source")).SetNodeValue(Borland.Vcl.OleVariantHelper.op_Implicit(LocalizationUtilsUnit.TLocalizationUtils.ModifyLowerAnsi(value)));
            }
        }
        
        /// <summary>
        /// Returns the prop-group child typed as IXMLPropGroupType. The cast depends on
        /// AfterConstruction registering TXMLPropgroupType for that tag. There is no setter, so
        /// callers edit the returned node in place.
        /// </summary>
        IXMLPropGroupType IXMLTransUnitType.Propgroup
        {
            get
            {
                return (IXMLPropGroupType)(System.Object)this.@ChildNodes.GetNode(Borland.Vcl.OleVariantHelper.op_Implicit("prop-group"));
            }
        }
        
        /// <summary>
        /// Mirrors Source for the target child. A value set here and read back goes through
        /// ModifyLowerAnsi and then RestoreLowerAnsi.
        /// </summary>
        System.String IXMLTransUnitType.Target
        {
            get
            {
                return LocalizationUtilsUnit.TLocalizationUtils.RestoreLowerAnsi(XLIFF_XML.Units.XLIFF_XML.GetString(this.@ChildNodes, "target"));
            }
            set
            {
                // Looks up the target child by name in the same way the Source setter does.
                this.@ChildNodes.GetNode(Borland.Vcl.OleVariantHelper.op_Implicit("target")).SetNodeValue(Borland.Vcl.OleVariantHelper.op_Implicit(LocalizationUtilsUnit.TLocalizationUtils.ModifyLowerAnsi(value)));
            }
        }
        
        /// <summary>
        /// Only prop-group is registered as a typed child. Source and target are not registered,
        /// and the properties above read and write them as text by name.
        /// </summary>
        public override void AfterConstruction()
        {
            RegisterChildNode("prop-group", TXMLPropgroupType.@MetaTXMLPropgroupType.@Instance, "");
            base.AfterConstruction();
        }
        
        /// <summary>
        /// Wraps an existing DOM node inside its parent and document, and the base constructor does
        /// all the work.
        /// </summary>
        public TXMLTransunitType([System.Runtime.InteropServices.In] Borland.Vcl.IDOMNode ADOMNode, [System.Runtime.InteropServices.In] Borland.Vcl.TXMLNode AParentNode, [System.Runtime.InteropServices.In] Borland.Vcl.TXMLDocument OwnerDoc) : base(ADOMNode, AParentNode, OwnerDoc)
        {
        }

        
        /// <summary>
        /// Hosted form, matching TXMLBodyType's. HostNode and the second argument go straight to
        /// the base.
        /// </summary>
        [Borland.Delphi.TIdentifierAttribute("CreateHosted")]
        public TXMLTransunitType(Borland.Vcl.TXMLNode HostNode, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue(Borland.Vcl.TXMLNode.__n067d0dea821bcc8cf9e4e63a.Default)] Borland.Vcl.TXMLNode.__n067d0dea821bcc8cf9e4e63a @as) : base(HostNode, @as)
        {
        }
        /// <summary>
        /// The members from here to the end repeat the forwarding pattern from TXMLBodyType. This
        /// class derives from TXMLNode rather than TXMLNodeCollection, so it has no count, delete
        /// or item members.
        /// </summary>
        [return: Borland.Vcl.OleVariant]
        protected internal System.Object GetAttribute([System.Runtime.InteropServices.In] System.String AttrName)
        {
            return base.GetAttribute(AttrName);
        }
        System.Object Borland.Vcl.IXMLNode.GetAttribute(System.String AttrName)
        {
            return GetAttribute(AttrName);
        }
        /// <summary>
        /// The list that the Id and Resname getters pass to GetString.
        /// </summary>
        protected internal Borland.Vcl.IXMLNodeList GetAttributeNodes()
        {
            return base.GetAttributeNodes();
        }
        Borland.Vcl.IXMLNodeList Borland.Vcl.IXMLNode.GetAttributeNodes()
        {
            return GetAttributeNodes();
        }
        /// <summary>
        /// The list in which Source, Target and Propgroup look up their children by name.
        /// </summary>
        protected internal Borland.Vcl.IXMLNodeList GetChildNodes()
        {
            return base.GetChildNodes();
        }
        Borland.Vcl.IXMLNodeList Borland.Vcl.IXMLNode.GetChildNodes()
        {
            return GetChildNodes();
        }
        /// <summary>
        /// A name such as "source" returns the value through the base class, without the
        /// RestoreLowerAnsi step that the Source property applies.
        /// </summary>
        [return: Borland.Vcl.OleVariant]
        protected internal System.Object GetChildValue([System.Runtime.InteropServices.In] [Borland.Vcl.OleVariant] System.Object IndexOrName)
        {
            return base.GetChildValue(IndexOrName);
        }
        System.Object Borland.Vcl.IXMLNode.GetChildValue(System.Object IndexOrName)
        {
            return GetChildValue(IndexOrName);
        }
        protected internal Borland.Vcl.IXMLNodeCollection GetCollection()
        {
            return base.GetCollection();
        }
        Borland.Vcl.IXMLNodeCollection Borland.Vcl.IXMLNode.GetCollection()
        {
            return GetCollection();
        }
        /// <summary>
        /// Underlying DOM node, the one given to the first constructor when that one was used.
        /// </summary>
        protected internal Borland.Vcl.IDOMNode GetDOMNode()
        {
            return base.GetDOMNode();
        }
        Borland.Vcl.IDOMNode Borland.Vcl.IXMLNode.GetDOMNode()
        {
            return GetDOMNode();
        }
        protected internal bool GetHasChildNodes()
        {
            return base.GetHasChildNodes();
        }
        bool Borland.Vcl.IXMLNode.GetHasChildNodes()
        {
            return GetHasChildNodes();
        }
        protected internal bool GetIsTextElement()
        {
            return base.GetIsTextElement();
        }
        bool Borland.Vcl.IXMLNode.GetIsTextElement()
        {
            return GetIsTextElement();
        }
        protected internal System.String GetLocalName()
        {
            return base.GetLocalName();
        }
        System.String Borland.Vcl.IXMLNode.GetLocalName()
        {
            return GetLocalName();
        }
        protected internal System.String GetNamespaceURI()
        {
            return base.GetNamespaceURI();
        }
        System.String Borland.Vcl.IXMLNode.GetNamespaceURI()
        {
            return GetNamespaceURI();
        }
        protected internal System.String GetNodeName()
        {
            return base.GetNodeName();
        }
        System.String Borland.Vcl.IXMLNode.GetNodeName()
        {
            return GetNodeName();
        }
        protected internal Borland.Vcl.TNodeType GetNodeType()
        {
            return base.GetNodeType();
        }
        Borland.Vcl.TNodeType Borland.Vcl.IXMLNode.GetNodeType()
        {
            return GetNodeType();
        }
        [return: Borland.Vcl.OleVariant]
        protected internal System.Object GetNodeValue()
        {
            return base.GetNodeValue();
        }
        System.Object Borland.Vcl.IXMLNode.GetNodeValue()
        {
            return GetNodeValue();
        }
        protected internal Borland.Vcl.IXMLDocument GetOwnerDocument()
        {
            return base.GetOwnerDocument();
        }
        Borland.Vcl.IXMLDocument Borland.Vcl.IXMLNode.GetOwnerDocument()
        {
            return GetOwnerDocument();
        }
        /// <summary>
        /// For a trans-unit created through the body collection's Add or Insert, the parent is that
        /// body element.
        /// </summary>
        protected internal Borland.Vcl.IXMLNode GetParentNode()
        {
            return base.GetParentNode();
        }
        Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.GetParentNode()
        {
            return GetParentNode();
        }
        protected internal System.String GetPrefix()
        {
            return base.GetPrefix();
        }
        System.String Borland.Vcl.IXMLNode.GetPrefix()
        {
            return GetPrefix();
        }
        protected internal bool GetReadOnly()
        {
            return base.GetReadOnly();
        }
        bool Borland.Vcl.IXMLNode.GetReadOnly()
        {
            return GetReadOnly();
        }
        /// <summary>
        /// Text content of the trans-unit element as the base class reports it, with no
        /// TLocalizationUtils call.
        /// </summary>
        protected internal System.String GetText()
        {
            return base.GetText();
        }
        System.String Borland.Vcl.IXMLNode.GetText()
        {
            return GetText();
        }
        /// <summary>
        /// Markup of the trans-unit, including the source and target text in its stored
        /// ModifyLowerAnsi form.
        /// </summary>
        protected internal System.String GetXML()
        {
            return base.GetXML();
        }
        System.String Borland.Vcl.IXMLNode.GetXML()
        {
            return GetXML();
        }
        /// <summary>
        /// The Id and Resname setters call this with the attribute names id and resname.
        /// </summary>
        protected internal void SetAttribute([System.Runtime.InteropServices.In] System.String AttrName, [System.Runtime.InteropServices.In] [Borland.Vcl.OleVariant] System.Object Value){
            base.SetAttribute(AttrName, Value);
        }
        void Borland.Vcl.IXMLNode.SetAttribute(System.String AttrName, System.Object Value){
            SetAttribute(AttrName, Value);
        }
        /// <summary>
        /// Setting source or target here stores Value as given, without the ModifyLowerAnsi step
        /// the properties apply.
        /// </summary>
        protected internal void SetChildValue([System.Runtime.InteropServices.In] [Borland.Vcl.OleVariant] System.Object IndexOrName, [System.Runtime.InteropServices.In] [Borland.Vcl.OleVariant] System.Object Value){
            base.SetChildValue(IndexOrName, Value);
        }
        void Borland.Vcl.IXMLNode.SetChildValue(System.Object IndexOrName, System.Object Value){
            SetChildValue(IndexOrName, Value);
        }
        /// <summary>
        /// Sets this element's own value, not the value of the source or target child.
        /// </summary>
        protected internal void SetNodeValue([System.Runtime.InteropServices.In] [Borland.Vcl.OleVariant] System.Object Value){
            base.SetNodeValue(Value);
        }
        void Borland.Vcl.IXMLNode.SetNodeValue(System.Object Value){
            SetNodeValue(Value);
        }
        protected internal void SetReadOnly([System.Runtime.InteropServices.In] bool Value){
            base.SetReadOnly(Value);
        }
        void Borland.Vcl.IXMLNode.SetReadOnly(bool Value){
            SetReadOnly(Value);
        }
        protected internal void SetText([System.Runtime.InteropServices.In] System.String Value){
            base.SetText(Value);
        }
        void Borland.Vcl.IXMLNode.SetText(System.String Value){
            SetText(Value);
        }
        /// <summary>
        /// Adds a child named TagName, and the default Index of -1 appends it. A child added with
        /// the tag source, target or prop-group can then be found by the matching property's name
        /// lookup.
        /// </summary>
        protected internal Borland.Vcl.IXMLNode AddChild([System.Runtime.InteropServices.In] System.String TagName, [System.Runtime.InteropServices.DefaultParameterValue(-1)] int Index)
        {
            return base.AddChild(TagName, Index);
        }
        Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.AddChild(System.String TagName, int Index)
        {
            return AddChild(TagName, Index);
        }
        Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.AddChild([System.Runtime.InteropServices.In] System.String TagName, [System.Runtime.InteropServices.In] System.String NamespaceURI, [System.Runtime.InteropServices.DefaultParameterValue(false)] bool GenPrefix, [System.Runtime.InteropServices.DefaultParameterValue(-1)] int Index)
        {
            return base.AddChild(TagName, NamespaceURI, GenPrefix, Index);
        }
        /// <summary>
        /// A deep clone also copies the source, target and prop-group children, with their text in
        /// the stored form.
        /// </summary>
        protected internal Borland.Vcl.IXMLNode CloneNode(bool Deep)
        {
            return base.CloneNode(Deep);
        }
        Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.CloneNode(bool Deep)
        {
            return CloneNode(Deep);
        }
        protected internal void DeclareNamespace([System.Runtime.InteropServices.In] System.String Prefix, [System.Runtime.InteropServices.In] System.String URI){
            base.DeclareNamespace(Prefix, URI);
        }
        void Borland.Vcl.IXMLNode.DeclareNamespace(System.String Prefix, System.String URI){
            DeclareNamespace(Prefix, URI);
        }
        protected internal System.String FindNamespaceURI([System.Runtime.InteropServices.In] System.String TagOrPrefix)
        {
            return base.FindNamespaceURI(TagOrPrefix);
        }
        System.String Borland.Vcl.IXMLNode.FindNamespaceURI(System.String TagOrPrefix)
        {
            return FindNamespaceURI(TagOrPrefix);
        }
        protected internal Borland.Vcl.IXMLNode FindNamespaceDecl([System.Runtime.InteropServices.In] System.String NamespaceURI)
        {
            return base.FindNamespaceDecl(NamespaceURI);
        }
        Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.FindNamespaceDecl(System.String NamespaceURI)
        {
            return FindNamespaceDecl(NamespaceURI);
        }
        [return: Borland.Vcl.OleVariant]
        protected internal System.Object GetAttributeNS([System.Runtime.InteropServices.In] System.String AttrName, [System.Runtime.InteropServices.In] System.String NamespaceURI)
        {
            return base.GetAttributeNS(AttrName, NamespaceURI);
        }
        System.Object Borland.Vcl.IXMLNode.GetAttributeNS(System.String AttrName, System.String NamespaceURI)
        {
            return GetAttributeNS(AttrName, NamespaceURI);
        }
        /// <summary>
        /// Reports whether an id or resname attribute exists, without going through the GetString
        /// call that the Id and Resname getters use.
        /// </summary>
        protected internal bool HasAttribute([System.Runtime.InteropServices.In] System.String Name)
        {
            return base.HasAttribute(Name);
        }
        bool Borland.Vcl.IXMLNode.HasAttribute(System.String Name)
        {
            return HasAttribute(Name);
        }
        /// <summary>
        /// Namespace-aware check that calls the base directly, as in TXMLBodyType.
        /// </summary>
        bool Borland.Vcl.IXMLNode.HasAttribute([System.Runtime.InteropServices.In] System.String Name, [System.Runtime.InteropServices.In] System.String NamespaceURI)
        {
            return base.HasAttribute(Name, NamespaceURI);
        }
        /// <summary>
        /// Next sibling, which for items of a body may be another trans-unit.
        /// </summary>
        protected internal Borland.Vcl.IXMLNode NextSibling()
        {
            return base.NextSibling();
        }
        Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.NextSibling()
        {
            return NextSibling();
        }
        protected internal void Normalize(){
            base.Normalize();
        }
        void Borland.Vcl.IXMLNode.Normalize(){
            Normalize();
        }
        /// <summary>
        /// Previous sibling among the parent's children, from the base class.
        /// </summary>
        protected internal Borland.Vcl.IXMLNode PreviousSibling()
        {
            return base.PreviousSibling();
        }
        Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.PreviousSibling()
        {
            return PreviousSibling();
        }
        /// <summary>
        /// Brings the wrapper back in line with its DOM node through the base class.
        /// </summary>
        protected internal void Resync(){
            base.Resync();
        }
        void Borland.Vcl.IXMLNode.Resync(){
            Resync();
        }
        /// <summary>
        /// Namespace-qualified attribute write. The Id and Resname setters use the plain
        /// SetAttribute instead.
        /// </summary>
        protected internal void SetAttributeNS([System.Runtime.InteropServices.In] System.String AttrName, [System.Runtime.InteropServices.In] System.String NamespaceURI, [System.Runtime.InteropServices.In] [Borland.Vcl.OleVariant] System.Object Value){
            base.SetAttributeNS(AttrName, NamespaceURI, Value);
        }
        void Borland.Vcl.IXMLNode.SetAttributeNS(System.String AttrName, System.String NamespaceURI, System.Object Value){
            SetAttributeNS(AttrName, NamespaceURI, Value);
        }
        /// <summary>
        /// String-output transformation, where output is replaced by the base class through ref.
        /// </summary>
        protected internal void TransformNode([System.Runtime.InteropServices.In] Borland.Vcl.IXMLNode stylesheet, ref System.String output){
            base.TransformNode(stylesheet, ref output);
        }
        /// <summary>
        /// Document-output transformation, forwarded straight to the base.
        /// </summary>
        void Borland.Vcl.IXMLNode.TransformNode([System.Runtime.InteropServices.In] Borland.Vcl.IXMLNode stylesheet, [System.Runtime.InteropServices.In] Borland.Vcl.IXMLDocument output){
            base.TransformNode(stylesheet, output);
        }
    }
}
