/*
 * Wraps one XML element that describes a data row manager and exposes it through typed properties
 * of IXMLDataRowManagerType. Simple values are kept either in attributes ("xml-version", "kind",
 * "RMkind" and the boolean flags) or as the text of child elements ("roundrow", "caption" and
 * others). Structured children are fetched by tag through ChildNodes.GetNode and cast to their
 * binding interfaces. Those casts depend on AfterConstruction having registered a node class for
 * each such tag. The helper region forwards the IXMLNode members to the TXMLNode base, so callers
 * using the interface and the accessors above, which call this.GetAttribute and similar, get the
 * same base behaviour.
 */
namespace AccountRowManagerXml {
    using System;
    using Borland.Delphi;
    using Borland.Delphi.System;
    using Borland.Vcl;
    using AccountRowManagerTypes;
    using AccountRowManagerXml.Units;
    
    
    /// <summary>Binding Interface: IXMLDataRowManagerType</summary>
    [TUnitName("AccountRowManagerXml")]
    public partial class TXMLDataRowManagerType : TXMLNode, IXMLDataRowManagerType, Borland.Vcl.IXMLNode {
        
        #region Property accessors.
        /// <summary>
        /// Kept as the "xml-version" attribute. The getter casts the variant returned by
        /// GetAttribute straight to string, so a value that is not a string would throw here
        /// instead of being converted.
        /// </summary>
        string IXMLDataRowManagerType.XmlVersion {
            get {
                return ((string)(this.GetAttribute("xml-version")));
            }
            set {
                this.SetAttribute("xml-version", value);
            }
        }
        
        /// <summary>
        /// The cast to IXMLVisualSettings depends on AfterConstruction mapping the
        /// "default-visual-settings" tag to TXMLVisualSettings. Without that registration, GetNode
        /// would return a plain node and the cast would fail.
        /// </summary>
        IXMLVisualSettings IXMLDataRowManagerType.DefaultVisualSettings {
            get {
                IXMLVisualSettings Result;
                Result = ((IXMLVisualSettings)(this.ChildNodes.GetNode("default-visual-settings")));
                return Result;
            }
        }
        
        /// <summary>
        /// Returns the "datarows" child element. AfterConstruction registers TXMLDataRowsType for
        /// this tag, and that registration is what makes the cast valid.
        /// </summary>
        IXMLDataRowsType IXMLDataRowManagerType.DataRows {
            get {
                return ((IXMLDataRowsType)(this.ChildNodes.GetNode("datarows")));
            }
        }
        
        /// <summary>
        /// Unlike the flags, the round row value is stored as the text content of a "roundrow"
        /// child element. Reading and writing it both go through that child node, and the tag is
        /// not registered in AfterConstruction.
        /// </summary>
        string IXMLDataRowManagerType.RoundRow {
            get {
                return this.ChildNodes.GetNode("roundrow").GetText();
            }
            set {
                this.ChildNodes.GetNode("roundrow").SetNodeValue(value);
            }
        }
        
        /// <summary>
        /// A missing attribute gives null from FindNode and reads as false. The text must also
        /// match "true" exactly, so "True" or "1" read as false as well.
        /// </summary>
        bool IXMLDataRowManagerType.UseRoundRow {
            get {
                System.Boolean Result = default(System.Boolean);
                Borland.Vcl.IXMLNode V;
                V = this.AttributeNodes.FindNode("useroundrow");
                if (((V != null) 
                            && (V.GetText() == "true"))) {
                    Result = true;
                }
                else {
                    Result = false;
                }
                return Result;
            }
            set {
                // IfThen writes the lowercase literals, which are exactly what the getter compares
                // against, so a value written here reads back unchanged.
                this.SetAttribute("useroundrow", Borland.Vcl.Units.StrUtils.IfThen(value, "true", "false"));
            }
        }
        
        /// <summary>
        /// Follows the same child-element text pattern as RoundRow. Whether this row is actually
        /// used is tracked separately, by the "useyearnetprofitlossrow" attribute flag.
        /// </summary>
        string IXMLDataRowManagerType.YearNetProfitLossRow {
            get {
                return this.ChildNodes.GetNode("yearnetprofitlossrow").GetText();
            }
            set {
                this.ChildNodes.GetNode("yearnetprofitlossrow").SetNodeValue(value);
            }
        }
        
        /// <summary>
        /// Returns the "used-coa" child element, made castable by the TXMLUsedCOAType registration
        /// in AfterConstruction.
        /// </summary>
        IXMLUsedCOAType IXMLDataRowManagerType.UsedCOA {
            get {
                return ((IXMLUsedCOAType)(this.ChildNodes.GetNode("used-coa")));
            }
        }
        
        /// <summary>
        /// Returns the "used-coa-id" child element, backed by the TXMLUsedCOAIdType registration.
        /// </summary>
        IXMLUsedCOAIdType IXMLDataRowManagerType.UsedCOAId {
            get {
                return ((IXMLUsedCOAIdType)(this.ChildNodes.GetNode("used-coa-id")));
            }
        }
        
        /// <summary>
        /// The property name differs from its tag. It reads the "used-row-attribute" element, which
        /// is registered with TXMLRowAttributesType.
        /// </summary>
        IXMLRowAttributesType IXMLDataRowManagerType.UsedRowAttribute {
            get {
                return ((IXMLRowAttributesType)(this.ChildNodes.GetNode("used-row-attribute")));
            }
        }
        
        /// <summary>
        /// All languages are held as one text value of the "languages" child element. Any splitting
        /// or parsing of that value is left to the caller.
        /// </summary>
        string IXMLDataRowManagerType.Languages {
            get {
                return this.ChildNodes.GetNode("languages").GetText();
            }
            set {
                this.ChildNodes.GetNode("languages").SetNodeValue(value);
            }
        }
        
        /// <summary>
        /// Returns the "attributes-meta-data" child element, registered with
        /// TXMLAttributesMetaData.
        /// </summary>
        IXMLAttributesMetaData IXMLDataRowManagerType.AttributesMetaData {
            get {
                return ((IXMLAttributesMetaData)(this.ChildNodes.GetNode("attributes-meta-data")));
            }
        }
        
        /// <summary>
        /// Returns the "attribute-menu-items" child element, registered with
        /// TXMLAttributeMenuItems.
        /// </summary>
        IXMLAttributeMenuItems IXMLDataRowManagerType.AttributeMenuItems {
            get {
                return ((IXMLAttributeMenuItems)(this.ChildNodes.GetNode("attribute-menu-items")));
            }
        }
        
        /// <summary>
        /// The caption is stored as plain text of the "caption" child element.
        /// </summary>
        string IXMLDataRowManagerType.Caption {
            get {
                return this.ChildNodes.GetNode("caption").GetText();
            }
            set {
                this.ChildNodes.GetNode("caption").SetNodeValue(value);
            }
        }
        
        /// <summary>
        /// Turns the "kind" attribute into a TARMKind by a linear search of ARMKindXmlStr, indexed
        /// by each kind's byte ordinal. The first entry equal to the attribute text wins, so if two
        /// entries were identical the lower ordinal would always be returned. The setter writes
        /// ARMKindXmlStr at the value's ordinal, which means a written kind reads back as itself as
        /// long as the table entries are distinct.
        /// </summary>
        TARMKind IXMLDataRowManagerType.AccountRowManagerKind {
            get {
                TARMKind Result = default(TARMKind);
                string _S;
                // Any exception from reading or casting the attribute is swallowed. The value is
                // then treated as an empty string and goes through the same search instead of
                // reaching the caller.
                try {
                    _S = ((string)(this.GetAttribute("kind")));
                }
                catch (System.Exception E) {
                    _S = "";
                }
                TARMKind I;
                // This is the fallback result. It is returned whenever no table entry matches the
                // attribute text.
                Result = TARMKind.armOther;
                for (I = TARMKind.armOther; (I <= TARMKind.armExpenditureAccount); I = ((TARMKind)((System.Byte)(((System.Byte)(I)) + 1)))) {
                    if ((global::AccountRowManagerXml.Units.AccountRowManagerXml.ARMKindXmlStr[((System.Byte)I)] == _S)) {
                        Result = I;
                        break;
                    }
                }
                return Result;
            }
            set {
                // The value's byte ordinal selects the string that is written. This is the inverse
                // of the getter's lookup.
                this.SetAttribute("kind", global::AccountRowManagerXml.Units.AccountRowManagerXml.ARMKindXmlStr[((System.Byte)value)]);
            }
        }
        
        /// <summary>
        /// "RMkind" is a separate attribute from "kind". When it is absent, the getter returns
        /// GetRMKind from the TDataRowManager meta class instance. That fallback is only returned,
        /// never written back, so the element stays without the attribute until the setter runs.
        /// </summary>
        string IXMLDataRowManagerType.Kind {
            get {
                string Result;
                if (this.HasAttribute("RMkind")) {
                    Result = ((string)(this.GetAttribute("RMkind")));
                } else {
                    Result = AccountRows.TDataRowManager.MetaClass.Instance.GetRMKind();
                }
                return Result;
            }
            set {
                this.SetAttribute("RMkind", value);
            }
        }
        
        /// <summary>
        /// Reads like UseRoundRow: only an existing attribute whose text is exactly "true" yields
        /// true. The setter always writes the attribute, so after any assignment it is present as
        /// either "true" or "false".
        /// </summary>
        bool IXMLDataRowManagerType.Template {
            get { Borland.Vcl.IXMLNode V = this.AttributeNodes.FindNode("template"); return V != null && V.GetText() == "true"; }
            set {
                if (value) {
                    this.SetAttribute("template", "true");
                }
                else {
                    this.SetAttribute("template", "false");
                }
            }
        }
        
        /// <summary>
        /// Same read rule as Template. An absent "same-roundrow" attribute and any text other than
        /// "true" both read as false.
        /// </summary>
        bool IXMLDataRowManagerType.SameRoundRow {
            get { Borland.Vcl.IXMLNode V = this.AttributeNodes.FindNode("same-roundrow"); return V != null && V.GetText() == "true"; }
            set {
                if (value) {
                    this.SetAttribute("same-roundrow", "true");
                }
                else {
                    this.SetAttribute("same-roundrow", "false");
                }
            }
        }
        
        /// <summary>
        /// Follows the same attribute-flag pattern. It is kept separately from the
        /// "yearnetprofitlossrow" child element that holds the row value itself.
        /// </summary>
        bool IXMLDataRowManagerType.UseYearNetProfitLossRow {
            get { Borland.Vcl.IXMLNode V = this.AttributeNodes.FindNode("useyearnetprofitlossrow"); return V != null && V.GetText() == "true"; }
            set {
                if (value) {
                    this.SetAttribute("useyearnetprofitlossrow", "true");
                }
                else {
                    this.SetAttribute("useyearnetprofitlossrow", "false");
                }
            }
        }
        #endregion
        
        /// <summary>
        /// Maps each of the seven structured child tags to its node class. Later GetNode calls for
        /// these tags then produce objects that implement the interfaces the property getters cast
        /// to. The text-only children ("roundrow", "yearnetprofitlossrow", "languages", "caption")
        /// are not registered because they are only read and written as text.
        /// </summary>
        public override void AfterConstruction() {
            this.RegisterChildNode("datarows", TXMLDataRowsType.MetaClass.Instance, "");
            this.RegisterChildNode("used-coa", TXMLUsedCOAType.MetaClass.Instance, "");
            this.RegisterChildNode("used-coa-id", TXMLUsedCOAIdType.MetaClass.Instance, "");
            this.RegisterChildNode("used-row-attribute", TXMLRowAttributesType.MetaClass.Instance, "");
            this.RegisterChildNode("attributes-meta-data", TXMLAttributesMetaData.MetaClass.Instance, "");
            this.RegisterChildNode("attribute-menu-items", TXMLAttributeMenuItems.MetaClass.Instance, "");
            this.RegisterChildNode("default-visual-settings", TXMLVisualSettings.MetaClass.Instance, "");
            base.AfterConstruction();
        }
        
        /// <summary>
        /// Forces the type initializer of the AccountRowManagerXml unit class to run before this
        /// class is used. That class holds ARMKindXmlStr, which the kind accessors index.
        /// </summary>
        static TXMLDataRowManagerType() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::AccountRowManagerXml.Units.AccountRowManagerXml).TypeHandle);
        }
        
        /// <summary>
        /// Wraps an existing DOM node together with its parent and owner document, passing all
        /// three to the base constructor with no extra setup.
        /// </summary>
        public TXMLDataRowManagerType([System.Runtime.InteropServices.InAttribute()] Borland.Vcl.IDOMNode ADOMNode, [System.Runtime.InteropServices.InAttribute()] Borland.Vcl.TXMLNode AParentNode, [System.Runtime.InteropServices.InAttribute()] Borland.Vcl.TXMLDocument OwnerDoc) : 
                base(ADOMNode, AParentNode, OwnerDoc) {
        }
        
        /// <summary>
        /// Alternative constructor taking a host node and a Marker argument, both passed unchanged
        /// to the matching base constructor.
        /// </summary>
        [TIdentifier("CreateHosted")]
        public TXMLDataRowManagerType(Borland.Vcl.TXMLNode HostNode, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(default(Borland.Vcl.TXMLNode.__n067d0dea821bcc8cf9e4e63a))] Borland.Vcl.TXMLNode.__n067d0dea821bcc8cf9e4e63a Marker) : 
                base(HostNode, Marker) {
        }

        #region Helper methods
        /// <summary>
        /// Each protected internal wrapper in this region calls the TXMLNode base method. The
        /// explicit IXMLNode implementation beside it calls the wrapper, so both paths end in the
        /// same base code.
        /// </summary>
        [return: Borland.Vcl.OleVariantAttribute()]
        protected internal System.Object GetAttribute([System.Runtime.InteropServices.InAttribute()] string AttrName) {
            return base.GetAttribute(AttrName);
        }
        
        /// <summary>
        /// Serves callers that hold only the IXMLNode interface, routing them through the protected
        /// wrapper above.
        /// </summary>
        System.Object Borland.Vcl.IXMLNode.GetAttribute(string AttrName) {
            return this.GetAttribute(AttrName);
        }
        
        protected internal Borland.Vcl.IXMLNodeList GetAttributeNodes() {
            return base.GetAttributeNodes();
        }
        
        Borland.Vcl.IXMLNodeList Borland.Vcl.IXMLNode.GetAttributeNodes() {
            return this.GetAttributeNodes();
        }
        
        protected internal Borland.Vcl.IXMLNodeList GetChildNodes() {
            return base.GetChildNodes();
        }
        
        Borland.Vcl.IXMLNodeList Borland.Vcl.IXMLNode.GetChildNodes() {
            return this.GetChildNodes();
        }
        
        [return: Borland.Vcl.OleVariantAttribute()]
        protected internal System.Object GetChildValue([System.Runtime.InteropServices.InAttribute()] [Borland.Vcl.OleVariantAttribute()] System.Object IndexOrName) {
            return base.GetChildValue(IndexOrName);
        }
        
        System.Object Borland.Vcl.IXMLNode.GetChildValue([Borland.Vcl.OleVariantAttribute()] System.Object IndexOrName) {
            return this.GetChildValue(IndexOrName);
        }
        
        protected internal Borland.Vcl.IXMLNodeCollection GetCollection() {
            return base.GetCollection();
        }
        
        Borland.Vcl.IXMLNodeCollection Borland.Vcl.IXMLNode.GetCollection() {
            return this.GetCollection();
        }
        
        protected internal Borland.Vcl.IDOMNode GetDOMNode() {
            return base.GetDOMNode();
        }
        
        Borland.Vcl.IDOMNode Borland.Vcl.IXMLNode.GetDOMNode() {
            return this.GetDOMNode();
        }
        
        /// <summary>
        /// Copies the base result into a local before returning it. This gives the same value as
        /// returning the base call directly.
        /// </summary>
        protected internal bool GetHasChildNodes() {
            System.Boolean Result=default(System.Boolean);
            Result = base.GetHasChildNodes();
            return Result;
        }
        
        bool Borland.Vcl.IXMLNode.GetHasChildNodes() {
            System.Boolean Result=default(System.Boolean);
            Result = this.GetHasChildNodes();
            return Result;
        }
        
        /// <summary>
        /// Forwards the base check for whether the element is a text element. RoundRow and the
        /// other text properties read their child elements with GetText instead of calling this
        /// check.
        /// </summary>
        protected internal bool GetIsTextElement() {
            System.Boolean Result=default(System.Boolean);
            Result = base.GetIsTextElement();
            return Result;
        }
        
        bool Borland.Vcl.IXMLNode.GetIsTextElement() {
            System.Boolean Result=default(System.Boolean);
            Result = this.GetIsTextElement();
            return Result;
        }
        
        protected internal string GetLocalName() {
            return base.GetLocalName();
        }
        
        string Borland.Vcl.IXMLNode.GetLocalName() {
            return this.GetLocalName();
        }
        
        protected internal string GetNamespaceURI() {
            return base.GetNamespaceURI();
        }
        
        string Borland.Vcl.IXMLNode.GetNamespaceURI() {
            return this.GetNamespaceURI();
        }
        
        protected internal string GetNodeName() {
            return base.GetNodeName();
        }
        
        string Borland.Vcl.IXMLNode.GetNodeName() {
            return this.GetNodeName();
        }
        
        protected internal Borland.Vcl.TNodeType GetNodeType() {
            return base.GetNodeType();
        }
        
        Borland.Vcl.TNodeType Borland.Vcl.IXMLNode.GetNodeType() {
            return this.GetNodeType();
        }
        
        [return: Borland.Vcl.OleVariantAttribute()]
        protected internal System.Object GetNodeValue() {
            return base.GetNodeValue();
        }
        
        System.Object Borland.Vcl.IXMLNode.GetNodeValue() {
            return this.GetNodeValue();
        }
        
        protected internal Borland.Vcl.IXMLDocument GetOwnerDocument() {
            return base.GetOwnerDocument();
        }
        
        Borland.Vcl.IXMLDocument Borland.Vcl.IXMLNode.GetOwnerDocument() {
            return this.GetOwnerDocument();
        }
        
        protected internal Borland.Vcl.IXMLNode GetParentNode() {
            return base.GetParentNode();
        }
        
        Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.GetParentNode() {
            return this.GetParentNode();
        }
        
        protected internal string GetPrefix() {
            return base.GetPrefix();
        }
        
        string Borland.Vcl.IXMLNode.GetPrefix() {
            return this.GetPrefix();
        }
        
        protected internal bool GetReadOnly() {
            System.Boolean Result=default(System.Boolean);
            Result = base.GetReadOnly();
            return Result;
        }
        
        bool Borland.Vcl.IXMLNode.GetReadOnly() {
            System.Boolean Result=default(System.Boolean);
            Result = this.GetReadOnly();
            return Result;
        }

        /// <summary>
        /// GetText on this element itself. The text-backed properties call GetText on child nodes
        /// instead, so this returns the manager element's own text.
        /// </summary>
        protected internal string GetText() {
            return base.GetText();
        }

        string Borland.Vcl.IXMLNode.GetText() {
            return this.GetText();
        }

        protected internal string GetXML() {
            return base.GetXML();
        }

        string Borland.Vcl.IXMLNode.GetXML() {
            return this.GetXML();
        }
        
        /// <summary>
        /// The property setters above reach this method through this.SetAttribute, passing either
        /// strings or the results of IfThen.
        /// </summary>
        protected internal void SetAttribute([System.Runtime.InteropServices.InAttribute()] string AttrName, [System.Runtime.InteropServices.InAttribute()] [Borland.Vcl.OleVariantAttribute()] System.Object Value) {
            base.SetAttribute(AttrName, Value);
        }
        
        void Borland.Vcl.IXMLNode.SetAttribute(string AttrName, [Borland.Vcl.OleVariantAttribute()] System.Object Value) {
            this.SetAttribute(AttrName, Value);
        }
        
        protected internal void SetChildValue([System.Runtime.InteropServices.InAttribute()] [Borland.Vcl.OleVariantAttribute()] System.Object IndexOrName, [System.Runtime.InteropServices.InAttribute()] [Borland.Vcl.OleVariantAttribute()] System.Object Value) {
            base.SetChildValue(IndexOrName, Value);
        }
        
        void Borland.Vcl.IXMLNode.SetChildValue([Borland.Vcl.OleVariantAttribute()] System.Object IndexOrName, [Borland.Vcl.OleVariantAttribute()] System.Object Value) {
            this.SetChildValue(IndexOrName, Value);
        }
        
        protected internal void SetNodeValue([System.Runtime.InteropServices.InAttribute()] [Borland.Vcl.OleVariantAttribute()] System.Object Value) {
            base.SetNodeValue(Value);
        }
        
        void Borland.Vcl.IXMLNode.SetNodeValue([Borland.Vcl.OleVariantAttribute()] System.Object Value) {
            this.SetNodeValue(Value);
        }
        
        protected internal void SetReadOnly([System.Runtime.InteropServices.InAttribute()] bool Value) {
            base.SetReadOnly(Value);
        }
        
        void Borland.Vcl.IXMLNode.SetReadOnly(bool Value) {
            this.SetReadOnly(Value);
        }
        
        protected internal void SetText([System.Runtime.InteropServices.InAttribute()] string Value) {
            base.SetText(Value);
        }
        
        void Borland.Vcl.IXMLNode.SetText(string Value) {
            this.SetText(Value);
        }
        
        /// <summary>
        /// The Index default of -1 is declared on this wrapper and passed to the base AddChild
        /// unchanged.
        /// </summary>
        protected internal Borland.Vcl.IXMLNode AddChild([System.Runtime.InteropServices.InAttribute()] string TagName, [System.Runtime.InteropServices.DefaultParameterValueAttribute((-1))] int Index) {
            return base.AddChild(TagName, Index);
        }
        
        Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.AddChild(string TagName, int Index) {
            return this.AddChild(TagName, Index);
        }
        
        /// <summary>
        /// This namespace-aware AddChild overload has no protected wrapper and calls the base
        /// method directly. Its GenPrefix and Index defaults are passed through as given.
        /// </summary>
        Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.AddChild([System.Runtime.InteropServices.InAttribute()] string TagName, [System.Runtime.InteropServices.InAttribute()] string NamespaceURI, [System.Runtime.InteropServices.DefaultParameterValueAttribute(false)] bool GenPrefix, [System.Runtime.InteropServices.DefaultParameterValueAttribute((-1))] int Index) {
            return base.AddChild(TagName, NamespaceURI, GenPrefix, Index);
        }
        
        protected internal Borland.Vcl.IXMLNode CloneNode(bool Deep) {
            return base.CloneNode(Deep);
        }
        
        Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.CloneNode(bool Deep) {
            return this.CloneNode(Deep);
        }
        
        protected internal void DeclareNamespace([System.Runtime.InteropServices.InAttribute()] string Prefix, [System.Runtime.InteropServices.InAttribute()] string URI) {
            base.DeclareNamespace(Prefix, URI);
        }
        
        void Borland.Vcl.IXMLNode.DeclareNamespace(string Prefix, string URI) {
            this.DeclareNamespace(Prefix, URI);
        }
        
        protected internal string FindNamespaceURI([System.Runtime.InteropServices.InAttribute()] string TagOrPrefix) {
            return base.FindNamespaceURI(TagOrPrefix);
        }
        
        string Borland.Vcl.IXMLNode.FindNamespaceURI(string TagOrPrefix) {
            return this.FindNamespaceURI(TagOrPrefix);
        }
        
        protected internal Borland.Vcl.IXMLNode FindNamespaceDecl([System.Runtime.InteropServices.InAttribute()] string NamespaceURI) {
            return base.FindNamespaceDecl(NamespaceURI);
        }
        
        Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.FindNamespaceDecl(string NamespaceURI) {
            return this.FindNamespaceDecl(NamespaceURI);
        }
        
        [return: Borland.Vcl.OleVariantAttribute()]
        protected internal System.Object GetAttributeNS([System.Runtime.InteropServices.InAttribute()] string AttrName, [System.Runtime.InteropServices.InAttribute()] string NamespaceURI) {
            return base.GetAttributeNS(AttrName, NamespaceURI);
        }
        
        System.Object Borland.Vcl.IXMLNode.GetAttributeNS(string AttrName, string NamespaceURI) {
            return this.GetAttributeNS(AttrName, NamespaceURI);
        }
        
        /// <summary>
        /// The Kind getter calls this to decide between the "RMkind" attribute and the
        /// TDataRowManager fallback.
        /// </summary>
        protected internal bool HasAttribute([System.Runtime.InteropServices.InAttribute()] string Name) {
            System.Boolean Result=default(System.Boolean);
            Result = base.HasAttribute(Name);
            return Result;
        }
        
        bool Borland.Vcl.IXMLNode.HasAttribute(string Name) {
            System.Boolean Result=default(System.Boolean);
            Result = this.HasAttribute(Name);
            return Result;
        }
        
        /// <summary>
        /// This namespace-aware overload calls base.HasAttribute directly, bypassing the
        /// single-argument wrapper.
        /// </summary>
        bool Borland.Vcl.IXMLNode.HasAttribute([System.Runtime.InteropServices.InAttribute()] string Name, [System.Runtime.InteropServices.InAttribute()] string NamespaceURI) {
            System.Boolean Result=default(System.Boolean);
            Result = base.HasAttribute(Name, NamespaceURI);
            return Result;
        }
        
        protected internal Borland.Vcl.IXMLNode NextSibling() {
            return base.NextSibling();
        }
        
        Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.NextSibling() {
            return this.NextSibling();
        }
        
        protected internal void Normalize() {
            base.Normalize();
        }
        
        void Borland.Vcl.IXMLNode.Normalize() {
            this.Normalize();
        }
        
        protected internal Borland.Vcl.IXMLNode PreviousSibling() {
            return base.PreviousSibling();
        }
        
        Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.PreviousSibling() {
            return this.PreviousSibling();
        }
        
        /// <summary>
        /// Forwards a resync request to the base, which rebuilds the node's state from the
        /// underlying DOM node.
        /// </summary>
        protected internal void Resync() {
            base.Resync();
        }
        
        void Borland.Vcl.IXMLNode.Resync() {
            this.Resync();
        }
        
        protected internal void SetAttributeNS([System.Runtime.InteropServices.InAttribute()] string AttrName, [System.Runtime.InteropServices.InAttribute()] string NamespaceURI, [System.Runtime.InteropServices.InAttribute()] [Borland.Vcl.OleVariantAttribute()] System.Object Value) {
            base.SetAttributeNS(AttrName, NamespaceURI, Value);
        }
        
        void Borland.Vcl.IXMLNode.SetAttributeNS(string AttrName, string NamespaceURI, [Borland.Vcl.OleVariantAttribute()] System.Object Value) {
            this.SetAttributeNS(AttrName, NamespaceURI, Value);
        }
        
        /// <summary>
        /// The output is returned through the ref string parameter. The interface overload below
        /// writes into an IXMLDocument instead.
        /// </summary>
        protected internal void TransformNode([System.Runtime.InteropServices.InAttribute()] Borland.Vcl.IXMLNode stylesheet, ref string output) {
            base.TransformNode(stylesheet, ref output);
        }
        
        /// <summary>
        /// Unlike the other explicit implementations, this document-output overload has no
        /// protected wrapper and calls the base TransformNode directly.
        /// </summary>
        void Borland.Vcl.IXMLNode.TransformNode([System.Runtime.InteropServices.InAttribute()] Borland.Vcl.IXMLNode stylesheet, [System.Runtime.InteropServices.InAttribute()] Borland.Vcl.IXMLDocument output) {
            base.TransformNode(stylesheet, output);
        }
        #endregion
    }
}
