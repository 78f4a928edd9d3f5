/*
 * Presents one element of a certificate-rights XML document as typed module limits: an expiry
 * date, a user limit and a case limit. The layout matches TXMLAppRestrictionsType except that
 * there is no network flag. Every getter reads a named child through ChildNodes.GetNode each time
 * it is called, and nothing is stored on the instance. The integer limits turn any exception into
 * -1, while the date lets errors reach the caller. Most IXMLNode members are implemented
 * explicitly and delegate to protected internal methods that call TXMLNode, so all node handling
 * is the base class's own.
 */
using System;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;

namespace CertificateRightsXml
{
	[Borland.Delphi.TUnitNameAttribute("CertificateRightsXml")]
	public partial class TXMLModuleRestrictionsType : Borland.Vcl.TXMLNode, IXMLModuleRestrictionsType, Borland.Vcl.IXMLNode
	{
		/// <summary>
		/// Makes sure the CertificateRightsXml unit class has run its static constructor before
		/// this type is used, so its ISO8601StrToDateTime is called only after that class is
		/// initialised; a repeated call has no further effect.
		/// </summary>
		static TXMLModuleRestrictionsType()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CertificateRightsXml.Units.CertificateRightsXml).TypeHandle);
		}
		/// <summary>
		/// Type: TDateTime
		/// </summary>
		Borland.Delphi.TDateTime IXMLModuleRestrictionsType.ExpiryDate
		{
			// Reads the expiryDate child as a string and parses it with ISO8601StrToDateTime.
			// There is no try block here, so a missing or malformed value raises an exception to
			// the caller rather than returning a default date.
			get
			{
				Borland.Delphi.TDateTime ReturnValue = default(Borland.Delphi.TDateTime);
				ReturnValue = CertificateRightsXml.Units.CertificateRightsXml.ISO8601StrToDateTime(System.Convert.ToString(this.ChildNodes.GetNode("expiryDate").GetNodeValue()));
				return ReturnValue;
			}
		}

		/// <summary>
		/// Type: integer
		/// </summary>
		int IXMLModuleRestrictionsType.MaxUserCount
		{
			// Converts the maxUserCount child with Convert.ToInt32, and any thrown error yields
			// -1: "40" gives 40, while "4.5" (FormatException) or "9999999999" (OverflowException)
			// gives -1. Callers cannot tell a stored "-1" from a failed read.
			get
			{
				int ReturnValue = default(int);
				try
				{
					ReturnValue = System.Convert.ToInt32(this.ChildNodes.GetNode("maxUserCount").GetNodeValue());
				}
				catch (System.Exception E)
				{
					// Unwraps a RuntimeWrappedException so that the value kept below is the
					// originally thrown object, even if it did not derive from System.Exception.
					object ExceptionObject = E is System.Runtime.CompilerServices.RuntimeWrappedException ? ((System.Runtime.CompilerServices.RuntimeWrappedException)E).WrappedException : E;
					// The static field in Borland.Delphi.Units.System references the caught object
					// only for the length of this handler and is reset to null two lines later.
					Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = ExceptionObject;
					// -1 is the value every failed read of this limit produces.
					ReturnValue = -1;
					Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
				}
				return ReturnValue;
			}
		}

		/// <summary>
		/// Type: integer
		/// </summary>
		int IXMLModuleRestrictionsType.MaxCasesCount
		{
			// Same steps as MaxUserCount on the maxCasesCount child: a readable integer value such
			// as "7" gives 7, and anything that throws gives -1.
			get
			{
				int ReturnValue = default(int);
				try
				{
					ReturnValue = System.Convert.ToInt32(this.ChildNodes.GetNode("maxCasesCount").GetNodeValue());
				}
				catch (System.Exception E)
				{
					object ExceptionObject = E is System.Runtime.CompilerServices.RuntimeWrappedException ? ((System.Runtime.CompilerServices.RuntimeWrappedException)E).WrappedException : E;
					Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = ExceptionObject;
					ReturnValue = -1;
					// Resetting the field before returning leaves no exception held in it once the
					// getter ends.
					Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
				}
				return ReturnValue;
			}
		}

		/// <summary>
		/// Builds the wrapper over an existing DOM node, passing its parent wrapper and owning
		/// document to TXMLNode; all typed values then come from that node's existing children.
		/// </summary>
		public TXMLModuleRestrictionsType(Borland.Vcl.IDOMNode ADOMNode, Borland.Vcl.TXMLNode AParentNode, Borland.Vcl.TXMLDocument OwnerDoc) : 
				base(ADOMNode, AParentNode, OwnerDoc)
		{
		}

		/// <summary>
		/// The CreateHosted constructor places the node on a host TXMLNode; Options defaults to 0
		/// and reaches the base unchanged.
		/// </summary>
		[Borland.Delphi.TIdentifierAttribute("CreateHosted")]
		public TXMLModuleRestrictionsType(Borland.Vcl.TXMLNode HostNode, TXMLNode.__n067d0dea821bcc8cf9e4e63a Options = 0) : 
				base(HostNode, Options)
		{
		}

		/// <summary>
		/// From here to the end, each IXMLNode member is an explicit implementation that calls a
		/// protected internal method, which in turn calls the TXMLNode base. A change made in the
		/// protected method is therefore seen by interface callers too.
		/// </summary>
		[return: Borland.Vcl.OleVariant]
		protected internal object GetAttribute(string AttrName)
		{
			return base.GetAttribute(AttrName);
		}
		object Borland.Vcl.IXMLNode.GetAttribute(string AttrName)
		{
			return this.GetAttribute(AttrName);
		}

		protected internal IXMLNodeList GetAttributeNodes()
		{
			Borland.Vcl.IXMLNodeList ReturnValue = default(Borland.Vcl.IXMLNodeList);
			ReturnValue = base.GetAttributeNodes();
			return ReturnValue;
		}
		Borland.Vcl.IXMLNodeList Borland.Vcl.IXMLNode.GetAttributeNodes()
		{
			return this.GetAttributeNodes();
		}

		protected internal IXMLNodeList GetChildNodes()
		{
			Borland.Vcl.IXMLNodeList ReturnValue = default(Borland.Vcl.IXMLNodeList);
			ReturnValue = base.GetChildNodes();
			return ReturnValue;
		}
		Borland.Vcl.IXMLNodeList Borland.Vcl.IXMLNode.GetChildNodes()
		{
			return this.GetChildNodes();
		}

		[return: Borland.Vcl.OleVariant]
		protected internal object GetChildValue([Borland.Vcl.OleVariant] object IndexOrName)
		{
			return base.GetChildValue(IndexOrName);
		}
		object Borland.Vcl.IXMLNode.GetChildValue(object IndexOrName)
		{
			return this.GetChildValue(IndexOrName);
		}

		protected internal IXMLNodeCollection GetCollection()
		{
			Borland.Vcl.IXMLNodeCollection ReturnValue = default(Borland.Vcl.IXMLNodeCollection);
			ReturnValue = base.GetCollection();
			return ReturnValue;
		}
		Borland.Vcl.IXMLNodeCollection Borland.Vcl.IXMLNode.GetCollection()
		{
			return this.GetCollection();
		}

		protected internal IDOMNode GetDOMNode()
		{
			Borland.Vcl.IDOMNode ReturnValue = default(Borland.Vcl.IDOMNode);
			ReturnValue = base.GetDOMNode();
			return ReturnValue;
		}
		Borland.Vcl.IDOMNode Borland.Vcl.IXMLNode.GetDOMNode()
		{
			return this.GetDOMNode();
		}

		protected internal bool GetHasChildNodes()
		{
			return base.GetHasChildNodes();
		}
		bool Borland.Vcl.IXMLNode.GetHasChildNodes()
		{
			return this.GetHasChildNodes();
		}

		protected internal bool GetIsTextElement()
		{
			return base.GetIsTextElement();
		}
		bool Borland.Vcl.IXMLNode.GetIsTextElement()
		{
			return this.GetIsTextElement();
		}

		protected internal string GetLocalName()
		{
			return base.GetLocalName();
		}
		string Borland.Vcl.IXMLNode.GetLocalName()
		{
			return this.GetLocalName();
		}

		protected internal string GetNamespaceURI()
		{
			return base.GetNamespaceURI();
		}
		string Borland.Vcl.IXMLNode.GetNamespaceURI()
		{
			return this.GetNamespaceURI();
		}

		protected internal string GetNodeName()
		{
			return base.GetNodeName();
		}
		string Borland.Vcl.IXMLNode.GetNodeName()
		{
			return this.GetNodeName();
		}

		protected internal TNodeType GetNodeType()
		{
			Borland.Vcl.TNodeType ReturnValue = default(Borland.Vcl.TNodeType);
			ReturnValue = base.GetNodeType();
			return ReturnValue;
		}
		Borland.Vcl.TNodeType Borland.Vcl.IXMLNode.GetNodeType()
		{
			return this.GetNodeType();
		}

		[return: Borland.Vcl.OleVariant]
		protected internal object GetNodeValue()
		{
			return base.GetNodeValue();
		}
		object Borland.Vcl.IXMLNode.GetNodeValue()
		{
			return this.GetNodeValue();
		}

		protected internal IXMLDocument GetOwnerDocument()
		{
			Borland.Vcl.IXMLDocument ReturnValue = default(Borland.Vcl.IXMLDocument);
			ReturnValue = base.GetOwnerDocument();
			return ReturnValue;
		}
		Borland.Vcl.IXMLDocument Borland.Vcl.IXMLNode.GetOwnerDocument()
		{
			return this.GetOwnerDocument();
		}

		protected internal Borland.Vcl.IXMLNode GetParentNode()
		{
			return base.GetParentNode();
		}
		Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.GetParentNode()
		{
			return this.GetParentNode();
		}

		protected internal string GetPrefix()
		{
			return base.GetPrefix();
		}
		string Borland.Vcl.IXMLNode.GetPrefix()
		{
			return this.GetPrefix();
		}

		protected internal bool GetReadOnly()
		{
			return base.GetReadOnly();
		}
		bool Borland.Vcl.IXMLNode.GetReadOnly()
		{
			return this.GetReadOnly();
		}

		protected internal string GetText()
		{
			return base.GetText();
		}
		string Borland.Vcl.IXMLNode.GetText()
		{
			return this.GetText();
		}

		protected internal string GetXML()
		{
			return base.GetXML();
		}
		string Borland.Vcl.IXMLNode.GetXML()
		{
			return this.GetXML();
		}

		protected internal void SetAttribute(string AttrName, [Borland.Vcl.OleVariant] object Value)
		{
			base.SetAttribute(AttrName, Value);
		}
		void Borland.Vcl.IXMLNode.SetAttribute(string AttrName, object Value)
		{
			this.SetAttribute(AttrName, Value);
		}

		protected internal void SetChildValue([Borland.Vcl.OleVariant] object IndexOrName, [Borland.Vcl.OleVariant] object Value)
		{
			base.SetChildValue(IndexOrName, Value);
		}
		void Borland.Vcl.IXMLNode.SetChildValue(object IndexOrName, object Value)
		{
			this.SetChildValue(IndexOrName, Value);
		}

		protected internal void SetNodeValue([Borland.Vcl.OleVariant] object Value)
		{
			base.SetNodeValue(Value);
		}
		void Borland.Vcl.IXMLNode.SetNodeValue(object Value)
		{
			this.SetNodeValue(Value);
		}

		protected internal void SetReadOnly(bool Value)
		{
			base.SetReadOnly(Value);
		}
		void Borland.Vcl.IXMLNode.SetReadOnly(bool Value)
		{
			this.SetReadOnly(Value);
		}

		protected internal void SetText(string Value)
		{
			base.SetText(Value);
		}
		void Borland.Vcl.IXMLNode.SetText(string Value)
		{
			this.SetText(Value);
		}

		/// <summary>
		/// The default Index of -1 is shared with the interface member, and the given value is
		/// passed to the base as is.
		/// </summary>
		protected internal IXMLNode AddChild(string TagName, int Index = (-1))
		{
			Borland.Vcl.IXMLNode ReturnValue = default(Borland.Vcl.IXMLNode);
			ReturnValue = base.AddChild(TagName, Index);
			return ReturnValue;
		}
		Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.AddChild(string TagName, int Index = (-1))
		{
			return this.AddChild(TagName, Index);
		}
		/// <summary>
		/// This overload, which takes a namespace, calls the base without a protected wrapper, so
		/// changes to the protected AddChild do not affect it.
		/// </summary>
		Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.AddChild(string TagName, string NamespaceURI, bool GenPrefix = false, int Index = (-1))
		{
			return base.AddChild(TagName, NamespaceURI, GenPrefix, Index);
		}

		protected internal IXMLNode CloneNode(bool Deep)
		{
			Borland.Vcl.IXMLNode ReturnValue = default(Borland.Vcl.IXMLNode);
			ReturnValue = base.CloneNode(Deep);
			return ReturnValue;
		}
		Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.CloneNode(bool Deep)
		{
			return this.CloneNode(Deep);
		}

		protected internal void DeclareNamespace(string Prefix, string URI)
		{
			base.DeclareNamespace(Prefix, URI);
		}
		void Borland.Vcl.IXMLNode.DeclareNamespace(string Prefix, string URI)
		{
			this.DeclareNamespace(Prefix, URI);
		}

		protected internal string FindNamespaceURI(string TagOrPrefix)
		{
			return base.FindNamespaceURI(TagOrPrefix);
		}
		string Borland.Vcl.IXMLNode.FindNamespaceURI(string TagOrPrefix)
		{
			return this.FindNamespaceURI(TagOrPrefix);
		}

		protected internal IXMLNode FindNamespaceDecl(string NamespaceURI)
		{
			Borland.Vcl.IXMLNode ReturnValue = default(Borland.Vcl.IXMLNode);
			ReturnValue = base.FindNamespaceDecl(NamespaceURI);
			return ReturnValue;
		}
		Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.FindNamespaceDecl(string NamespaceURI)
		{
			return this.FindNamespaceDecl(NamespaceURI);
		}

		[return: Borland.Vcl.OleVariant]
		protected internal object GetAttributeNS(string AttrName, string NamespaceURI)
		{
			return base.GetAttributeNS(AttrName, NamespaceURI);
		}
		object Borland.Vcl.IXMLNode.GetAttributeNS(string AttrName, string NamespaceURI)
		{
			return this.GetAttributeNS(AttrName, NamespaceURI);
		}

		protected internal bool HasAttribute(string Name)
		{
			return base.HasAttribute(Name);
		}
		bool Borland.Vcl.IXMLNode.HasAttribute(string Name)
		{
			return this.HasAttribute(Name);
		}
		/// <summary>
		/// The namespace form of HasAttribute likewise goes straight to the base rather than
		/// through the protected single-argument method.
		/// </summary>
		bool Borland.Vcl.IXMLNode.HasAttribute(string Name, string NamespaceURI)
		{
			return base.HasAttribute(Name, NamespaceURI);
		}

		protected internal IXMLNode NextSibling()
		{
			Borland.Vcl.IXMLNode ReturnValue = default(Borland.Vcl.IXMLNode);
			ReturnValue = base.NextSibling();
			return ReturnValue;
		}
		Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.NextSibling()
		{
			return this.NextSibling();
		}

		protected internal void Normalize()
		{
			base.Normalize();
		}
		void Borland.Vcl.IXMLNode.Normalize()
		{
			this.Normalize();
		}

		protected internal IXMLNode PreviousSibling()
		{
			Borland.Vcl.IXMLNode ReturnValue = default(Borland.Vcl.IXMLNode);
			ReturnValue = base.PreviousSibling();
			return ReturnValue;
		}
		Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.PreviousSibling()
		{
			return this.PreviousSibling();
		}

		protected internal void Resync()
		{
			base.Resync();
		}
		void Borland.Vcl.IXMLNode.Resync()
		{
			this.Resync();
		}

		protected internal void SetAttributeNS(string AttrName, string NamespaceURI, [Borland.Vcl.OleVariant] object Value)
		{
			base.SetAttributeNS(AttrName, NamespaceURI, Value);
		}
		void Borland.Vcl.IXMLNode.SetAttributeNS(string AttrName, string NamespaceURI, object Value)
		{
			this.SetAttributeNS(AttrName, NamespaceURI, Value);
		}

		/// <summary>
		/// Only this string-output TransformNode has a protected wrapper. The IXMLNode version
		/// below writes into an IXMLDocument and calls the base directly.
		/// </summary>
		protected internal void TransformNode(Borland.Vcl.IXMLNode stylesheet, ref string output)
		{
			base.TransformNode(stylesheet, ref output);
		}
		void Borland.Vcl.IXMLNode.TransformNode(Borland.Vcl.IXMLNode stylesheet, Borland.Vcl.IXMLDocument output)
		{
			base.TransformNode(stylesheet, output);
		}
}
}
