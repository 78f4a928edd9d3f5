/*
 * Presents one element of a certificate-rights XML document as typed restriction values: a network
 * flag, an expiry date, and a user limit and a case limit. Each value is read from a named child
 * through ChildNodes.GetNode and converted on every access; nothing is cached. The two integer
 * limits fall back to -1 when reading or converting throws, while the flag and the date pass any
 * exception on to the caller. Most IXMLNode members are implemented explicitly and routed through
 * a protected internal method that calls the TXMLNode base, so node behaviour comes from the base
 * class and this class adds only the typed reads.
 */
using System;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;

namespace CertificateRightsXml
{
	[Borland.Delphi.TUnitNameAttribute("CertificateRightsXml")]
	public partial class TXMLAppRestrictionsType : Borland.Vcl.TXMLNode, IXMLAppRestrictionsType, Borland.Vcl.IXMLNode
	{
		/// <summary>
		/// Runs the static constructor of the CertificateRightsXml unit class before this node type
		/// is first used, so that class is initialised before ExpiryDate calls its
		/// ISO8601StrToDateTime; RunClassConstructor does nothing if that constructor has already
		/// run.
		/// </summary>
		static TXMLAppRestrictionsType()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CertificateRightsXml.Units.CertificateRightsXml).TypeHandle);
		}
		/// <summary>
		/// Converts the allowNetwork child's value with Convert.ToBoolean, which accepts "true" or
		/// "false" in any letter case: "True" gives true, while "1" or "yes" throws
		/// FormatException. No handler here catches that exception. As an explicit member, the flag
		/// is reachable only through an IXMLAppRestrictionsType reference.
		/// </summary>
		bool IXMLAppRestrictionsType.AllowNetwork { get { return System.Convert.ToBoolean(this.ChildNodes.GetNode("allowNetwork").GetNodeValue()); } }

		/// <summary>
		/// Type: TDateTime
		/// </summary>
		Borland.Delphi.TDateTime IXMLAppRestrictionsType.ExpiryDate
		{
			// Turns the expiryDate child's value into a string and hands it to the unit's
			// ISO8601StrToDateTime, returning that result unchanged; there is no fallback, so a
			// lookup or parse error reaches the caller.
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
		int IXMLAppRestrictionsType.MaxUserCount
		{
			// Gives the maxUserCount child converted by Convert.ToInt32, or -1 if the lookup or
			// conversion throws. For example, "25" gives 25, "abc" throws FormatException and
			// "3000000000" throws OverflowException, and both of those give -1. A stored "-1"
			// reads the same as a failure.
			get
			{
				int ReturnValue = default(int);
				try
				{
					ReturnValue = System.Convert.ToInt32(this.ChildNodes.GetNode("maxUserCount").GetNodeValue());
				}
				catch (System.Exception E)
				{
					// A catch of System.Exception also receives non-Exception objects wrapped in
					// RuntimeWrappedException, so this line unwraps them and keeps the object that
					// was actually thrown.
					object ExceptionObject = E is System.Runtime.CompilerServices.RuntimeWrappedException ? ((System.Runtime.CompilerServices.RuntimeWrappedException)E).WrappedException : E;
					// The caught object is held in this static field of
					// Borland.Delphi.Units.System only while the fallback is assigned, and the
					// field is set back to null before the handler ends.
					Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = ExceptionObject;
					ReturnValue = -1;
					Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
				}
				return ReturnValue;
			}
		}

		/// <summary>
		/// Type: integer
		/// </summary>
		int IXMLAppRestrictionsType.MaxCasesCount
		{
			// Uses the same read-and-fallback steps as MaxUserCount, applied to the maxCasesCount
			// child: "10" gives 10, and any thrown error gives -1.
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
					// Clearing the field here means the handler leaves no exception in the static
					// field once the getter returns.
					Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
				}
				return ReturnValue;
			}
		}

		/// <summary>
		/// Wraps an existing DOM node and passes its parent wrapper and owning document straight to
		/// TXMLNode; the typed getters then work only from the child elements that DOM node already
		/// has.
		/// </summary>
		public TXMLAppRestrictionsType(Borland.Vcl.IDOMNode ADOMNode, Borland.Vcl.TXMLNode AParentNode, Borland.Vcl.TXMLDocument OwnerDoc) : 
				base(ADOMNode, AParentNode, OwnerDoc)
		{
		}

		/// <summary>
		/// Tagged with the Delphi identifier CreateHosted, this constructor builds the node over a
		/// host TXMLNode; Options defaults to 0 and is passed unchanged to the base.
		/// </summary>
		[Borland.Delphi.TIdentifierAttribute("CreateHosted")]
		public TXMLAppRestrictionsType(Borland.Vcl.TXMLNode HostNode, TXMLNode.__n067d0dea821bcc8cf9e4e63a Options = 0) : 
				base(HostNode, Options)
		{
		}

		/// <summary>
		/// Each pair from here on follows one pattern: a protected internal method calls the
		/// TXMLNode base, and an explicit IXMLNode implementation calls that method. Editing a
		/// protected method therefore also changes what interface callers get.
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
		/// Index defaults to -1 both here and on the interface member, and whatever value is given
		/// goes to the base unchanged.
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
		/// This namespace-aware overload has no protected counterpart and calls the base directly,
		/// so it skips the forwarding layer used by the other members.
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
		/// Like the namespace AddChild, this two-argument check goes straight to the base without a
		/// protected wrapper.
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
		/// The string-output TransformNode exists here only as a protected internal method. The
		/// interface implementation below takes an output IXMLDocument instead and calls the base
		/// directly.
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
