/*
 * Maps XML elements onto typed interfaces for a list of language entries. TXMLLanguagesType is a
 * node collection whose AfterConstruction registers the "language" tag, so the base library builds
 * TXMLLanguageType objects for those children. Its indexer, Add and Insert cast the base results
 * to IXMLLanguageType. TXMLLanguageType reads and writes its "lang" and "text" attributes,
 * registers the "templates" child so it is created as TXMLTemplatesType, and searches that child
 * with FindTemplate. Nearly every other member comes in a pair: a protected internal method that
 * calls the base class, and an explicit interface implementation that calls that method, so calls
 * through IXMLNode or IXMLNodeCollection reach the base behaviour unchanged.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Vcl;

namespace TemplateXml
{
    [Borland.Delphi.TUnitNameAttribute("TemplateXml")]
    public partial class TXMLLanguagesType : Borland.Vcl.TXMLNodeCollection, IXMLLanguagesType, Borland.Vcl.IXMLNode, Borland.Vcl.IXMLNodeCollection
    {
        /// <summary>
        /// Typed item access through IXMLLanguagesType. It reads the node at Index from base.List
        /// and casts it, relying on the registration in AfterConstruction, which has the base
        /// library create TXMLLanguageType objects for "language" elements. A node at that position
        /// that does not implement IXMLLanguageType makes the cast throw InvalidCastException.
        /// </summary>
        IXMLLanguageType IXMLLanguagesType.this[int Index]
        {
            get
            {
                return (IXMLLanguageType)(base.List.GetNode(Index));
            }
        }

        /// <summary>
        /// Creates a new item by passing -1 to AddItem, the same value AddChild uses as its default
        /// position; Insert differs only in passing the caller's position. The result is cast to
        /// IXMLLanguageType, like the indexer's result.
        /// </summary>
        protected internal IXMLLanguageType Add()
        {
            return (IXMLLanguageType)(this.AddItem(-1));
        }
        /// <summary>
        /// Routes calls made through IXMLLanguagesType to the protected internal Add, so both entry
        /// points share one body.
        /// </summary>
        IXMLLanguageType IXMLLanguagesType.Add()
        {
            return this.Add();
        }

        /// <summary>
        /// Index is passed to AddItem unchecked, so range handling is whatever the base class does.
        /// </summary>
        protected internal IXMLLanguageType Insert([In] int Index)
        {
            return (IXMLLanguageType)(this.AddItem(Index));
        }
        IXMLLanguageType IXMLLanguagesType.Insert(int Index)
        {
            return this.Insert(Index);
        }

        /// <summary>
        /// Prepares the collection before its base setup completes. It maps the "language" tag,
        /// with an empty namespace, to the TXMLLanguageType class. It then sets ItemTag and
        /// ItemInterface so the collection knows which child elements are its items and which
        /// interface they carry. These assignments come before base.AfterConstruction, so they are
        /// already in place when the base runs.
        /// </summary>
        public override void AfterConstruction()
        {
            base.RegisterChildNode(@"language", TXMLLanguageType.MetaClass, @"");
            base.ItemTag = @"language";
            base.ItemInterface = typeof(IXMLLanguageType);
            base.AfterConstruction();
        }

        /// <summary>
        /// Wraps an existing DOM node; ADOMNode, AParentNode and OwnerDoc go unchanged to the base
        /// constructor.
        /// </summary>
        public TXMLLanguagesType([In] Borland.Vcl.IDOMNode ADOMNode, [In] Borland.Vcl.TXMLNode AParentNode, [In] Borland.Vcl.TXMLDocument OwnerDoc)
            : base(ADOMNode, AParentNode, OwnerDoc)
        {
        }

        /// <summary>
        /// Second constructor, exposed under the identifier CreateHosted, that builds the
        /// collection on a host node. aAddNodeRef defaults to its type's Default member and is
        /// passed to the base together with HostNode.
        /// </summary>
        [global::Borland.Delphi.TIdentifierAttribute(@"CreateHosted")]
        public TXMLLanguagesType(global::Borland.Vcl.TXMLNode HostNode, [In][DefaultParameterValue(Borland.Vcl.TXMLNode.__n067d0dea821bcc8cf9e4e63a.Default)] Borland.Vcl.TXMLNode.__n067d0dea821bcc8cf9e4e63a aAddNodeRef)
            : base(HostNode, aAddNodeRef)
        {
        }
        
        /// <summary>
        /// From here on, each member is a pass-through pair: the protected internal method calls
        /// the same base member, and the explicit IXMLNodeCollection or IXMLNode implementation
        /// below it calls that method, adding no checks or conversions.
        /// </summary>
        protected internal int GetCount()
        {
            return base.GetCount();
        }
        /// <summary>
        /// Explicit implementation, so the count is reachable through IXMLNodeCollection while the
        /// class method stays protected internal.
        /// </summary>
        int IXMLNodeCollection.GetCount()
        {
            return this.GetCount();
        }

        /// <summary>
        /// Unlike the indexer, which reads from base.List and casts, this returns the base result
        /// as a plain IXMLNode.
        /// </summary>
        protected internal IXMLNode GetNode(int Index)
        {
            return base.GetNode(Index);
        }
        IXMLNode IXMLNodeCollection.GetNode(int Index)
        {
            return this.GetNode(Index);
        }

        /// <summary>
        /// Clear, Delete and Remove change the item list directly through the base class; no
        /// item-type checks happen here.
        /// </summary>
        protected internal void Clear()
        {
            base.Clear();
        }
        void IXMLNodeCollection.Clear()
        {
            this.Clear();
        }

        protected internal void Delete(int Index)
        {
            base.Delete(Index);
        }
        void IXMLNodeCollection.Delete(int Index)
        {
            this.Delete(Index);
        }

        /// <summary>
        /// Returns the int result of base.Remove unchanged.
        /// </summary>
        protected internal int Remove([In] IXMLNode AItem)
        {
            return base.Remove(AItem);
        }
        int IXMLNodeCollection.Remove(IXMLNode AItem)
        {
            return this.Remove(AItem);
        }

        /// <summary>
        /// The return value carries the OleVariant attribute; the value itself is whatever the base
        /// attribute lookup returns.
        /// </summary>
        [return: OleVariant]
        protected internal object GetAttribute([In] String AttrName)
        {
            return base.GetAttribute(AttrName);
        }
        object IXMLNode.GetAttribute(String AttrName)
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

        protected internal IXMLNodeList GetChildNodes()
        {
            return base.GetChildNodes();
        }
        IXMLNodeList IXMLNode.GetChildNodes()
        {
            return this.GetChildNodes();
        }

        /// <summary>
        /// IndexOrName is a single object parameter marked OleVariant, so one argument can carry
        /// either a position or a child name, as the base method interprets it.
        /// </summary>
        [return: OleVariant]
        protected internal object GetChildValue([In][OleVariant] object IndexOrName)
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
        /// Stores the base result in a local before returning it; the value is the same as a direct
        /// return.
        /// </summary>
        protected internal IDOMNode GetDOMNode()
        {
            Borland.Vcl.IDOMNode Result = base.GetDOMNode();
            return Result;
        }
        Borland.Vcl.IDOMNode IXMLNode.GetDOMNode()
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

        protected internal String GetLocalName()
        {
            return base.GetLocalName();
        }
        String IXMLNode.GetLocalName()
        {
            return this.GetLocalName();
        }

        protected internal String GetNamespaceURI()
        {
            return base.GetNamespaceURI();
        }
        String IXMLNode.GetNamespaceURI()
        {
            return this.GetNamespaceURI();
        }

        protected internal String GetNodeName()
        {
            return base.GetNodeName();
        }
        String IXMLNode.GetNodeName()
        {
            return this.GetNodeName();
        }

        protected internal Borland.Vcl.TNodeType GetNodeType()
        {
            return base.GetNodeType();
        }
        Borland.Vcl.TNodeType IXMLNode.GetNodeType()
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

        protected internal String GetPrefix()
        {
            return base.GetPrefix();
        }
        String IXMLNode.GetPrefix()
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

        protected internal String GetText()
        {
            return base.GetText();
        }
        String IXMLNode.GetText()
        {
            return this.GetText();
        }

        protected internal String GetXML()
        {
            return base.GetXML();
        }
        String IXMLNode.GetXML()
        {
            return this.GetXML();
        }

        protected internal void SetAttribute([In] String AttrName, [In][OleVariant] object Value)
        {
            base.SetAttribute(AttrName, Value);
        }
        void IXMLNode.SetAttribute(String AttrName, object Value)
        {
            this.SetAttribute(AttrName, Value);
        }

        protected internal void SetChildValue([In][OleVariant] object IndexOrName, [In][OleVariant] object Value)
        {
            base.SetChildValue(IndexOrName, Value);
        }
        void IXMLNode.SetChildValue(object IndexOrName, object Value)
        {
            this.SetChildValue(IndexOrName, Value);
        }

        protected internal void SetNodeValue([In][OleVariant] object Value)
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

        protected internal void SetText([In] String Value)
        {
            base.SetText(Value);
        }
        void IXMLNode.SetText(String Value)
        {
            this.SetText(Value);
        }
        
        /// <summary>
        /// Index defaults to -1 through DefaultParameterValue, the same position Add passes to
        /// AddItem.
        /// </summary>
        protected internal IXMLNode AddChild([In] String TagName, [DefaultParameterValue(-1)] int Index)
        {
            return base.AddChild(TagName, Index);
        }
        IXMLNode IXMLNode.AddChild(String TagName, int Index)
        {
            return this.AddChild(TagName, Index);
        }
        /// <summary>
        /// The namespace-aware overload exists only as an explicit interface implementation and
        /// calls base directly, with no protected internal counterpart. GenPrefix defaults to false
        /// and Index to -1.
        /// </summary>
        IXMLNode IXMLNode.AddChild([In] String TagName, [In] String NamespaceURI, [DefaultParameterValue(false)] bool GenPrefix, [DefaultParameterValue(-1)] int Index)
        {
            return base.AddChild(TagName, NamespaceURI, GenPrefix, Index);
        }

        protected internal IXMLNode CloneNode(bool Deep)
        {
            return base.CloneNode(Deep);
        }
        IXMLNode IXMLNode.CloneNode(bool Deep)
        {
            return this.CloneNode(Deep);
        }

        protected internal void DeclareNamespace([In] String Prefix, [In] String URI)
        {
            base.DeclareNamespace(Prefix, URI);
        }
        void IXMLNode.DeclareNamespace(String Prefix, String URI)
        {
            this.DeclareNamespace(Prefix, URI);
        }

        protected internal String FindNamespaceURI([In] String TagOrPrefix)
        {
            return base.FindNamespaceURI(TagOrPrefix);
        }
        String IXMLNode.FindNamespaceURI(String TagOrPrefix)
        {
            return this.FindNamespaceURI(TagOrPrefix);
        }

        protected internal IXMLNode FindNamespaceDecl([In] String NamespaceURI)
        {
            return base.FindNamespaceDecl(NamespaceURI);
        }
        IXMLNode IXMLNode.FindNamespaceDecl(String NamespaceURI)
        {
            return this.FindNamespaceDecl(NamespaceURI);
        }

        [return: OleVariant]
        protected internal object GetAttributeNS([In] String AttrName, [In] String NamespaceURI)
        {
            return base.GetAttributeNS(AttrName, NamespaceURI);
        }
        object IXMLNode.GetAttributeNS(String AttrName, String NamespaceURI)
        {
            return this.GetAttributeNS(AttrName, NamespaceURI);
        }

        protected internal bool HasAttribute([In] String Name)
        {
            return base.HasAttribute(Name);
        }
        bool IXMLNode.HasAttribute(String Name)
        {
            return this.HasAttribute(Name);
        }
        /// <summary>
        /// The two-argument HasAttribute is also interface-only and goes straight to base, unlike
        /// the one-argument form above it.
        /// </summary>
        bool IXMLNode.HasAttribute([In] String Name, [In] String NamespaceURI)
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

        protected internal void Resync()
        {
            base.Resync();
        }
        void IXMLNode.Resync()
        {
            this.Resync();
        }

        protected internal void SetAttributeNS([In] String AttrName, [In] String NamespaceURI, [In][OleVariant] object Value)
        {
            base.SetAttributeNS(AttrName, NamespaceURI, Value);
        }
        void IXMLNode.SetAttributeNS(String AttrName, String NamespaceURI, object Value)
        {
            this.SetAttributeNS(AttrName, NamespaceURI, Value);
        }

        /// <summary>
        /// output is passed by ref, so the base transform can replace the caller's string with its
        /// result.
        /// </summary>
        protected internal void TransformNode([In] IXMLNode stylesheet, ref String output)
        {
            base.TransformNode(stylesheet, ref output);
        }
        /// <summary>
        /// Interface-only overload that writes the transform into an IXMLDocument rather than a
        /// string; it calls base directly.
        /// </summary>
        void IXMLNode.TransformNode([In] IXMLNode stylesheet, [In] IXMLDocument output)
        {
            base.TransformNode(stylesheet, output);
        }

    }

    [Borland.Delphi.TUnitNameAttribute("TemplateXml")]
    public partial class TXMLLanguageType : Borland.Vcl.TXMLNode, IXMLLanguageType, Borland.Vcl.IXMLNode
    {
        /// <summary>
        /// Lang maps to the "lang" attribute. The getter reads the text of the attribute node found
        /// by name in AttributeNodes. The setter writes through this class's SetAttribute, which
        /// forwards to base.SetAttribute.
        /// </summary>
        String IXMLLanguageType.Lang
        {
            get
            {
                return base.AttributeNodes.GetNode(@"lang").GetText();
            }
            set
            {
                this.SetAttribute(@"lang", value);
            }
        }

        /// <summary>
        /// Text works like Lang but on the "text" attribute, not on the element's own text content;
        /// the GetText and SetText methods below handle the element text.
        /// </summary>
        String IXMLLanguageType.Text
        {
            get
            {
                return base.AttributeNodes.GetNode(@"text").GetText();
            }
            set
            {
                this.SetAttribute(@"text", value);
            }
        }

        /// <summary>
        /// Looks up the "templates" child by name and casts it. The cast relies on
        /// AfterConstruction registering TXMLTemplatesType for that tag. There is no setter.
        /// </summary>
        IXMLTemplatesType IXMLLanguageType.Templates
        {
            get
            {
                return (IXMLTemplatesType)(base.ChildNodes.GetNode(@"templates"));
            }
        }

        /// <summary>
        /// Linear search of the templates list for the first entry whose Name equals Name, with
        /// Count read once before the loop. string.Equals on two strings compares ordinally and
        /// case-sensitively. For templates named "main", "Main" and "main", a search for "main"
        /// returns the first entry and a search for "MAIN" returns null. An empty list returns null
        /// without entering the loop.
        /// </summary>
        protected internal IXMLTemplateType FindTemplate([In] String Name)
        {
            // The list comes from Get_Templates rather than from the Templates property above.
            IXMLTemplatesType LList = this.Get_Templates();
            int Count = LList.GetCount();
            for (int i = 0; i < Count; i++)
            {
                IXMLTemplateType Result = LList[i];
                // A null Name matches a template whose Name is also null, because string.Equals
                // treats two nulls as equal.
                if (string.Equals(Result.Name, Name))
                {
                    return Result;
                }
            }
            return null;
        }
        IXMLTemplateType IXMLLanguageType.FindTemplate(String Name)
        {
            return this.FindTemplate(Name);
        }

        /// <summary>
        /// Registers TXMLTemplatesType for the "templates" child, with an empty namespace, before
        /// base.AfterConstruction runs; the cast in the Templates property depends on this mapping.
        /// </summary>
        public override void AfterConstruction()
        {
            base.RegisterChildNode(@"templates", TXMLTemplatesType.MetaClass, @"");
            base.AfterConstruction();
        }

        /// <summary>
        /// Same constructor shape as the collection's: an existing DOM node, its parent and the
        /// owning document go to the base unchanged.
        /// </summary>
        public TXMLLanguageType([In] Borland.Vcl.IDOMNode ADOMNode, [In] Borland.Vcl.TXMLNode AParentNode, [In] Borland.Vcl.TXMLDocument OwnerDoc)
            : base(ADOMNode, AParentNode, OwnerDoc)
        {
        }

        /// <summary>
        /// Hosted constructor, exposed as CreateHosted, forwarding HostNode and aAddNodeRef, whose
        /// default is its type's Default member.
        /// </summary>
        [global::Borland.Delphi.TIdentifierAttribute(@"CreateHosted")]
        public TXMLLanguageType(global::Borland.Vcl.TXMLNode HostNode, [In][DefaultParameterValue(Borland.Vcl.TXMLNode.__n067d0dea821bcc8cf9e4e63a.Default)] Borland.Vcl.TXMLNode.__n067d0dea821bcc8cf9e4e63a aAddNodeRef)
            : base(HostNode, aAddNodeRef)
        {
        }

        /// <summary>
        /// The rest of this class repeats the collection's pass-through pairs for IXMLNode only,
        /// because this class does not implement IXMLNodeCollection. Each protected internal method
        /// calls base, and each explicit implementation calls that method.
        /// </summary>
        [return: OleVariant]
        protected internal object GetAttribute([In] String AttrName)
        {
            return base.GetAttribute(AttrName);
        }
        object IXMLNode.GetAttribute(String AttrName)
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

        protected internal IXMLNodeList GetChildNodes()
        {
            return base.GetChildNodes();
        }
        IXMLNodeList IXMLNode.GetChildNodes()
        {
            return this.GetChildNodes();
        }

        [return: OleVariant]
        protected internal object GetChildValue([In][OleVariant] object IndexOrName)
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
        /// Same local-then-return form as in the collection; the result is the base DOM node
        /// unchanged.
        /// </summary>
        protected internal IDOMNode GetDOMNode()
        {
            Borland.Vcl.IDOMNode Result = base.GetDOMNode();
            return Result;
        }
        Borland.Vcl.IDOMNode IXMLNode.GetDOMNode()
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

        protected internal String GetLocalName()
        {
            return base.GetLocalName();
        }
        String IXMLNode.GetLocalName()
        {
            return this.GetLocalName();
        }

        protected internal String GetNamespaceURI()
        {
            return base.GetNamespaceURI();
        }
        String IXMLNode.GetNamespaceURI()
        {
            return this.GetNamespaceURI();
        }

        protected internal String GetNodeName()
        {
            return base.GetNodeName();
        }
        String IXMLNode.GetNodeName()
        {
            return this.GetNodeName();
        }

        protected internal Borland.Vcl.TNodeType GetNodeType()
        {
            return base.GetNodeType();
        }
        Borland.Vcl.TNodeType IXMLNode.GetNodeType()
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

        protected internal String GetPrefix()
        {
            return base.GetPrefix();
        }
        String IXMLNode.GetPrefix()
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

        /// <summary>
        /// Returns the element's text through base, which is separate from the Text property that
        /// reads the "text" attribute.
        /// </summary>
        protected internal String GetText()
        {
            return base.GetText();
        }
        String IXMLNode.GetText()
        {
            return this.GetText();
        }

        protected internal String GetXML()
        {
            return base.GetXML();
        }
        String IXMLNode.GetXML()
        {
            return this.GetXML();
        }

        /// <summary>
        /// The Lang and Text property setters call this method, so any change here affects how both
        /// attributes are written.
        /// </summary>
        protected internal void SetAttribute([In] String AttrName, [In][OleVariant] object Value)
        {
            base.SetAttribute(AttrName, Value);
        }
        void IXMLNode.SetAttribute(String AttrName, object Value)
        {
            this.SetAttribute(AttrName, Value);
        }

        protected internal void SetChildValue([In][OleVariant] object IndexOrName, [In][OleVariant] object Value)
        {
            base.SetChildValue(IndexOrName, Value);
        }
        void IXMLNode.SetChildValue(object IndexOrName, object Value)
        {
            this.SetChildValue(IndexOrName, Value);
        }

        protected internal void SetNodeValue([In][OleVariant] object Value)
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

        protected internal void SetText([In] String Value)
        {
            base.SetText(Value);
        }
        void IXMLNode.SetText(String Value)
        {
            this.SetText(Value);
        }
        
        /// <summary>
        /// The default position is -1, matching the collection's AddChild.
        /// </summary>
        protected internal IXMLNode AddChild([In] String TagName, [DefaultParameterValue(-1)] int Index)
        {
            return base.AddChild(TagName, Index);
        }
        IXMLNode IXMLNode.AddChild(String TagName, int Index)
        {
            return this.AddChild(TagName, Index);
        }
        /// <summary>
        /// As in the collection, the namespace-aware AddChild has no protected internal counterpart
        /// and calls base directly.
        /// </summary>
        IXMLNode IXMLNode.AddChild([In] String TagName, [In] String NamespaceURI, [DefaultParameterValue(false)] bool GenPrefix, [DefaultParameterValue(-1)] int Index)
        {
            return base.AddChild(TagName, NamespaceURI, GenPrefix, Index);
        }

        protected internal IXMLNode CloneNode(bool Deep)
        {
            return base.CloneNode(Deep);
        }
        IXMLNode IXMLNode.CloneNode(bool Deep)
        {
            return this.CloneNode(Deep);
        }

        protected internal void DeclareNamespace([In] String Prefix, [In] String URI)
        {
            base.DeclareNamespace(Prefix, URI);
        }
        void IXMLNode.DeclareNamespace(String Prefix, String URI)
        {
            this.DeclareNamespace(Prefix, URI);
        }

        protected internal String FindNamespaceURI([In] String TagOrPrefix)
        {
            return base.FindNamespaceURI(TagOrPrefix);
        }
        String IXMLNode.FindNamespaceURI(String TagOrPrefix)
        {
            return this.FindNamespaceURI(TagOrPrefix);
        }

        protected internal IXMLNode FindNamespaceDecl([In] String NamespaceURI)
        {
            return base.FindNamespaceDecl(NamespaceURI);
        }
        IXMLNode IXMLNode.FindNamespaceDecl(String NamespaceURI)
        {
            return this.FindNamespaceDecl(NamespaceURI);
        }

        [return: OleVariant]
        protected internal object GetAttributeNS([In] String AttrName, [In] String NamespaceURI)
        {
            return base.GetAttributeNS(AttrName, NamespaceURI);
        }
        object IXMLNode.GetAttributeNS(String AttrName, String NamespaceURI)
        {
            return this.GetAttributeNS(AttrName, NamespaceURI);
        }

        protected internal bool HasAttribute([In] String Name)
        {
            return base.HasAttribute(Name);
        }
        bool IXMLNode.HasAttribute(String Name)
        {
            return this.HasAttribute(Name);
        }
        /// <summary>
        /// The namespaced HasAttribute skips the protected internal layer and calls base directly.
        /// </summary>
        bool IXMLNode.HasAttribute([In] String Name, [In] String NamespaceURI)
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

        protected internal void Resync()
        {
            base.Resync();
        }
        void IXMLNode.Resync()
        {
            this.Resync();
        }

        protected internal void SetAttributeNS([In] String AttrName, [In] String NamespaceURI, [In][OleVariant] object Value)
        {
            base.SetAttributeNS(AttrName, NamespaceURI, Value);
        }
        void IXMLNode.SetAttributeNS(String AttrName, String NamespaceURI, object Value)
        {
            this.SetAttributeNS(AttrName, NamespaceURI, Value);
        }

        /// <summary>
        /// output is a ref string that the base transform may replace with its result.
        /// </summary>
        protected internal void TransformNode([In] IXMLNode stylesheet, ref String output)
        {
            base.TransformNode(stylesheet, ref output);
        }
        /// <summary>
        /// Document-output overload, interface-only, that calls base directly.
        /// </summary>
        void IXMLNode.TransformNode([In] IXMLNode stylesheet, [In] IXMLDocument output)
        {
            base.TransformNode(stylesheet, output);
        }

    }
}
