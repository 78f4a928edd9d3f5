/*
 * Wraps an XML document that lists tables, giving typed, interface-based access to its elements
 * and attributes on top of the Borland.Vcl XML node classes. TXMLTablelistType is a collection of
 * "table" child elements and also reads the "dbversion" and "country" attributes. TXMLTableType
 * reads and writes a "tablename" attribute and reaches its "table_field_list" and "table_indexes"
 * children. Each class's AfterConstruction maps tag names to wrapper classes, and the interface
 * casts in the accessors depend on that mapping. Most remaining members are paired forwarders: an
 * explicit interface member calls a protected internal `new` method, which calls the base
 * implementation.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace AMExtendedTableDescriptionUnit
{
	// Type Definitions
	[Borland.Delphi.TUnitName("AMExtendedTableDescriptionUnit")]
	public partial class TXMLTablelistType : TXMLNodeCollection, IXMLTablelistType, Borland.Vcl.IXMLNodeCollection, Borland.Vcl.IXMLNode
	{
		/// <summary>
		/// Reads and writes the "dbversion" attribute of the list element. The setter converts the
		/// string to an OleVariant, because SetAttribute takes its value in that form.
		/// </summary>
		string IXMLTablelistType.Dbversion
		{
			get
			{
				return AttributeNodes[Borland.Vcl.OleVariantHelper.op_Implicit("dbversion")].GetText();
			}
			set
			{
				SetAttribute("dbversion", Borland.Vcl.OleVariantHelper.op_Implicit(value));
			}

		}

		/// <summary>
		/// Read-only accessor for the "country" attribute. It returns an empty string instead of
		/// failing when the attribute is absent.
		/// </summary>
		string IXMLTablelistType.Country
		{
			get
			{
				string result;
				Borland.Vcl.IXMLNode match;
				match = AttributeNodes[Borland.Vcl.OleVariantHelper.op_Implicit("country")];
				// The attribute node is fetched once for this test and then looked up again by
				// name to read its text. Both lookups use the same name, so they find the same
				// node.
				if (null != match)
				{
					result = AttributeNodes[Borland.Vcl.OleVariantHelper.op_Implicit("country")].GetText();
				}
				else
				{
					// A missing "country" attribute is reported as "", so callers cannot tell an
					// absent attribute from an empty one.
					result = "";
				}
				return result;
			}
		}


		/// <summary>
		/// Looks up the Index-th "table" item in List, converting the position to an OleVariant for
		/// the lookup. The cast to IXMLTableType works because AfterConstruction set ItemInterface
		/// and registered "table" with TXMLTableType.
		/// </summary>
		IXMLTableType IXMLTablelistType.this[int Index]
		{
			get
			{
				return (IXMLTableType)List[Borland.Vcl.OleVariantHelper.op_Implicit(Index)];
			}
		}


		/// <summary>
		/// Appends a new "table" element. Passing -1 to AddItem asks for an append rather than an
		/// insert at a position. The created item is returned cast to IXMLTableType.
		/// </summary>
		protected internal IXMLTableType Add()
		{
			return (IXMLTableType)AddItem(-1);
		}


		/// <summary>
		/// Interface entry point for Add. It routes to the protected internal Add, so both paths
		/// create items the same way.
		/// </summary>
		IXMLTableType IXMLTablelistType.Add()
		{
			return Add();
		}


		/// <summary>
		/// Creates a new "table" element at position Index through AddItem and returns it typed as
		/// IXMLTableType. Add uses the same call with -1.
		/// </summary>
		protected internal IXMLTableType Insert([In] int Index)
		{
			return (IXMLTableType)AddItem(Index);
		}


		IXMLTableType IXMLTablelistType.Insert(int Index)
		{
			return Insert(Index);
		}


		/// <summary>
		/// Sets up the collection before use. Without the "table" registration and the
		/// ItemTag/ItemInterface values, AddItem and the indexer would not produce or cast to
		/// IXMLTableType wrappers.
		/// </summary>
		public override void AfterConstruction()
		{
			// Maps the "table" tag to TXMLTableType's metaclass with an empty namespace. Child
			// elements with that tag are then wrapped by that class.
			RegisterChildNode(
				"table", TXMLTableType.Meta.Instance, "");
			// ItemTag names the element the collection counts and creates. ItemInterface is the
			// type its items are expected to support.
			ItemTag = "table";
			ItemInterface = typeof(IXMLTableType);
			// The base AfterConstruction runs only after the registrations and item settings, so
			// they are already in place when the base finishes construction.
			base.AfterConstruction();
		}

		/// <summary>
		/// Wraps an existing DOM node, recording its parent node and owning document through the
		/// base constructor.
		/// </summary>
		public TXMLTablelistType([In] Borland.Vcl.IDOMNode ADOMNode, [In] Borland.Vcl.TXMLNode AParentNode, [In] Borland.Vcl.TXMLDocument OwnerDoc) : base(ADOMNode, AParentNode, OwnerDoc) { }

		/// <summary>
		/// Hosted constructor, tagged with the identifier CreateHosted. It passes the host node and
		/// the Dummy value straight to the base.
		/// </summary>
		[TIdentifier("CreateHosted")]
		public TXMLTablelistType(Borland.Vcl.TXMLNode HostNode, [In, DefaultParameterValue(TXMLNode.__n067d0dea821bcc8cf9e4e63a.Default)] TXMLNode.__n067d0dea821bcc8cf9e4e63a Dummy) : base(HostNode, Dummy) { }



		/// <summary>
		/// Every `new` member below follows one pattern: it hides the base member and simply calls
		/// it. The matching explicit interface member calls the `new` member, so calls through
		/// IXMLNodeCollection or IXMLNode reach the same base logic.
		/// </summary>
		protected internal new int GetCount()
		{
			return base.GetCount();
		}


		int Borland.Vcl.IXMLNodeCollection.GetCount()
		{
			return GetCount();
		}


		protected internal new Borland.Vcl.IXMLNode GetNode(int Index)
		{
			return base.GetNode(Index);
		}


		Borland.Vcl.IXMLNode Borland.Vcl.IXMLNodeCollection.GetNode(int Index)
		{
			return GetNode(Index);
		}


		/// <summary>
		/// Clears the collection's items via the base class. Through IXMLNodeCollection.Clear this
		/// has the same effect.
		/// </summary>
		protected internal new void Clear()
		{
			base.Clear();
		}


		void Borland.Vcl.IXMLNodeCollection.Clear()
		{
			Clear();
		}


		/// <summary>
		/// Deletes the item at position Index. Remove, below, works from a node reference instead
		/// of a position.
		/// </summary>
		protected internal new void Delete(int Index)
		{
			base.Delete(Index);
		}


		void Borland.Vcl.IXMLNodeCollection.Delete(int Index)
		{
			Delete(Index);
		}


		/// <summary>
		/// Removes the given item node and passes back the int result of base.Remove unchanged.
		/// </summary>
		protected internal new int Remove([In] Borland.Vcl.IXMLNode AItem)
		{
			return base.Remove(AItem);
		}


		int Borland.Vcl.IXMLNodeCollection.Remove(Borland.Vcl.IXMLNode AItem)
		{
			return Remove(AItem);
		}


		/// <summary>
		/// The return value is marked as an OleVariant, so the attribute comes back as an untyped
		/// object, not a string.
		/// </summary>
		[return: Borland.Vcl.OleVariant]
		protected internal new object GetAttribute([In] string AttrName)
		{
			return base.GetAttribute(AttrName);
		}


		object Borland.Vcl.IXMLNode.GetAttribute(string AttrName)
		{
			return GetAttribute(AttrName);
		}


		protected internal new Borland.Vcl.IXMLNodeList GetAttributeNodes()
		{
			return base.GetAttributeNodes();
		}


		Borland.Vcl.IXMLNodeList Borland.Vcl.IXMLNode.GetAttributeNodes()
		{
			return GetAttributeNodes();
		}


		protected internal new Borland.Vcl.IXMLNodeList GetChildNodes()
		{
			return base.GetChildNodes();
		}


		Borland.Vcl.IXMLNodeList Borland.Vcl.IXMLNode.GetChildNodes()
		{
			return GetChildNodes();
		}


		/// <summary>
		/// IndexOrName is an object, so one parameter can carry either a child's position or its
		/// tag name.
		/// </summary>
		[return: Borland.Vcl.OleVariant]
		protected internal new object GetChildValue([In, Borland.Vcl.OleVariant] object IndexOrName)
		{
			return base.GetChildValue(IndexOrName);
		}


		object Borland.Vcl.IXMLNode.GetChildValue(object IndexOrName)
		{
			return GetChildValue(IndexOrName);
		}


		protected internal new Borland.Vcl.IXMLNodeCollection GetCollection()
		{
			return base.GetCollection();
		}


		Borland.Vcl.IXMLNodeCollection Borland.Vcl.IXMLNode.GetCollection()
		{
			return GetCollection();
		}


		protected internal new Borland.Vcl.IDOMNode GetDOMNode()
		{
			return base.GetDOMNode();
		}


		Borland.Vcl.IDOMNode Borland.Vcl.IXMLNode.GetDOMNode()
		{
			return GetDOMNode();
		}


		protected internal new bool GetHasChildNodes()
		{
			return base.GetHasChildNodes();
		}


		bool Borland.Vcl.IXMLNode.GetHasChildNodes()
		{
			return GetHasChildNodes();
		}


		protected internal new bool GetIsTextElement()
		{
			return base.GetIsTextElement();
		}


		bool Borland.Vcl.IXMLNode.GetIsTextElement()
		{
			return GetIsTextElement();
		}


		protected internal new string GetLocalName()
		{
			return base.GetLocalName();
		}


		string Borland.Vcl.IXMLNode.GetLocalName()
		{
			return GetLocalName();
		}


		protected internal new string GetNamespaceURI()
		{
			return base.GetNamespaceURI();
		}


		string Borland.Vcl.IXMLNode.GetNamespaceURI()
		{
			return GetNamespaceURI();
		}


		protected internal new string GetNodeName()
		{
			return base.GetNodeName();
		}


		string Borland.Vcl.IXMLNode.GetNodeName()
		{
			return GetNodeName();
		}


		protected internal new Borland.Vcl.TNodeType GetNodeType()
		{
			return base.GetNodeType();
		}


		Borland.Vcl.TNodeType Borland.Vcl.IXMLNode.GetNodeType()
		{
			return GetNodeType();
		}


		[return: Borland.Vcl.OleVariant]
		protected internal new object GetNodeValue()
		{
			return base.GetNodeValue();
		}


		object Borland.Vcl.IXMLNode.GetNodeValue()
		{
			return GetNodeValue();
		}


		protected internal new Borland.Vcl.IXMLDocument GetOwnerDocument()
		{
			return base.GetOwnerDocument();
		}


		Borland.Vcl.IXMLDocument Borland.Vcl.IXMLNode.GetOwnerDocument()
		{
			return GetOwnerDocument();
		}


		protected internal new Borland.Vcl.IXMLNode GetParentNode()
		{
			return base.GetParentNode();
		}


		Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.GetParentNode()
		{
			return GetParentNode();
		}


		protected internal new string GetPrefix()
		{
			return base.GetPrefix();
		}


		string Borland.Vcl.IXMLNode.GetPrefix()
		{
			return GetPrefix();
		}


		protected internal new bool GetReadOnly()
		{
			return base.GetReadOnly();
		}


		bool Borland.Vcl.IXMLNode.GetReadOnly()
		{
			return GetReadOnly();
		}


		protected internal new string GetText()
		{
			return base.GetText();
		}


		string Borland.Vcl.IXMLNode.GetText()
		{
			return GetText();
		}


		protected internal new string GetXML()
		{
			return base.GetXML();
		}


		string Borland.Vcl.IXMLNode.GetXML()
		{
			return GetXML();
		}


		/// <summary>
		/// The Dbversion setter uses this method. Value is passed as an OleVariant object, which is
		/// why callers convert strings first.
		/// </summary>
		protected internal new void SetAttribute([In] string AttrName, [In, Borland.Vcl.OleVariant] object Value)
		{
			base.SetAttribute(AttrName, Value);
		}


		void Borland.Vcl.IXMLNode.SetAttribute(string AttrName, object Value)
		{
			SetAttribute(AttrName, Value);
		}


		/// <summary>
		/// Writes a child's value, with the child chosen by position or by name through the same
		/// object parameter as GetChildValue.
		/// </summary>
		protected internal new void SetChildValue([In, Borland.Vcl.OleVariant] object IndexOrName, [In, Borland.Vcl.OleVariant] object Value)
		{
			base.SetChildValue(IndexOrName, Value);
		}


		void Borland.Vcl.IXMLNode.SetChildValue(object IndexOrName, object Value)
		{
			SetChildValue(IndexOrName, Value);
		}


		protected internal new void SetNodeValue([In, Borland.Vcl.OleVariant] object Value)
		{
			base.SetNodeValue(Value);
		}


		void Borland.Vcl.IXMLNode.SetNodeValue(object Value)
		{
			SetNodeValue(Value);
		}


		protected internal new void SetReadOnly([In] bool Value)
		{
			base.SetReadOnly(Value);
		}


		void Borland.Vcl.IXMLNode.SetReadOnly(bool Value)
		{
			SetReadOnly(Value);
		}


		protected internal new void SetText([In] string Value)
		{
			base.SetText(Value);
		}


		void Borland.Vcl.IXMLNode.SetText(string Value)
		{
			SetText(Value);
		}


		/// <summary>
		/// Index defaults to -1, the same value Add passes to AddItem for appending.
		/// </summary>
		protected internal new Borland.Vcl.IXMLNode AddChild([In] string TagName, [DefaultParameterValue(-1)] int Index)
		{
			return base.AddChild(TagName, Index);
		}


		Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.AddChild(string TagName, int Index)
		{
			return AddChild(TagName, Index);
		}


		/// <summary>
		/// This namespace-aware overload has no protected internal forwarder. The interface member
		/// calls base.AddChild directly with the tag, namespace URI, prefix flag and index.
		/// </summary>
		Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.AddChild([In] string TagName, [In] string NamespaceURI, [DefaultParameterValue(false)] bool GenPrefix, [DefaultParameterValue(-1)] int Index)
		{
			return base.AddChild(TagName, NamespaceURI, GenPrefix, Index);
		}


		protected internal new Borland.Vcl.IXMLNode CloneNode(bool Deep)
		{
			return base.CloneNode(Deep);
		}


		Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.CloneNode(bool Deep)
		{
			return CloneNode(Deep);
		}


		protected internal new void DeclareNamespace([In] string Prefix, [In] string URI)
		{
			base.DeclareNamespace(Prefix, URI);
		}


		void Borland.Vcl.IXMLNode.DeclareNamespace(string Prefix, string URI)
		{
			DeclareNamespace(Prefix, URI);
		}


		protected internal new string FindNamespaceURI([In] string TagOrPrefix)
		{
			return base.FindNamespaceURI(TagOrPrefix);
		}


		string Borland.Vcl.IXMLNode.FindNamespaceURI(string TagOrPrefix)
		{
			return FindNamespaceURI(TagOrPrefix);
		}


		protected internal new Borland.Vcl.IXMLNode FindNamespaceDecl([In] string NamespaceURI)
		{
			return base.FindNamespaceDecl(NamespaceURI);
		}


		Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.FindNamespaceDecl(string NamespaceURI)
		{
			return FindNamespaceDecl(NamespaceURI);
		}


		[return: Borland.Vcl.OleVariant]
		protected internal new object GetAttributeNS([In] string AttrName, [In] string NamespaceURI)
		{
			return base.GetAttributeNS(AttrName, NamespaceURI);
		}


		object Borland.Vcl.IXMLNode.GetAttributeNS(string AttrName, string NamespaceURI)
		{
			return GetAttributeNS(AttrName, NamespaceURI);
		}


		protected internal new bool HasAttribute([In] string Name)
		{
			return base.HasAttribute(Name);
		}


		bool Borland.Vcl.IXMLNode.HasAttribute(string Name)
		{
			return HasAttribute(Name);
		}


		/// <summary>
		/// Like the namespace AddChild overload, this two-argument HasAttribute goes straight to
		/// the base class.
		/// </summary>
		bool Borland.Vcl.IXMLNode.HasAttribute([In] string Name, [In] string NamespaceURI)
		{
			return base.HasAttribute(Name, NamespaceURI);
		}


		protected internal new Borland.Vcl.IXMLNode NextSibling()
		{
			return base.NextSibling();
		}


		Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.NextSibling()
		{
			return NextSibling();
		}


		protected internal new void Normalize()
		{
			base.Normalize();
		}


		void Borland.Vcl.IXMLNode.Normalize()
		{
			Normalize();
		}


		protected internal new Borland.Vcl.IXMLNode PreviousSibling()
		{
			return base.PreviousSibling();
		}


		Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.PreviousSibling()
		{
			return PreviousSibling();
		}


		protected internal new void Resync()
		{
			base.Resync();
		}


		void Borland.Vcl.IXMLNode.Resync()
		{
			Resync();
		}


		protected internal new void SetAttributeNS([In] string AttrName, [In] string NamespaceURI, [In, Borland.Vcl.OleVariant] object Value)
		{
			base.SetAttributeNS(AttrName, NamespaceURI, Value);
		}


		void Borland.Vcl.IXMLNode.SetAttributeNS(string AttrName, string NamespaceURI, object Value)
		{
			SetAttributeNS(AttrName, NamespaceURI, Value);
		}


		/// <summary>
		/// output is passed by ref, so the base transformation can write its text result back into
		/// the caller's string.
		/// </summary>
		protected internal new void TransformNode([In] Borland.Vcl.IXMLNode stylesheet, ref string output)
		{
			base.TransformNode(stylesheet, ref output);
		}


		/// <summary>
		/// This overload sends the transform result to an IXMLDocument instead of a string. It
		/// calls the base class directly, without a protected internal forwarder.
		/// </summary>
		void Borland.Vcl.IXMLNode.TransformNode([In] Borland.Vcl.IXMLNode stylesheet, [In] Borland.Vcl.IXMLDocument output)
		{
			base.TransformNode(stylesheet, output);
		}
	}

	[Borland.Delphi.TUnitName("AMExtendedTableDescriptionUnit")]
	public partial class TXMLTableType : Borland.Vcl.TXMLNode, IXMLTableType, Borland.Vcl.IXMLNode
	{
		/// <summary>
		/// Reads and writes the "tablename" attribute through AttributeNodes and SetAttribute. The
		/// setter converts the string to an OleVariant first.
		/// </summary>
		string IXMLTableType.Tablename
		{
			get
			{
				return AttributeNodes[Borland.Vcl.OleVariantHelper.op_Implicit("tablename")].GetText();
			}
			set
			{
				SetAttribute("tablename", Borland.Vcl.OleVariantHelper.op_Implicit(value));
			}

		}

		/// <summary>
		/// Returns the "table_field_list" child, looked up by name in ChildNodes. The cast relies
		/// on AfterConstruction having registered that tag with TXMLTable_field_listType.
		/// </summary>
		IXMLTable_field_listType IXMLTableType.Table_field_list
		{
			get
			{
				return (IXMLTable_field_listType)ChildNodes[Borland.Vcl.OleVariantHelper.op_Implicit("table_field_list")];
			}
		}

		/// <summary>
		/// Returns the "table_indexes" child by name. It depends on the TXMLTable_indexesType
		/// registration in AfterConstruction in the same way as Table_field_list.
		/// </summary>
		IXMLTable_indexesType IXMLTableType.Table_indexes
		{
			get
			{
				return (IXMLTable_indexesType)ChildNodes[Borland.Vcl.OleVariantHelper.op_Implicit("table_indexes")];
			}
		}


		/// <summary>
		/// Registers both child tags before base.AfterConstruction, so the two child-element
		/// properties can cast the nodes they find to their interfaces.
		/// </summary>
		public override void AfterConstruction()
		{
			RegisterChildNode(
				"table_field_list", TXMLTable_field_listType.Meta.Instance, "");
			RegisterChildNode(
				"table_indexes", TXMLTable_indexesType.Meta.Instance, "");
			base.AfterConstruction();
		}

		/// <summary>
		/// Wraps an existing DOM node for one "table" element, with its parent node and owning
		/// document.
		/// </summary>
		public TXMLTableType([In] Borland.Vcl.IDOMNode ADOMNode, [In] Borland.Vcl.TXMLNode AParentNode, [In] Borland.Vcl.TXMLDocument OwnerDoc) : base(ADOMNode, AParentNode, OwnerDoc) { }

		/// <summary>
		/// Hosted constructor, tagged CreateHosted, that passes HostNode and Dummy through to the
		/// base unchanged.
		/// </summary>
		[TIdentifier("CreateHosted")]
		public TXMLTableType(Borland.Vcl.TXMLNode HostNode, [In, DefaultParameterValue(TXMLNode.__n067d0dea821bcc8cf9e4e63a.Default)] TXMLNode.__n067d0dea821bcc8cf9e4e63a Dummy) : base(HostNode, Dummy) { }




		/// <summary>
		/// This class derives from TXMLNode, not TXMLNodeCollection, so it has no count, delete or
		/// remove forwarders. Each member below hides a base IXMLNode member with `new`, and the
		/// explicit interface version calls it.
		/// </summary>
		[return: Borland.Vcl.OleVariant]
		protected internal new object GetAttribute([In] string AttrName)
		{
			return base.GetAttribute(AttrName);
		}


		object Borland.Vcl.IXMLNode.GetAttribute(string AttrName)
		{
			return GetAttribute(AttrName);
		}


		protected internal new Borland.Vcl.IXMLNodeList GetAttributeNodes()
		{
			return base.GetAttributeNodes();
		}


		Borland.Vcl.IXMLNodeList Borland.Vcl.IXMLNode.GetAttributeNodes()
		{
			return GetAttributeNodes();
		}


		protected internal new Borland.Vcl.IXMLNodeList GetChildNodes()
		{
			return base.GetChildNodes();
		}


		Borland.Vcl.IXMLNodeList Borland.Vcl.IXMLNode.GetChildNodes()
		{
			return GetChildNodes();
		}


		[return: Borland.Vcl.OleVariant]
		protected internal new object GetChildValue([In, Borland.Vcl.OleVariant] object IndexOrName)
		{
			return base.GetChildValue(IndexOrName);
		}


		object Borland.Vcl.IXMLNode.GetChildValue(object IndexOrName)
		{
			return GetChildValue(IndexOrName);
		}


		protected internal new Borland.Vcl.IXMLNodeCollection GetCollection()
		{
			return base.GetCollection();
		}


		Borland.Vcl.IXMLNodeCollection Borland.Vcl.IXMLNode.GetCollection()
		{
			return GetCollection();
		}


		protected internal new Borland.Vcl.IDOMNode GetDOMNode()
		{
			return base.GetDOMNode();
		}


		Borland.Vcl.IDOMNode Borland.Vcl.IXMLNode.GetDOMNode()
		{
			return GetDOMNode();
		}


		protected internal new bool GetHasChildNodes()
		{
			return base.GetHasChildNodes();
		}


		bool Borland.Vcl.IXMLNode.GetHasChildNodes()
		{
			return GetHasChildNodes();
		}


		protected internal new bool GetIsTextElement()
		{
			return base.GetIsTextElement();
		}


		bool Borland.Vcl.IXMLNode.GetIsTextElement()
		{
			return GetIsTextElement();
		}


		protected internal new string GetLocalName()
		{
			return base.GetLocalName();
		}


		string Borland.Vcl.IXMLNode.GetLocalName()
		{
			return GetLocalName();
		}


		protected internal new string GetNamespaceURI()
		{
			return base.GetNamespaceURI();
		}


		string Borland.Vcl.IXMLNode.GetNamespaceURI()
		{
			return GetNamespaceURI();
		}


		protected internal new string GetNodeName()
		{
			return base.GetNodeName();
		}


		string Borland.Vcl.IXMLNode.GetNodeName()
		{
			return GetNodeName();
		}


		protected internal new Borland.Vcl.TNodeType GetNodeType()
		{
			return base.GetNodeType();
		}


		Borland.Vcl.TNodeType Borland.Vcl.IXMLNode.GetNodeType()
		{
			return GetNodeType();
		}


		[return: Borland.Vcl.OleVariant]
		protected internal new object GetNodeValue()
		{
			return base.GetNodeValue();
		}


		object Borland.Vcl.IXMLNode.GetNodeValue()
		{
			return GetNodeValue();
		}


		protected internal new Borland.Vcl.IXMLDocument GetOwnerDocument()
		{
			return base.GetOwnerDocument();
		}


		Borland.Vcl.IXMLDocument Borland.Vcl.IXMLNode.GetOwnerDocument()
		{
			return GetOwnerDocument();
		}


		protected internal new Borland.Vcl.IXMLNode GetParentNode()
		{
			return base.GetParentNode();
		}


		Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.GetParentNode()
		{
			return GetParentNode();
		}


		protected internal new string GetPrefix()
		{
			return base.GetPrefix();
		}


		string Borland.Vcl.IXMLNode.GetPrefix()
		{
			return GetPrefix();
		}


		protected internal new bool GetReadOnly()
		{
			return base.GetReadOnly();
		}


		bool Borland.Vcl.IXMLNode.GetReadOnly()
		{
			return GetReadOnly();
		}


		protected internal new string GetText()
		{
			return base.GetText();
		}


		string Borland.Vcl.IXMLNode.GetText()
		{
			return GetText();
		}


		protected internal new string GetXML()
		{
			return base.GetXML();
		}


		string Borland.Vcl.IXMLNode.GetXML()
		{
			return GetXML();
		}


		/// <summary>
		/// The Tablename setter goes through this method, which passes the attribute name and
		/// OleVariant value to the base.
		/// </summary>
		protected internal new void SetAttribute([In] string AttrName, [In, Borland.Vcl.OleVariant] object Value)
		{
			base.SetAttribute(AttrName, Value);
		}


		void Borland.Vcl.IXMLNode.SetAttribute(string AttrName, object Value)
		{
			SetAttribute(AttrName, Value);
		}


		protected internal new void SetChildValue([In, Borland.Vcl.OleVariant] object IndexOrName, [In, Borland.Vcl.OleVariant] object Value)
		{
			base.SetChildValue(IndexOrName, Value);
		}


		void Borland.Vcl.IXMLNode.SetChildValue(object IndexOrName, object Value)
		{
			SetChildValue(IndexOrName, Value);
		}


		protected internal new void SetNodeValue([In, Borland.Vcl.OleVariant] object Value)
		{
			base.SetNodeValue(Value);
		}


		void Borland.Vcl.IXMLNode.SetNodeValue(object Value)
		{
			SetNodeValue(Value);
		}


		protected internal new void SetReadOnly([In] bool Value)
		{
			base.SetReadOnly(Value);
		}


		void Borland.Vcl.IXMLNode.SetReadOnly(bool Value)
		{
			SetReadOnly(Value);
		}


		protected internal new void SetText([In] string Value)
		{
			base.SetText(Value);
		}


		void Borland.Vcl.IXMLNode.SetText(string Value)
		{
			SetText(Value);
		}


		/// <summary>
		/// Index defaults to -1, as in the collection class. The explicit interface member passes
		/// whatever index the caller supplies.
		/// </summary>
		protected internal new Borland.Vcl.IXMLNode AddChild([In] string TagName, [DefaultParameterValue(-1)] int Index)
		{
			return base.AddChild(TagName, Index);
		}


		Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.AddChild(string TagName, int Index)
		{
			return AddChild(TagName, Index);
		}


		/// <summary>
		/// The namespace-aware AddChild calls the base class directly with all four arguments,
		/// without an intermediate protected method.
		/// </summary>
		Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.AddChild([In] string TagName, [In] string NamespaceURI, [DefaultParameterValue(false)] bool GenPrefix, [DefaultParameterValue(-1)] int Index)
		{
			return base.AddChild(TagName, NamespaceURI, GenPrefix, Index);
		}


		protected internal new Borland.Vcl.IXMLNode CloneNode(bool Deep)
		{
			return base.CloneNode(Deep);
		}


		Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.CloneNode(bool Deep)
		{
			return CloneNode(Deep);
		}


		protected internal new void DeclareNamespace([In] string Prefix, [In] string URI)
		{
			base.DeclareNamespace(Prefix, URI);
		}


		void Borland.Vcl.IXMLNode.DeclareNamespace(string Prefix, string URI)
		{
			DeclareNamespace(Prefix, URI);
		}


		protected internal new string FindNamespaceURI([In] string TagOrPrefix)
		{
			return base.FindNamespaceURI(TagOrPrefix);
		}


		string Borland.Vcl.IXMLNode.FindNamespaceURI(string TagOrPrefix)
		{
			return FindNamespaceURI(TagOrPrefix);
		}


		protected internal new Borland.Vcl.IXMLNode FindNamespaceDecl([In] string NamespaceURI)
		{
			return base.FindNamespaceDecl(NamespaceURI);
		}


		Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.FindNamespaceDecl(string NamespaceURI)
		{
			return FindNamespaceDecl(NamespaceURI);
		}


		[return: Borland.Vcl.OleVariant]
		protected internal new object GetAttributeNS([In] string AttrName, [In] string NamespaceURI)
		{
			return base.GetAttributeNS(AttrName, NamespaceURI);
		}


		object Borland.Vcl.IXMLNode.GetAttributeNS(string AttrName, string NamespaceURI)
		{
			return GetAttributeNS(AttrName, NamespaceURI);
		}


		protected internal new bool HasAttribute([In] string Name)
		{
			return base.HasAttribute(Name);
		}


		bool Borland.Vcl.IXMLNode.HasAttribute(string Name)
		{
			return HasAttribute(Name);
		}


		/// <summary>
		/// The namespace-qualified HasAttribute check is forwarded straight to the base
		/// implementation.
		/// </summary>
		bool Borland.Vcl.IXMLNode.HasAttribute([In] string Name, [In] string NamespaceURI)
		{
			return base.HasAttribute(Name, NamespaceURI);
		}


		protected internal new Borland.Vcl.IXMLNode NextSibling()
		{
			return base.NextSibling();
		}


		Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.NextSibling()
		{
			return NextSibling();
		}


		protected internal new void Normalize()
		{
			base.Normalize();
		}


		void Borland.Vcl.IXMLNode.Normalize()
		{
			Normalize();
		}


		protected internal new Borland.Vcl.IXMLNode PreviousSibling()
		{
			return base.PreviousSibling();
		}


		Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.PreviousSibling()
		{
			return PreviousSibling();
		}


		protected internal new void Resync()
		{
			base.Resync();
		}


		void Borland.Vcl.IXMLNode.Resync()
		{
			Resync();
		}


		protected internal new void SetAttributeNS([In] string AttrName, [In] string NamespaceURI, [In, Borland.Vcl.OleVariant] object Value)
		{
			base.SetAttributeNS(AttrName, NamespaceURI, Value);
		}


		void Borland.Vcl.IXMLNode.SetAttributeNS(string AttrName, string NamespaceURI, object Value)
		{
			SetAttributeNS(AttrName, NamespaceURI, Value);
		}


		/// <summary>
		/// output is a ref string, so the transformed text produced by the base is written back
		/// into the caller's variable.
		/// </summary>
		protected internal new void TransformNode([In] Borland.Vcl.IXMLNode stylesheet, ref string output)
		{
			base.TransformNode(stylesheet, ref output);
		}


		/// <summary>
		/// The document-target transform overload calls the base class directly, writing its result
		/// into the given IXMLDocument.
		/// </summary>
		void Borland.Vcl.IXMLNode.TransformNode([In] Borland.Vcl.IXMLNode stylesheet, [In] Borland.Vcl.IXMLDocument output)
		{
			base.TransformNode(stylesheet, output);
		}
	}
}
