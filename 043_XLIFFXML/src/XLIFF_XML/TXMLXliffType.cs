// ************************************************************************ //
// The types declared in this file were generated from data read from a
// WSDL File described below:
// Encoding : hex-based octets in OctetString
// (9/8/2005 6:06:31 PM)
// ************************************************************************ //

namespace XLIFF_XML
{
	
    using System;
    using System.Runtime.InteropServices;
    using Borland.Vcl;
	
	[Borland.Delphi.TUnitNameAttribute("XLIFF_XML")]
	
	// ************************************************************************ //
	// XML       : XliffType, global, <complexType>
	// Namespace : 
	// ************************************************************************ //
	
	// ************************************************************************ //
	// The following types, referred to in the WSDL document are not being represented
	// in this file. They are either aliases[@] of other types represented or were referred
	// to but never[!] declared in the document. The types from the latter category
	// typically map to predefined/known XML or Borland types; however, they could also 
	// indicate incorrect WSDL documents that failed to declare or import a schema type.
	// ************************************************************************ //
	// !:string          - "http://www.w3.org/2001/XMLSchema"[Gbl]
	public partial class TXMLXliffType : TXMLNode, XLIFF_XML.IXMLXliffType, IXMLNode
      {
		
		/// <summary>
		/// Exposes the version attribute. The getter reads it from AttributeNodes through the
		/// unit's GetString helper, and the setter writes it with SetAttribute.
		/// </summary>
		string IXMLXliffType.Version
		{
			get { 
				return XLIFF_XML.Units.XLIFF_XML.GetString(AttributeNodes, "version");
			}
			set { 
				SetAttribute("version", value);
			}
		}

		/// <summary>
		/// Returns the child named file, cast to IXMLFileType. The cast depends on the registration
		/// in AfterConstruction, which makes file children TXMLFileType nodes.
		/// </summary>
		IXMLFileType IXMLXliffType.File_
		{
			get { return (IXMLFileType) (ChildNodes["file"]); }
		}

		override public void AfterConstruction()
		{
			// Registers TXMLFileType with an empty namespace as the node class for file children,
			// before the base construction step runs.
			RegisterChildNode("file", TXMLFileType.MetaTXMLFileType.Instance, "");
			base.AfterConstruction();
		}

		static TXMLXliffType()
		{
			// Forces the XLIFF_XML unit's static initialization before this class is used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(XLIFF_XML.Units.XLIFF_XML).TypeHandle);
		}

		/// <summary>
		/// Wraps an existing DOM node and attaches it to the given parent node and owner document.
		/// </summary>
		public TXMLXliffType([In] IDOMNode ADOMNode, [In] TXMLNode AParentNode, [In] TXMLDocument OwnerDoc): base(ADOMNode, AParentNode, OwnerDoc) {}
		
		/// <summary>
		/// The hosted form builds on a host node at the given index, which defaults to 0.
		/// </summary>
		[Borland.Delphi.TIdentifierAttribute("CreateHosted")]
		public TXMLXliffType(TXMLNode HostNode, [In] [DefaultParameterValue(0)] int Index):  base(HostNode,Index) {}

		/// <summary>
		/// From here on, most members come in pairs. A protected internal method calls the TXMLNode
		/// base, and an explicit IXMLNode implementation forwards to it, so interface callers and
		/// subclasses reach the same base behaviour.
		/// </summary>
		[return: OleVariant]
		protected internal object GetAttribute([In] string AttrName)
		{
			return base.GetAttribute(AttrName);
		}

		/// <summary>
		/// Attribute values come back as OLE variants typed object, so callers must convert them.
		/// </summary>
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

		protected internal IXMLNodeList GetChildNodes()
		{
			return base.GetChildNodes();
		}

		IXMLNodeList IXMLNode.GetChildNodes()
		{
			return this.GetChildNodes();
		}
		
		/// <summary>
		/// IndexOrName takes either a position or a child name in one OLE variant and passes it on
		/// unchanged.
		/// </summary>
		[return: OleVariant]
		protected internal object GetChildValue([In] [OleVariant] object IndexOrName)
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
		/// Returns the underlying IDOMNode as the base reports it.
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


		/// <summary>
		/// The name getters around here, GetLocalName, GetNamespaceURI, GetNodeName and GetPrefix,
		/// each return the base value unchanged.
		/// </summary>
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
		/// Reports the read-only flag that SetReadOnly below changes.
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
		/// The text and XML getters pass straight through; this class adds nothing XLIFF-specific
		/// to them.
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
		/// The Version setter goes through this method, so the version is stored as an OLE variant
		/// attribute.
		/// </summary>
		protected internal void SetAttribute([In] string AttrName, [In] [OleVariant] object Value)
		{
			base.SetAttribute(AttrName, Value);
		}

		void IXMLNode.SetAttribute(string AttrName, object Value)
		{
			this.SetAttribute(AttrName, Value);
		}

		/// <summary>
		/// Sets a child's value using the same index-or-name key that GetChildValue accepts.
		/// </summary>
		protected internal void SetChildValue([In] [OleVariant] object IndexOrName, [In] [OleVariant] object Value)
		{
			base.SetChildValue(IndexOrName, Value);
		}

		void IXMLNode.SetChildValue(object IndexOrName, object Value)
		{
			this.SetChildValue(IndexOrName, Value);
		}

		protected internal void SetNodeValue([In] [OleVariant] object Value)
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
		/// Index defaults to -1 and, like TagName, goes to the base unchanged.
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
		/// This namespace-aware overload has no protected wrapper and calls the base directly.
		/// GenPrefix defaults to false and Index to -1.
		/// </summary>
		IXMLNode IXMLNode.AddChild([In] string TagName, [In] string NamespaceURI, [DefaultParameterValue(false)] bool GenPrefix, [DefaultParameterValue(-1)] int Index)
		{
			return base.AddChild(TagName, NamespaceURI, GenPrefix, Index);
		}

		/// <summary>
		/// Deep chooses whether descendants are copied along with this node.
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
		/// DeclareNamespace binds a prefix to a URI. FindNamespaceURI looks up a URI by tag or
		/// prefix, and FindNamespaceDecl looks up a declaration by URI.
		/// </summary>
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

		/// <summary>
		/// Reads a namespace-qualified attribute; SetAttributeNS further down writes one.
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
		
		protected internal bool HasAttribute([In] string Name)
		{
			return base.HasAttribute(Name);
		}

		bool IXMLNode.HasAttribute(string Name)
		{
			return this.HasAttribute(Name);
		}
		
		/// <summary>
		/// Like the namespace form of AddChild, the two-argument HasAttribute exists only as an
		/// explicit implementation that calls the base directly.
		/// </summary>
		bool IXMLNode.HasAttribute([In] string Name, [In] string NamespaceURI)
		{
			return base.HasAttribute(Name, NamespaceURI);
		}
		
		/// <summary>
		/// Sibling navigation, here and in PreviousSibling below, returns whatever the base gives
		/// for the neighbouring node.
		/// </summary>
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
		/// Resync and Normalize run the base operations unchanged on this node.
		/// </summary>
		protected internal void Resync()
		{
			base.Resync();
		}

		void IXMLNode.Resync()
		{
			this.Resync();
		}

		protected internal void SetAttributeNS([In] string AttrName, [In] string NamespaceURI, [In] [OleVariant] object Value)
		{
			base.SetAttributeNS(AttrName, NamespaceURI, Value);
		}

		void IXMLNode.SetAttributeNS(string AttrName, string NamespaceURI, object Value)
		{
			this.SetAttributeNS(AttrName, NamespaceURI, Value);
		}

		/// <summary>
		/// TransformNode comes in two forms. This one fills a string passed by reference, while the
		/// explicit interface form writes into an IXMLDocument and calls the base directly.
		/// </summary>
		protected internal void TransformNode([In] IXMLNode stylesheet, ref string output)
		{
			base.TransformNode(stylesheet, ref output);
		}
		
		void IXMLNode.TransformNode([In] IXMLNode stylesheet, [In] IXMLDocument output)
		{
			base.TransformNode(stylesheet, output);
		}
	}
	
	// ************************************************************************ //
	// End of unit: XLIFF_XML
	// ************************************************************************ //
}
