/*
 * Represents a list element whose repeated table_field children are exposed as IXMLTable_fieldType
 * items. AfterConstruction registers the item tag, the item class and the item interface. Add and
 * Insert then create items through AddItem and cast them to IXMLTable_fieldType, while the indexer
 * fetches existing items by position from the inherited List. Counting, lookup, clearing, deleting
 * and removing come from TXMLNodeCollection. Those methods and the IXMLNode members are passed to
 * the base through a protected internal wrapper and an explicit interface method.
 */
namespace AMExtendedTableDescriptionUnit
{
	using Borland.Delphi;
	using Borland.Vcl;
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	[TUnitName("AMExtendedTableDescriptionUnit")]
	public partial class TXMLTable_field_listType : TXMLNodeCollection, IXMLTable_field_listType, Borland.Vcl.IXMLNode, Borland.Vcl.IXMLNodeCollection
	{
		/// <summary>
		/// The index is converted to an OleVariant and looked up in List. The C# cast throws
		/// InvalidCastException if the node at that position does not implement
		/// IXMLTable_fieldType. In a list with three table_field children, Index 0 gives the first
		/// child and Index 2 gives the last.
		/// </summary>
		IXMLTable_fieldType AMExtendedTableDescriptionUnit.IXMLTable_field_listType.this[int Index]
		{
			get
			{
				return (IXMLTable_fieldType) base.List.GetNode(OleVariantHelper.op_Implicit(Index));
			}
		}
		/// <summary>
		/// Passes -1, the same value AddChild takes by default, so AddItem appends the new item at
		/// the end. A list of two items receives the new one at position 2.
		/// </summary>
		protected internal IXMLTable_fieldType Add()
		{
			return (IXMLTable_fieldType) this.AddItem(-1);
		}

		IXMLTable_fieldType AMExtendedTableDescriptionUnit.IXMLTable_field_listType.Add()
		{
			return this.Add();
		}

		/// <summary>
		/// Index is the position the new item takes in the list, and the new node is cast to
		/// IXMLTable_fieldType just as Add does.
		/// </summary>
		protected internal IXMLTable_fieldType Insert([In] int Index)
		{
			return (IXMLTable_fieldType) this.AddItem(Index);
		}

		IXMLTable_fieldType AMExtendedTableDescriptionUnit.IXMLTable_field_listType.Insert(int Index)
		{
			return this.Insert(Index);
		}

		/// <summary>
		/// The three settings are made before base.AfterConstruction is called. RegisterChildNode
		/// maps the table_field tag to the TXMLTable_fieldType class, so matching children are
		/// wrapped as that type. This mapping is what lets the casts in the indexer, Add and Insert
		/// succeed.
		/// </summary>
		public override void AfterConstruction()
		{
			this.RegisterChildNode("table_field", TXMLTable_fieldType.Meta.Instance, "");
			// ItemTag names the element that AddItem creates and that counts as an item of this
			// list.
			this.ItemTag = "table_field";
			// ItemInterface records the interface that each item is expected to support, which
			// matches the casts used above.
			this.ItemInterface = typeof(IXMLTable_fieldType);
			base.AfterConstruction();
		}

		/// <summary>
		/// Runs the unit class's static constructor before this type is used, in the same way as
		/// TXMLTable_fieldType.
		/// </summary>
		static TXMLTable_field_listType()
		{
			RuntimeHelpers.RunClassConstructor(typeof(global::AMExtendedTableDescriptionUnit.Units.AMExtendedTableDescriptionUnit).TypeHandle);
		}

		/// <summary>
		/// Wraps an existing list element, whose table_field children become the items.
		/// </summary>
		public TXMLTable_field_listType([In] IDOMNode ADOMNode, [In] TXMLNode AParentNode, [In] TXMLDocument OwnerDoc) : base(ADOMNode, AParentNode, OwnerDoc)
		{
		}

		/// <summary>
		/// Hosted form of the constructor. The second argument defaults to the Default member of
		/// its type and is passed on unchanged.
		/// </summary>
		[TIdentifier("CreateHosted")]
		public TXMLTable_field_listType(TXMLNode HostNode, [In, DefaultParameterValue(TXMLNode.__n067d0dea821bcc8cf9e4e63a.Default)] TXMLNode.__n067d0dea821bcc8cf9e4e63a __params) : base(HostNode, __params)
		{
		}

		/// <summary>
		/// Returns the number of items as counted by the base collection. Valid indexes for the
		/// indexer run from 0 to this value minus one.
		/// </summary>
		protected internal int GetCount()
		{
			return base.GetCount();
		}

		int IXMLNodeCollection.GetCount()
		{
			return this.GetCount();
		}

		/// <summary>
		/// Gives untyped access by position. The typed indexer performs the same lookup through
		/// List, but casts the result to IXMLTable_fieldType.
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
		/// Removes all items through the base collection.
		/// </summary>
		protected internal void Clear()
		{
			base.Clear();
		}

		void IXMLNodeCollection.Clear()
		{
			this.Clear();
		}

		/// <summary>
		/// Deletes the item at Index through the base. Indexes held for later items refer to
		/// different positions after this call.
		/// </summary>
		protected internal void Delete(int Index)
		{
			base.Delete(Index);
		}

		void IXMLNodeCollection.Delete(int Index)
		{
			this.Delete(Index);
		}

		/// <summary>
		/// Removes the given node and returns whatever integer the base reports.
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
		/// The IXMLNode members from here on follow the same two-step forwarding as in
		/// TXMLTable_fieldType: an explicit interface method calls a protected internal wrapper,
		/// which calls the base.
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
		/// Adds a raw child by tag name. Unlike Add, the result is not cast to IXMLTable_fieldType
		/// and is not created through AddItem.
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
		/// This namespace-aware overload goes straight to the base without a wrapper.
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

		/// <summary>
		/// The two-argument form also calls the base directly instead of the one-argument wrapper.
		/// </summary>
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
		/// The ref parameter lets the base write the transform result back into the caller's
		/// string.
		/// </summary>
		protected internal void TransformNode([In] IXMLNode stylesheet, ref string output)
		{
			base.TransformNode(stylesheet, ref output);
		}

		/// <summary>
		/// This overload writes the transform result into an IXMLDocument and calls the base
		/// directly.
		/// </summary>
		void IXMLNode.TransformNode([In] IXMLNode stylesheet, [In] IXMLDocument output)
		{
			base.TransformNode(stylesheet, output);
		}
	}
}
