/*
 * Gives typed access to one XML element of a history document: three child lists, reached by the
 * tags "node-list", "version-list" and "group-list", and a flag stored in the "NodeDeletedUpdated"
 * attribute. Each list getter casts whatever ChildNodes returns for its tag. That cast relies on
 * AfterConstruction having first mapped each tag to a node class. Other node operations are
 * forwarded to the TXMLNode base. Most go through a protected internal method that the explicit
 * IXMLNode member calls, and a few explicit members call base directly.
 */
namespace DgdHistoryXml
{
	using System;
	using System.Configuration.Assemblies;
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	using Borland.Vcl;
	using Microsoft;
	using Microsoft.Win32;
	using Borland.Vcl.Units;
	
	/// <summary>
	/// The interface members are implemented explicitly, so the typed properties are reachable only
	/// through an IXMLHistoryDataType reference, not on the class itself.
	/// </summary>
	[TUnitName("DgdHistoryXml")]
	public class TXMLHistorydataType : TXMLNode, IXMLHistoryDataType, IXMLNode
	{
		/// <summary>
		/// Returns the "node-list" child cast to IXMLNodeListType. The cast depends on
		/// AfterConstruction having mapped this tag to TXMLNodelistType. Versionlist and Grouplist
		/// below follow the same pattern with their own tags and classes.
		/// </summary>
		IXMLNodeListType IXMLHistoryDataType.Nodelist
		{
			get
			{
				IXMLNodeListType Result;
				Result = (IXMLNodeListType) (this.ChildNodes.GetNode("node-list"));
				return Result;
			}
		}
		
		IXMLVersionListType IXMLHistoryDataType.Versionlist
		{
			get
			{
				IXMLVersionListType Result;
				Result = (IXMLVersionListType) (this.ChildNodes.GetNode("version-list"));
				return Result;
			}
		}
		
		IXMLGroupListType IXMLHistoryDataType.Grouplist
		{
			get
			{
				IXMLGroupListType Result;
				Result = (IXMLGroupListType) (this.ChildNodes.GetNode("group-list"));
				return Result;
			}
		}
		
		/// <summary>
		/// Stored as text in an attribute, not as a child element.
		/// </summary>
		bool IXMLHistoryDataType.NodeDeletedUpdated
		{
			get
			{
				// Only the exact text "1" reads as true, so "0", "true", "yes" or an empty value
				// all read as false.
				return (this.AttributeNodes.GetNode("NodeDeletedUpdated").GetText()
				== "1");
			}
			set
			{
				// Writes "1" for true and "0" for false, so a value written here reads back
				// unchanged through the getter.
				SetAttribute("NodeDeletedUpdated", Borland.Vcl.Units.StrUtils.IfThen(value, "1", "0"));
			}
		}
		
		/// <summary>
		/// Maps each list tag to its node class before the base step runs. The casts in the three
		/// list getters depend on these mappings.
		/// </summary>
		public override void AfterConstruction()
		{
			RegisterChildNode("node-list", typeof(TXMLNodelistType), "");
			RegisterChildNode("version-list", typeof(TXMLVersionlistType), "");
			RegisterChildNode("group-list", typeof(TXMLGrouplistType), "");
			base.AfterConstruction();
		}
		/// <summary>
		/// Runs the class constructor of the DgdHistoryXml unit class before this type is first
		/// used, so whatever that unit sets up is ready.
		/// </summary>
		static TXMLHistorydataType()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(global::DgdHistoryXml.Units.DgdHistoryXml)).TypeHandle);
		}
		
		/// <summary>
		/// Hosted form: passes the host node and a zero to the base constructor.
		/// </summary>
		[TIdentifier("CreateHosted")]
		public TXMLHistorydataType(TXMLNode HostNode) : base(HostNode, 0)
		{
		}
		
		/// <summary>
		/// Wraps an existing DOM node, linking it to its parent wrapper and owning document.
		/// </summary>
		public TXMLHistorydataType(IDOMNode ADOMNode, TXMLNode AParentNode, TXMLDocument OwnerDoc) : base(ADOMNode, AParentNode, OwnerDoc)
		{
		}
		
		[return: OleVariant]
		protected internal object GetAttribute(string AttrName)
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
		protected internal object GetChildValue([OleVariant] object IndexOrName)
		{
			return base.GetChildValue(IndexOrName);
		}
		
		object IXMLNode.GetChildValue([OleVariant] object IndexOrName)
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
		
		protected internal void SetAttribute(string AttrName, [OleVariant] object Value)
		{
			base.SetAttribute(AttrName, Value);
		}
		
		void IXMLNode.SetAttribute(string AttrName, [OleVariant] object Value)
		{
			this.SetAttribute(AttrName, Value);
		}
		
		protected internal void SetChildValue([OleVariant] object IndexOrName, [OleVariant] object Value)
		{
			base.SetChildValue(IndexOrName, Value);
		}
		
		void IXMLNode.SetChildValue([OleVariant] object IndexOrName, [OleVariant] object Value)
		{
			this.SetChildValue(IndexOrName, Value);
		}
		
		protected internal void SetNodeValue([OleVariant] object Value)
		{
			base.SetNodeValue(Value);
		}
		
		void IXMLNode.SetNodeValue([OleVariant] object Value)
		{
			this.SetNodeValue(Value);
		}
		
		protected internal void SetReadOnly(bool Value)
		{
			base.SetReadOnly(Value);
		}
		
		void IXMLNode.SetReadOnly(bool Value)
		{
			this.SetReadOnly(Value);
		}
		
		protected internal void SetText(string Value)
		{
			base.SetText(Value);
		}
		
		void IXMLNode.SetText(string Value)
		{
			this.SetText(Value);
		}
		
		/// <summary>
		/// Index defaults to -1 and is passed to base unchanged.
		/// </summary>
		protected internal IXMLNode AddChild(string TagName, [DefaultParameterValue(-1)] int Index)
		{
			return base.AddChild(TagName, Index);
		}
		
		IXMLNode IXMLNode.AddChild(string TagName, int Index)
		{
			return this.AddChild(TagName, Index);
		}
		
		/// <summary>
		/// Unlike its neighbours, this namespace overload has no protected counterpart and calls
		/// base directly. It passes GenPrefix and Index through as given.
		/// </summary>
		IXMLNode IXMLNode.AddChild(string TagName, string NamespaceURI, [DefaultParameterValue(false)] bool GenPrefix, [DefaultParameterValue(-1)] int Index)
		{
			return base.AddChild(TagName, NamespaceURI, GenPrefix, Index);
		}
		
		/// <summary>
		/// Deep selects whether child nodes are copied along with this node; the base does the
		/// copying.
		/// </summary>
		protected internal IXMLNode CloneNode(bool Deep)
		{
			return base.CloneNode(Deep);
		}
		
		IXMLNode IXMLNode.CloneNode(bool Deep)
		{
			return this.CloneNode(Deep);
		}
		
		protected internal void DeclareNamespace(string Prefix, string URI)
		{
			base.DeclareNamespace(Prefix, URI);
		}
		
		void IXMLNode.DeclareNamespace(string Prefix, string URI)
		{
			this.DeclareNamespace(Prefix, URI);
		}
		
		protected internal string FindNamespaceURI(string TagOrPrefix)
		{
			return base.FindNamespaceURI(TagOrPrefix);
		}
		
		string IXMLNode.FindNamespaceURI(string TagOrPrefix)
		{
			return this.FindNamespaceURI(TagOrPrefix);
		}
		
		protected internal IXMLNode FindNamespaceDecl(string NamespaceURI)
		{
			return base.FindNamespaceDecl(NamespaceURI);
		}
		
		IXMLNode IXMLNode.FindNamespaceDecl(string NamespaceURI)
		{
			return this.FindNamespaceDecl(NamespaceURI);
		}
		
		[return: OleVariant]
		protected internal object GetAttributeNS(string AttrName, string NamespaceURI)
		{
			return base.GetAttributeNS(AttrName, NamespaceURI);
		}
		
		object IXMLNode.GetAttributeNS(string AttrName, string NamespaceURI)
		{
			return this.GetAttributeNS(AttrName, NamespaceURI);
		}
		
		protected internal bool HasAttribute(string Name)
		{
			return base.HasAttribute(Name);
		}
		
		bool IXMLNode.HasAttribute(string Name)
		{
			return this.HasAttribute(Name);
		}
		
		/// <summary>
		/// The namespace-aware overload goes straight to base, while the plain overload goes
		/// through HasAttribute above.
		/// </summary>
		bool IXMLNode.HasAttribute(string Name, string NamespaceURI)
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
		
		protected internal void SetAttributeNS(string AttrName, string NamespaceURI, [OleVariant] object Value)
		{
			base.SetAttributeNS(AttrName, NamespaceURI, Value);
		}
		
		void IXMLNode.SetAttributeNS(string AttrName, string NamespaceURI, [OleVariant] object Value)
		{
			this.SetAttributeNS(AttrName, NamespaceURI, Value);
		}
		
		/// <summary>
		/// The result comes back through the ref output string, which the base transform sets.
		/// </summary>
		protected internal void TransformNode(IXMLNode stylesheet, ref string output)
		{
			base.TransformNode(stylesheet, ref output);
		}
		
		/// <summary>
		/// This form also calls base directly; the transform result goes into the given document
		/// rather than a string.
		/// </summary>
		void IXMLNode.TransformNode(IXMLNode stylesheet, IXMLDocument output)
		{
			base.TransformNode(stylesheet, output);
		}
	}
}
