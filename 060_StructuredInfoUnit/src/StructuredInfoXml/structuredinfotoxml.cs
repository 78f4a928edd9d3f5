/*
 * Maps a column description and a table of rows onto XML elements using the VCL XML node classes.
 * TXMLColumnType keeps each column setting as the text of a named child element. Typed values are
 * parsed from that text through TSiParser when read and formatted back into strings through
 * TSiParser when written. TXMLTabledataType is a node collection whose items are "row" elements,
 * set up in AfterConstruction so that Add, Insert and indexed access return IXMLRowType. Both
 * classes implement IXMLNode explicitly, and most of those members forward to a protected internal
 * method that calls the inherited member.
 */
using Borland.Delphi;
using Borland.Vcl;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace StructuredInfoXml
{
    [TUnitName("StructuredInfoXml")]
    public partial class TXMLColumnType : TXMLNode, IXMLColumnType, IXMLNode
    {
        /// <summary>
        /// Name, Caption, Expression and Format are plain text properties: the getter returns the
        /// text of the child element with that tag, and the setter stores the string as given, with
        /// no parsing in either direction.
        /// </summary>
        string IXMLColumnType.Name
        {
            // The value is read from the XML tree through ChildNodes each time, not from a field,
            // so there is no cached copy that could fall out of step with the document.
            get { return ChildNodes.GetNode("name").GetText(); }
            set { ChildNodes.GetNode("name").SetNodeValue( value); }
        }

        /// <summary>
        /// Caption lives in its own "caption" element, separate from "name", so setting one leaves
        /// the other unchanged.
        /// </summary>
        string IXMLColumnType.Caption
        {
            get { return ChildNodes.GetNode("caption").GetText(); }
            set { ChildNodes.GetNode("caption").SetNodeValue( value); }
        }

        bool IXMLColumnType.Visible
        {
            // Visible passes true as the second argument to ParseBoolean, while Calculated passes
            // false for the same kind of text, so the two flags differ in the value handed to the
            // parser.
            get { return StructuredInfoMisc.TSiParser.ParseBoolean(ChildNodes.GetNode("visible").GetText(), true); }
            // The setter writes the string that GetBooleanStr produces rather than the .NET bool
            // text, so getter and setter both go through the TSiParser pair of converters.
            set { ChildNodes.GetNode("visible").SetNodeValue(StructuredInfoMisc.TSiParser.GetBooleanStr( value)); }
        }

        TAlignment IXMLColumnType.Align
        {
            // The element text goes to ParseAlignment together with TAlignment.taLeftJustify as
            // the second argument.
            get { return StructuredInfoMisc.TSiParser.ParseAlignment(ChildNodes.GetNode("align").GetText(), TAlignment.taLeftJustify); }
            set { ChildNodes.GetNode("align").SetNodeValue(StructuredInfoMisc.TSiParser.GetAlignmentStr( value)); }
        }

        int IXMLColumnType.Width
        {
            // Unlike the other getters, Width reads the raw node value rather than its text, and
            // Convert.ToString turns a null value into an empty string before ParseInt sees it; 0
            // is passed as the second argument. For a "width" element holding 120, the flow is
            // GetNodeValue, then Convert.ToString giving "120", then ParseInt on "120".
            get { return StructuredInfoMisc.TSiParser.ParseInt(Convert.ToString(ChildNodes.GetNode("width").GetNodeValue()), 0); }
            // The integer is written in the form GetIntStr produces, not through int.ToString.
            set { ChildNodes.GetNode("width").SetNodeValue(StructuredInfoMisc.TSiParser.GetIntStr( value)); }
        }

        StructuredInfoMisc.TCyveviaDataType IXMLColumnType.Datatype
        {
            // The XML tag is "data-type", with a hyphen, not the property name. The getter and
            // setter must keep the same tag, or reads and writes would target different elements.
            get { return StructuredInfoMisc.TSiParser.ParseDataType(ChildNodes.GetNode("data-type").GetText(), StructuredInfoMisc.TCyveviaDataType.siString); }
            set { ChildNodes.GetNode("data-type").SetNodeValue(StructuredInfoMisc.TSiParser.GetDataTypeStr( value)); }
        }

        bool IXMLColumnType.Calculated
        {
            // Calculated and Expression are separate elements, and nothing here links them, so
            // setting Expression does not change Calculated or the other way round.
            get { return StructuredInfoMisc.TSiParser.ParseBoolean(ChildNodes.GetNode("calculated").GetText(), false); }
            set { ChildNodes.GetNode("calculated").SetNodeValue(StructuredInfoMisc.TSiParser.GetBooleanStr( value)); }
        }

        string IXMLColumnType.Expression
        {
            // The expression text is stored and returned unchanged; nothing here evaluates it.
            get { return ChildNodes.GetNode("expression").GetText(); }
            set { ChildNodes.GetNode("expression").SetNodeValue( value); }
        }

        string IXMLColumnType.Format
        {
            get { return ChildNodes.GetNode("format").GetText(); }
            set { ChildNodes.GetNode("format").SetNodeValue( value); }
        }

        StructuredInfoMisc.TSortType IXMLColumnType.Sort
        {
            // Sort follows the same parse-on-get, format-on-set pattern as Align and Datatype,
            // with TSortType.stNo as the second argument to ParseSort and GetSortStr for writing.
            get { return StructuredInfoMisc.TSiParser.ParseSort(ChildNodes.GetNode("sort").GetText(), StructuredInfoMisc.TSortType.stNo); }
            set { ChildNodes.GetNode("sort").SetNodeValue(StructuredInfoMisc.TSiParser.GetSortStr( value)); }
        }


        /// <summary>
        /// Wraps an existing DOM node. The node, its parent wrapper and the owning document go
        /// straight to the TXMLNode constructor, and no extra state is set here.
        /// </summary>
        public TXMLColumnType([In] IDOMNode ADOMNode, [In] TXMLNode AParentNode, [In] TXMLDocument OwnerDoc) : base(ADOMNode,AParentNode,OwnerDoc)
        {
        }

        /// <summary>
        /// Exposed under the identifier CreateHosted; it builds the node on a host node with an
        /// optional HostOption and, like the other constructor, adds no state of its own.
        /// </summary>
        [TIdentifier("CreateHosted")]
        public TXMLColumnType(TXMLNode HostNode, [In,Optional] TXMLNode.__n067d0dea821bcc8cf9e4e63a HostOption) : base(HostNode,HostOption)
        {
        }

		/// <summary>
		/// Each IXMLNode member is implemented explicitly and forwards to a protected internal
		/// method of the same name, which calls the inherited member. Outside callers reach these
		/// members through an IXMLNode reference, while subclasses and code in the same assembly
		/// can call the protected internal form.
		/// </summary>
		protected internal object GetAttribute([In] string AttrName)
        {
			return base.GetAttribute( AttrName);
        }

        /// <summary>
        /// Routes to the method above rather than straight to base, so any change made to the
        /// protected internal method also affects calls made through IXMLNode.
        /// </summary>
        object IXMLNode.GetAttribute(string AttrName)
        {
            return GetAttribute( AttrName);
        }

		protected internal IXMLNodeList GetAttributeNodes()
        {
			return base.GetAttributeNodes();
        }

        IXMLNodeList IXMLNode.GetAttributeNodes()
        {
            return GetAttributeNodes();
        }

		protected internal IXMLNodeList GetChildNodes()
        {
			return base.GetChildNodes();
        }

        IXMLNodeList IXMLNode.GetChildNodes()
        {
            return GetChildNodes();
        }

		protected internal object GetChildValue([In] object IndexOrName)
        {
			// IndexOrName is passed to base as the same object, with no conversion or checking
			// here.
			return base.GetChildValue( IndexOrName);
        }

        object IXMLNode.GetChildValue(object IndexOrName)
        {
            return GetChildValue( IndexOrName);
        }

		protected internal IXMLNodeCollection GetCollection()
        {
			return base.GetCollection();
        }

        IXMLNodeCollection IXMLNode.GetCollection()
        {
            return GetCollection();
        }

		protected internal IDOMNode GetDOMNode()
        {
			return base.GetDOMNode();
        }

        IDOMNode IXMLNode.GetDOMNode()
        {
            return GetDOMNode();
        }

		protected internal bool GetHasChildNodes()
        {
			return base.GetHasChildNodes();
        }

        bool IXMLNode.GetHasChildNodes()
        {
            return GetHasChildNodes();
        }

		protected internal bool GetIsTextElement()
        {
			return base.GetIsTextElement();
        }

        bool IXMLNode.GetIsTextElement()
        {
            return GetIsTextElement();
        }

		protected internal string GetLocalName()
        {
			return base.GetLocalName();
        }

        string IXMLNode.GetLocalName()
        {
            return GetLocalName();
        }

		protected internal string GetNamespaceURI()
        {
			return base.GetNamespaceURI();
        }

        string IXMLNode.GetNamespaceURI()
        {
            return GetNamespaceURI();
        }

		protected internal string GetNodeName()
        {
			return base.GetNodeName();
        }

        string IXMLNode.GetNodeName()
        {
            return GetNodeName();
        }

		protected internal TNodeType GetNodeType()
        {
			return base.GetNodeType();
        }

        TNodeType IXMLNode.GetNodeType()
        {
            return GetNodeType();
        }

		protected internal object GetNodeValue()
        {
			return base.GetNodeValue();
        }

        object IXMLNode.GetNodeValue()
        {
            return GetNodeValue();
        }

		protected internal IXMLDocument GetOwnerDocument()
        {
			return base.GetOwnerDocument();
        }

        IXMLDocument IXMLNode.GetOwnerDocument()
        {
            return GetOwnerDocument();
        }

		protected internal IXMLNode GetParentNode()
        {
			return base.GetParentNode();
        }

        IXMLNode IXMLNode.GetParentNode()
        {
            return GetParentNode();
        }

		protected internal string GetPrefix()
        {
			return base.GetPrefix();
        }

        string IXMLNode.GetPrefix()
        {
            return GetPrefix();
        }

		protected internal bool GetReadOnly()
        {
			return base.GetReadOnly();
        }

        bool IXMLNode.GetReadOnly()
        {
            return GetReadOnly();
        }

		protected internal string GetText()
        {
			return base.GetText();
        }

        string IXMLNode.GetText()
        {
            return GetText();
        }

		protected internal string GetXML()
        {
			return base.GetXML();
        }

        string IXMLNode.GetXML()
        {
            return GetXML();
        }

		protected internal void SetAttribute([In] string AttrName, [In] object Value)
        {
			base.SetAttribute( AttrName,  Value);
        }

        void IXMLNode.SetAttribute(string AttrName, object Value)
        {
            SetAttribute( AttrName,  Value);
        }

		protected internal void SetChildValue([In] object IndexOrName, [In] object Value)
        {
			base.SetChildValue( IndexOrName,  Value);
        }

        void IXMLNode.SetChildValue(object IndexOrName, object Value)
        {
            SetChildValue( IndexOrName,  Value);
        }

		/// <summary>
		/// The typed setters above call SetNodeValue on child nodes with strings; this method
		/// forwards whatever object it receives to base unchanged.
		/// </summary>
		protected internal void SetNodeValue([In] object Value)
        {
			base.SetNodeValue( Value);
        }

        void IXMLNode.SetNodeValue(object Value)
        {
            SetNodeValue( Value);
        }

		protected internal void SetReadOnly([In] bool Value)
        {
			base.SetReadOnly( Value);
        }

        void IXMLNode.SetReadOnly(bool Value)
        {
            SetReadOnly( Value);
        }

		protected internal void SetText([In] string Value)
        {
			base.SetText( Value);
        }

        void IXMLNode.SetText(string Value)
        {
            SetText( Value);
        }

		/// <summary>
		/// Index defaults to -1 only on this protected internal method; the explicit implementation
		/// below always passes the caller's Index through.
		/// </summary>
		protected internal IXMLNode AddChild([In] string TagName, int Index = -1)
        {
			return base.AddChild( TagName,  Index);
        }

        IXMLNode IXMLNode.AddChild(string TagName, int Index)
        {
            return AddChild( TagName,  Index);
        }

        /// <summary>
        /// This namespace-aware overload has no protected internal counterpart and calls base
        /// directly, so it can only be reached through an IXMLNode reference.
        /// </summary>
        IXMLNode IXMLNode.AddChild([In] string TagName, [In] string NamespaceURI, bool GenPrefix = false, int Index = -1)
        {
			return base.AddChild( TagName,  NamespaceURI,  GenPrefix,  Index);
        }

		protected internal IXMLNode CloneNode([In] bool Deep)
        {
			// Deep is forwarded unchanged, and the clone produced by base is returned as IXMLNode.
			return base.CloneNode( Deep);
        }

        IXMLNode IXMLNode.CloneNode(bool Deep)
        {
            return CloneNode( Deep);
        }

		protected internal void DeclareNamespace([In] string Prefix, [In] string URI)
        {
			base.DeclareNamespace( Prefix,  URI);
        }

        void IXMLNode.DeclareNamespace(string Prefix, string URI)
        {
            DeclareNamespace( Prefix,  URI);
        }

		protected internal string FindNamespaceURI([In] string TagOrPrefix)
        {
			return base.FindNamespaceURI( TagOrPrefix);
        }

        string IXMLNode.FindNamespaceURI(string TagOrPrefix)
        {
            return FindNamespaceURI( TagOrPrefix);
        }

		protected internal IXMLNode FindNamespaceDecl([In] string NamespaceURI)
        {
			return base.FindNamespaceDecl( NamespaceURI);
        }

        IXMLNode IXMLNode.FindNamespaceDecl(string NamespaceURI)
        {
            return FindNamespaceDecl( NamespaceURI);
        }

		protected internal object GetAttributeNS([In] string AttrName, [In] string NamespaceURI)
        {
			return base.GetAttributeNS( AttrName,  NamespaceURI);
        }

        object IXMLNode.GetAttributeNS(string AttrName, string NamespaceURI)
        {
            return GetAttributeNS( AttrName,  NamespaceURI);
        }

		protected internal bool HasAttribute([In] string Name)
        {
			return base.HasAttribute( Name);
        }

        bool IXMLNode.HasAttribute(string Name)
        {
            return HasAttribute( Name);
        }

        /// <summary>
        /// The two-argument HasAttribute also goes straight to base, with no protected internal
        /// method in between.
        /// </summary>
        bool IXMLNode.HasAttribute([In] string Name, [In] string NamespaceURI)
        {
			return base.HasAttribute( Name,  NamespaceURI);
        }

		protected internal IXMLNode NextSibling()
        {
			return base.NextSibling();
        }

        IXMLNode IXMLNode.NextSibling()
        {
            return NextSibling();
        }

		protected internal void Normalize()
        {
			base.Normalize();
        }

        void IXMLNode.Normalize()
        {
            Normalize();
        }

		protected internal IXMLNode PreviousSibling()
        {
			return base.PreviousSibling();
        }

        IXMLNode IXMLNode.PreviousSibling()
        {
            return PreviousSibling();
        }

		protected internal void Resync()
        {
			base.Resync();
        }

        void IXMLNode.Resync()
        {
            Resync();
        }

		protected internal void SetAttributeNS([In] string AttrName, [In] string NamespaceURI, [In] object Value)
        {
			base.SetAttributeNS( AttrName,  NamespaceURI,  Value);
        }

        void IXMLNode.SetAttributeNS(string AttrName, string NamespaceURI, object Value)
        {
            SetAttributeNS( AttrName,  NamespaceURI,  Value);
        }

		/// <summary>
		/// TransformNode has two forms. This one writes its result into a string passed by ref. The
		/// IXMLDocument form below calls base directly, so only the string form can be called
		/// without an interface reference.
		/// </summary>
		protected internal void TransformNode([In] IXMLNode stylesheet, ref string output)
        {
			base.TransformNode( stylesheet, ref output);
        }

        void IXMLNode.TransformNode([In] IXMLNode stylesheet, [In] IXMLDocument output)
        {
            // The output document is handed to base as given; no string result is produced on this
            // path.
            base.TransformNode( stylesheet,  output);
        }
    }



    [TUnitName("StructuredInfoXml")]
    public partial class TXMLTabledataType : TXMLNodeCollection, IXMLTabledataType, IXMLNode, IXMLNodeCollection
    {
        /// <summary>
        /// Reads from List rather than ChildNodes and casts the node to IXMLRowType. A node of
        /// another type makes the cast throw InvalidCastException, while a null node passes through
        /// as null.
        /// </summary>
        IXMLRowType IXMLTabledataType.this[int Index]
        {
            get { return (IXMLRowType)List.GetNode(Index); }
        }

		/// <summary>
		/// Add passes -1 to AddItem, while Insert passes the caller's Index. Both cast the new item
		/// to IXMLRowType, which matches the ItemInterface set in AfterConstruction.
		/// </summary>
		protected internal IXMLRowType Add() { return (IXMLRowType)AddItem( -1); }

        /// <summary>
        /// Explicit implementation of the typed Add on IXMLTabledataType; it routes through the
        /// protected internal Add above.
        /// </summary>
        IXMLRowType IXMLTabledataType.Add()
        {
            return Add();
        }

		/// <summary>
		/// Index goes to AddItem unchanged; no range check is made here.
		/// </summary>
		protected internal IXMLRowType Insert([In] int Index) { return (IXMLRowType)AddItem( Index); }

        IXMLRowType IXMLTabledataType.Insert(int Index)
        {
            return Insert( Index);
        }

        /// <summary>
        /// Runs the row setup before base.AfterConstruction, so the "row" tag, its TXMLRowType
        /// class and the item interface are all in place before the base collection finishes
        /// constructing. The tag string "row" appears in two places here, and the two must stay the
        /// same.
        /// </summary>
        public override void AfterConstruction()
        {
            RegisterChildNode("row", TXMLRowType.MetaClass.Instance,"");
            ItemTag = "row";
		    // ItemInterface is taken from the same TXMLRowType class that was registered for
		    // "row", so the registered class and the item type refer to one class.
		    ItemInterface = ClassInfo(TXMLRowType.MetaClass.Instance);
		    base.AfterConstruction();
        }

        /// <summary>
        /// Wraps an existing DOM node as a row collection; the setup in AfterConstruction, not this
        /// constructor, decides the item type.
        /// </summary>
        public TXMLTabledataType([In] IDOMNode ADOMNode, [In] TXMLNode AParentNode, [In] TXMLDocument OwnerDoc) : base(ADOMNode,AParentNode,OwnerDoc)
        {
        }

        /// <summary>
        /// The CreateHosted form passes the host node and optional HostOption to the base
        /// collection and sets nothing else.
        /// </summary>
        [TIdentifier("CreateHosted")]
        public TXMLTabledataType(TXMLNode HostNode, [In,Optional] TXMLNode.__n067d0dea821bcc8cf9e4e63a HostOption) : base(HostNode,HostOption)
        {
        }

		/// <summary>
		/// The IXMLNodeCollection members forward to the inherited TXMLNodeCollection in the same
		/// two steps as the IXMLNode members: the explicit interface method, then the protected
		/// internal method, then base.
		/// </summary>
		protected internal int GetCount()
        {
			return base.GetCount();
        }

        int IXMLNodeCollection.GetCount()
        {
            return GetCount();
        }

		/// <summary>
		/// Returns an untyped IXMLNode; the IXMLTabledataType indexer returns the same kind of item
		/// cast to IXMLRowType.
		/// </summary>
		protected internal IXMLNode GetNode([In] int Index)
        {
			return base.GetNode( Index);
        }

        IXMLNode IXMLNodeCollection.GetNode(int Index)
        {
            return GetNode( Index);
        }

		protected internal void Clear()
        {
			base.Clear();
        }

        void IXMLNodeCollection.Clear()
        {
            Clear();
        }

		/// <summary>
		/// Delete removes by position and Remove removes by item. Remove returns the int that base
		/// returns, unchanged.
		/// </summary>
		protected internal void Delete([In] int Index)
        {
			base.Delete( Index);
        }

        void IXMLNodeCollection.Delete(int Index)
        {
            Delete( Index);
        }

		protected internal int Remove([In] IXMLNode AItem)
        {
			return base.Remove( AItem);
        }

        int IXMLNodeCollection.Remove(IXMLNode AItem)
        {
            return Remove( AItem);
        }

		/// <summary>
		/// The IXMLNode members below repeat the forwarding pattern of TXMLColumnType, because this
		/// collection also implements IXMLNode explicitly.
		/// </summary>
		protected internal object GetAttribute([In] string AttrName)
        {
			return base.GetAttribute( AttrName);
        }

        object IXMLNode.GetAttribute(string AttrName)
        {
            return GetAttribute( AttrName);
        }

		protected internal IXMLNodeList GetAttributeNodes()
        {
			return base.GetAttributeNodes();
        }

        IXMLNodeList IXMLNode.GetAttributeNodes()
        {
            return GetAttributeNodes();
        }

		protected internal IXMLNodeList GetChildNodes()
        {
			return base.GetChildNodes();
        }

        IXMLNodeList IXMLNode.GetChildNodes()
        {
            return GetChildNodes();
        }

		protected internal object GetChildValue([In] object IndexOrName)
        {
			// IndexOrName reaches base as the same object, with no conversion here.
			return base.GetChildValue( IndexOrName);
        }

        object IXMLNode.GetChildValue(object IndexOrName)
        {
            return GetChildValue( IndexOrName);
        }

		protected internal IXMLNodeCollection GetCollection()
        {
			return base.GetCollection();
        }

        IXMLNodeCollection IXMLNode.GetCollection()
        {
            return GetCollection();
        }

		protected internal IDOMNode GetDOMNode()
        {
			return base.GetDOMNode();
        }

        IDOMNode IXMLNode.GetDOMNode()
        {
            return GetDOMNode();
        }

		protected internal bool GetHasChildNodes()
        {
			return base.GetHasChildNodes();
        }

        bool IXMLNode.GetHasChildNodes()
        {
            return GetHasChildNodes();
        }

		protected internal bool GetIsTextElement()
        {
			return base.GetIsTextElement();
        }

        bool IXMLNode.GetIsTextElement()
        {
            return GetIsTextElement();
        }

		protected internal string GetLocalName()
        {
			return base.GetLocalName();
        }

        string IXMLNode.GetLocalName()
        {
            return GetLocalName();
        }

		protected internal string GetNamespaceURI()
        {
			return base.GetNamespaceURI();
        }

        string IXMLNode.GetNamespaceURI()
        {
            return GetNamespaceURI();
        }

		protected internal string GetNodeName()
        {
			return base.GetNodeName();
        }

        string IXMLNode.GetNodeName()
        {
            return GetNodeName();
        }

		protected internal TNodeType GetNodeType()
        {
			return base.GetNodeType();
        }

        TNodeType IXMLNode.GetNodeType()
        {
            return GetNodeType();
        }

		protected internal object GetNodeValue()
        {
			return base.GetNodeValue();
        }

        object IXMLNode.GetNodeValue()
        {
            return GetNodeValue();
        }

		protected internal IXMLDocument GetOwnerDocument()
        {
			return base.GetOwnerDocument();
        }

        IXMLDocument IXMLNode.GetOwnerDocument()
        {
            return GetOwnerDocument();
        }

		protected internal IXMLNode GetParentNode()
        {
			return base.GetParentNode();
        }

        IXMLNode IXMLNode.GetParentNode()
        {
            return GetParentNode();
        }

		protected internal string GetPrefix()
        {
			return base.GetPrefix();
        }

        string IXMLNode.GetPrefix()
        {
            return GetPrefix();
        }

		protected internal bool GetReadOnly()
        {
			return base.GetReadOnly();
        }

        bool IXMLNode.GetReadOnly()
        {
            return GetReadOnly();
        }

		protected internal string GetText()
        {
			return base.GetText();
        }

        string IXMLNode.GetText()
        {
            return GetText();
        }

		protected internal string GetXML()
        {
			return base.GetXML();
        }

        string IXMLNode.GetXML()
        {
            return GetXML();
        }

		protected internal void SetAttribute([In] string AttrName, [In] object Value)
        {
			base.SetAttribute( AttrName,  Value);
        }

        void IXMLNode.SetAttribute(string AttrName, object Value)
        {
            SetAttribute( AttrName,  Value);
        }

		protected internal void SetChildValue([In] object IndexOrName, [In] object Value)
        {
			base.SetChildValue( IndexOrName,  Value);
        }

        void IXMLNode.SetChildValue(object IndexOrName, object Value)
        {
            SetChildValue( IndexOrName,  Value);
        }

		protected internal void SetNodeValue([In] object Value)
        {
			// Whatever object is given is passed to base; nothing here converts it to text first.
			base.SetNodeValue( Value);
        }

        void IXMLNode.SetNodeValue(object Value)
        {
            SetNodeValue( Value);
        }

		protected internal void SetReadOnly([In] bool Value)
        {
			base.SetReadOnly( Value);
        }

        void IXMLNode.SetReadOnly(bool Value)
        {
            SetReadOnly( Value);
        }

		protected internal void SetText([In] string Value)
        {
			base.SetText( Value);
        }

        void IXMLNode.SetText(string Value)
        {
            SetText( Value);
        }

		protected internal IXMLNode AddChild([In] string TagName, int Index = -1)
        {
			// The default Index of -1 applies only to direct calls on this method; the explicit
			// implementation below passes the caller's value.
			return base.AddChild( TagName,  Index);
        }

        IXMLNode IXMLNode.AddChild(string TagName, int Index)
        {
            return AddChild( TagName,  Index);
        }

        IXMLNode IXMLNode.AddChild([In] string TagName, [In] string NamespaceURI, bool GenPrefix = false, int Index = -1)
        {
			// Like the column type, this namespace overload has no protected internal counterpart
			// and goes straight to base.
			return base.AddChild( TagName,  NamespaceURI,  GenPrefix,  Index);
        }

		protected internal IXMLNode CloneNode([In] bool Deep)
        {
			return base.CloneNode( Deep);
        }

        IXMLNode IXMLNode.CloneNode(bool Deep)
        {
            return CloneNode( Deep);
        }

		protected internal void DeclareNamespace([In] string Prefix, [In] string URI)
        {
			base.DeclareNamespace( Prefix,  URI);
        }

        void IXMLNode.DeclareNamespace(string Prefix, string URI)
        {
            DeclareNamespace( Prefix,  URI);
        }

		protected internal string FindNamespaceURI([In] string TagOrPrefix)
        {
			return base.FindNamespaceURI( TagOrPrefix);
        }

        string IXMLNode.FindNamespaceURI(string TagOrPrefix)
        {
            return FindNamespaceURI( TagOrPrefix);
        }

		protected internal IXMLNode FindNamespaceDecl([In] string NamespaceURI)
        {
			return base.FindNamespaceDecl( NamespaceURI);
        }

        IXMLNode IXMLNode.FindNamespaceDecl(string NamespaceURI)
        {
            return FindNamespaceDecl( NamespaceURI);
        }

		protected internal object GetAttributeNS([In] string AttrName, [In] string NamespaceURI)
        {
			return base.GetAttributeNS( AttrName,  NamespaceURI);
        }

        object IXMLNode.GetAttributeNS(string AttrName, string NamespaceURI)
        {
            return GetAttributeNS( AttrName,  NamespaceURI);
        }

		protected internal bool HasAttribute([In] string Name)
        {
			return base.HasAttribute( Name);
        }

        bool IXMLNode.HasAttribute(string Name)
        {
            return HasAttribute( Name);
        }

        bool IXMLNode.HasAttribute([In] string Name, [In] string NamespaceURI)
        {
			// The namespace form of HasAttribute also calls base directly.
			return base.HasAttribute( Name,  NamespaceURI);
        }

		protected internal IXMLNode NextSibling()
        {
			return base.NextSibling();
        }

        IXMLNode IXMLNode.NextSibling()
        {
            return NextSibling();
        }

		protected internal void Normalize()
        {
			base.Normalize();
        }

        void IXMLNode.Normalize()
        {
            Normalize();
        }

		protected internal IXMLNode PreviousSibling()
        {
			return base.PreviousSibling();
        }

        IXMLNode IXMLNode.PreviousSibling()
        {
            return PreviousSibling();
        }

		protected internal void Resync()
        {
			base.Resync();
        }

        void IXMLNode.Resync()
        {
            Resync();
        }

		protected internal void SetAttributeNS([In] string AttrName, [In] string NamespaceURI, [In] object Value)
        {
			base.SetAttributeNS( AttrName,  NamespaceURI,  Value);
        }

        void IXMLNode.SetAttributeNS(string AttrName, string NamespaceURI, object Value)
        {
            SetAttributeNS( AttrName,  NamespaceURI,  Value);
        }

		protected internal void TransformNode([In] IXMLNode stylesheet, ref string output)
        {
			// This string-output form of TransformNode is wrapped; the IXMLDocument form below is
			// not, and can only be reached through IXMLNode.
			base.TransformNode( stylesheet, ref output);
        }

        void IXMLNode.TransformNode([In] IXMLNode stylesheet, [In] IXMLDocument output)
        {
            base.TransformNode( stylesheet,  output);
        }
    }
}
