using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using System;
using System.Runtime.InteropServices;

namespace SiChartOfAccountsXml
{
	/// <summary>
	/// Data-binding wrapper for a structured-info element. Its caption, meta-data and table
	/// children are reached by tag name, and the interface members forward straight to TXMLNode.
	/// </summary>
	[TUnitName("SiChartOfAccountsXml")]
	public partial class TXMLStructuredinfoType : TXMLNode, IXMLStructuredinfoType, IXMLNode
	{
		/// <summary>
		/// Both getter and setter go through ChildNodes.GetNode, so the "caption" tag spelling must
		/// match the document exactly.
		/// </summary>
		string IXMLStructuredinfoType.Caption
		{
			get
			{
				string result = base.ChildNodes.GetNode(OleVariantHelper.op_Implicit("caption")).GetText();
				return result;
			}
			set
			{
				base.ChildNodes.GetNode(OleVariantHelper.op_Implicit("caption")).SetNodeValue(OleVariantHelper.op_Implicit(value));
			}
		}
		/// <summary>
		/// The cast holds only because AfterConstruction registers "meta-data" with the metadata
		/// node class. Without that registration GetNode returns a plain node and the cast fails.
		/// </summary>
		IXMLMetadataType IXMLStructuredinfoType.Metadata
		{
			get
			{
				IXMLMetadataType result = (IXMLMetadataType)base.ChildNodes.GetNode(OleVariantHelper.op_Implicit("meta-data"));
				return result;
			}
		}
		/// <summary>
		/// Like Metadata, this relies on "table" being registered with TXMLTableType in
		/// AfterConstruction.
		/// </summary>
		IXMLTableType IXMLStructuredinfoType.Table
		{
			get
			{
				IXMLTableType result = (IXMLTableType)base.ChildNodes.GetNode(OleVariantHelper.op_Implicit("table"));
				return result;
			}
		}

		/// <summary>
		/// Child classes must be registered before base.AfterConstruction runs, so typed children
		/// are created for nodes that already exist when the wrapper is built.
		/// </summary>
		public override void AfterConstruction()
		{
			base.RegisterChildNode("meta-data", TXMLMetadataType.MetaTXMLMetadataType.Instance, "");
			base.RegisterChildNode("table", TXMLTableType.MetaTXMLTableType.Instance, "");
			base.AfterConstruction();
		}

		public TXMLStructuredinfoType([In] IDOMNode ADOMNode, [In] TXMLNode AParentNode, [In] TXMLDocument OwnerDoc): base(ADOMNode, AParentNode, OwnerDoc)
		{
		}

		/// <summary>
		/// Exposed under the identifier CreateHosted, which wraps an existing host node rather than
		/// a DOM node.
		/// </summary>
		[TIdentifier("CreateHosted")]
		public TXMLStructuredinfoType(TXMLNode HostNode, [In] [DefaultParameterValue(default(TXMLNode.__n067d0dea821bcc8cf9e4e63a))] TXMLNode.__n067d0dea821bcc8cf9e4e63a Option)
			: base(HostNode, Option)
		{
		}
		/// <summary>
		/// Each protected member re-exposes a base TXMLNode method, and the explicit IXMLNode
		/// member that follows routes to it. Behaviour is the same as TXMLNode's.
		/// </summary>
		[return: OleVariant]
		protected internal new object GetAttribute([In] string AttrName)
		{
			object result = base.GetAttribute(AttrName);
			return result;
		}

		object IXMLNode.GetAttribute(string AttrName)
		{
			return this.GetAttribute(AttrName);
		}

		protected internal new IXMLNodeList GetAttributeNodes()
		{
			IXMLNodeList result = base.GetAttributeNodes();
			return result;
		}

		IXMLNodeList IXMLNode.GetAttributeNodes()
		{
			return this.GetAttributeNodes();
		}

		protected internal new IXMLNodeList GetChildNodes()
		{
			IXMLNodeList result = base.GetChildNodes();
			return result;
		}

		IXMLNodeList IXMLNode.GetChildNodes()
		{
			return this.GetChildNodes();
		}

		[return: OleVariant]
		protected internal new object GetChildValue([In] [OleVariant] object IndexOrName)
		{
			object result = base.GetChildValue(IndexOrName);
			return result;
		}

		object IXMLNode.GetChildValue(object IndexOrName)
		{
			return this.GetChildValue(IndexOrName);
		}

		protected internal new IXMLNodeCollection GetCollection()
		{
			IXMLNodeCollection result = base.GetCollection();
			return result;
		}

		IXMLNodeCollection IXMLNode.GetCollection()
		{
			return this.GetCollection();
		}

		protected internal new IDOMNode GetDOMNode()
		{
			IDOMNode result = base.GetDOMNode();
			return result;
		}

		IDOMNode IXMLNode.GetDOMNode()
		{
			return this.GetDOMNode();
		}

		protected internal new bool GetHasChildNodes()
		{
			bool result = base.GetHasChildNodes();
			return result;
		}

		bool IXMLNode.GetHasChildNodes()
		{
			return this.GetHasChildNodes();
		}

		protected internal new bool GetIsTextElement()
		{
			bool result = base.GetIsTextElement();
			return result;
		}

		bool IXMLNode.GetIsTextElement()
		{
			return this.GetIsTextElement();
		}

		protected internal new string GetLocalName()
		{
			string result = base.GetLocalName();
			return result;
		}

		string IXMLNode.GetLocalName()
		{
			return this.GetLocalName();
		}

		protected internal new string GetNamespaceURI()
		{
			string result = base.GetNamespaceURI();
			return result;
		}

		string IXMLNode.GetNamespaceURI()
		{
			return this.GetNamespaceURI();
		}

		protected internal new string GetNodeName()
		{
			string result = base.GetNodeName();
			return result;
		}

		string IXMLNode.GetNodeName()
		{
			return this.GetNodeName();
		}

		protected internal new TNodeType GetNodeType()
		{
			TNodeType result = base.GetNodeType();
			return result;
		}

		TNodeType IXMLNode.GetNodeType()
		{
			return this.GetNodeType();
		}

		[return: OleVariant]
		protected internal new object GetNodeValue()
		{
			object result = base.GetNodeValue();
			return result;
		}

		object IXMLNode.GetNodeValue()
		{
			return this.GetNodeValue();
		}

		protected internal new IXMLDocument GetOwnerDocument()
		{
			IXMLDocument result = base.GetOwnerDocument();
			return result;
		}

		IXMLDocument IXMLNode.GetOwnerDocument()
		{
			return this.GetOwnerDocument();
		}

		protected internal new IXMLNode GetParentNode()
		{
			IXMLNode result = base.GetParentNode();
			return result;
		}

		IXMLNode IXMLNode.GetParentNode()
		{
			return this.GetParentNode();
		}

		protected internal new string GetPrefix()
		{
			string result = base.GetPrefix();
			return result;
		}

		string IXMLNode.GetPrefix()
		{
			return this.GetPrefix();
		}

		protected internal new bool GetReadOnly()
		{
			bool result = base.GetReadOnly();
			return result;
		}

		bool IXMLNode.GetReadOnly()
		{
			return this.GetReadOnly();
		}

		protected internal new string GetText()
		{
			string result = base.GetText();
			return result;
		}

		string IXMLNode.GetText()
		{
			return this.GetText();
		}

		protected internal new string GetXML()
		{
			string result = base.GetXML();
			return result;
		}

		string IXMLNode.GetXML()
		{
			return this.GetXML();
		}

		protected internal new void SetAttribute([In] string AttrName, [In] [OleVariant] object Value)
		{
			base.SetAttribute(AttrName, Value);
		}

		void IXMLNode.SetAttribute(string AttrName, object Value)
		{
			this.SetAttribute(AttrName, Value);
		}

		protected internal new void SetChildValue([In] [OleVariant] object IndexOrName, [In] [OleVariant] object Value)
		{
			base.SetChildValue(IndexOrName, Value);
		}

		void IXMLNode.SetChildValue(object IndexOrName, object Value)
		{
			this.SetChildValue(IndexOrName, Value);
		}

		protected internal new void SetNodeValue([In] [OleVariant] object Value)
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

		protected internal new IXMLNode AddChild([In] string TagName, [DefaultParameterValue(-1)] int Index)
		{
			IXMLNode result = base.AddChild(TagName, Index);
			return result;
		}

		IXMLNode IXMLNode.AddChild(string TagName, int Index)
		{
			return this.AddChild(TagName, Index);
		}

		/// <summary>
		/// This overload, along with the namespaced HasAttribute and the document-output
		/// TransformNode, calls the base class directly and has no protected counterpart.
		/// </summary>
		IXMLNode IXMLNode.AddChild([In] string TagName, [In] string NamespaceURI, [DefaultParameterValue(false)] bool GenPrefix, [DefaultParameterValue(-1)] int Index)
		{
			IXMLNode result = base.AddChild(TagName, NamespaceURI, GenPrefix, Index);
			return result;
		}

		protected internal new IXMLNode CloneNode([In] bool Deep)
		{
			IXMLNode result = base.CloneNode(Deep);
			return result;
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
			string result = base.FindNamespaceURI(TagOrPrefix);
			return result;
		}

		string IXMLNode.FindNamespaceURI(string TagOrPrefix)
		{
			return this.FindNamespaceURI(TagOrPrefix);
		}

		protected internal new IXMLNode FindNamespaceDecl([In] string NamespaceURI)
		{
			IXMLNode result = base.FindNamespaceDecl(NamespaceURI);
			return result;
		}

		IXMLNode IXMLNode.FindNamespaceDecl(string NamespaceURI)
		{
			return this.FindNamespaceDecl(NamespaceURI);
		}

		[return: OleVariant]
		protected internal new object GetAttributeNS([In] string AttrName, [In] string NamespaceURI)
		{
			object result = base.GetAttributeNS(AttrName, NamespaceURI);
			return result;
		}

		object IXMLNode.GetAttributeNS(string AttrName, string NamespaceURI)
		{
			return this.GetAttributeNS(AttrName, NamespaceURI);
		}

		protected internal new bool HasAttribute([In] string Name)
		{
			bool result = base.HasAttribute(Name);
			return result;
		}

		bool IXMLNode.HasAttribute(string Name)
		{
			return this.HasAttribute(Name);
		}

		bool IXMLNode.HasAttribute([In] string Name, [In] string NamespaceURI)
		{
			bool result = base.HasAttribute(Name, NamespaceURI);
			return result;
		}

		protected internal new IXMLNode NextSibling()
		{
			IXMLNode result = base.NextSibling();
			return result;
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
			IXMLNode result = base.PreviousSibling();
			return result;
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

		protected internal new void SetAttributeNS([In] string AttrName, [In] string NamespaceURI, [In] [OleVariant] object Value)
		{
			base.SetAttributeNS(AttrName, NamespaceURI, Value);
		}

		void IXMLNode.SetAttributeNS(string AttrName, string NamespaceURI, object Value)
		{
			this.SetAttributeNS(AttrName, NamespaceURI, Value);
		}

		protected internal new void TransformNode([In] IXMLNode stylesheet, ref string output)
		{
			base.TransformNode(stylesheet, ref output);
		}

		/// <summary>
		/// This overload writes the result into an XML document, while the one above returns a
		/// string through a ref parameter.
		/// </summary>
		void IXMLNode.TransformNode([In] IXMLNode stylesheet, [In] IXMLDocument output)
		{
			base.TransformNode(stylesheet, output);
		}
	}
}
