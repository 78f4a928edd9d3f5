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
        IXMLTransUnitType IXMLBodyType.this[int Index]
        {
            get
            {
                // The int index is turned into an OleVariant before it goes to GetNode, because
                // the node list looks items up by variant key (a number or a name).
                IXMLTransUnitType @result = (IXMLTransUnitType)(System.Object)this.@List.GetNode((System.Object)Borland.Vcl.OleVariantHelper.op_Implicit(Index));
                return @result;
            }
        }
        /// <summary>
        /// Appends a new trans-unit entry after the existing ones; -1 is the index AddItem takes to
        /// mean the end of the list.
        /// </summary>
        protected internal IXMLTransUnitType Add()
        {
            // AddItem builds the node from the ItemTag and ItemInterface set in AfterConstruction;
            // the cast fails if those settings are changed.
            IXMLTransUnitType @result = (IXMLTransUnitType)(System.Object)(this.AddItem(-1));
            return @result;
        }
        IXMLTransUnitType IXMLBodyType.Add()
        {
            IXMLTransUnitType @result = Add();
            return @result;
        }
        /// <summary>
        /// Creates a new trans-unit entry at Index and shifts the entries that follow it; the same
        /// AddItem call as Add, but given a position.
        /// </summary>
        protected internal IXMLTransUnitType Insert([System.Runtime.InteropServices.In] int Index)
        {
            IXMLTransUnitType @result = (IXMLTransUnitType)(System.Object)(this.AddItem(Index));
            return @result;
        }
        IXMLTransUnitType IXMLBodyType.Insert(int Index)
        {
            IXMLTransUnitType @result = Insert(Index);
            return @result;
        }
        
        public override void AfterConstruction()
        {
            // The trans-unit element is registered with its node class before ItemTag and
            // ItemInterface are set, and all three are set before base.AfterConstruction, so that
            // entries the base collection builds are typed and can be cast to IXMLTransUnitType.
            RegisterChildNode("trans-unit", (Borland.Vcl.TXMLNode.__n17bedd6b75175d1b5022f6ee)TXMLTransunitType.@MetaTXMLTransunitType.@Instance, "");
            // ItemTag decides which child elements count as items of this collection; only
            // trans-unit children are indexed, counted, added and inserted.
            ItemTag = "trans-unit";
            // ItemInterface is taken from the same class that was registered for trans-unit, so
            // that items created by AddItem support the interface that Add and Insert cast to.
            ItemInterface = Borland.Vcl.TXMLNode.ClassInfo((Borland.Vcl.TXMLNode.__n17bedd6b75175d1b5022f6ee)TXMLTransunitType.@MetaTXMLTransunitType.@Instance);
            base.AfterConstruction();
        }
        
        /// <summary>
        /// Constructor that wraps an existing DOM node; it adds nothing of its own, and the child
        /// typing comes from AfterConstruction.
        /// </summary>
        public TXMLBodyType([System.Runtime.InteropServices.In] Borland.Vcl.IDOMNode ADOMNode, [System.Runtime.InteropServices.In] Borland.Vcl.TXMLNode AParentNode, [System.Runtime.InteropServices.In] Borland.Vcl.TXMLDocument OwnerDoc) : base(ADOMNode, AParentNode, OwnerDoc)
        {
        }

        
        /// <summary>
        /// Hosted constructor, passed on unchanged to the base class.
        /// </summary>
        [Borland.Delphi.TIdentifierAttribute("CreateHosted")]
        public TXMLBodyType(Borland.Vcl.TXMLNode HostNode, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue((Borland.Vcl.TXMLNode.__n067d0dea821bcc8cf9e4e63a)0)] Borland.Vcl.TXMLNode.__n067d0dea821bcc8cf9e4e63a @as) : base(HostNode, @as)
        {
        }
        /// <summary>
        /// Counts only the trans-unit children, since ItemTag limits the collection to those
        /// elements.
        /// </summary>
        protected internal int GetCount()
        {
            int @result = base.GetCount();
            return @result;
        }
        int Borland.Vcl.IXMLNodeCollection.GetCount()
        {
            int @result = GetCount();
            return @result;
        }
        protected internal Borland.Vcl.IXMLNode GetNode(int Index)
        {
            Borland.Vcl.IXMLNode @result = base.GetNode(Index);
            return @result;
        }
        Borland.Vcl.IXMLNode Borland.Vcl.IXMLNodeCollection.GetNode(int Index)
        {
            Borland.Vcl.IXMLNode @result = GetNode(Index);
            return @result;
        }
        protected internal void Clear(){
            base.Clear();
        }
        void Borland.Vcl.IXMLNodeCollection.Clear(){
            Clear();
        }
        /// <summary>
        /// Removes the entry at Index; the entries after it move down by one.
        /// </summary>
        protected internal void Delete(int Index){
            base.Delete(Index);
        }
        void Borland.Vcl.IXMLNodeCollection.Delete(int Index){
            Delete(Index);
        }
        /// <summary>
        /// Returns the base Remove result for AItem.
        /// </summary>
        protected internal int Remove([System.Runtime.InteropServices.In] Borland.Vcl.IXMLNode AItem)
        {
            int @result = base.Remove(AItem);
            return @result;
        }
        int Borland.Vcl.IXMLNodeCollection.Remove(Borland.Vcl.IXMLNode AItem)
        {
            int @result = Remove(AItem);
            return @result;
        }
        [return: Borland.Vcl.OleVariant]
        protected internal System.Object GetAttribute([System.Runtime.InteropServices.In] System.String AttrName)
        {
            System.Object @result = base.GetAttribute(AttrName);
            return @result;
        }
        System.Object Borland.Vcl.IXMLNode.GetAttribute(System.String AttrName)
        {
            System.Object @result = GetAttribute(AttrName);
            return @result;
        }
        protected internal Borland.Vcl.IXMLNodeList GetAttributeNodes()
        {
            Borland.Vcl.IXMLNodeList @result = base.GetAttributeNodes();
            return @result;
        }
        Borland.Vcl.IXMLNodeList Borland.Vcl.IXMLNode.GetAttributeNodes()
        {
            Borland.Vcl.IXMLNodeList @result = GetAttributeNodes();
            return @result;
        }
        protected internal Borland.Vcl.IXMLNodeList GetChildNodes()
        {
            Borland.Vcl.IXMLNodeList @result = base.GetChildNodes();
            return @result;
        }
        Borland.Vcl.IXMLNodeList Borland.Vcl.IXMLNode.GetChildNodes()
        {
            Borland.Vcl.IXMLNodeList @result = GetChildNodes();
            return @result;
        }
        [return: Borland.Vcl.OleVariant]
        protected internal System.Object GetChildValue([System.Runtime.InteropServices.In] [Borland.Vcl.OleVariant] System.Object IndexOrName)
        {
            System.Object @result = base.GetChildValue(IndexOrName);
            return @result;
        }
        System.Object Borland.Vcl.IXMLNode.GetChildValue(System.Object IndexOrName)
        {
            System.Object @result = GetChildValue(IndexOrName);
            return @result;
        }
        protected internal Borland.Vcl.IXMLNodeCollection GetCollection()
        {
            Borland.Vcl.IXMLNodeCollection @result = base.GetCollection();
            return @result;
        }
        Borland.Vcl.IXMLNodeCollection Borland.Vcl.IXMLNode.GetCollection()
        {
            Borland.Vcl.IXMLNodeCollection @result = GetCollection();
            return @result;
        }
        protected internal Borland.Vcl.IDOMNode GetDOMNode()
        {
            Borland.Vcl.IDOMNode @result = base.GetDOMNode();
            return @result;
        }
        Borland.Vcl.IDOMNode Borland.Vcl.IXMLNode.GetDOMNode()
        {
            Borland.Vcl.IDOMNode @result = GetDOMNode();
            return @result;
        }
        protected internal bool GetHasChildNodes()
        {
            bool @result = base.GetHasChildNodes();
            return @result;
        }
        bool Borland.Vcl.IXMLNode.GetHasChildNodes()
        {
            bool @result = GetHasChildNodes();
            return @result;
        }
        protected internal bool GetIsTextElement()
        {
            bool @result = base.GetIsTextElement();
            return @result;
        }
        bool Borland.Vcl.IXMLNode.GetIsTextElement()
        {
            bool @result = GetIsTextElement();
            return @result;
        }
        protected internal System.String GetLocalName()
        {
            System.String @result = base.GetLocalName();
            return @result;
        }
        System.String Borland.Vcl.IXMLNode.GetLocalName()
        {
            System.String @result = GetLocalName();
            return @result;
        }
        protected internal System.String GetNamespaceURI()
        {
            System.String @result = base.GetNamespaceURI();
            return @result;
        }
        System.String Borland.Vcl.IXMLNode.GetNamespaceURI()
        {
            System.String @result = GetNamespaceURI();
            return @result;
        }
        protected internal System.String GetNodeName()
        {
            System.String @result = base.GetNodeName();
            return @result;
        }
        System.String Borland.Vcl.IXMLNode.GetNodeName()
        {
            System.String @result = GetNodeName();
            return @result;
        }
        protected internal Borland.Vcl.TNodeType GetNodeType()
        {
            Borland.Vcl.TNodeType @result = base.GetNodeType();
            return @result;
        }
        Borland.Vcl.TNodeType Borland.Vcl.IXMLNode.GetNodeType()
        {
            Borland.Vcl.TNodeType @result = GetNodeType();
            return @result;
        }
        [return: Borland.Vcl.OleVariant]
        protected internal System.Object GetNodeValue()
        {
            System.Object @result = base.GetNodeValue();
            return @result;
        }
        System.Object Borland.Vcl.IXMLNode.GetNodeValue()
        {
            System.Object @result = GetNodeValue();
            return @result;
        }
        protected internal Borland.Vcl.IXMLDocument GetOwnerDocument()
        {
            Borland.Vcl.IXMLDocument @result = base.GetOwnerDocument();
            return @result;
        }
        Borland.Vcl.IXMLDocument Borland.Vcl.IXMLNode.GetOwnerDocument()
        {
            Borland.Vcl.IXMLDocument @result = GetOwnerDocument();
            return @result;
        }
        protected internal Borland.Vcl.IXMLNode GetParentNode()
        {
            Borland.Vcl.IXMLNode @result = base.GetParentNode();
            return @result;
        }
        Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.GetParentNode()
        {
            Borland.Vcl.IXMLNode @result = GetParentNode();
            return @result;
        }
        protected internal System.String GetPrefix()
        {
            System.String @result = base.GetPrefix();
            return @result;
        }
        System.String Borland.Vcl.IXMLNode.GetPrefix()
        {
            System.String @result = GetPrefix();
            return @result;
        }
        protected internal bool GetReadOnly()
        {
            bool @result = base.GetReadOnly();
            return @result;
        }
        bool Borland.Vcl.IXMLNode.GetReadOnly()
        {
            bool @result = GetReadOnly();
            return @result;
        }
        protected internal System.String GetText()
        {
            System.String @result = base.GetText();
            return @result;
        }
        System.String Borland.Vcl.IXMLNode.GetText()
        {
            System.String @result = GetText();
            return @result;
        }
        protected internal System.String GetXML()
        {
            System.String @result = base.GetXML();
            return @result;
        }
        System.String Borland.Vcl.IXMLNode.GetXML()
        {
            System.String @result = GetXML();
            return @result;
        }
        protected internal void SetAttribute([System.Runtime.InteropServices.In] System.String AttrName, [System.Runtime.InteropServices.In] [Borland.Vcl.OleVariant] System.Object Value){
            base.SetAttribute(AttrName, Value);
        }
        void Borland.Vcl.IXMLNode.SetAttribute(System.String AttrName, System.Object Value){
            SetAttribute(AttrName, Value);
        }
        protected internal void SetChildValue([System.Runtime.InteropServices.In] [Borland.Vcl.OleVariant] System.Object IndexOrName, [System.Runtime.InteropServices.In] [Borland.Vcl.OleVariant] System.Object Value){
            base.SetChildValue(IndexOrName, Value);
        }
        void Borland.Vcl.IXMLNode.SetChildValue(System.Object IndexOrName, System.Object Value){
            SetChildValue(IndexOrName, Value);
        }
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
        protected internal Borland.Vcl.IXMLNode AddChild([System.Runtime.InteropServices.In] System.String TagName, [System.Runtime.InteropServices.DefaultParameterValue(-1)] int Index)
        {
            Borland.Vcl.IXMLNode @result = base.AddChild(TagName, Index);
            return @result;
        }
        Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.AddChild(System.String TagName, int Index)
        {
            Borland.Vcl.IXMLNode @result = AddChild(TagName, Index);
            return @result;
        }
        Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.AddChild([System.Runtime.InteropServices.In] System.String TagName, [System.Runtime.InteropServices.In] System.String NamespaceURI, [System.Runtime.InteropServices.DefaultParameterValue(false)] bool GenPrefix, [System.Runtime.InteropServices.DefaultParameterValue(-1)] int Index)
        {
            Borland.Vcl.IXMLNode @result = base.AddChild(TagName, NamespaceURI, GenPrefix, Index);
            return @result;
        }
        protected internal Borland.Vcl.IXMLNode CloneNode(bool Deep)
        {
            Borland.Vcl.IXMLNode @result = base.CloneNode(Deep);
            return @result;
        }
        Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.CloneNode(bool Deep)
        {
            Borland.Vcl.IXMLNode @result = CloneNode(Deep);
            return @result;
        }
        protected internal void DeclareNamespace([System.Runtime.InteropServices.In] System.String Prefix, [System.Runtime.InteropServices.In] System.String URI){
            base.DeclareNamespace(Prefix, URI);
        }
        void Borland.Vcl.IXMLNode.DeclareNamespace(System.String Prefix, System.String URI){
            DeclareNamespace(Prefix, URI);
        }
        protected internal System.String FindNamespaceURI([System.Runtime.InteropServices.In] System.String TagOrPrefix)
        {
            System.String @result = base.FindNamespaceURI(TagOrPrefix);
            return @result;
        }
        System.String Borland.Vcl.IXMLNode.FindNamespaceURI(System.String TagOrPrefix)
        {
            System.String @result = FindNamespaceURI(TagOrPrefix);
            return @result;
        }
        protected internal Borland.Vcl.IXMLNode FindNamespaceDecl([System.Runtime.InteropServices.In] System.String NamespaceURI)
        {
            Borland.Vcl.IXMLNode @result = base.FindNamespaceDecl(NamespaceURI);
            return @result;
        }
        Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.FindNamespaceDecl(System.String NamespaceURI)
        {
            Borland.Vcl.IXMLNode @result = FindNamespaceDecl(NamespaceURI);
            return @result;
        }
        [return: Borland.Vcl.OleVariant]
        protected internal System.Object GetAttributeNS([System.Runtime.InteropServices.In] System.String AttrName, [System.Runtime.InteropServices.In] System.String NamespaceURI)
        {
            System.Object @result = base.GetAttributeNS(AttrName, NamespaceURI);
            return @result;
        }
        System.Object Borland.Vcl.IXMLNode.GetAttributeNS(System.String AttrName, System.String NamespaceURI)
        {
            System.Object @result = GetAttributeNS(AttrName, NamespaceURI);
            return @result;
        }
        protected internal bool HasAttribute([System.Runtime.InteropServices.In] System.String Name)
        {
            bool @result = base.HasAttribute(Name);
            return @result;
        }
        bool Borland.Vcl.IXMLNode.HasAttribute(System.String Name)
        {
            bool @result = HasAttribute(Name);
            return @result;
        }
        bool Borland.Vcl.IXMLNode.HasAttribute([System.Runtime.InteropServices.In] System.String Name, [System.Runtime.InteropServices.In] System.String NamespaceURI)
        {
            bool @result = base.HasAttribute(Name, NamespaceURI);
            return @result;
        }
        protected internal Borland.Vcl.IXMLNode NextSibling()
        {
            Borland.Vcl.IXMLNode @result = base.NextSibling();
            return @result;
        }
        Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.NextSibling()
        {
            Borland.Vcl.IXMLNode @result = NextSibling();
            return @result;
        }
        protected internal void Normalize(){
            base.Normalize();
        }
        void Borland.Vcl.IXMLNode.Normalize(){
            Normalize();
        }
        protected internal Borland.Vcl.IXMLNode PreviousSibling()
        {
            Borland.Vcl.IXMLNode @result = base.PreviousSibling();
            return @result;
        }
        Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.PreviousSibling()
        {
            Borland.Vcl.IXMLNode @result = PreviousSibling();
            return @result;
        }
        protected internal void Resync(){
            base.Resync();
        }
        void Borland.Vcl.IXMLNode.Resync(){
            Resync();
        }
        protected internal void SetAttributeNS([System.Runtime.InteropServices.In] System.String AttrName, [System.Runtime.InteropServices.In] System.String NamespaceURI, [System.Runtime.InteropServices.In] [Borland.Vcl.OleVariant] System.Object Value){
            base.SetAttributeNS(AttrName, NamespaceURI, Value);
        }
        void Borland.Vcl.IXMLNode.SetAttributeNS(System.String AttrName, System.String NamespaceURI, System.Object Value){
            SetAttributeNS(AttrName, NamespaceURI, Value);
        }
        protected internal void TransformNode([System.Runtime.InteropServices.In] Borland.Vcl.IXMLNode stylesheet, ref System.String output){
            base.TransformNode(stylesheet, ref output);
        }
        /// <summary>
        /// This overload writes its result into an XML document, where the overload above writes it
        /// into a string.
        /// </summary>
        void Borland.Vcl.IXMLNode.TransformNode([System.Runtime.InteropServices.In] Borland.Vcl.IXMLNode stylesheet, [System.Runtime.InteropServices.In] Borland.Vcl.IXMLDocument output){
            base.TransformNode(stylesheet, output);
        }
    }

    [Borland.Delphi.TUnitNameAttribute("XLIFF_XML")]
    public partial class TXMLTransunitType : Borland.Vcl.TXMLNode, IXMLTransUnitType, Borland.Vcl.IXMLNode
    {
        System.String IXMLTransUnitType.Id
        {
            get
            {
                // The id is read from the attribute list through the shared GetString helper,
                // while the setter writes it with SetAttribute; unlike Source and Target, no
                // escaping is applied in either direction.
                System.String @result = XLIFF_XML.Units.XLIFF_XML.GetString(this.@AttributeNodes, "id");
                return @result;
            }
            set
            {
                SetAttribute("id", (System.Object)Borland.Vcl.OleVariantHelper.op_Implicit(value));
            }
        }
        
        System.String IXMLTransUnitType.Resname
        {
            get
            {
                // The resource name is read from the attribute list as stored, with no escaping or
                // restoring.
                System.String @result = XLIFF_XML.Units.XLIFF_XML.GetString(this.@AttributeNodes, "resname");
                return @result;
            }
            set
            {
                SetAttribute("resname", (System.Object)Borland.Vcl.OleVariantHelper.op_Implicit(value));
            }
        }
        
        System.String IXMLTransUnitType.Source
        {
            get
            {
                // Source is stored escaped by ModifyLowerAnsi, so the getter passes the raw
                // element text through RestoreLowerAnsi to hand back the text as it was set; a
                // reader that takes the element text directly sees the escaped form instead.
                System.String @result = LocalizationUtilsUnit.TLocalizationUtils.RestoreLowerAnsi(XLIFF_XML.Units.XLIFF_XML.GetString(this.@ChildNodes, "source"));
                return @result;
            }
            set
            {
                // The value is escaped with ModifyLowerAnsi before it is written, the reverse of
                // the getter, so a value set here and read back comes out as it went in. Writing
                // through SetNodeValue without this step would store unescaped text that the
                // getter would then try to restore.
                this.@ChildNodes.GetNode((System.Object)Borland.Vcl.OleVariantHelper.op_Implicit("source")).SetNodeValue((System.Object)Borland.Vcl.OleVariantHelper.op_Implicit(LocalizationUtilsUnit.TLocalizationUtils.ModifyLowerAnsi(value)));
            }
        }
        
        IXMLPropGroupType IXMLTransUnitType.Propgroup
        {
            get
            {
                // The prop-group child is cast to IXMLPropGroupType, which relies on the
                // registration made in AfterConstruction so the node list builds that element as a
                // TXMLPropgroupType.
                IXMLPropGroupType @result = (IXMLPropGroupType)(System.Object)this.@ChildNodes.GetNode((System.Object)Borland.Vcl.OleVariantHelper.op_Implicit("prop-group"));
                return @result;
            }
        }
        
        System.String IXMLTransUnitType.Target
        {
            get
            {
                // Target follows the same rule as Source: the stored text is escaped, and the
                // getter restores it with RestoreLowerAnsi before returning it.
                System.String @result = LocalizationUtilsUnit.TLocalizationUtils.RestoreLowerAnsi(XLIFF_XML.Units.XLIFF_XML.GetString(this.@ChildNodes, "target"));
                return @result;
            }
            set
            {
                // Target is escaped with ModifyLowerAnsi on the way in, matching the restore in
                // the getter; the two sides have to stay paired or text will not round-trip.
                this.@ChildNodes.GetNode((System.Object)Borland.Vcl.OleVariantHelper.op_Implicit("target")).SetNodeValue((System.Object)Borland.Vcl.OleVariantHelper.op_Implicit(LocalizationUtilsUnit.TLocalizationUtils.ModifyLowerAnsi(value)));
            }
        }
        
        public override void AfterConstruction()
        {
            // The prop-group child must be registered before base.AfterConstruction runs, so any
            // prop-group node the base class creates already gets the typed class that the
            // Propgroup cast in this class needs.
            RegisterChildNode("prop-group", (Borland.Vcl.TXMLNode.__n17bedd6b75175d1b5022f6ee)TXMLPropgroupType.@MetaTXMLPropgroupType.@Instance, "");
            base.AfterConstruction();
        }
        
        /// <summary>
        /// Constructor that wraps an existing DOM node; the prop-group typing is added in
        /// AfterConstruction.
        /// </summary>
        public TXMLTransunitType([System.Runtime.InteropServices.In] Borland.Vcl.IDOMNode ADOMNode, [System.Runtime.InteropServices.In] Borland.Vcl.TXMLNode AParentNode, [System.Runtime.InteropServices.In] Borland.Vcl.TXMLDocument OwnerDoc) : base(ADOMNode, AParentNode, OwnerDoc)
        {
        }

        
        /// <summary>
        /// Hosted constructor, passed on unchanged to the base class.
        /// </summary>
        [Borland.Delphi.TIdentifierAttribute("CreateHosted")]
        public TXMLTransunitType(Borland.Vcl.TXMLNode HostNode, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue((Borland.Vcl.TXMLNode.__n067d0dea821bcc8cf9e4e63a)0)] Borland.Vcl.TXMLNode.__n067d0dea821bcc8cf9e4e63a @as) : base(HostNode, @as)
        {
        }
        [return: Borland.Vcl.OleVariant]
        protected internal System.Object GetAttribute([System.Runtime.InteropServices.In] System.String AttrName)
        {
            System.Object @result = base.GetAttribute(AttrName);
            return @result;
        }
        System.Object Borland.Vcl.IXMLNode.GetAttribute(System.String AttrName)
        {
            System.Object @result = GetAttribute(AttrName);
            return @result;
        }
        protected internal Borland.Vcl.IXMLNodeList GetAttributeNodes()
        {
            Borland.Vcl.IXMLNodeList @result = base.GetAttributeNodes();
            return @result;
        }
        Borland.Vcl.IXMLNodeList Borland.Vcl.IXMLNode.GetAttributeNodes()
        {
            Borland.Vcl.IXMLNodeList @result = GetAttributeNodes();
            return @result;
        }
        protected internal Borland.Vcl.IXMLNodeList GetChildNodes()
        {
            Borland.Vcl.IXMLNodeList @result = base.GetChildNodes();
            return @result;
        }
        Borland.Vcl.IXMLNodeList Borland.Vcl.IXMLNode.GetChildNodes()
        {
            Borland.Vcl.IXMLNodeList @result = GetChildNodes();
            return @result;
        }
        [return: Borland.Vcl.OleVariant]
        protected internal System.Object GetChildValue([System.Runtime.InteropServices.In] [Borland.Vcl.OleVariant] System.Object IndexOrName)
        {
            System.Object @result = base.GetChildValue(IndexOrName);
            return @result;
        }
        System.Object Borland.Vcl.IXMLNode.GetChildValue(System.Object IndexOrName)
        {
            System.Object @result = GetChildValue(IndexOrName);
            return @result;
        }
        protected internal Borland.Vcl.IXMLNodeCollection GetCollection()
        {
            Borland.Vcl.IXMLNodeCollection @result = base.GetCollection();
            return @result;
        }
        Borland.Vcl.IXMLNodeCollection Borland.Vcl.IXMLNode.GetCollection()
        {
            Borland.Vcl.IXMLNodeCollection @result = GetCollection();
            return @result;
        }
        protected internal Borland.Vcl.IDOMNode GetDOMNode()
        {
            Borland.Vcl.IDOMNode @result = base.GetDOMNode();
            return @result;
        }
        Borland.Vcl.IDOMNode Borland.Vcl.IXMLNode.GetDOMNode()
        {
            Borland.Vcl.IDOMNode @result = GetDOMNode();
            return @result;
        }
        protected internal bool GetHasChildNodes()
        {
            bool @result = base.GetHasChildNodes();
            return @result;
        }
        bool Borland.Vcl.IXMLNode.GetHasChildNodes()
        {
            bool @result = GetHasChildNodes();
            return @result;
        }
        protected internal bool GetIsTextElement()
        {
            bool @result = base.GetIsTextElement();
            return @result;
        }
        bool Borland.Vcl.IXMLNode.GetIsTextElement()
        {
            bool @result = GetIsTextElement();
            return @result;
        }
        protected internal System.String GetLocalName()
        {
            System.String @result = base.GetLocalName();
            return @result;
        }
        System.String Borland.Vcl.IXMLNode.GetLocalName()
        {
            System.String @result = GetLocalName();
            return @result;
        }
        protected internal System.String GetNamespaceURI()
        {
            System.String @result = base.GetNamespaceURI();
            return @result;
        }
        System.String Borland.Vcl.IXMLNode.GetNamespaceURI()
        {
            System.String @result = GetNamespaceURI();
            return @result;
        }
        protected internal System.String GetNodeName()
        {
            System.String @result = base.GetNodeName();
            return @result;
        }
        System.String Borland.Vcl.IXMLNode.GetNodeName()
        {
            System.String @result = GetNodeName();
            return @result;
        }
        protected internal Borland.Vcl.TNodeType GetNodeType()
        {
            Borland.Vcl.TNodeType @result = base.GetNodeType();
            return @result;
        }
        Borland.Vcl.TNodeType Borland.Vcl.IXMLNode.GetNodeType()
        {
            Borland.Vcl.TNodeType @result = GetNodeType();
            return @result;
        }
        [return: Borland.Vcl.OleVariant]
        protected internal System.Object GetNodeValue()
        {
            System.Object @result = base.GetNodeValue();
            return @result;
        }
        System.Object Borland.Vcl.IXMLNode.GetNodeValue()
        {
            System.Object @result = GetNodeValue();
            return @result;
        }
        protected internal Borland.Vcl.IXMLDocument GetOwnerDocument()
        {
            Borland.Vcl.IXMLDocument @result = base.GetOwnerDocument();
            return @result;
        }
        Borland.Vcl.IXMLDocument Borland.Vcl.IXMLNode.GetOwnerDocument()
        {
            Borland.Vcl.IXMLDocument @result = GetOwnerDocument();
            return @result;
        }
        protected internal Borland.Vcl.IXMLNode GetParentNode()
        {
            Borland.Vcl.IXMLNode @result = base.GetParentNode();
            return @result;
        }
        Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.GetParentNode()
        {
            Borland.Vcl.IXMLNode @result = GetParentNode();
            return @result;
        }
        protected internal System.String GetPrefix()
        {
            System.String @result = base.GetPrefix();
            return @result;
        }
        System.String Borland.Vcl.IXMLNode.GetPrefix()
        {
            System.String @result = GetPrefix();
            return @result;
        }
        protected internal bool GetReadOnly()
        {
            bool @result = base.GetReadOnly();
            return @result;
        }
        bool Borland.Vcl.IXMLNode.GetReadOnly()
        {
            bool @result = GetReadOnly();
            return @result;
        }
        protected internal System.String GetText()
        {
            System.String @result = base.GetText();
            return @result;
        }
        System.String Borland.Vcl.IXMLNode.GetText()
        {
            System.String @result = GetText();
            return @result;
        }
        protected internal System.String GetXML()
        {
            System.String @result = base.GetXML();
            return @result;
        }
        System.String Borland.Vcl.IXMLNode.GetXML()
        {
            System.String @result = GetXML();
            return @result;
        }
        protected internal void SetAttribute([System.Runtime.InteropServices.In] System.String AttrName, [System.Runtime.InteropServices.In] [Borland.Vcl.OleVariant] System.Object Value){
            base.SetAttribute(AttrName, Value);
        }
        void Borland.Vcl.IXMLNode.SetAttribute(System.String AttrName, System.Object Value){
            SetAttribute(AttrName, Value);
        }
        protected internal void SetChildValue([System.Runtime.InteropServices.In] [Borland.Vcl.OleVariant] System.Object IndexOrName, [System.Runtime.InteropServices.In] [Borland.Vcl.OleVariant] System.Object Value){
            base.SetChildValue(IndexOrName, Value);
        }
        void Borland.Vcl.IXMLNode.SetChildValue(System.Object IndexOrName, System.Object Value){
            SetChildValue(IndexOrName, Value);
        }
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
        protected internal Borland.Vcl.IXMLNode AddChild([System.Runtime.InteropServices.In] System.String TagName, [System.Runtime.InteropServices.DefaultParameterValue(-1)] int Index)
        {
            Borland.Vcl.IXMLNode @result = base.AddChild(TagName, Index);
            return @result;
        }
        Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.AddChild(System.String TagName, int Index)
        {
            Borland.Vcl.IXMLNode @result = AddChild(TagName, Index);
            return @result;
        }
        Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.AddChild([System.Runtime.InteropServices.In] System.String TagName, [System.Runtime.InteropServices.In] System.String NamespaceURI, [System.Runtime.InteropServices.DefaultParameterValue(false)] bool GenPrefix, [System.Runtime.InteropServices.DefaultParameterValue(-1)] int Index)
        {
            Borland.Vcl.IXMLNode @result = base.AddChild(TagName, NamespaceURI, GenPrefix, Index);
            return @result;
        }
        protected internal Borland.Vcl.IXMLNode CloneNode(bool Deep)
        {
            Borland.Vcl.IXMLNode @result = base.CloneNode(Deep);
            return @result;
        }
        Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.CloneNode(bool Deep)
        {
            Borland.Vcl.IXMLNode @result = CloneNode(Deep);
            return @result;
        }
        protected internal void DeclareNamespace([System.Runtime.InteropServices.In] System.String Prefix, [System.Runtime.InteropServices.In] System.String URI){
            base.DeclareNamespace(Prefix, URI);
        }
        void Borland.Vcl.IXMLNode.DeclareNamespace(System.String Prefix, System.String URI){
            DeclareNamespace(Prefix, URI);
        }
        protected internal System.String FindNamespaceURI([System.Runtime.InteropServices.In] System.String TagOrPrefix)
        {
            System.String @result = base.FindNamespaceURI(TagOrPrefix);
            return @result;
        }
        System.String Borland.Vcl.IXMLNode.FindNamespaceURI(System.String TagOrPrefix)
        {
            System.String @result = FindNamespaceURI(TagOrPrefix);
            return @result;
        }
        protected internal Borland.Vcl.IXMLNode FindNamespaceDecl([System.Runtime.InteropServices.In] System.String NamespaceURI)
        {
            Borland.Vcl.IXMLNode @result = base.FindNamespaceDecl(NamespaceURI);
            return @result;
        }
        Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.FindNamespaceDecl(System.String NamespaceURI)
        {
            Borland.Vcl.IXMLNode @result = FindNamespaceDecl(NamespaceURI);
            return @result;
        }
        [return: Borland.Vcl.OleVariant]
        protected internal System.Object GetAttributeNS([System.Runtime.InteropServices.In] System.String AttrName, [System.Runtime.InteropServices.In] System.String NamespaceURI)
        {
            System.Object @result = base.GetAttributeNS(AttrName, NamespaceURI);
            return @result;
        }
        System.Object Borland.Vcl.IXMLNode.GetAttributeNS(System.String AttrName, System.String NamespaceURI)
        {
            System.Object @result = GetAttributeNS(AttrName, NamespaceURI);
            return @result;
        }
        protected internal bool HasAttribute([System.Runtime.InteropServices.In] System.String Name)
        {
            bool @result = base.HasAttribute(Name);
            return @result;
        }
        bool Borland.Vcl.IXMLNode.HasAttribute(System.String Name)
        {
            bool @result = HasAttribute(Name);
            return @result;
        }
        bool Borland.Vcl.IXMLNode.HasAttribute([System.Runtime.InteropServices.In] System.String Name, [System.Runtime.InteropServices.In] System.String NamespaceURI)
        {
            bool @result = base.HasAttribute(Name, NamespaceURI);
            return @result;
        }
        protected internal Borland.Vcl.IXMLNode NextSibling()
        {
            Borland.Vcl.IXMLNode @result = base.NextSibling();
            return @result;
        }
        Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.NextSibling()
        {
            Borland.Vcl.IXMLNode @result = NextSibling();
            return @result;
        }
        protected internal void Normalize(){
            base.Normalize();
        }
        void Borland.Vcl.IXMLNode.Normalize(){
            Normalize();
        }
        protected internal Borland.Vcl.IXMLNode PreviousSibling()
        {
            Borland.Vcl.IXMLNode @result = base.PreviousSibling();
            return @result;
        }
        Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.PreviousSibling()
        {
            Borland.Vcl.IXMLNode @result = PreviousSibling();
            return @result;
        }
        protected internal void Resync(){
            base.Resync();
        }
        void Borland.Vcl.IXMLNode.Resync(){
            Resync();
        }
        protected internal void SetAttributeNS([System.Runtime.InteropServices.In] System.String AttrName, [System.Runtime.InteropServices.In] System.String NamespaceURI, [System.Runtime.InteropServices.In] [Borland.Vcl.OleVariant] System.Object Value){
            base.SetAttributeNS(AttrName, NamespaceURI, Value);
        }
        void Borland.Vcl.IXMLNode.SetAttributeNS(System.String AttrName, System.String NamespaceURI, System.Object Value){
            SetAttributeNS(AttrName, NamespaceURI, Value);
        }
        protected internal void TransformNode([System.Runtime.InteropServices.In] Borland.Vcl.IXMLNode stylesheet, ref System.String output){
            base.TransformNode(stylesheet, ref output);
        }
        /// <summary>
        /// This overload writes its result into an XML document, where the overload above writes it
        /// into a string.
        /// </summary>
        void Borland.Vcl.IXMLNode.TransformNode([System.Runtime.InteropServices.In] Borland.Vcl.IXMLNode stylesheet, [System.Runtime.InteropServices.In] Borland.Vcl.IXMLDocument output){
            base.TransformNode(stylesheet, output);
        }
    }
}
