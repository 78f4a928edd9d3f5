/*
 * Exposes one XML element that describes a table field as four string properties: name, datatype,
 * default value and SQL. Each property is backed by a child element of the same name. A read
 * fetches that child from ChildNodes and returns its text, and a write fetches the same child and
 * sets its node value. Instances either wrap an existing DOM node together with its parent and
 * owning document, or are hosted by another node. The remaining members satisfy IXMLNode by
 * passing each call through a protected internal wrapper to the inherited TXMLNode implementation.
 */
namespace AMExtendedTableDescriptionUnit
{
	using Borland.Delphi;
	using Borland.Vcl;
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	[TUnitName("AMExtendedTableDescriptionUnit")]
	public partial class TXMLTable_fieldType : TXMLNode, IXMLTable_fieldType, Borland.Vcl.IXMLNode
	{
		/// <summary>
		/// This is an explicit implementation, so the property can be reached only through an
		/// IXMLTable_fieldType reference and not through a TXMLTable_fieldType variable. The tag
		/// string is converted to an OleVariant because GetNode takes a variant key, which the list
		/// class also uses with an integer index.
		/// </summary>
		string AMExtendedTableDescriptionUnit.IXMLTable_fieldType.Table_field_name
		{
			get
			{
				// Returns the child's text content. For an element written as
				// <table_field_name>id</table_field_name>, the getter yields "id".
				return base.ChildNodes.GetNode(OleVariantHelper.op_Implicit("table_field_name")).GetText();
			}
			set
			{
				// Writes through SetNodeValue rather than SetText, so the string is first
				// converted to an OleVariant.
				base.ChildNodes.GetNode(OleVariantHelper.op_Implicit("table_field_name")).SetNodeValue(OleVariantHelper.op_Implicit(value));
			}
		}
		/// <summary>
		/// Uses the same get/set pattern as Table_field_name, keyed on the table_field_datatype
		/// child. The value is plain text and is not parsed or checked against any list of types
		/// here.
		/// </summary>
		string AMExtendedTableDescriptionUnit.IXMLTable_fieldType.Table_field_datatype
		{
			get
			{
				return base.ChildNodes.GetNode(OleVariantHelper.op_Implicit("table_field_datatype")).GetText();
			}
			set
			{
				base.ChildNodes.GetNode(OleVariantHelper.op_Implicit("table_field_datatype")).SetNodeValue(OleVariantHelper.op_Implicit(value));
			}
		}
		/// <summary>
		/// The default value is kept as raw text. Converting it to the field's datatype is left to
		/// callers.
		/// </summary>
		string AMExtendedTableDescriptionUnit.IXMLTable_fieldType.Table_field_defaultvalue
		{
			get
			{
				return base.ChildNodes.GetNode(OleVariantHelper.op_Implicit("table_field_defaultvalue")).GetText();
			}
			set
			{
				base.ChildNodes.GetNode(OleVariantHelper.op_Implicit("table_field_defaultvalue")).SetNodeValue(OleVariantHelper.op_Implicit(value));
			}
		}
		/// <summary>
		/// Holds the field's SQL as element text, using the same lookup-by-tag pattern as the other
		/// three properties.
		/// </summary>
		string AMExtendedTableDescriptionUnit.IXMLTable_fieldType.Table_field_sql
		{
			get
			{
				return base.ChildNodes.GetNode(OleVariantHelper.op_Implicit("table_field_sql")).GetText();
			}
			set
			{
				base.ChildNodes.GetNode(OleVariantHelper.op_Implicit("table_field_sql")).SetNodeValue(OleVariantHelper.op_Implicit(value));
			}
		}

		/// <summary>
		/// Runs the unit class's static constructor before this type's own static initialization
		/// completes. As a result, unit-level setup has happened before any instance of this node
		/// type is created.
		/// </summary>
		static TXMLTable_fieldType()
		{
			RuntimeHelpers.RunClassConstructor(typeof(global::AMExtendedTableDescriptionUnit.Units.AMExtendedTableDescriptionUnit).TypeHandle);
		}

		/// <summary>
		/// Wraps an existing DOM node. AParentNode and OwnerDoc link the wrapper to its place in
		/// the node tree and to its document.
		/// </summary>
		public TXMLTable_fieldType([In] IDOMNode ADOMNode, [In] TXMLNode AParentNode, [In] TXMLDocument OwnerDoc) : base(ADOMNode, AParentNode, OwnerDoc)
		{
		}

		/// <summary>
		/// Hosted constructor. The new node is attached to HostNode, and the second argument
		/// defaults to the Default member of its type and is passed on unchanged.
		/// </summary>
		[TIdentifier("CreateHosted")]
		public TXMLTable_fieldType(TXMLNode HostNode, [In, DefaultParameterValue(TXMLNode.__n067d0dea821bcc8cf9e4e63a.Default)] TXMLNode.__n067d0dea821bcc8cf9e4e63a __params) : base(HostNode, __params)
		{
		}

		/// <summary>
		/// Each IXMLNode member from here on is split in two. A protected internal method calls the
		/// TXMLNode base, and an explicit interface method calls that wrapper, so code in this
		/// class or assembly and interface callers reach the same base behaviour.
		/// </summary>
		[return: OleVariant]
		protected internal object GetAttribute([In] string AttrName)
		{
			return base.GetAttribute(AttrName);
		}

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

		[return: OleVariant]
		protected internal object GetChildValue([In, OleVariant] object IndexOrName)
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

		protected internal bool GetReadOnly()
		{
			return base.GetReadOnly();
		}

		bool IXMLNode.GetReadOnly()
		{
			return this.GetReadOnly();
		}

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

		/// <summary>
		/// Index defaults to -1 and is passed straight to the base, which decides where the new
		/// child goes.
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
		/// This namespace-aware overload has no wrapper and calls the base directly. The
		/// two-argument HasAttribute and the document-output TransformNode below do the same.
		/// </summary>
		IXMLNode IXMLNode.AddChild([In] string TagName, [In] string NamespaceURI, [DefaultParameterValue(false)] bool GenPrefix, [DefaultParameterValue(-1)] int Index)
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

		bool IXMLNode.HasAttribute([In] string Name, [In] string NamespaceURI)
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

		protected internal void SetAttributeNS([In] string AttrName, [In] string NamespaceURI, [In, OleVariant] object Value)
		{
			base.SetAttributeNS(AttrName, NamespaceURI, Value);
		}

		void IXMLNode.SetAttributeNS(string AttrName, string NamespaceURI, object Value)
		{
			this.SetAttributeNS(AttrName, NamespaceURI, Value);
		}

		/// <summary>
		/// The output is passed by ref, so the base can replace the caller's string with the
		/// transform result.
		/// </summary>
		protected internal void TransformNode([In] IXMLNode stylesheet, ref string output)
		{
			base.TransformNode(stylesheet, ref output);
		}

		/// <summary>
		/// This overload writes the transform result into an IXMLDocument instead of a string, and
		/// it goes straight to the base.
		/// </summary>
		void IXMLNode.TransformNode([In] IXMLNode stylesheet, [In] IXMLDocument output)
		{
			base.TransformNode(stylesheet, output);
		}
	}
}
