/*
 * Typed XML data-binding nodes for two element kinds: attribute metadata with an id and a visible
 * flag, and row attributes with text fields, a numeric kind and a nested row-attributes element.
 * Every typed getter and setter finds a child element by tag name through GetChildNodes().GetNode
 * and reads or writes its text or value. The kind is the one exception: it lives in an XML
 * attribute, not a child element. The remaining methods forward to the TXMLNode base, either
 * directly or through a protected internal wrapper that the explicit IXMLNode member calls.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using AccountRowManagerTypes;

namespace AccountRowManagerXml
{
	[TUnitName("AccountRowManagerXml")]
	public partial class TXMLAttributeMetaData : TXMLNode , IXMLAttributeMetaData
	{
		/// <summary>
		/// Reads the text of the "id" child element; the id is treated as plain text, with no
		/// parsing or trimming here.
		/// </summary>
		protected internal string get_Id()
		{
			return GetChildNodes().GetNode("id").GetText();
		}
		/// <summary>
		/// Writes the text of the same "id" child element that get_Id reads, so a value set here
		/// reads back unchanged through get_Id.
		/// </summary>
		protected internal void set_Id(string Value)
		{
			GetChildNodes().GetNode("id").SetText( Value);
			return;
		}

		/// <summary>
		/// Reads the typed value of the "visible" child, not its text, and converts it with
		/// Convert.ToBoolean. A string value must be "True" or "False" in any letter case; other
		/// strings such as "1" make Convert throw, and this getter does not catch that.
		/// </summary>
		protected internal bool get_Visible()
		{
			return Convert.ToBoolean(GetChildNodes().GetNode("visible").GetNodeValue());
		}
		/// <summary>
		/// Stores the bool as the node value of the "visible" child, which pairs with the
		/// GetNodeValue read in get_Visible.
		/// </summary>
		protected internal void set_Visible(bool Value)
		{
			GetChildNodes().GetNode("visible").SetNodeValue( Value);
			return;
		}

		/// <summary>
		/// Returns the node object itself, so a caller that only holds the interface can reach the
		/// implementing instance.
		/// </summary>
		protected internal object GetInstance()
		{
			return this;
		}

		#region IXMLAttributeMetaData Implementation

		/// <summary>
		/// Explicit interface member that defers to the protected GetInstance above.
		/// </summary>
		object IXMLAttributeMetaData.GetInstance()
		{
			return GetInstance();
		}
		#endregion

		/// <summary>
		/// Wraps an existing DOM node, setting its parent node and owning document; the body adds
		/// nothing beyond the base constructor.
		/// </summary>
		public TXMLAttributeMetaData([In] Borland.Vcl.IDOMNode ADOMNode, [In] Borland.Vcl.TXMLNode AParentNode, [In] Borland.Vcl.TXMLDocument OwnerDoc) :
			base( ADOMNode,  AParentNode,  OwnerDoc)
		{
		}

		/// <summary>
		/// Hosted constructor that passes the host node and the optional second argument to the
		/// base hosted constructor unchanged; the second argument defaults to its type's default
		/// value.
		/// </summary>
		[TIdentifier("CreateHosted")]
		public TXMLAttributeMetaData(Borland.Vcl.TXMLNode HostNode, [In, DefaultParameterValue(default(__n067d0dea821bcc8cf9e4e63a))] __n067d0dea821bcc8cf9e4e63a AndNode) :
			base( HostNode,  AndNode)
		{
		}

		/// <summary>
		/// Wrappers like this one pair with an explicit IXMLNode member further down: the interface
		/// member calls the wrapper, and the wrapper calls base. A change made in a wrapper
		/// therefore reaches both the in-class callers and the interface callers.
		/// </summary>
		[return: OleVariant()]
		protected internal object GetAttribute([In] string AttrName)
		{
			return base.GetAttribute(AttrName);
		}

		#region IXMLNode Implementation

		/// <summary>
		/// Interface entry point; it routes through the wrapper above instead of going to base
		/// directly.
		/// </summary>
		[return: OleVariant()]
		object IXMLNode.GetAttribute(string AttrName)
		{
			return GetAttribute(AttrName);
		}
		#endregion


		protected internal IXMLNodeList GetAttributeNodes()
		{
			return base.GetAttributeNodes();
		}

		#region IXMLNode Implementation

		IXMLNodeList IXMLNode.GetAttributeNodes()
		{
			return GetAttributeNodes();
		}
		#endregion


		/// <summary>
		/// Every typed accessor in this class starts here, taking the child list and then looking
		/// up a child by tag name.
		/// </summary>
		protected internal IXMLNodeList GetChildNodes()
		{
			return base.GetChildNodes();
		}

		#region IXMLNode Implementation

		IXMLNodeList IXMLNode.GetChildNodes()
		{
			return GetChildNodes();
		}
		#endregion

		[return: OleVariant()]
		protected internal object GetChildValue([In, OleVariant()] object IndexOrName)
		{
			return base.GetChildValue(IndexOrName);
		}

		#region IXMLNode Implementation

		[return: OleVariant()]
		object IXMLNode.GetChildValue(object IndexOrName)
		{
			return GetChildValue(IndexOrName);
		}
		#endregion


		protected internal IXMLNodeCollection GetCollection()
		{
			return base.GetCollection();
		}

		#region IXMLNode Implementation

		IXMLNodeCollection IXMLNode.GetCollection()
		{
			return GetCollection();
		}
		#endregion


		protected internal Borland.Vcl.IDOMNode GetDOMNode()
		{
			return base.GetDOMNode();
		}

		#region IXMLNode Implementation

		Borland.Vcl.IDOMNode IXMLNode.GetDOMNode()
		{
			return GetDOMNode();
		}
		#endregion


		protected internal bool GetHasChildNodes()
		{
			return base.GetHasChildNodes();
		}

		#region IXMLNode Implementation

		bool IXMLNode.GetHasChildNodes()
		{
			return GetHasChildNodes();
		}
		#endregion


		protected internal bool GetIsTextElement()
		{
			return base.GetIsTextElement();
		}

		#region IXMLNode Implementation

		bool IXMLNode.GetIsTextElement()
		{
			return GetIsTextElement();
		}
		#endregion


		protected internal string GetLocalName()
		{
			return base.GetLocalName();
		}

		#region IXMLNode Implementation

		string IXMLNode.GetLocalName()
		{
			return GetLocalName();
		}
		#endregion


		protected internal string GetNamespaceURI()
		{
			return base.GetNamespaceURI();
		}

		#region IXMLNode Implementation

		string IXMLNode.GetNamespaceURI()
		{
			return GetNamespaceURI();
		}
		#endregion


		protected internal string GetNodeName()
		{
			return base.GetNodeName();
		}

		#region IXMLNode Implementation

		string IXMLNode.GetNodeName()
		{
			return GetNodeName();
		}
		#endregion


		protected internal TNodeType GetNodeType()
		{
			return base.GetNodeType();
		}

		#region IXMLNode Implementation

		TNodeType IXMLNode.GetNodeType()
		{
			return GetNodeType();
		}
		#endregion

		/// <summary>
		/// Returns the node's typed value as an OLE variant; get_Visible uses the same kind of call
		/// on its child node.
		/// </summary>
		[return: OleVariant()]
		protected internal object GetNodeValue()
		{
			return base.GetNodeValue();
		}

		#region IXMLNode Implementation

		[return: OleVariant()]
		object IXMLNode.GetNodeValue()
		{
			return GetNodeValue();
		}
		#endregion


		protected internal IXMLDocument GetOwnerDocument()
		{
			return base.GetOwnerDocument();
		}

		#region IXMLNode Implementation

		IXMLDocument IXMLNode.GetOwnerDocument()
		{
			return GetOwnerDocument();
		}
		#endregion


		protected internal IXMLNode GetParentNode()
		{
			return base.GetParentNode();
		}

		#region IXMLNode Implementation

		IXMLNode IXMLNode.GetParentNode()
		{
			return GetParentNode();
		}
		#endregion


		protected internal string GetPrefix()
		{
			return base.GetPrefix();
		}

		#region IXMLNode Implementation

		string IXMLNode.GetPrefix()
		{
			return GetPrefix();
		}
		#endregion


		protected internal bool GetReadOnly()
		{
			return base.GetReadOnly();
		}

		#region IXMLNode Implementation

		bool IXMLNode.GetReadOnly()
		{
			return GetReadOnly();
		}
		#endregion


		protected internal string GetText()
		{
			return base.GetText();
		}

		#region IXMLNode Implementation

		string IXMLNode.GetText()
		{
			return GetText();
		}
		#endregion


		protected internal string GetXML()
		{
			return base.GetXML();
		}

		#region IXMLNode Implementation

		string IXMLNode.GetXML()
		{
			return GetXML();
		}
		#endregion

		/// <summary>
		/// Writes an attribute value as an OLE variant; the typed accessors of this class use only
		/// child elements, not attributes.
		/// </summary>
		protected internal void SetAttribute([In] string AttrName, [In, OleVariant()] object Value)
		{
			base.SetAttribute(AttrName,  Value);
			return;
		}

		#region IXMLNode Implementation

		void IXMLNode.SetAttribute(string AttrName, object Value)
		{
			SetAttribute(AttrName,  Value);
			return;
		}
		#endregion

		protected internal void SetChildValue([In, OleVariant()] object IndexOrName, [In, OleVariant()] object Value)
		{
			base.SetChildValue(IndexOrName,  Value);
			return;
		}

		#region IXMLNode Implementation

		void IXMLNode.SetChildValue(object IndexOrName, object Value)
		{
			SetChildValue(IndexOrName,  Value);
			return;
		}
		#endregion

		protected internal void SetNodeValue([In, OleVariant()] object Value)
		{
			base.SetNodeValue(Value);
			return;
		}

		#region IXMLNode Implementation

		void IXMLNode.SetNodeValue(object Value)
		{
			SetNodeValue( Value);
			return;
		}
		#endregion

		protected internal void SetReadOnly([In] bool Value)
		{
			base.SetReadOnly(Value);
			return;
		}

		#region IXMLNode Implementation

		void IXMLNode.SetReadOnly(bool Value)
		{
			SetReadOnly( Value);
			return;
		}
		#endregion

		protected internal void SetText([In] string Value)
		{
			base.SetText(Value);
			return;
		}

		#region IXMLNode Implementation

		void IXMLNode.SetText(string Value)
		{
			SetText( Value);
			return;
		}
		#endregion


		/// <summary>
		/// An Index of -1, the default, is passed through to base unchanged.
		/// </summary>
		protected internal IXMLNode AddChild([In] string TagName, [In, DefaultParameterValue(-1)] int Index)
		{
			return base.AddChild( TagName,  Index);
		}

		#region IXMLNode Implementation

		IXMLNode IXMLNode.AddChild(string TagName, int Index)
		{
			return AddChild(TagName,  Index);
		}

		/// <summary>
		/// This namespace-aware overload calls base directly, so it skips the protected wrapper
		/// layer the other members use.
		/// </summary>
		IXMLNode IXMLNode.AddChild([In] string TagName, [In] string NamespaceURI, [In, DefaultParameterValue(false)] bool GenPrefix, [In, DefaultParameterValue(-1)] int Index)
		{
			return base.AddChild( TagName,  NamespaceURI,  GenPrefix,  Index);
		}
		#endregion


		/// <summary>
		/// Deep selects whether the copy includes descendants; the result comes from base and is
		/// returned as IXMLNode.
		/// </summary>
		protected internal IXMLNode CloneNode([In] bool Deep)
		{
			return base.CloneNode(Deep);
		}

		#region IXMLNode Implementation

		IXMLNode IXMLNode.CloneNode(bool Deep)
		{
			return CloneNode(Deep);
		}
		#endregion

		protected internal void DeclareNamespace([In] string Prefix, [In] string URI)
		{
			base.DeclareNamespace(Prefix,  URI);
			return;
		}

		#region IXMLNode Implementation

		void IXMLNode.DeclareNamespace(string Prefix, string URI)
		{
			DeclareNamespace(Prefix,  URI);
			return;
		}
		#endregion


		protected internal string FindNamespaceURI([In] string TagOrPrefix)
		{
			return base.FindNamespaceURI(TagOrPrefix);
		}

		#region IXMLNode Implementation

		string IXMLNode.FindNamespaceURI(string TagOrPrefix)
		{
			return FindNamespaceURI(TagOrPrefix);
		}
		#endregion


		protected internal IXMLNode FindNamespaceDecl([In] string NamespaceURI)
		{
			return base.FindNamespaceDecl(NamespaceURI);
		}

		#region IXMLNode Implementation

		IXMLNode IXMLNode.FindNamespaceDecl(string NamespaceURI)
		{
			return FindNamespaceDecl(NamespaceURI);
		}
		#endregion

		[return: OleVariant()]
		protected internal object GetAttributeNS([In] string AttrName, [In] string NamespaceURI)
		{
			return base.GetAttributeNS(AttrName,  NamespaceURI);
		}

		#region IXMLNode Implementation

		[return: OleVariant()]
		object IXMLNode.GetAttributeNS(string AttrName, string NamespaceURI)
		{
			return GetAttributeNS(AttrName,  NamespaceURI);
		}
		#endregion


		protected internal bool HasAttribute([In] string Name)
		{
			return base.HasAttribute(Name);
		}

		#region IXMLNode Implementation

		bool IXMLNode.HasAttribute(string Name)
		{
			return HasAttribute(Name);
		}

		/// <summary>
		/// The namespace form of HasAttribute goes straight to base; only the one-argument form
		/// passes through the wrapper.
		/// </summary>
		bool IXMLNode.HasAttribute([In] string Name, [In] string NamespaceURI)
		{
			return base.HasAttribute( Name,  NamespaceURI);
		}
		#endregion


		protected internal IXMLNode NextSibling()
		{
			return base.NextSibling();
		}

		#region IXMLNode Implementation

		IXMLNode IXMLNode.NextSibling()
		{
			return NextSibling();
		}
		#endregion


		protected internal void Normalize()
		{
			base.Normalize();
			return;
		}

		#region IXMLNode Implementation

		void IXMLNode.Normalize()
		{
			Normalize();
			return;
		}
		#endregion


		protected internal IXMLNode PreviousSibling()
		{
			return base.PreviousSibling();
		}

		#region IXMLNode Implementation

		IXMLNode IXMLNode.PreviousSibling()
		{
			return PreviousSibling();
		}
		#endregion


		protected internal void Resync()
		{
			base.Resync();
			return;
		}

		#region IXMLNode Implementation

		void IXMLNode.Resync()
		{
			Resync();
			return;
		}
		#endregion

		protected internal void SetAttributeNS([In] string AttrName, [In] string NamespaceURI, [In, OleVariant()] object Value)
		{
			base.SetAttributeNS(AttrName,  NamespaceURI,
				
				 Value);
			
			return;
		}

		#region IXMLNode Implementation

		void IXMLNode.SetAttributeNS(string AttrName, string NamespaceURI, object Value)
		{
			SetAttributeNS(AttrName,  NamespaceURI,
				
				 Value);
			
			return;
		}
		#endregion


		/// <summary>
		/// Transformation with a stylesheet node; the result comes back through the ref string.
		/// </summary>
		protected internal void TransformNode([In] IXMLNode stylesheet, ref string output)
		{
			base.TransformNode( stylesheet, ref output);
			return;
		}

		#region IXMLNode Implementation

		/// <summary>
		/// Interface overload that writes the transform result into a document and not into a
		/// string; it calls base directly.
		/// </summary>
		void IXMLNode.TransformNode([In] IXMLNode stylesheet, [In] IXMLDocument output)
		{
			base.TransformNode( stylesheet, output);
			return;
		}
		#endregion

	}


	[TUnitName("AccountRowManagerXml")]
	public partial class TXMLRowAttributeType : TXMLNode , IXMLRowAttributeType
	{
		/// <summary>
		/// Same id pattern as the metadata node: the text of the "id" child element.
		/// </summary>
		protected internal string get_Id()
		{
			return GetChildNodes().GetNode("id").GetText();
		}
		protected internal void set_Id(string Value)
		{
			GetChildNodes().GetNode("id").SetText( Value);
			return;
		}

		/// <summary>
		/// Reads the text of the "equal-string" child; the value is stored and returned as is.
		/// </summary>
		protected internal string get_EqualString()
		{
			return GetChildNodes().GetNode("equal-string").GetText();
		}
		protected internal void set_EqualString(string Value)
		{
			GetChildNodes().GetNode("equal-string").SetText( Value);
			return;
		}

		/// <summary>
		/// The account id is kept as text from the "account-id" child, not as a number.
		/// </summary>
		protected internal string get_AccountId()
		{
			return GetChildNodes().GetNode("account-id").GetText();
		}
		protected internal void set_AccountId(string Value)
		{
			GetChildNodes().GetNode("account-id").SetText( Value);
			return;
		}

		/// <summary>
		/// Reads the text of the "description" child element.
		/// </summary>
		protected internal string get_Description()
		{
			return GetChildNodes().GetNode("description").GetText();
		}
		protected internal void set_Description(string Value)
		{
			GetChildNodes().GetNode("description").SetText( Value);
			return;
		}

		/// <summary>
		/// Options are read as one text value from the "options" child, with no splitting or
		/// parsing at this level.
		/// </summary>
		protected internal string get_Options()
		{
			return GetChildNodes().GetNode("options").GetText();
		}
		protected internal void set_Options(string Value)
		{
			GetChildNodes().GetNode("options").SetText( Value);
			return;
		}

		/// <summary>
		/// Unlike the other fields, the kind is stored in the "kind" attribute of this element, as
		/// a decimal integer string.
		/// </summary>
		protected internal TRowAttributeKind get_Kind()
		{
			try
			{
				// The attribute value is turned into a string, parsed with StrToInt and cast to
				// the enum. For example, kind="2" yields the enum value whose number is 2. A
				// number that no enum member has is still cast and returned as is.
				return (TRowAttributeKind)Borland.Vcl.Units.SysUtils.StrToInt(Convert.ToString(GetAttribute("kind")));
				}
			catch(System.Exception)
			{
				// Any parse failure, including an empty or non-numeric value, ends here, so this
				// getter returns rakUnknown instead of throwing.
				return TRowAttributeKind.rakUnknown;
			}
		}
		/// <summary>
		/// Writes the enum's integer value as a decimal string, for example 2 becomes "2". This is
		/// the form get_Kind parses back.
		/// </summary>
		protected internal void set_Kind(TRowAttributeKind Value)
		{
			SetAttribute("kind",  Borland.Vcl.Units.SysUtils.IntToStr((int)Value));
			return;
		}

		/// <summary>
		/// Returns the "row-attributes" child cast to IXMLRowAttributesType. The cast depends on
		/// the registration in AfterConstruction; a plain node would not implement that interface.
		/// </summary>
		protected internal IXMLRowAttributesType get_RowAttributes()
		{
			return (IXMLRowAttributesType)GetChildNodes().GetNode("row-attributes");
		}


		/// <summary>
		/// Maps the "row-attributes" tag to TXMLRowAttributesType so that child lookups create that
		/// typed class for it.
		/// </summary>
		public override void AfterConstruction()
		{
			RegisterChildNode("row-attributes", typeof(TXMLRowAttributesType), "");
			// The registration happens before the base step runs, so the tag-to-class mapping
			// exists by the time base construction work is done.
			base.AfterConstruction();
			return;
		}


		/// <summary>
		/// Wraps an existing DOM node with its parent node and owning document; nothing is added
		/// beyond the base constructor.
		/// </summary>
		public TXMLRowAttributeType([In] Borland.Vcl.IDOMNode ADOMNode, [In] Borland.Vcl.TXMLNode AParentNode, [In] Borland.Vcl.TXMLDocument OwnerDoc) :
			base( ADOMNode,  AParentNode,  OwnerDoc)
		{
		}

		/// <summary>
		/// Hosted variant; both arguments go to the base hosted constructor unchanged, like its
		/// counterpart in the metadata class.
		/// </summary>
		[TIdentifier("CreateHosted")]
		public TXMLRowAttributeType(Borland.Vcl.TXMLNode HostNode, [In, DefaultParameterValue(default(__n067d0dea821bcc8cf9e4e63a))] __n067d0dea821bcc8cf9e4e63a AndNode) :
			base( HostNode,  AndNode)
		{
		}

		/// <summary>
		/// get_Kind reads the "kind" attribute through this wrapper; the result is an OLE variant
		/// that get_Kind converts to a string before parsing.
		/// </summary>
		[return: OleVariant()]
		protected internal object GetAttribute([In] string AttrName)
		{
			return base.GetAttribute(AttrName);
		}

		#region IXMLNode Implementation

		[return: OleVariant()]
		object IXMLNode.GetAttribute(string AttrName)
		{
			return GetAttribute(AttrName);
		}
		#endregion


		protected internal IXMLNodeList GetAttributeNodes()
		{
			return base.GetAttributeNodes();
		}

		#region IXMLNode Implementation

		IXMLNodeList IXMLNode.GetAttributeNodes()
		{
			return GetAttributeNodes();
		}
		#endregion


		/// <summary>
		/// Shared entry for the five text accessors and get_RowAttributes, which each look up one
		/// child by tag name from this list.
		/// </summary>
		protected internal IXMLNodeList GetChildNodes()
		{
			return base.GetChildNodes();
		}

		#region IXMLNode Implementation

		IXMLNodeList IXMLNode.GetChildNodes()
		{
			return GetChildNodes();
		}
		#endregion

		[return: OleVariant()]
		protected internal object GetChildValue([In, OleVariant()] object IndexOrName)
		{
			return base.GetChildValue(IndexOrName);
		}

		#region IXMLNode Implementation

		[return: OleVariant()]
		object IXMLNode.GetChildValue(object IndexOrName)
		{
			return GetChildValue(IndexOrName);
		}
		#endregion


		protected internal IXMLNodeCollection GetCollection()
		{
			return base.GetCollection();
		}

		#region IXMLNode Implementation

		IXMLNodeCollection IXMLNode.GetCollection()
		{
			return GetCollection();
		}
		#endregion


		protected internal Borland.Vcl.IDOMNode GetDOMNode()
		{
			return base.GetDOMNode();
		}

		#region IXMLNode Implementation

		Borland.Vcl.IDOMNode IXMLNode.GetDOMNode()
		{
			return GetDOMNode();
		}
		#endregion


		protected internal bool GetHasChildNodes()
		{
			return base.GetHasChildNodes();
		}

		#region IXMLNode Implementation

		bool IXMLNode.GetHasChildNodes()
		{
			return GetHasChildNodes();
		}
		#endregion


		protected internal bool GetIsTextElement()
		{
			return base.GetIsTextElement();
		}

		#region IXMLNode Implementation

		bool IXMLNode.GetIsTextElement()
		{
			return GetIsTextElement();
		}
		#endregion


		protected internal string GetLocalName()
		{
			return base.GetLocalName();
		}

		#region IXMLNode Implementation

		string IXMLNode.GetLocalName()
		{
			return GetLocalName();
		}
		#endregion


		protected internal string GetNamespaceURI()
		{
			return base.GetNamespaceURI();
		}

		#region IXMLNode Implementation

		string IXMLNode.GetNamespaceURI()
		{
			return GetNamespaceURI();
		}
		#endregion


		protected internal string GetNodeName()
		{
			return base.GetNodeName();
		}

		#region IXMLNode Implementation

		string IXMLNode.GetNodeName()
		{
			return GetNodeName();
		}
		#endregion


		protected internal TNodeType GetNodeType()
		{
			return base.GetNodeType();
		}

		#region IXMLNode Implementation

		TNodeType IXMLNode.GetNodeType()
		{
			return GetNodeType();
		}
		#endregion

		[return: OleVariant()]
		protected internal object GetNodeValue()
		{
			return base.GetNodeValue();
		}

		#region IXMLNode Implementation

		[return: OleVariant()]
		object IXMLNode.GetNodeValue()
		{
			return GetNodeValue();
		}
		#endregion


		protected internal IXMLDocument GetOwnerDocument()
		{
			return base.GetOwnerDocument();
		}

		#region IXMLNode Implementation

		IXMLDocument IXMLNode.GetOwnerDocument()
		{
			return GetOwnerDocument();
		}
		#endregion


		protected internal IXMLNode GetParentNode()
		{
			return base.GetParentNode();
		}

		#region IXMLNode Implementation

		IXMLNode IXMLNode.GetParentNode()
		{
			return GetParentNode();
		}
		#endregion


		protected internal string GetPrefix()
		{
			return base.GetPrefix();
		}

		#region IXMLNode Implementation

		string IXMLNode.GetPrefix()
		{
			return GetPrefix();
		}
		#endregion


		protected internal bool GetReadOnly()
		{
			return base.GetReadOnly();
		}

		#region IXMLNode Implementation

		bool IXMLNode.GetReadOnly()
		{
			return GetReadOnly();
		}
		#endregion


		protected internal string GetText()
		{
			return base.GetText();
		}

		#region IXMLNode Implementation

		string IXMLNode.GetText()
		{
			return GetText();
		}
		#endregion


		protected internal string GetXML()
		{
			return base.GetXML();
		}

		#region IXMLNode Implementation

		string IXMLNode.GetXML()
		{
			return GetXML();
		}
		#endregion

		/// <summary>
		/// set_Kind stores its value through this wrapper, so this wrapper and base.SetAttribute
		/// decide how the string is written.
		/// </summary>
		protected internal void SetAttribute([In] string AttrName, [In, OleVariant()] object Value)
		{
			base.SetAttribute(AttrName,  Value);
			return;
		}

		#region IXMLNode Implementation

		void IXMLNode.SetAttribute(string AttrName, object Value)
		{
			SetAttribute(AttrName,  Value);
			return;
		}
		#endregion

		protected internal void SetChildValue([In, OleVariant()] object IndexOrName, [In, OleVariant()] object Value)
		{
			base.SetChildValue(IndexOrName,  Value);
			return;
		}

		#region IXMLNode Implementation

		void IXMLNode.SetChildValue(object IndexOrName, object Value)
		{
			SetChildValue(IndexOrName,  Value);
			return;
		}
		#endregion

		protected internal void SetNodeValue([In, OleVariant()] object Value)
		{
			base.SetNodeValue(Value);
			return;
		}

		#region IXMLNode Implementation

		void IXMLNode.SetNodeValue(object Value)
		{
			SetNodeValue( Value);
			return;
		}
		#endregion

		protected internal void SetReadOnly([In] bool Value)
		{
			base.SetReadOnly(Value);
			return;
		}

		#region IXMLNode Implementation

		void IXMLNode.SetReadOnly(bool Value)
		{
			SetReadOnly( Value);
			return;
		}
		#endregion

		protected internal void SetText([In] string Value)
		{
			base.SetText(Value);
			return;
		}

		#region IXMLNode Implementation

		void IXMLNode.SetText(string Value)
		{
			SetText( Value);
			return;
		}
		#endregion


		/// <summary>
		/// The default Index of -1 is passed to base unchanged; the wrapper does not check the tag
		/// or the position.
		/// </summary>
		protected internal IXMLNode AddChild([In] string TagName, [In, DefaultParameterValue(-1)] int Index)
		{
			return base.AddChild( TagName,  Index);
		}

		#region IXMLNode Implementation

		IXMLNode IXMLNode.AddChild(string TagName, int Index)
		{
			return AddChild(TagName,  Index);
		}

		/// <summary>
		/// Like its counterpart in the metadata class, this namespace-aware AddChild bypasses the
		/// wrapper layer and calls base directly.
		/// </summary>
		IXMLNode IXMLNode.AddChild([In] string TagName, [In] string NamespaceURI, [In, DefaultParameterValue(false)] bool GenPrefix, [In, DefaultParameterValue(-1)] int Index)
		{
			return base.AddChild( TagName,  NamespaceURI,  GenPrefix,  Index);
		}
		#endregion


		protected internal IXMLNode CloneNode([In] bool Deep)
		{
			return base.CloneNode(Deep);
		}

		#region IXMLNode Implementation

		IXMLNode IXMLNode.CloneNode(bool Deep)
		{
			return CloneNode(Deep);
		}
		#endregion

		protected internal void DeclareNamespace([In] string Prefix, [In] string URI)
		{
			base.DeclareNamespace(Prefix,  URI);
			return;
		}

		#region IXMLNode Implementation

		void IXMLNode.DeclareNamespace(string Prefix, string URI)
		{
			DeclareNamespace(Prefix,  URI);
			return;
		}
		#endregion


		protected internal string FindNamespaceURI([In] string TagOrPrefix)
		{
			return base.FindNamespaceURI(TagOrPrefix);
		}

		#region IXMLNode Implementation

		string IXMLNode.FindNamespaceURI(string TagOrPrefix)
		{
			return FindNamespaceURI(TagOrPrefix);
		}
		#endregion


		protected internal IXMLNode FindNamespaceDecl([In] string NamespaceURI)
		{
			return base.FindNamespaceDecl(NamespaceURI);
		}

		#region IXMLNode Implementation

		IXMLNode IXMLNode.FindNamespaceDecl(string NamespaceURI)
		{
			return FindNamespaceDecl(NamespaceURI);
		}
		#endregion

		[return: OleVariant()]
		protected internal object GetAttributeNS([In] string AttrName, [In] string NamespaceURI)
		{
			return base.GetAttributeNS(AttrName,  NamespaceURI);
		}

		#region IXMLNode Implementation

		[return: OleVariant()]
		object IXMLNode.GetAttributeNS(string AttrName, string NamespaceURI)
		{
			return GetAttributeNS(AttrName,  NamespaceURI);
		}
		#endregion


		protected internal bool HasAttribute([In] string Name)
		{
			return base.HasAttribute(Name);
		}

		#region IXMLNode Implementation

		bool IXMLNode.HasAttribute(string Name)
		{
			return HasAttribute(Name);
		}

		/// <summary>
		/// The namespace-qualified attribute check goes straight to base; the one-argument form
		/// above passes through the wrapper.
		/// </summary>
		bool IXMLNode.HasAttribute([In] string Name, [In] string NamespaceURI)
		{
			return base.HasAttribute( Name,  NamespaceURI);
		}
		#endregion


		protected internal IXMLNode NextSibling()
		{
			return base.NextSibling();
		}

		#region IXMLNode Implementation

		IXMLNode IXMLNode.NextSibling()
		{
			return NextSibling();
		}
		#endregion


		protected internal void Normalize()
		{
			base.Normalize();
			return;
		}

		#region IXMLNode Implementation

		void IXMLNode.Normalize()
		{
			Normalize();
			return;
		}
		#endregion


		protected internal IXMLNode PreviousSibling()
		{
			return base.PreviousSibling();
		}

		#region IXMLNode Implementation

		IXMLNode IXMLNode.PreviousSibling()
		{
			return PreviousSibling();
		}
		#endregion


		protected internal void Resync()
		{
			base.Resync();
			return;
		}

		#region IXMLNode Implementation

		void IXMLNode.Resync()
		{
			Resync();
			return;
		}
		#endregion

		protected internal void SetAttributeNS([In] string AttrName, [In] string NamespaceURI, [In, OleVariant()] object Value)
		{
			base.SetAttributeNS(AttrName,  NamespaceURI,
				
				 Value);
			
			return;
		}

		#region IXMLNode Implementation

		void IXMLNode.SetAttributeNS(string AttrName, string NamespaceURI, object Value)
		{
			SetAttributeNS(AttrName,  NamespaceURI,
				
				 Value);
			
			return;
		}
		#endregion


		/// <summary>
		/// The output string is passed by reference to base, which supplies the transform result
		/// through it.
		/// </summary>
		protected internal void TransformNode([In] IXMLNode stylesheet, ref string output)
		{
			base.TransformNode( stylesheet, ref output);
			return;
		}

		#region IXMLNode Implementation

		/// <summary>
		/// This overload delivers the transform result into an IXMLDocument and calls base
		/// directly, not through the string-based wrapper.
		/// </summary>
		void IXMLNode.TransformNode([In] IXMLNode stylesheet, [In] IXMLDocument output)
		{
			base.TransformNode( stylesheet, output);
			return;
		}
		#endregion

	}
}
