namespace AMExtendedTableDescriptionUnit
{
	using Borland.Delphi;
	using Borland.Vcl;
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	/// <summary>
	/// One table field description. It holds four text children: name, data type, default value and
	/// SQL text.
	/// </summary>
	[TUnitName("AMExtendedTableDescriptionUnit")]
	public partial class TXMLTable_fieldType : TXMLNode, IXMLTable_fieldType, Borland.Vcl.IXMLNode
	{
		/// <summary>
		/// Every accessor looks its child element up by tag name in ChildNodes. The tag strings
		/// must match the element names in the document exactly.
		/// </summary>
		string AMExtendedTableDescriptionUnit.IXMLTable_fieldType.Table_field_name
		{
			get
			{
				// GetText returns the child's text content as a string. An element with no text
				// reads back as an empty string.
				string @as = base.ChildNodes.GetNode((object) OleVariantHelper.op_Implicit("table_field_name")).GetText();
				return @as;
			}
			set
			{
				// The value is wrapped as an OleVariant and stored as the child node's value,
				// replacing any earlier text.
				base.ChildNodes.GetNode((object) OleVariantHelper.op_Implicit("table_field_name")).SetNodeValue((object) OleVariantHelper.op_Implicit(value));
			}
		}
		/// <summary>
		/// Data type is stored as free text. Nothing here checks that it is a valid SQL type.
		/// </summary>
		string AMExtendedTableDescriptionUnit.IXMLTable_fieldType.Table_field_datatype
		{
			get
			{
				string @as = base.ChildNodes.GetNode((object) OleVariantHelper.op_Implicit("table_field_datatype")).GetText();
				return @as;
			}
			set
			{
				base.ChildNodes.GetNode((object) OleVariantHelper.op_Implicit("table_field_datatype")).SetNodeValue((object) OleVariantHelper.op_Implicit(value));
			}
		}
		/// <summary>
		/// Default value is kept as a string whatever the field's data type, so any conversion
		/// falls to the reader.
		/// </summary>
		string AMExtendedTableDescriptionUnit.IXMLTable_fieldType.Table_field_defaultvalue
		{
			get
			{
				string @as = base.ChildNodes.GetNode((object) OleVariantHelper.op_Implicit("table_field_defaultvalue")).GetText();
				return @as;
			}
			set
			{
				base.ChildNodes.GetNode((object) OleVariantHelper.op_Implicit("table_field_defaultvalue")).SetNodeValue((object) OleVariantHelper.op_Implicit(value));
			}
		}
		/// <summary>
		/// SQL text is stored and returned unchanged. This class does no escaping or checking.
		/// </summary>
		string AMExtendedTableDescriptionUnit.IXMLTable_fieldType.Table_field_sql
		{
			get
			{
				string @as = base.ChildNodes.GetNode((object) OleVariantHelper.op_Implicit("table_field_sql")).GetText();
				return @as;
			}
			set
			{
				base.ChildNodes.GetNode((object) OleVariantHelper.op_Implicit("table_field_sql")).SetNodeValue((object) OleVariantHelper.op_Implicit(value));
			}
		}

		/// <summary>
		/// Same unit initialization as the list class, so whichever of the two types is touched
		/// first triggers it.
		/// </summary>
		static TXMLTable_fieldType()
		{
			RuntimeHelpers.RunClassConstructor(typeof(global::AMExtendedTableDescriptionUnit.Units.AMExtendedTableDescriptionUnit).TypeHandle);
		}

		/// <summary>
		/// Used by the registration in the list class when it builds entries from existing
		/// "table_field" DOM elements.
		/// </summary>
		public TXMLTable_fieldType([In] IDOMNode ADOMNode, [In] TXMLNode AParentNode, [In] TXMLDocument OwnerDoc) : base(ADOMNode, AParentNode, OwnerDoc)
		{
		}

		/// <summary>
		/// Hosted form. It attaches to HostNode instead of wrapping a separate DOM node.
		/// </summary>
		[TIdentifier("CreateHosted")]
		public TXMLTable_fieldType(TXMLNode HostNode, [In, DefaultParameterValue((TXMLNode.__n067d0dea821bcc8cf9e4e63a) 0)] TXMLNode.__n067d0dea821bcc8cf9e4e63a __params) : base(HostNode, __params)
		{
		}

		/// <summary>
		/// The remaining members only forward to TXMLNode so that the class and IXMLNode share one
		/// behaviour.
		/// </summary>
		[return: OleVariant]
		protected internal object GetAttribute([In] string AttrName)
		{
			object @as = base.GetAttribute(AttrName);
			return @as;
		}

		object IXMLNode.GetAttribute(string AttrName)
		{
			return this.GetAttribute(AttrName);
		}

		protected internal IXMLNodeList GetAttributeNodes()
		{
			IXMLNodeList @as = base.GetAttributeNodes();
			return @as;
		}

		IXMLNodeList IXMLNode.GetAttributeNodes()
		{
			return this.GetAttributeNodes();
		}

		protected internal IXMLNodeList GetChildNodes()
		{
			IXMLNodeList @as = base.GetChildNodes();
			return @as;
		}

		IXMLNodeList IXMLNode.GetChildNodes()
		{
			return this.GetChildNodes();
		}

		[return: OleVariant]
		protected internal object GetChildValue([In, OleVariant] object IndexOrName)
		{
			object @as = base.GetChildValue(IndexOrName);
			return @as;
		}

		object IXMLNode.GetChildValue(object IndexOrName)
		{
			return this.GetChildValue(IndexOrName);
		}

		protected internal IXMLNodeCollection GetCollection()
		{
			IXMLNodeCollection @as = base.GetCollection();
			return @as;
		}

		IXMLNodeCollection IXMLNode.GetCollection()
		{
			return this.GetCollection();
		}

		protected internal IDOMNode GetDOMNode()
		{
			IDOMNode @as = base.GetDOMNode();
			return @as;
		}

		IDOMNode IXMLNode.GetDOMNode()
		{
			return this.GetDOMNode();
		}

		protected internal bool GetHasChildNodes()
		{
			bool @as = base.GetHasChildNodes();
			return @as;
		}

		bool IXMLNode.GetHasChildNodes()
		{
			return this.GetHasChildNodes();
		}

		protected internal bool GetIsTextElement()
		{
			bool @as = base.GetIsTextElement();
			return @as;
		}

		bool IXMLNode.GetIsTextElement()
		{
			return this.GetIsTextElement();
		}

		protected internal string GetLocalName()
		{
			string @as = base.GetLocalName();
			return @as;
		}

		string IXMLNode.GetLocalName()
		{
			return this.GetLocalName();
		}

		protected internal string GetNamespaceURI()
		{
			string @as = base.GetNamespaceURI();
			return @as;
		}

		string IXMLNode.GetNamespaceURI()
		{
			return this.GetNamespaceURI();
		}

		protected internal string GetNodeName()
		{
			string @as = base.GetNodeName();
			return @as;
		}

		string IXMLNode.GetNodeName()
		{
			return this.GetNodeName();
		}

		protected internal TNodeType GetNodeType()
		{
			TNodeType @as = base.GetNodeType();
			return @as;
		}

		TNodeType IXMLNode.GetNodeType()
		{
			return this.GetNodeType();
		}

		[return: OleVariant]
		protected internal object GetNodeValue()
		{
			object @as = base.GetNodeValue();
			return @as;
		}

		object IXMLNode.GetNodeValue()
		{
			return this.GetNodeValue();
		}

		protected internal IXMLDocument GetOwnerDocument()
		{
			IXMLDocument @as = base.GetOwnerDocument();
			return @as;
		}

		IXMLDocument IXMLNode.GetOwnerDocument()
		{
			return this.GetOwnerDocument();
		}

		protected internal IXMLNode GetParentNode()
		{
			IXMLNode @as = base.GetParentNode();
			return @as;
		}

		IXMLNode IXMLNode.GetParentNode()
		{
			return this.GetParentNode();
		}

		protected internal string GetPrefix()
		{
			string @as = base.GetPrefix();
			return @as;
		}

		string IXMLNode.GetPrefix()
		{
			return this.GetPrefix();
		}

		protected internal bool GetReadOnly()
		{
			bool @as = base.GetReadOnly();
			return @as;
		}

		bool IXMLNode.GetReadOnly()
		{
			return this.GetReadOnly();
		}

		protected internal string GetText()
		{
			string @as = base.GetText();
			return @as;
		}

		string IXMLNode.GetText()
		{
			return this.GetText();
		}

		protected internal string GetXML()
		{
			string @as = base.GetXML();
			return @as;
		}

		string IXMLNode.GetXML()
		{
			return this.GetXML();
		}

		protected internal void SetAttribute([In] string AttrName, [In, OleVariant] object Value)
		{
			base.SetAttribute(AttrName, Value);
		}

		void IXMLNode.SetAttribute(string AttrName, object Value)
		{
			this.SetAttribute(AttrName, Value);
		}

		protected internal void SetChildValue([In, OleVariant] object IndexOrName, [In, OleVariant] object Value)
		{
			base.SetChildValue(IndexOrName, Value);
		}

		void IXMLNode.SetChildValue(object IndexOrName, object Value)
		{
			this.SetChildValue(IndexOrName, Value);
		}

		protected internal void SetNodeValue([In, OleVariant] object Value)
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

		protected internal IXMLNode AddChild([In] string TagName, [DefaultParameterValue(-1)] int Index)
		{
			IXMLNode @as = base.AddChild(TagName, Index);
			return @as;
		}

		IXMLNode IXMLNode.AddChild(string TagName, int Index)
		{
			return this.AddChild(TagName, Index);
		}

		/// <summary>
		/// This overload has no protected internal counterpart and calls the base directly.
		/// </summary>
		IXMLNode IXMLNode.AddChild([In] string TagName, [In] string NamespaceURI, [DefaultParameterValue(false)] bool GenPrefix, [DefaultParameterValue(-1)] int Index)
		{
			IXMLNode @as = base.AddChild(TagName, NamespaceURI, GenPrefix, Index);
			return @as;
		}

		protected internal IXMLNode CloneNode(bool Deep)
		{
			IXMLNode @as = base.CloneNode(Deep);
			return @as;
		}

		IXMLNode IXMLNode.CloneNode(bool Deep)
		{
			return this.CloneNode(Deep);
		}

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
			string @as = base.FindNamespaceURI(TagOrPrefix);
			return @as;
		}

		string IXMLNode.FindNamespaceURI(string TagOrPrefix)
		{
			return this.FindNamespaceURI(TagOrPrefix);
		}

		protected internal IXMLNode FindNamespaceDecl([In] string NamespaceURI)
		{
			IXMLNode @as = base.FindNamespaceDecl(NamespaceURI);
			return @as;
		}

		IXMLNode IXMLNode.FindNamespaceDecl(string NamespaceURI)
		{
			return this.FindNamespaceDecl(NamespaceURI);
		}

		[return: OleVariant]
		protected internal object GetAttributeNS([In] string AttrName, [In] string NamespaceURI)
		{
			object @as = base.GetAttributeNS(AttrName, NamespaceURI);
			return @as;
		}

		object IXMLNode.GetAttributeNS(string AttrName, string NamespaceURI)
		{
			return this.GetAttributeNS(AttrName, NamespaceURI);
		}

		protected internal bool HasAttribute([In] string Name)
		{
			bool @as = base.HasAttribute(Name);
			return @as;
		}

		bool IXMLNode.HasAttribute(string Name)
		{
			return this.HasAttribute(Name);
		}

		/// <summary>
		/// Namespace-qualified overload. It calls the base directly.
		/// </summary>
		bool IXMLNode.HasAttribute([In] string Name, [In] string NamespaceURI)
		{
			bool @as = base.HasAttribute(Name, NamespaceURI);
			return @as;
		}

		protected internal IXMLNode NextSibling()
		{
			IXMLNode @as = base.NextSibling();
			return @as;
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
			IXMLNode @as = base.PreviousSibling();
			return @as;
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

		protected internal void SetAttributeNS([In] string AttrName, [In] string NamespaceURI, [In, OleVariant] object Value)
		{
			base.SetAttributeNS(AttrName, NamespaceURI, Value);
		}

		void IXMLNode.SetAttributeNS(string AttrName, string NamespaceURI, object Value)
		{
			this.SetAttributeNS(AttrName, NamespaceURI, Value);
		}

		/// <summary>
		/// The ref string overload returns the transform result as text. The interface overload
		/// below writes it into an IXMLDocument instead.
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
}
