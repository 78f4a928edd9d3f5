#pragma warning disable 108

namespace AccountRowManagerXml
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using Borland.Delphi;
    using Borland.Vcl;

    /// <summary>TXMLVisualSettings implements IXMLVisualSettings</summary>
    [Borland.Delphi.TUnitNameAttribute("AccountRowManagerXml")]
    public partial class TXMLVisualSettings : TXMLNode, IXMLVisualSettings, IXMLNode
    {

        /// <summary>
        /// Runs the class constructor of the unit type
        /// AccountRowManagerXml.Units.AccountRowManagerXml before anything in this class is used,
        /// so any unit-level setup it performs is already done; RunClassConstructor does nothing if
        /// that constructor has already run.
        /// </summary>
        static TXMLVisualSettings() => System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerXml.Units.AccountRowManagerXml).TypeHandle);

        /// <summary>
        /// Passes all three arguments unchanged to the TXMLNode constructor; the class keeps no
        /// state of its own, so every value it reports is read from the child elements of the
        /// wrapped node.
        /// </summary>
        public TXMLVisualSettings([In] IDOMNode ADOMNode, [In] TXMLNode AParentNode, [In] TXMLDocument OwnerDoc) : base(ADOMNode, AParentNode, OwnerDoc)
        {
        }
      
        /// <summary>
        /// Exposed under the identifier CreateHosted; HostNode and Signature go straight to the
        /// base constructor, and Signature falls back to the default of
        /// TXMLNode.__n067d0dea821bcc8cf9e4e63a when omitted.
        /// </summary>
        [Borland.Delphi.TIdentifier("CreateHosted")]
        public TXMLVisualSettings(TXMLNode HostNode, [In] [DefaultParameterValue(default(TXMLNode.__n067d0dea821bcc8cf9e4e63a))] TXMLNode.__n067d0dea821bcc8cf9e4e63a Signature) : base(HostNode, Signature)
        {
        }

        /// <summary>
        /// Maps the decimals text to TDecimals by exact ordinal comparison, so only "1" and "2" are
        /// recognised; e.g. "2" gives dTwo, while "0", an empty text, " 1" or "01" all fall through
        /// to dNone.
        /// </summary>
        protected internal AccountRowManagerTypes.TDecimals get_Decimals()
        {
            AccountRowManagerTypes.TDecimals result;
            // GetNode is used here rather than FindNode, so unlike get_ShowValues there is no
            // separate branch for a missing element; whatever text comes back goes through the
            // same comparisons.
            string LNodeValue = ChildNodes.GetNode(OleVariantHelper.op_Implicit( "decimals")).GetText();
            if (string.CompareOrdinal(LNodeValue,  "1") == 0)
            {
                result = AccountRowManagerTypes.TDecimals.dOne;
            }
            else if (string.CompareOrdinal(LNodeValue,  "2") == 0)
            {
                result = AccountRowManagerTypes.TDecimals.dTwo;
            }
            else
            {
                // dNone is the fallback for every unmatched text, so a corrupt or hand-edited
                // value reads as no decimals instead of raising an error.
                result = AccountRowManagerTypes.TDecimals.dNone;
            }
            return result;
        }

        /// <summary>
        /// Translates the value-scale text with case-sensitive ordinal matching; "million" gives
        /// vsMillion, while "Million", "nothing" or any other text gives vsNothing.
        /// </summary>
        protected internal AccountRowManagerTypes.TValueScale get_ValueScale()
        {
            AccountRowManagerTypes.TValueScale result;
            string LNodeValue = ChildNodes.GetNode(OleVariantHelper.op_Implicit( "value-scale")).GetText();
            // The literal "thousend" must stay spelled exactly as set_ValueScale writes it;
            // changing only one side would make every stored thousands scale read back as
            // vsNothing.
            if (string.CompareOrdinal(LNodeValue,  "thousend") == 0)
            {
                result = AccountRowManagerTypes.TValueScale.vsThousend;
            }
            else if (string.CompareOrdinal(LNodeValue,  "million") == 0)
            {
                result = AccountRowManagerTypes.TValueScale.vsMillion;
            }
            else
            {
                result = AccountRowManagerTypes.TValueScale.vsNothing;
            }
            return result;
        }

        /// <summary>
        /// Only the exact text "true" yields true; "True", "1" or an empty element all read as
        /// false, which matches the two strings set_ChangeSign writes.
        /// </summary>
        protected internal bool get_ChangeSign()
        {
            return string.CompareOrdinal(ChildNodes.GetNode(OleVariantHelper.op_Implicit( "change-sign")).GetText(),  "true") == 0;
        }

        /// <summary>
        /// Looks the child up with FindNode so a missing show-values element can be told apart from
        /// a present one; when present, its node value is converted to bool through
        /// OleVariantHelper.
        /// </summary>
        protected internal bool get_ShowValues()
        {
            bool result;
            IXMLNode LNode = ChildNodes.FindNode( "show-values");
            if (LNode != null)
            {
                result = OleVariantHelper.op_Implicit(LNode.GetNodeValue());
            }
            else
            {
                // Default when the element is absent: values are shown unless the document says
                // otherwise.
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Same pattern as get_ShowValues, but for the show-subrow element and with the opposite
        /// default, so a document that never wrote this element reports false.
        /// </summary>
        protected internal bool get_ShowSubRows()
        {
            bool result;
            // The tag is show-subrow, singular, and must match the one set_ShowSubRows writes, or
            // the setting would always read back as the default.
            IXMLNode LNode = ChildNodes.FindNode( "show-subrow");
            if (LNode != null)
            {
                result = OleVariantHelper.op_Implicit(LNode.GetNodeValue());
            }
            else
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Writes the decimals child as text; the three accepted members map to "1", "2" and "0",
        /// the inverse of get_Decimals.
        /// </summary>
        protected internal void set_Decimals([In] AccountRowManagerTypes.TDecimals Value)
        {
            string LEnumName;
            if (Value == AccountRowManagerTypes.TDecimals.dOne)
            {
                LEnumName =  "1";
            }
            else if (Value == AccountRowManagerTypes.TDecimals.dTwo)
            {
                LEnumName =  "2";
            }
            else if (Value == AccountRowManagerTypes.TDecimals.dNone)
            {
                // get_Decimals never compares against "0", but this value still reads back as
                // dNone through its fallback branch.
                LEnumName =  "0";
            }
            else
            {
                // Reached only for a TDecimals value outside the three named members, e.g. an
                // integer cast to the enum; the throw comes before any write, so the stored value
                // is left as it was.
                throw new Exception( "TXMLVisualSettings.set_Decimals: Non supported Value");
            }
            // SetText stores the string as element text, which is what get_Decimals reads back
            // with GetText.
            ChildNodes.GetNode(OleVariantHelper.op_Implicit( "decimals")).SetText(LEnumName);
        }

        /// <summary>
        /// vsNothing is stored explicitly as "nothing", so after any successful call the element
        /// holds one of three known strings.
        /// </summary>
        protected internal void set_ValueScale([In] AccountRowManagerTypes.TValueScale Value)
        {
            string LEnumName;
            switch (Value)
            {
                case AccountRowManagerTypes.TValueScale.vsNothing:
                LEnumName =  "nothing"; break;

                case AccountRowManagerTypes.TValueScale.vsThousend:
                LEnumName =  "thousend"; break;

                case AccountRowManagerTypes.TValueScale.vsMillion:
                LEnumName =  "million"; break;

                default:
                // Raised for any value outside the three members, before the node is touched, so
                // the previous value stays in place.
                throw new Exception( "TXMLVisualSettings.set_ValueScale: Non supported Value");
            }
            // Uses SetNodeValue with a variant holding the string, whereas set_Decimals uses
            // SetText; get_ValueScale reads the result back with GetText.
            ChildNodes.GetNode(OleVariantHelper.op_Implicit( "value-scale")).SetNodeValue(OleVariantHelper.op_Implicit(LEnumName));
        }

        /// <summary>
        /// Always writes an explicit "true" or "false" rather than removing the element, so after a
        /// call the element is present whichever value was set.
        /// </summary>
        protected internal void set_ChangeSign([In] bool Value)
        {
            if (Value)
            {
                ChildNodes.GetNode(OleVariantHelper.op_Implicit( "change-sign")).SetText( "true");
            }
            else
            {
                ChildNodes.GetNode(OleVariantHelper.op_Implicit( "change-sign")).SetText( "false");
            }
        }

        /// <summary>
        /// Stores the bool as a variant node value, and get_ShowValues converts it back through the
        /// matching OleVariantHelper conversion. Because GetNode is used, writing either value
        /// makes the element present, so the absent-means-true default no longer applies.
        /// </summary>
        protected internal void set_ShowValues([In] bool Value)
        {
            ChildNodes.GetNode(OleVariantHelper.op_Implicit( "show-values")).SetNodeValue(OleVariantHelper.op_Implicit(Value));
        }

        /// <summary>
        /// Mirrors set_ShowValues for show-subrow; once written, even false is stored explicitly
        /// instead of relying on the default in get_ShowSubRows.
        /// </summary>
        protected internal void set_ShowSubRows([In] bool Value)
        {
            ChildNodes.GetNode(OleVariantHelper.op_Implicit( "show-subrow")).SetNodeValue(OleVariantHelper.op_Implicit(Value));
        }

        /// <summary>
        /// The cast to IXMLAttributeSettings relies on AfterConstruction having registered
        /// attribute-settings with TXMLAttributeSettings, so that GetNode builds a node of that
        /// class.
        /// </summary>
        protected internal IXMLAttributeSettings get_AttributeSettings()
        {
            return (IXMLAttributeSettings)ChildNodes.GetNode(OleVariantHelper.op_Implicit( "attribute-settings"));
        }

        /// <summary>
        /// Each protected internal method below re-declares an inherited member with new and only
        /// calls the base version; the explicit IXMLNode member after it forwards to that wrapper,
        /// so interface callers end up in TXMLNode behaviour.
        /// </summary>
        [return: OleVariant]
        protected internal new object GetAttribute([In] string AttrName)
        {
            return base.GetAttribute(AttrName);
        }

        /// <summary>
        /// Calling GetAttribute through IXMLNode lands on this explicit member rather than the
        /// hidden base method, then passes through the wrapper above.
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

        /// <summary>
        /// IndexOrName is passed through untouched as a variant, so whether it selects a child by
        /// position or by name is decided by the base implementation.
        /// </summary>
        [return: OleVariant]
        protected internal new object GetChildValue([In][OleVariant] object IndexOrName)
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

        /// <summary>
        /// Returns whatever TXMLNode reports as the underlying DOM node.
        /// </summary>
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

        /// <summary>
        /// The property getters above call GetText on child nodes; this returns the text of the
        /// settings element itself.
        /// </summary>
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

        protected internal new void SetAttribute([In] string AttrName, [In] [OleVariant()] object Value)
        {
            base.SetAttribute(AttrName, Value);
        }

        void IXMLNode.SetAttribute(string AttrName, object Value)
        {
            this.SetAttribute(AttrName, Value);
        }

        protected internal new void SetChildValue([In] [OleVariant()] object IndexOrName, [In] [OleVariant()] object Value)
        {
            base.SetChildValue(IndexOrName, Value);
        }

        void IXMLNode.SetChildValue(object IndexOrName, object Value)
        {
            this.SetChildValue(IndexOrName, Value);
        }

        protected internal new void SetNodeValue([In] [OleVariant()] object Value)
        {
            base.SetNodeValue(Value);
        }

        void IXMLNode.SetNodeValue(object Value)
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
        /// Index defaults to -1 and is handed to the base method unchanged, as is any other index.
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
        /// The namespace-aware overload has no protected wrapper and calls base.AddChild directly,
        /// bypassing the new AddChild above.
        /// </summary>
        IXMLNode IXMLNode.AddChild([In] string TagName, [In] string NamespaceURI, [DefaultParameterValue(false)] bool GenPrefix, [DefaultParameterValue(-1)] int Index)
        {
            return base.AddChild(TagName, NamespaceURI, GenPrefix, Index);
        }

        protected internal new IXMLNode CloneNode([In] bool Deep)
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

        protected internal new bool HasAttribute([In] string Name)
        {
            return base.HasAttribute(Name);
        }

        bool IXMLNode.HasAttribute(string Name)
        {
            return this.HasAttribute(Name);
        }

        /// <summary>
        /// Like the namespace-aware AddChild, this two-argument HasAttribute goes straight to the
        /// base class.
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

        protected internal new void SetAttributeNS([In] string AttrName, [In] string NamespaceURI, [In] [OleVariant()] object Value)
        {
            base.SetAttributeNS(AttrName, NamespaceURI, Value);
        }

        void IXMLNode.SetAttributeNS(string AttrName, string NamespaceURI, object Value)
        {
            this.SetAttributeNS(AttrName, NamespaceURI, Value);
        }

        /// <summary>
        /// output is passed by reference, so the base method can replace the caller's string.
        /// </summary>
        protected internal new void TransformNode([In] IXMLNode stylesheet, [In][Out] ref string output)
        {
            base.TransformNode(stylesheet, ref output);
        }

        /// <summary>
        /// The document-output overload of TransformNode exists only as an explicit interface
        /// member and calls the base method directly.
        /// </summary>
        void IXMLNode.TransformNode([In] IXMLNode stylesheet, [In] IXMLDocument output)
        {
            base.TransformNode(stylesheet, output);
        }

        /// <summary>
        /// Registers attribute-settings before base.AfterConstruction runs, so the tag-to-class
        /// mapping is in place before the base finishes construction and before
        /// get_AttributeSettings can request that child.
        /// </summary>
        public override void AfterConstruction()
        {
            RegisterChildNode( "attribute-settings", TXMLAttributeSettings.MetaTXMLAttributeSettings.Instance, "");
            base.AfterConstruction();
        }

    } // class TXMLVisualSettings

    /// <summary>TXMLAttributeSettings implements IXMLAttributeSettings, which is the mapping of XML element attribute-settings</summary>
    [Borland.Delphi.TUnitNameAttribute("AccountRowManagerXml")]
    public partial class TXMLAttributeSettings : TXMLNodeCollection, IXMLAttributeSettings, IXMLNode, IXMLNodeCollection
    {

        /// <summary>
        /// Same unit initialisation hook as in TXMLVisualSettings, so whichever of the two classes
        /// is touched first triggers it.
        /// </summary>
        static TXMLAttributeSettings() => System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerXml.Units.AccountRowManagerXml).TypeHandle);

        /// <summary>
        /// Passes the arguments to TXMLNodeCollection unchanged; the collection behaviour comes
        /// from that base plus the item settings made in AfterConstruction.
        /// </summary>
        public TXMLAttributeSettings([In] IDOMNode ADOMNode, [In] TXMLNode AParentNode, [In] TXMLDocument OwnerDoc) : base(ADOMNode, AParentNode, OwnerDoc)
        {
        }
      
        /// <summary>
        /// CreateHosted counterpart, passing HostNode and Signature to the collection base
        /// unchanged.
        /// </summary>
        [Borland.Delphi.TIdentifier("CreateHosted")]
        public TXMLAttributeSettings(TXMLNode HostNode, [In] [DefaultParameterValue(default(TXMLNode.__n067d0dea821bcc8cf9e4e63a))] TXMLNode.__n067d0dea821bcc8cf9e4e63a Signature) : base(HostNode, Signature)
        {
        }

        /// <summary>
        /// Fetches the item at Index from List, turning the int into a variant for GetNode, and
        /// casts it to IXMLAttributeSetting; the cast holds because AfterConstruction registers
        /// TXMLAttributeSetting for the item tag.
        /// </summary>
        protected internal IXMLAttributeSetting get_AttributeSetting(int Index)
        {
            return (IXMLAttributeSetting)List.GetNode(OleVariantHelper.op_Implicit(Index));
        }

        /// <summary>
        /// AddItem(-1) appends a new item after the existing ones; the result is cast to the item
        /// interface declared in AfterConstruction.
        /// </summary>
        protected internal IXMLAttributeSetting Add()
        {
            return (IXMLAttributeSetting)AddItem(-1);
        }

        IXMLAttributeSetting IXMLAttributeSettings.Add()
        {
            return this.Add();
        }

        /// <summary>
        /// Creates the new item at Index rather than at the end; e.g. Insert(0) on a collection of
        /// two items yields a new first item and moves the other two to positions 1 and 2.
        /// </summary>
        protected internal IXMLAttributeSetting Insert([In] int Index)
        {
            return (IXMLAttributeSetting)AddItem(Index);
        }

        IXMLAttributeSetting IXMLAttributeSettings.Insert(int Index)
        {
            return this.Insert(Index);
        }

        /// <summary>
        /// Count, item lookup, Clear, Delete and Remove are plain forwards to TXMLNodeCollection,
        /// each re-declared with new and exposed again through an explicit IXMLNodeCollection
        /// member.
        /// </summary>
        protected internal new int GetCount()
        {
            return base.GetCount();
        }

        int IXMLNodeCollection.GetCount()
        {
            return this.GetCount();
        }

        /// <summary>
        /// Returns the item as a plain IXMLNode; get_AttributeSetting is the typed accessor for the
        /// same list.
        /// </summary>
        protected internal new IXMLNode GetNode(int Index)
        {
            return base.GetNode(Index);
        }

        IXMLNode IXMLNodeCollection.GetNode(int Index)
        {
            return this.GetNode(Index);
        }

        protected internal new void Clear()
        {
            base.Clear();
        }

        void IXMLNodeCollection.Clear()
        {
            this.Clear();
        }

        protected internal new void Delete(int Index)
        {
            base.Delete(Index);
        }

        void IXMLNodeCollection.Delete(int Index)
        {
            this.Delete(Index);
        }

        /// <summary>
        /// The int result comes straight from base.Remove.
        /// </summary>
        protected internal new int Remove([In] IXMLNode AItem)
        {
            return base.Remove(AItem);
        }

        int IXMLNodeCollection.Remove(IXMLNode AItem)
        {
            return this.Remove(AItem);
        }

        /// <summary>
        /// From here to TransformNode the members repeat the IXMLNode forwarding pattern of
        /// TXMLVisualSettings: a new wrapper calling base, then an explicit interface member
        /// calling the wrapper.
        /// </summary>
        [return: OleVariant]
        protected internal new object GetAttribute([In] string AttrName)
        {
            return base.GetAttribute(AttrName);
        }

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
        protected internal new object GetChildValue([In][OleVariant] object IndexOrName)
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

        protected internal new void SetAttribute([In] string AttrName, [In] [OleVariant()] object Value)
        {
            base.SetAttribute(AttrName, Value);
        }

        void IXMLNode.SetAttribute(string AttrName, object Value)
        {
            this.SetAttribute(AttrName, Value);
        }

        protected internal new void SetChildValue([In] [OleVariant()] object IndexOrName, [In] [OleVariant()] object Value)
        {
            base.SetChildValue(IndexOrName, Value);
        }

        void IXMLNode.SetChildValue(object IndexOrName, object Value)
        {
            this.SetChildValue(IndexOrName, Value);
        }

        protected internal new void SetNodeValue([In] [OleVariant()] object Value)
        {
            base.SetNodeValue(Value);
        }

        void IXMLNode.SetNodeValue(object Value)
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
        /// Index defaults to -1 as in TXMLVisualSettings.AddChild and is passed through unchanged.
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
        /// Namespace-aware overload, again calling the base directly without a protected wrapper.
        /// </summary>
        IXMLNode IXMLNode.AddChild([In] string TagName, [In] string NamespaceURI, [DefaultParameterValue(false)] bool GenPrefix, [DefaultParameterValue(-1)] int Index)
        {
            return base.AddChild(TagName, NamespaceURI, GenPrefix, Index);
        }

        protected internal new IXMLNode CloneNode([In] bool Deep)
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

        protected internal new bool HasAttribute([In] string Name)
        {
            return base.HasAttribute(Name);
        }

        bool IXMLNode.HasAttribute(string Name)
        {
            return this.HasAttribute(Name);
        }

        /// <summary>
        /// Two-argument HasAttribute goes straight to the base class, as in TXMLVisualSettings.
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

        protected internal new void SetAttributeNS([In] string AttrName, [In] string NamespaceURI, [In] [OleVariant()] object Value)
        {
            base.SetAttributeNS(AttrName, NamespaceURI, Value);
        }

        void IXMLNode.SetAttributeNS(string AttrName, string NamespaceURI, object Value)
        {
            this.SetAttributeNS(AttrName, NamespaceURI, Value);
        }

        /// <summary>
        /// output is passed by reference so the base method can replace the caller's string.
        /// </summary>
        protected internal new void TransformNode([In] IXMLNode stylesheet, [In][Out] ref string output)
        {
            base.TransformNode(stylesheet, ref output);
        }

        /// <summary>
        /// Exists only as an explicit interface member and calls the base overload directly.
        /// </summary>
        void IXMLNode.TransformNode([In] IXMLNode stylesheet, [In] IXMLDocument output)
        {
            base.TransformNode(stylesheet, output);
        }

        /// <summary>
        /// Registers TXMLAttributeSetting for attribute-setting child elements, then sets ItemTag
        /// and ItemInterface, so that the casts in Add, Insert and get_AttributeSetting match the
        /// class the items are built from.
        /// </summary>
        public override void AfterConstruction()
        {
            RegisterChildNode( "attribute-setting", TXMLAttributeSetting.MetaTXMLAttributeSetting.Instance, "");
            // Uses the same tag string as the registration above; the two must change together,
            // since the item casts assume items are built from TXMLAttributeSetting.
            ItemTag = "attribute-setting";
            ItemInterface = typeof(IXMLAttributeSetting);
            // Called last, so the base completes its own construction with the registration, item
            // tag and item interface already set.
            base.AfterConstruction();
        }

    } // class TXMLAttributeSettings

} // unit AccountRowManagerXml
