/*
 * Wraps the top-level account-list element, which has an "xml-version" attribute and an "accounts"
 * child. get_XmlVersion and set_XmlVersion convert between string and the OleVariant attribute
 * value. get_Accounts looks the child up by name and casts it, which works because
 * AfterConstruction registered TXMLAccountsType for "accounts". The remaining methods mostly pair
 * a protected internal method that hides the inherited one and passes to base with an explicit
 * IXMLNode implementation that calls it. The namespace overloads of AddChild and HasAttribute, and
 * the document form of TransformNode, call base directly.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Design;
using MainAccountListXml.Units;
using System.Runtime.CompilerServices;
namespace MainAccountListXml
{
	[Borland.Delphi.TUnitNameAttribute("MainAccountListXml")]
	public partial class TXMLMainAccountListType : TXMLNode, IXMLMainAccountListType, IXMLNode
	{
		/// <summary>
		/// Runs the MainAccountListXml unit's static initialization before this type is first used.
		/// </summary>
		static TXMLMainAccountListType()
		{
			RuntimeHelpers.RunClassConstructor(typeof(MainAccountListXml.Units.MainAccountListXml).TypeHandle);
		}

		/// <summary>
		/// Reads the "xml-version" attribute through GetAttribute and converts the OleVariant
		/// result to a string.
		/// </summary>
		protected internal new string get_XmlVersion()
		{
			string Result;
			Result = OleVariantHelper.op_Implicit(GetAttribute("xml-version"));
			return Result;
		}

		/// <summary>
		/// Looks up the child named "accounts" through ChildNodes, passing the name as an
		/// OleVariant. The cast to IXMLAccountsType holds only because that tag is registered in
		/// AfterConstruction.
		/// </summary>
		protected internal new IXMLAccountsType get_Accounts()
		{
			IXMLAccountsType Result;
			Result = (IXMLAccountsType)ChildNodes.GetNode(OleVariantHelper.op_Implicit("accounts"));
			return Result;
		}
		
		/// <summary>
		/// Stores Value as the "xml-version" attribute after wrapping it in an OleVariant; it is
		/// the counterpart of get_XmlVersion.
		/// </summary>
		protected internal new void set_XmlVersion([In]string Value)
		{
			SetAttribute("xml-version", OleVariantHelper.op_Implicit(Value));
		}
		
		/// <summary>
		/// Registers the "accounts" child class before the inherited setup runs, so that child is
		/// built as TXMLAccountsType and get_Accounts can cast it.
		/// </summary>
		public override void AfterConstruction()
		{
			RegisterChildNode("accounts", TXMLAccountsType.MetaClass.Instance, "");
			base.AfterConstruction();
		}
		
		/// <summary>
		/// Wraps an existing DOM node under the given parent and owner document; all setup is left
		/// to the base constructor and AfterConstruction.
		/// </summary>
		public TXMLMainAccountListType([In] IDOMNode ADOMNode, [In] TXMLNode AParentNode, [In] TXMLDocument OwnerDoc) : base(ADOMNode, AParentNode, OwnerDoc)
		{
		}
		
		/// <summary>
		/// Hosted form, marked with the "CreateHosted" identifier. aParentNode defaults to
		/// TXMLNode.__n067d0dea821bcc8cf9e4e63a.Default, and both arguments go straight to base.
		/// </summary>
		[TIdentifierAttribute("CreateHosted")]
		public TXMLMainAccountListType(TXMLNode HostNode, [In] [DefaultParameterValue(TXMLNode.__n067d0dea821bcc8cf9e4e63a.Default)] TXMLNode.__n067d0dea821bcc8cf9e4e63a aParentNode) : base(HostNode, aParentNode)
		{
		}
		
		/// <summary>
		/// get_XmlVersion reads through this wrapper; the hiding method keeps the inherited
		/// behaviour, and the explicit IXMLNode implementation below routes interface calls here.
		/// </summary>
		[return: OleVariant]
		protected internal new object GetAttribute([In]string AttrName)
		{
			return base.GetAttribute(AttrName);
		}
		object IXMLNode.GetAttribute(string AttrName)
		{
			return this.GetAttribute(AttrName
			);
		}
		
		protected internal new IXMLNodeList GetAttributeNodes()
		{
			return base.GetAttributeNodes()
			;
		}
		IXMLNodeList IXMLNode.GetAttributeNodes()
		{
			return this.GetAttributeNodes()
			;
		}
		
		protected internal new IXMLNodeList GetChildNodes()
		{
			return base.GetChildNodes()
			;
		}
		IXMLNodeList IXMLNode.GetChildNodes()
		{
			return this.GetChildNodes()
			;
		}
		
		/// <summary>
		/// IndexOrName accepts either a position or a child name, passed unchanged to the inherited
		/// lookup.
		/// </summary>
		[return: OleVariant]
		protected internal new object GetChildValue([In][OleVariant]object IndexOrName)
		{
			return base.GetChildValue(IndexOrName);
		}
		object IXMLNode.GetChildValue(object IndexOrName)
		{
			return this.GetChildValue(IndexOrName
			);
		}
		
		protected internal new IXMLNodeCollection GetCollection()
		{
			return base.GetCollection()
			;
		}
		IXMLNodeCollection IXMLNode.GetCollection()
		{
			return this.GetCollection()
			;
		}
		
		protected internal new IDOMNode GetDOMNode()
		{
			return base.GetDOMNode()
			;
		}
		IDOMNode IXMLNode.GetDOMNode()
		{
			return this.GetDOMNode()
			;
		}
		
		protected internal new bool GetHasChildNodes()
		{
			return base.GetHasChildNodes()
			;
		}
		bool IXMLNode.GetHasChildNodes()
		{
			return this.GetHasChildNodes()
			;
		}
		
		protected internal new bool GetIsTextElement()
		{
			return base.GetIsTextElement()
			;
		}
		bool IXMLNode.GetIsTextElement()
		{
			return this.GetIsTextElement()
			;
		}
		
		protected internal new string GetLocalName()
		{
			return base.GetLocalName()
			;
		}
		string IXMLNode.GetLocalName()
		{
			return this.GetLocalName()
			;
		}
		
		protected internal new string GetNamespaceURI()
		{
			return base.GetNamespaceURI()
			;
		}
		string IXMLNode.GetNamespaceURI()
		{
			return this.GetNamespaceURI()
			;
		}
		
		protected internal new string GetNodeName()
		{
			return base.GetNodeName()
			;
		}
		string IXMLNode.GetNodeName()
		{
			return this.GetNodeName()
			;
		}
		
		protected internal new TNodeType GetNodeType()
		{
			return base.GetNodeType()
			;
		}
		TNodeType IXMLNode.GetNodeType()
		{
			return this.GetNodeType()
			;
		}
		
		[return: OleVariant]
		protected internal new object GetNodeValue()
		{
			return base.GetNodeValue();
		}
		object IXMLNode.GetNodeValue()
		{
			return this.GetNodeValue()
			;
		}
		
		protected internal new IXMLDocument GetOwnerDocument()
		{
			return base.GetOwnerDocument()
			;
		}
		IXMLDocument IXMLNode.GetOwnerDocument()
		{
			return this.GetOwnerDocument()
			;
		}
		
		protected internal new IXMLNode GetParentNode()
		{
			return base.GetParentNode()
			;
		}
		IXMLNode IXMLNode.GetParentNode()
		{
			return this.GetParentNode()
			;
		}
		
		protected internal new string GetPrefix()
		{
			return base.GetPrefix()
			;
		}
		string IXMLNode.GetPrefix()
		{
			return this.GetPrefix()
			;
		}
		
		protected internal new bool GetReadOnly()
		{
			return base.GetReadOnly()
			;
		}
		bool IXMLNode.GetReadOnly()
		{
			return this.GetReadOnly()
			;
		}
		
		protected internal new string GetText()
		{
			return base.GetText()
			;
		}
		string IXMLNode.GetText()
		{
			return this.GetText()
			;
		}
		
		protected internal new string GetXML()
		{
			return base.GetXML()
			;
		}
		string IXMLNode.GetXML()
		{
			return this.GetXML()
			;
		}
		
		/// <summary>
		/// set_XmlVersion writes through this wrapper, with Value already wrapped as an OleVariant.
		/// </summary>
		protected internal new void SetAttribute([In]string AttrName, [In][OleVariant]object Value)
		{
			base.SetAttribute(AttrName, Value);
		}
		void IXMLNode.SetAttribute(string AttrName, object Value)
		{
			this.SetAttribute(AttrName, Value
			);
		}
		
		protected internal new void SetChildValue([In][OleVariant]object IndexOrName, [In][OleVariant]object Value)
		{
			base.SetChildValue(IndexOrName, Value);
		}
		void IXMLNode.SetChildValue(object IndexOrName, object Value)
		{
			this.SetChildValue(IndexOrName, Value
			);
		}
		
		protected internal new void SetNodeValue([In][OleVariant]object Value)
		{
			base.SetNodeValue(Value);
		}
		void IXMLNode.SetNodeValue(object Value)
		{
			this.SetNodeValue(Value
			);
		}
		
		protected internal new void SetReadOnly([In]bool Value)
		{
			base.SetReadOnly(Value);
		}
		void IXMLNode.SetReadOnly(bool Value)
		{
			this.SetReadOnly(Value
			);
		}
		
		protected internal new void SetText([In]string Value)
		{
			base.SetText(Value);
		}
		void IXMLNode.SetText(string Value)
		{
			this.SetText(Value
			);
		}
		
		/// <summary>
		/// Index defaults to -1, which the inherited AddChild receives unchanged.
		/// </summary>
		protected internal new IXMLNode AddChild([In] string TagName, [DefaultParameterValue(-1)]int Index)
		{
			return base.AddChild(TagName, Index);
		}
		IXMLNode IXMLNode.AddChild(string TagName, int Index)
		{
			return this.AddChild(TagName, Index
			);
		}
		/// <summary>
		/// No protected wrapper exists for the namespace overload, so this goes straight to the
		/// inherited AddChild with GenPrefix defaulting to false and Index to -1.
		/// </summary>
		IXMLNode IXMLNode.AddChild([In] string TagName, [In] string NamespaceURI, [DefaultParameterValue(false)]bool GenPrefix, [DefaultParameterValue(-1)]int Index)
		{
			return base.AddChild(TagName, NamespaceURI, GenPrefix, Index
			);
		}
		
		/// <summary>
		/// Deep is passed through unchanged to the inherited clone.
		/// </summary>
		protected internal new IXMLNode CloneNode(bool Deep)
		{
			return base.CloneNode(Deep)
			;
		}
		IXMLNode IXMLNode.CloneNode(bool Deep)
		{
			return this.CloneNode(Deep)
			;
		}
		
		protected internal new void DeclareNamespace([In]string Prefix, [In]string URI)
		{
			base.DeclareNamespace(Prefix, URI);
		}
		void IXMLNode.DeclareNamespace(string Prefix, string URI)
		{
			this.DeclareNamespace(Prefix, URI
			);
		}
		
		protected internal new string FindNamespaceURI([In]string TagOrPrefix)
		{
			return base.FindNamespaceURI(TagOrPrefix)
			;
		}
		string IXMLNode.FindNamespaceURI(string TagOrPrefix)
		{
			return this.FindNamespaceURI(TagOrPrefix)
			;
		}
		
		protected internal new IXMLNode FindNamespaceDecl([In]string NamespaceURI)
		{
			return base.FindNamespaceDecl(NamespaceURI)
			;
		}
		IXMLNode IXMLNode.FindNamespaceDecl(string NamespaceURI)
		{
			return this.FindNamespaceDecl(NamespaceURI)
			;
		}
		
		[return: OleVariant]
		protected internal new object GetAttributeNS([In]string AttrName, [In]string NamespaceURI)
		{
			return base.GetAttributeNS(AttrName, NamespaceURI);
		}
		object IXMLNode.GetAttributeNS(string AttrName, string NamespaceURI)
		{
			return this.GetAttributeNS(AttrName, NamespaceURI
			);
		}
		
		protected internal new bool HasAttribute([In]string Name)
		{
			return base.HasAttribute(Name)
			;
		}
		bool IXMLNode.HasAttribute(string Name)
		{
			return this.HasAttribute(Name)
			;
		}
		/// <summary>
		/// The namespace-qualified overload calls the inherited HasAttribute directly rather than
		/// through a wrapper.
		/// </summary>
		bool IXMLNode.HasAttribute([In]string Name, [In]string NamespaceURI)
		{
			return base.HasAttribute(Name, NamespaceURI
			);
		}
		
		protected internal new IXMLNode NextSibling()
		{
			return base.NextSibling()
			;
		}
		IXMLNode IXMLNode.NextSibling()
		{
			return this.NextSibling()
			;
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
			return base.PreviousSibling()
			;
		}
		IXMLNode IXMLNode.PreviousSibling()
		{
			return this.PreviousSibling()
			;
		}
		
		protected internal new void Resync()
		{
			base.Resync();
		}
		void IXMLNode.Resync()
		{
			this.Resync();
		}
		
		protected internal new void SetAttributeNS([In]string AttrName, [In]string NamespaceURI, [In][OleVariant]object Value)
		{
			base.SetAttributeNS(AttrName, NamespaceURI, Value);
		}
		void IXMLNode.SetAttributeNS(string AttrName, string NamespaceURI, object Value)
		{
			this.SetAttributeNS(AttrName, NamespaceURI, Value
			);
		}
		
		/// <summary>
		/// The inherited transform writes its result into the output string passed by reference.
		/// </summary>
		protected internal new void TransformNode([In]IXMLNode stylesheet, ref string output)
		{
			base.TransformNode(stylesheet, ref output);
		}
		/// <summary>
		/// The interface overload takes a target document instead of a string and calls the
		/// inherited TransformNode directly.
		/// </summary>
		void IXMLNode.TransformNode([In]IXMLNode stylesheet, [In]IXMLDocument output)
		{
			base.TransformNode(stylesheet, output);
		}
	}
}
