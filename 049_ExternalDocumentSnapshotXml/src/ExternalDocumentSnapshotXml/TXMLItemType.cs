/*
 * Represents an XML element whose child element "_tempfile" is read and written as a string
 * through the IXMLItemType interface. Each IXMLNode member implemented here works in two steps. An
 * explicit interface method calls a protected internal method declared with new, and that method
 * forwards to the same-named TXMLNode member. Calls made through the interface and calls made on
 * the class therefore end in the same base code. The namespace-aware AddChild and HasAttribute
 * overloads and the TransformNode overload that writes into a document call the base class
 * directly. The static constructor makes the unit's class initialisation run before this type is
 * used.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi;

namespace ExternalDocumentSnapshotXml
{
	using ExternalDocumentSnapshotXml.Units;
	
	[Borland.Delphi.TUnitNameAttribute("ExternalDocumentSnapshotXml")]
	public partial class TXMLItemType : TXMLNode, IXMLItemType, IXMLNode
	{
		string IXMLItemType._tempfile
		{
			get
			{
				// The getter looks up the child element named "_tempfile" in ChildNodes on every
				// read and returns its text.
				return this.ChildNodes.GetNode("_tempfile").GetText();
			}
			set
			{
				// The setter writes the string into that same child through SetNodeValue, which
				// takes an object value, while reads come back through GetText.
				this.ChildNodes.GetNode("_tempfile").SetNodeValue(value);
			}
		}
		
		static TXMLItemType()
		{
			// Forces the class constructor of Units.ExternalDocumentSnapshotXml to run, so that
			// unit's static setup is finished before any TXMLItemType member runs.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.ExternalDocumentSnapshotXml).TypeHandle);
		}
		
		/// <summary>
		/// Wraps an existing DOM node and links it to its parent wrapper and to the document that
		/// owns it; TXMLNode does all the work.
		/// </summary>
		public TXMLItemType([In] IDOMNode ADOMNode, [In] TXMLNode AParentNode, [In] TXMLDocument OwnerDoc) 
			: base(ADOMNode, AParentNode, OwnerDoc)
		{

		}
			
		/// <summary>
		/// Constructor exposed under the identifier CreateHosted; it builds the node on HostNode,
		/// and HostArg falls back to the default value of its type when omitted.
		/// </summary>
		[Borland.Delphi.TIdentifierAttribute("CreateHosted")]
		public TXMLItemType(Borland.Vcl.TXMLNode HostNode, [In, DefaultParameterValue(default(TXMLNode.__n067d0dea821bcc8cf9e4e63a))] TXMLNode.__n067d0dea821bcc8cf9e4e63a HostArg) 
			: base(HostNode, HostArg)
		{

		}
			
		/// <summary>
		/// All members below follow one pattern: the protected internal new method hides the
		/// inherited one and calls base, and the matching explicit IXMLNode method calls it.
		/// </summary>
		[return: OleVariant]
		protected internal new object GetAttribute([In] string AttrName)
		{
			return base.GetAttribute(AttrName);
		}
		
		object IXMLNode.GetAttribute(string AttrName)
		{
			 return GetAttribute(AttrName); 
		}
		
		protected internal new IXMLNodeList GetAttributeNodes()
		{
			return base.GetAttributeNodes();
		}
		
		IXMLNodeList IXMLNode.GetAttributeNodes()
		{
			 return GetAttributeNodes(); 
		}
		
		protected internal new IXMLNodeList GetChildNodes()
		{
			return base.GetChildNodes();
		}
		
		IXMLNodeList IXMLNode.GetChildNodes()
		{
			 return GetChildNodes(); 
		}
		
		[return: OleVariant]
		protected internal new object GetChildValue([In] [OleVariant] object IndexOrName)
		{
			return base.GetChildValue(IndexOrName);
		}
		
		object IXMLNode.GetChildValue(object IndexOrName)
		{
			 return GetChildValue(IndexOrName); 
		}
		
		protected internal new IXMLNodeCollection GetCollection()
		{
			return base.GetCollection();
		}
		
		IXMLNodeCollection IXMLNode.GetCollection()
		{
			 return GetCollection(); 
		}
		
		protected internal new IDOMNode GetDOMNode()
		{
			return base.GetDOMNode();
		}
		
		IDOMNode IXMLNode.GetDOMNode()
		{
			 return GetDOMNode(); 
		}
		
		protected internal new bool GetHasChildNodes()
		{
			return base.GetHasChildNodes();
		}
		
		bool IXMLNode.GetHasChildNodes()
		{
			 return GetHasChildNodes(); 
		}
		
		protected internal new bool GetIsTextElement()
		{
			return base.GetIsTextElement();
		}
		
		bool IXMLNode.GetIsTextElement()
		{
			 return GetIsTextElement(); 
		}
		
		protected internal new string GetLocalName()
		{
			return base.GetLocalName();
		}
		
		string IXMLNode.GetLocalName()
		{
			 return GetLocalName(); 
		}
		
		protected internal new string GetNamespaceURI()
		{
			return base.GetNamespaceURI();
		}
		
		string IXMLNode.GetNamespaceURI()
		{
			 return GetNamespaceURI(); 
		}
		
		protected internal new string GetNodeName()
		{
			return base.GetNodeName();
		}
		
		string IXMLNode.GetNodeName()
		{
			 return GetNodeName(); 
		}
		
		protected internal new TNodeType GetNodeType()
		{
			return base.GetNodeType();
		}
		
		TNodeType IXMLNode.GetNodeType()
		{
			 return GetNodeType(); 
		}
		
		[return: OleVariant]
		protected internal new object GetNodeValue()
		{
			return base.GetNodeValue();
		}
		
		object IXMLNode.GetNodeValue()
		{
			 return GetNodeValue(); 
		}
		
		protected internal new IXMLDocument GetOwnerDocument()
		{
			return base.GetOwnerDocument();
		}
		
		IXMLDocument IXMLNode.GetOwnerDocument()
		{
			 return GetOwnerDocument(); 
		}
		
		protected internal new IXMLNode GetParentNode()
		{
			return base.GetParentNode();
		}
		
		IXMLNode IXMLNode.GetParentNode()
		{
			 return GetParentNode(); 
		}
		
		protected internal new string GetPrefix()
		{
			return base.GetPrefix();
		}
		
		string IXMLNode.GetPrefix()
		{
			 return GetPrefix(); 
		}
		
		protected internal new bool GetReadOnly()
		{
			return base.GetReadOnly();
		}
		
		bool IXMLNode.GetReadOnly()
		{
			 return GetReadOnly(); 
		}
		
		protected internal new string GetText()
		{
			return base.GetText();
		}
		
		string IXMLNode.GetText()
		{
			 return GetText(); 
		}
		
		protected internal new string GetXML()
		{
			return base.GetXML();
		}
		
		string IXMLNode.GetXML()
		{
			 return GetXML(); 
		}
		
		protected internal new void SetAttribute([In] string AttrName, [In] [OleVariant] object Value)
		{
			base.SetAttribute(AttrName, Value);
		}
		
		void IXMLNode.SetAttribute(string AttrName, object Value)
		{
			SetAttribute(AttrName, Value); 
		}
		
		protected internal new void SetChildValue([In] [OleVariant] object IndexOrName, [In] [OleVariant] object Value)
		{
			base.SetChildValue(IndexOrName, Value);
		}
		
		void IXMLNode.SetChildValue(object IndexOrName, object Value)
		{
			SetChildValue(IndexOrName, Value); 
		}
		
		protected internal new void SetNodeValue([In] [OleVariant] object Value)
		{
			base.SetNodeValue(Value);
		}
		
		void IXMLNode.SetNodeValue(object Value)
		{
			SetNodeValue(Value); 
		}
		
		protected internal new void SetReadOnly([In] bool Value)
		{
			base.SetReadOnly(Value);
		}
		
		void IXMLNode.SetReadOnly(bool Value)
		{
			SetReadOnly(Value); 
		}
		
		protected internal new void SetText([In] string Value)
		{
			base.SetText(Value);
		}
		
		void IXMLNode.SetText(string Value)
		{
			SetText(Value); 
		}
		
		/// <summary>
		/// Index defaults to -1 and is handed to the base AddChild unchanged; the new child comes
		/// back as IXMLNode.
		/// </summary>
		protected internal new IXMLNode AddChild([In] string TagName, [In, DefaultParameterValue(-1)] int Index)
		{
			return base.AddChild(TagName, Index);
		}
		
		IXMLNode IXMLNode.AddChild(string TagName, int Index)
		{
			 return AddChild(TagName, Index); 
		}
		
		/// <summary>
		/// This namespace-aware overload has no protected counterpart and calls the base AddChild
		/// directly, with GenPrefix defaulting to false and Index to -1.
		/// </summary>
		IXMLNode IXMLNode.AddChild([In] string TagName, [In] string NamespaceURI, [In, DefaultParameterValue(false)] bool GenPrefix, [In, DefaultParameterValue(-1)] int Index)
		{
			 return base.AddChild(TagName, NamespaceURI, GenPrefix, Index);
		}
		
		/// <summary>
		/// Deep is forwarded unchanged, so TXMLNode decides whether descendants are copied.
		/// </summary>
		protected internal new IXMLNode CloneNode([In] bool Deep)
		{
			return base.CloneNode(Deep);
		}
		
		IXMLNode IXMLNode.CloneNode(bool Deep)
		{
			 return CloneNode(Deep); 
		}
		
		protected internal new void DeclareNamespace([In] string Prefix, [In] string URI)
		{
			base.DeclareNamespace(Prefix, URI);
		}
		
		void IXMLNode.DeclareNamespace(string Prefix, string URI)
		{
			DeclareNamespace(Prefix, URI); 
		}
		
		protected internal new string FindNamespaceURI([In] string TagOrPrefix)
		{
			return base.FindNamespaceURI(TagOrPrefix);
		}
		
		string IXMLNode.FindNamespaceURI(string TagOrPrefix)
		{
			 return FindNamespaceURI(TagOrPrefix); 
		}
		
		protected internal new IXMLNode FindNamespaceDecl([In] string NamespaceURI)
		{
			return base.FindNamespaceDecl(NamespaceURI);
		}
		
		IXMLNode IXMLNode.FindNamespaceDecl(string NamespaceURI)
		{
			 return FindNamespaceDecl(NamespaceURI); 
		}
		
		[return: OleVariant]
		protected internal new object GetAttributeNS([In] string AttrName, [In] string NamespaceURI)
		{
			return base.GetAttributeNS(AttrName, NamespaceURI);
		}
		
		object IXMLNode.GetAttributeNS(string AttrName, string NamespaceURI)
		{
			 return GetAttributeNS(AttrName, NamespaceURI); 
		}
		
		protected internal new bool HasAttribute([In] string Name)
		{
			return base.HasAttribute(Name);
		}
		
		bool IXMLNode.HasAttribute(string Name)
		{
			 return HasAttribute(Name); 
		}
		
		/// <summary>
		/// The namespace-qualified check goes straight to the base class, unlike the
		/// single-argument HasAttribute above.
		/// </summary>
		bool IXMLNode.HasAttribute([In] string Name, [In] string NamespaceURI)
		{
			 return base.HasAttribute(Name, NamespaceURI);
		}
		
		protected internal new IXMLNode NextSibling()
		{
			return base.NextSibling();
		}
		
		IXMLNode IXMLNode.NextSibling()
		{
			 return NextSibling(); 
		}
		
		protected internal new void Normalize()
		{
			base.Normalize();
		}
		
		void IXMLNode.Normalize()
		{
			Normalize(); 
		}
		
		protected internal new IXMLNode PreviousSibling()
		{
			return base.PreviousSibling();
		}
		
		IXMLNode IXMLNode.PreviousSibling()
		{
			 return PreviousSibling(); 
		}
		
		protected internal new void Resync()
		{
			base.Resync();
		}
		
		void IXMLNode.Resync()
		{
			Resync(); 
		}
		
		protected internal new void SetAttributeNS([In] string AttrName, [In] string NamespaceURI, [In] [OleVariant] object Value)
		{
			base.SetAttributeNS(AttrName, NamespaceURI, Value);
		}
		
		void IXMLNode.SetAttributeNS(string AttrName, string NamespaceURI, object Value)
		{
			SetAttributeNS(AttrName, NamespaceURI, Value); 
		}
		
		/// <summary>
		/// This overload returns the transformed result through the ref string output.
		/// </summary>
		protected internal new void TransformNode([In] IXMLNode stylesheet, ref string output)
		{
			base.TransformNode(stylesheet, ref output);
		}
		
		/// <summary>
		/// The interface overload writes the transform result into an IXMLDocument instead and
		/// calls the base directly.
		/// </summary>
		void IXMLNode.TransformNode([In] IXMLNode stylesheet, [In] IXMLDocument output)
		{
			base.TransformNode(stylesheet, output); 
		}
	}
	
}
