/*
 * Gives typed access to an XML element whose children are "lang" elements. TXMLNamesType is a node
 * collection that, during AfterConstruction, registers TXMLLangType.o.ei for the "lang" tag and
 * sets ItemTag and ItemInterface. Its indexer, Add and Insert return children cast to
 * IXMLLangType. Almost every other member implements IXMLNode or IXMLNodeCollection explicitly by
 * forwarding to a protected internal wrapper, which in turn calls the base TXMLNodeCollection. A
 * few overloads skip the wrapper and call the base directly.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;

namespace KeyRatioXml
{
	namespace Units
	{ 
		[TUnitName("KeyRatioXml")]
		static partial class KeyRatioXml
		{
			static KeyRatioXml()
			{
			}
		}
	}

	/* TXMLNamesType */
	[TUnitName("KeyRatioXml")]
	public partial class TXMLNamesType : TXMLNodeCollection, IXMLNamesType, IXMLNode, IXMLNodeCollection
	{
		/// <summary>
		/// List.GetNode takes an OleVariant, so the int index is converted through
		/// OleVariantHelper. The cast to IXMLLangType throws if the node found does not implement
		/// that interface.
		/// </summary>
		IXMLLangType IXMLNamesType.this[int Index]
		{
			get
			{
				return (IXMLLangType)(base.List.GetNode(OleVariantHelper.op_Implicit(Index)));
			}
		}

		/// <summary>
		/// AddItem(-1) appends a new item at the end, while Insert passes its own Index so the item
		/// is placed at that position.
		/// </summary>
		protected internal IXMLLangType Add()
		{
			return (IXMLLangType)(AddItem(-1));
		}
		/// <summary>
		/// The explicit interface member forwards to the protected internal method of the same
		/// name. Code outside the assembly and outside derived classes therefore reaches the typed
		/// Add only through IXMLNamesType.
		/// </summary>
		IXMLLangType IXMLNamesType.Add()
		{
			return this.Add();
		}

		protected internal IXMLLangType Insert([In]int Index)
		{
			return (IXMLLangType)(AddItem(Index));
		}
		IXMLLangType IXMLNamesType.Insert(int Index)
		{
			return this.Insert(Index);
		}

		/// <summary>
		/// The "lang" registration, ItemTag and ItemInterface are all set before
		/// base.AfterConstruction runs, so they are in place when the base completes construction.
		/// </summary>
		public override void AfterConstruction()
		{
			RegisterChildNode("lang", TXMLLangType.o.ei, "");
			ItemTag = "lang";
			ItemInterface = typeof(IXMLLangType);
			base.AfterConstruction();
		}

		/// <summary>
		/// Runs the KeyRatioXml unit class's static constructor before this type is first used.
		/// </summary>
		static TXMLNamesType()
		{
			RuntimeHelpers.RunClassConstructor(typeof(KeyRatioXml.Units.KeyRatioXml).TypeHandle);
		}

		/// <summary>
		/// Wraps an existing DOM node; the node, its parent node and the owner document go
		/// unchanged to the base constructor.
		/// </summary>
		public TXMLNamesType([In]IDOMNode ADOMNode, [In]TXMLNode AParentNode, [In]TXMLDocument OwnerDoc)
			: base(ADOMNode, AParentNode, OwnerDoc)
		{
		}

		/// <summary>
		/// Exposed under the identifier CreateHosted; HostNode and b are passed unchanged to the
		/// matching base constructor.
		/// </summary>
		[TIdentifier("CreateHosted")]
		public TXMLNamesType(TXMLNode HostNode, [In, DefaultParameterValue(default(TXMLNode.__n067d0dea821bcc8cf9e4e63a))]TXMLNode.__n067d0dea821bcc8cf9e4e63a b)
			: base(HostNode, b)
		{
		}

		/// <summary>
		/// From here on, each pair is a protected internal wrapper that calls the base
		/// implementation, plus an explicit interface member that calls that wrapper. Behaviour
		/// therefore matches TXMLNodeCollection.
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
		/// Unlike the typed indexer, this returns the plain IXMLNode without a cast, so it does not
		/// fail on a child that lacks IXMLLangType.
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
		/// Clear, Delete and Remove change the children only through the base collection; no count
		/// is kept here, so GetCount always reflects the base.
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

		protected internal int Remove([In]IXMLNode AItem)
		{
			return base.Remove(AItem);
		}
		int IXMLNodeCollection.Remove(IXMLNode AItem)
		{
			return this.Remove(AItem);
		}

		/// <summary>
		/// The result is a variant handed back as object; no conversion happens in this class.
		/// </summary>
		[return: OleVariant()]
		protected internal object GetAttribute([In]string AttrName)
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

		/// <summary>
		/// IndexOrName is passed through as object unchanged, and the base decides how to match it
		/// against the children.
		/// </summary>
		[return: OleVariant()]
		protected internal object GetChildValue([In][OleVariant()]object IndexOrName)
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

		[return: OleVariant()]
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
		/// The read-only state is read here and set in SetReadOnly further down; both go only to
		/// the base, which holds that state.
		/// </summary>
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

		protected internal void SetAttribute([In]string AttrName, [In][OleVariant()]object Value)
		{
			base.SetAttribute(AttrName, Value);
		}
		void IXMLNode.SetAttribute(string AttrName, object Value)
		{
			this.SetAttribute(AttrName, Value);
		}

		protected internal void SetChildValue([In][OleVariant()]object IndexOrName, [In][OleVariant()]object Value)
		{
			base.SetChildValue(IndexOrName, Value);
		}
		void IXMLNode.SetChildValue(object IndexOrName, object Value)
		{
			this.SetChildValue(IndexOrName, Value);
		}

		protected internal void SetNodeValue([In][OleVariant()]object Value)
		{
			base.SetNodeValue(Value);
		}
		void IXMLNode.SetNodeValue(object Value)
		{
			this.SetNodeValue(Value);
		}

		protected internal void SetReadOnly([In]bool Value)
		{
			base.SetReadOnly(Value);
		}
		void IXMLNode.SetReadOnly(bool Value)
		{
			this.SetReadOnly(Value);
		}

		protected internal void SetText([In]string Value)
		{
			base.SetText(Value);
		}
		void IXMLNode.SetText(string Value)
		{
			this.SetText(Value);
		}

		/// <summary>
		/// The Index default of -1 is the same value that Add passes to AddItem.
		/// </summary>
		protected internal IXMLNode AddChild([In]string TagName, [DefaultParameterValue(-1)]int Index)
		{
			return base.AddChild(TagName, Index);
		}
		IXMLNode IXMLNode.AddChild(string TagName, int Index)
		{
			return this.AddChild(TagName, Index);
		}
		/// <summary>
		/// This namespace-aware overload has no wrapper and calls the base directly, as do the
		/// two-argument HasAttribute and the TransformNode that takes a document.
		/// </summary>
		IXMLNode IXMLNode.AddChild([In]string TagName, [In]string NamespaceURI, [DefaultParameterValue(false)]bool GenPrefix, [DefaultParameterValue(-1)]int Index)
		{
			return base.AddChild(TagName, NamespaceURI, GenPrefix, Index);
		}

		/// <summary>
		/// Deep is passed through unchanged; whether child nodes are copied is decided by the base.
		/// </summary>
		protected internal IXMLNode CloneNode(bool Deep)
		{
			return base.CloneNode(Deep);
		}
		IXMLNode IXMLNode.CloneNode(bool Deep)
		{
			return this.CloneNode(Deep);
		}

		protected internal void DeclareNamespace([In]string Prefix, [In]string URI)
		{
			base.DeclareNamespace(Prefix, URI);
		}
		void IXMLNode.DeclareNamespace(string Prefix, string URI)
		{
			this.DeclareNamespace(Prefix, URI);
		}

		protected internal string FindNamespaceURI([In]string TagOrPrefix)
		{
			return base.FindNamespaceURI(TagOrPrefix);
		}
		string IXMLNode.FindNamespaceURI(string TagOrPrefix)
		{
			return this.FindNamespaceURI(TagOrPrefix);
		}

		protected internal IXMLNode FindNamespaceDecl([In]string NamespaceURI)
		{
			return base.FindNamespaceDecl(NamespaceURI);
		}
		IXMLNode IXMLNode.FindNamespaceDecl(string NamespaceURI)
		{
			return this.FindNamespaceDecl(NamespaceURI);
		}

		[return: OleVariant()]
		protected internal object GetAttributeNS([In]string AttrName, [In]string NamespaceURI)
		{
			return base.GetAttributeNS(AttrName, NamespaceURI);
		}
		object IXMLNode.GetAttributeNS(string AttrName, string NamespaceURI)
		{
			return this.GetAttributeNS(AttrName, NamespaceURI);
		}

		protected internal bool HasAttribute([In]string Name)
		{
			return base.HasAttribute(Name);
		}
		bool IXMLNode.HasAttribute(string Name)
		{
			return this.HasAttribute(Name);
		}
		bool IXMLNode.HasAttribute([In]string Name, [In]string NamespaceURI)
		{
			return base.HasAttribute(Name, NamespaceURI);
		}

		/// <summary>
		/// NextSibling and PreviousSibling return plain IXMLNode results with no cast to
		/// IXMLLangType.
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
		/// Resync, like Normalize above, acts only through the base and leaves this class's
		/// registration and item settings untouched.
		/// </summary>
		protected internal void Resync()
		{
			base.Resync();
		}
		void IXMLNode.Resync()
		{
			this.Resync();
		}

		protected internal void SetAttributeNS([In]string AttrName, [In]string NamespaceURI, [In][OleVariant()]object Value)
		{
			base.SetAttributeNS(AttrName, NamespaceURI, Value);
		}
		void IXMLNode.SetAttributeNS(string AttrName, string NamespaceURI, object Value)
		{
			this.SetAttributeNS(AttrName, NamespaceURI, Value);
		}

		/// <summary>
		/// This string-output form can be reached only through the protected internal wrapper. The
		/// explicit IXMLNode member below takes an IXMLDocument instead and goes straight to the
		/// base.
		/// </summary>
		protected internal void TransformNode([In]IXMLNode stylesheet, ref string output)
		{
			base.TransformNode(stylesheet, ref output);
		}
		void IXMLNode.TransformNode([In]IXMLNode stylesheet, [In]IXMLDocument output)
		{
			base.TransformNode(stylesheet, output);
		}

	} /* TXMLNamesType */

} /* KeyRatioXml */
