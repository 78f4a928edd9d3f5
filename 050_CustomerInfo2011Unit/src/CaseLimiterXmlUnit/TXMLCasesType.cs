/*
 * Wraps a "cases" XML element as a typed collection of "case" child elements, each returned as
 * IXMLCaseType. It also keeps two integer counters in the element's maxcases and usedcases
 * attributes. AfterConstruction sets up the base TXMLNodeCollection so that "case" children are
 * its items; the indexer, Add and Insert then read or create those items through the base list and
 * cast the result. Nearly every IXMLNode and IXMLNodeCollection member is implemented explicitly
 * and forwards to a protected internal method of the same name, which calls the inherited
 * implementation. Three namespace and transform overloads skip the wrapper and call base directly.
 * The counters are never cached: each read and write goes straight to the attributes in the DOM.
 */
using System;
using System.Runtime.InteropServices;
using CaseLimiterXmlUnit.Units;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;

namespace CaseLimiterXmlUnit
{
	[TUnitName("CaseLimiterXmlUnit")]
	public partial class TXMLCasesType : TXMLNodeCollection, IXMLCasesType, IXMLNode, IXMLNodeCollection
	{

		/// <summary>
		/// Reads the maxcases attribute node's value and converts that variant to an int through
		/// OleVariantHelper. Because nothing is cached, each get reflects the current DOM. The
		/// setter stores the converted value through SetAttribute on the same element, so setting
		/// 20 makes the next get return 20.
		/// </summary>
		int IXMLCasesType.MaxCases													// Integer
		{
			get
			{
			int Result;
				// Goes through AttributeNodes.GetNode instead of GetAttribute, then takes that
				// attribute node's value.
				Result = OleVariantHelper.op_Implicit(base.AttributeNodes.GetNode(OleVariantHelper.op_Implicit("maxcases")).GetNodeValue());
				return Result;
			}// get

			set
			{
				SetAttribute("maxcases", OleVariantHelper.op_Implicit(value));
			} //set

		}

		/// <summary>
		/// Works the same way as MaxCases but on the usedcases attribute. The two counters are
		/// independent, and nothing here checks UsedCases against MaxCases.
		/// </summary>
		int IXMLCasesType.UsedCases													// Integer
		{
			get
			{
			int Result;
				Result = OleVariantHelper.op_Implicit(base.AttributeNodes.GetNode(OleVariantHelper.op_Implicit("usedcases")).GetNodeValue());
				return Result;
			}// get

			set
			{
				SetAttribute("usedcases", OleVariantHelper.op_Implicit(value));
			} //set

		}

		/// <summary>
		/// Index is passed to the base list as a variant, and the node found is cast to
		/// IXMLCaseType; AfterConstruction registers TXMLCaseType for "case" children. There is
		/// only a getter, so new items come from Add or Insert.
		/// </summary>
		IXMLCaseType IXMLCasesType.this[int Index]									// IXMLCaseType
		{
			get
			{
			IXMLCaseType Result;
				Result = (IXMLCaseType)base.List.GetNode(OleVariantHelper.op_Implicit(Index));
				return Result;
			}// get

		}

		/// <summary>
		/// Passing -1 to AddItem appends the new item after the existing ones, so with three cases
		/// present the new one gets index 3.
		/// </summary>
		protected internal IXMLCaseType Add()										// IXMLCaseType
		{
		IXMLCaseType Result;
			Result = (IXMLCaseType)AddItem(-1);
			return Result;
		}

		/// <summary>
		/// Interface entry point that delegates to the protected internal Add, so both paths share
		/// one implementation.
		/// </summary>
		IXMLCaseType IXMLCasesType.Add()												// IXMLCaseType
		{
			return Add();
		}

		/// <summary>
		/// AddItem receives the caller's Index, so the new "case" element goes at that position
		/// instead of at the end. Insert(0), for example, makes the new item the first one.
		/// </summary>
		protected internal IXMLCaseType Insert([In] int Index)						// IXMLCaseType
		{
		IXMLCaseType Result;
			Result = (IXMLCaseType)AddItem(Index);
			return Result;
		}

		IXMLCaseType IXMLCasesType.Insert(int Index)									// IXMLCaseType
		{
			return Insert(Index);
		}

		/// <summary>
		/// Registers TXMLCaseType for "case" children and sets ItemTag and ItemInterface before
		/// calling base.AfterConstruction, so the collection is configured for "case" items when
		/// the inherited setup runs. The casts in the indexer, Add and Insert depend on these
		/// settings.
		/// </summary>
		public override void AfterConstruction()
		{
			RegisterChildNode("case", TXMLCaseType.ai, "");
			base.ItemTag = "case";
			base.ItemInterface = typeof(IXMLCaseType);
			base.AfterConstruction();
		}

		/// <summary>
		/// Wraps an existing DOM node and links it to its parent wrapper and owning document; the
		/// base constructor does all the work.
		/// </summary>
		public TXMLCasesType([In] IDOMNode ADOMNode, [In] TXMLNode AParentNode, [In] TXMLDocument OwnerDoc)	
			: base(ADOMNode, AParentNode, OwnerDoc)
		{			
		}

		/// <summary>
		/// Builds the collection hosted on another node by passing HostNode and the marker value to
		/// the base constructor. The TIdentifier attribute exposes it under the name CreateHosted.
		/// </summary>
		[TIdentifier("CreateHosted")]
		public TXMLCasesType(TXMLNode HostNode, [In][DefaultParameterValue(default(TXMLNode.__n067d0dea821bcc8cf9e4e63a))] TXMLNode.__n067d0dea821bcc8cf9e4e63a HostedMarker)	
			: base(HostNode, HostedMarker)
		{			
		}

		/// <summary>
		/// From here on, each protected internal method calls the inherited TXMLNodeCollection or
		/// TXMLNode member unchanged. Each paired explicit interface member forwards to that
		/// method, so the results match the base class.
		/// </summary>
		protected internal int GetCount()															// Integer
		{
			return base.GetCount();
		}				

		int IXMLNodeCollection.GetCount()												// Integer
		{
			return GetCount();
		}				

		protected internal IXMLNode GetNode([In] int Index)													// IXMLNode
		{
			return base.GetNode(Index);
		}

		IXMLNode IXMLNodeCollection.GetNode(int Index)													// IXMLNode
		{
			return GetNode(Index);
		}

		protected internal void Clear()
		{
			base.Clear();
		}

		void IXMLNodeCollection.Clear()
		{
			Clear();
		}

		protected internal void Delete([In] int Index)
		{
			base.Delete(Index);
		}

		void IXMLNodeCollection.Delete(int Index)
		{
			Delete(Index);
		}

		/// <summary>
		/// Takes the item node itself rather than its position and returns the base result as an
		/// Integer.
		/// </summary>
		protected internal int Remove([In] IXMLNode AItem)														// Integer
		{
			return base.Remove(AItem);
		}

		int IXMLNodeCollection.Remove(IXMLNode AItem)													// Integer
		{
			return Remove(AItem);
		}

		/// <summary>
		/// The new modifier hides the inherited member of the same name, but the body still calls
		/// that inherited member, so the result is the same. The other members marked new below
		/// follow this pattern.
		/// </summary>
		[return: OleVariant]
		protected internal new object GetAttribute([In] string AttrName)							// Variant
		{
			return base.GetAttribute(AttrName);
		}				

		object IXMLNode.GetAttribute(string AttrName)									// Variant
		{
			return GetAttribute(AttrName);
		}

		protected internal IXMLNodeList GetAttributeNodes()														// IXMLNodeList
		{
			return base.GetAttributeNodes();
		}				

		IXMLNodeList IXMLNode.GetAttributeNodes()													// IXMLNodeList
		{
			return GetAttributeNodes();
		}				

		protected internal IXMLNodeList GetChildNodes()															// IXMLNodeList
		{
			return base.GetChildNodes();
		}				

		IXMLNodeList IXMLNode.GetChildNodes()														// IXMLNodeList
		{
			return GetChildNodes();
		}				

		[return: OleVariant]
		protected internal new object GetChildValue(	// Variant
													[In][OleVariant] object IndexOrName				// Variant
													)
		{
			return base.GetChildValue(IndexOrName);
		}				

		object IXMLNode.GetChildValue(object IndexOrName)							// Variant
		{
			return GetChildValue(IndexOrName);
		}				

		protected internal IXMLNodeCollection GetCollection()														// IXMLNodeCollection
		{
			return base.GetCollection();
		}				

		IXMLNodeCollection IXMLNode.GetCollection()													// IXMLNodeCollection
		{
			return GetCollection();
		}				

		protected internal IDOMNode GetDOMNode()																	// IDOMNode
		{
			return base.GetDOMNode();
		}				

		IDOMNode IXMLNode.GetDOMNode()																// IDOMNode
		{
			return GetDOMNode();
		}				

		protected internal bool GetHasChildNodes()																// Boolean
		{
			return base.GetHasChildNodes();
		}				

		bool IXMLNode.GetHasChildNodes()																// Boolean
		{
			return GetHasChildNodes();
		}				

		protected internal bool GetIsTextElement()																// Boolean
		{
			return base.GetIsTextElement();
		}				

		bool IXMLNode.GetIsTextElement()																// Boolean
		{
			return GetIsTextElement();
		}				

		protected internal string GetLocalName()																	// WideString
		{
			return base.GetLocalName();
		}				

		string IXMLNode.GetLocalName()																// WideString
		{
			return GetLocalName();
		}				

		protected internal string GetNamespaceURI()															// WideString
		{
			return base.GetNamespaceURI();		
		}				

		string IXMLNode.GetNamespaceURI()															// WideString
		{
			return GetNamespaceURI();		
		}				

		protected internal string GetNodeName()																	// WideString
		{
			return base.GetNodeName();
		}				

		string IXMLNode.GetNodeName()																// WideString
		{
			return GetNodeName();
		}				

		protected internal TNodeType GetNodeType()																// TNodeType
		{
			return base.GetNodeType();
		}				

		TNodeType IXMLNode.GetNodeType()															// TNodeType
		{
			return GetNodeType();
		}				

		[return: OleVariant]
		protected internal new object GetNodeValue()													// Variant
		{
			return base.GetNodeValue();
		}				

		object IXMLNode.GetNodeValue()																// Variant
		{
			return GetNodeValue();
		}				

		protected internal IXMLDocument GetOwnerDocument()														// IXMLDocument
		{
			return base.GetOwnerDocument();
		}				

		IXMLDocument IXMLNode.GetOwnerDocument()														// IXMLDocument
		{
			return GetOwnerDocument();
		}				

		protected internal IXMLNode GetParentNode()																// IXMLNode
		{
			return base.GetParentNode();
		}				

		IXMLNode IXMLNode.GetParentNode()															// IXMLNode
		{
			return GetParentNode();
		}				

		protected internal string GetPrefix()																	// WideString
		{
			return base.GetPrefix();
		}				

		string IXMLNode.GetPrefix()																// WideString
		{
			return GetPrefix();
		}				

		protected internal bool GetReadOnly()																	// Boolean
		{
			return base.GetReadOnly();
		}				

		bool IXMLNode.GetReadOnly()																// Boolean
		{
			return GetReadOnly();
		}				

		protected internal string GetText()																		// WideString
		{
			return base.GetText();
		}				

		string IXMLNode.GetText()																// WideString
		{
			return GetText();
		}				

		protected internal string GetXML()																		// WideString
		{
			return base.GetXML();
		}				

		string IXMLNode.GetXML()																// WideString
		{
			return GetXML();
		}				

		protected internal new void SetAttribute(																// void
													[In] string AttrName, 
													[In][OleVariant] object Value			// Variant
													)
		{
			base.SetAttribute(AttrName, Value);
		}				

		void IXMLNode.SetAttribute(string AttrName, 									// WideString
						   object Value												// Variant
						  )
		{
			SetAttribute(AttrName, Value);
		}				

		protected internal new void SetChildValue(															// void
													[In][OleVariant] object IndexOrName,		// Variant
													[In][OleVariant] object Value			// Variant
													)
		{
			base.SetChildValue(IndexOrName, Value);
		}				

		void IXMLNode.SetChildValue(object IndexOrName,  								// Variant
							object Value												// Variant
							)
		{
			SetChildValue(IndexOrName, Value);
		}				

		protected internal new void SetNodeValue([In][OleVariant] object Value)		// void
		{
			base.SetNodeValue(Value);
		}				

		void IXMLNode.SetNodeValue(object Value)	// Variant
		{
			SetNodeValue(Value);
		}				

		protected internal void SetReadOnly([In] bool Value)																	// void
		{
			base.SetReadOnly(Value);
		}				

		void IXMLNode.SetReadOnly(bool Value)															// Boolean
		{
			SetReadOnly(Value);
		}				

		protected internal void SetText([In] string Value)																	// void
		{
			base.SetText(Value);
		}				

		void IXMLNode.SetText([In] string Value)																// WideString
		{
			SetText(Value);
		}				

		/// <summary>
		/// Index defaults to -1, the same append value that Add passes to AddItem.
		/// </summary>
		protected internal IXMLNode AddChild([In] string TagName, [DefaultParameterValue(-1)] int Index)							// IXMLNode
		{
			return base.AddChild(TagName, Index);
		}				

		IXMLNode IXMLNode.AddChild(string TagName, int Index)							// IXMLNode
		{
			return AddChild(TagName, Index);
		}				
		/// <summary>
		/// Unlike the other interface members, this namespace-aware overload has no protected
		/// internal wrapper and calls base.AddChild directly.
		/// </summary>
		IXMLNode IXMLNode.AddChild([In] string TagName, [In] string NamespaceURI, [DefaultParameterValue(false)] bool GenPrefix, [DefaultParameterValue(-1)] int Index)
		{
			return base.AddChild(TagName, NamespaceURI, GenPrefix, Index);
		}				

		protected internal IXMLNode CloneNode(bool Deep)															// IXMLNode
		{
			return base.CloneNode(Deep);
		}				

		IXMLNode IXMLNode.CloneNode(bool Deep)														// IXMLNode
		{
			return CloneNode(Deep);
		}				

		protected internal void DeclareNamespace(																// void
													[In] string Prefix, 
													[In] string URI
													)
		{
			base.DeclareNamespace(Prefix, URI);
		}				

		void IXMLNode.DeclareNamespace(string Prefix, 												// WideString
							   string URI													// WideString
							  )
		{
			DeclareNamespace(Prefix, URI);
		}				

		protected internal string FindNamespaceURI([In] string TagOrPrefix)													// WideString
		{
			return base.FindNamespaceURI(TagOrPrefix);
		}				

		string IXMLNode.FindNamespaceURI(string TagOrPrefix)														// WideString
		{
			return FindNamespaceURI(TagOrPrefix);
		}				

		protected internal IXMLNode FindNamespaceDecl([In] string NamespaceURI)												// IXMLNode
		{
			return base.FindNamespaceDecl(NamespaceURI);
		}				

		IXMLNode IXMLNode.FindNamespaceDecl(string NamespaceURI)													// IXMLNode
		{
			return FindNamespaceDecl(NamespaceURI);
		}				

		[return: OleVariant]
		protected internal new object GetAttributeNS(															// Variant
														[In] string AttrName, 
														[In] string NamespaceURI
														)
		{
			return base.GetAttributeNS(AttrName, NamespaceURI);
		}				

		object IXMLNode.GetAttributeNS(string AttrName, 												// WideString
							   string NamespaceURI												// WideString
							  )
		{
			return GetAttributeNS(AttrName, NamespaceURI);
		}				

		protected internal bool HasAttribute([In] string Name)																// Boolean         
		{
			return base.HasAttribute(Name);
		}				

		bool IXMLNode.HasAttribute(string Name)														// WideString
		{
			return HasAttribute(Name);
		}				
		/// <summary>
		/// The namespace overload of HasAttribute also calls the base directly rather than going
		/// through a wrapper.
		/// </summary>
		bool IXMLNode.HasAttribute([In] string Name, [In] string NamespaceURI)
		{
			return base.HasAttribute(Name, NamespaceURI);
		}				

		protected internal IXMLNode NextSibling()																	// IXMLNode
		{
			return base.NextSibling();
		}				

		IXMLNode IXMLNode.NextSibling()															// IXMLNode
		{
			return NextSibling();
		}				

		protected internal void Normalize()																	// void
		{
			base.Normalize();
		}				

		void IXMLNode.Normalize()																// Node
		{
			Normalize();
		}				

		protected internal IXMLNode PreviousSibling()																// IXMLNode
		{
			return base.PreviousSibling();
		}				

		IXMLNode IXMLNode.PreviousSibling()														// IXMLNode
		{
			return PreviousSibling();
		}				

		protected internal void Resync()																	// void
		{
			base.Resync();
		}				

		void IXMLNode.Resync()																	// Node
		{
			Resync();
		}				

		protected internal new void SetAttributeNS(															// void
													[In] string AttrName, 
													[In] string NamespaceURI, 
													[In][OleVariant] object Value			// Variant
													)
		{
			base.SetAttributeNS(AttrName, NamespaceURI, Value);
		}				

		void IXMLNode.SetAttributeNS(	// void
									string AttrName,		// WideString
									string NamespaceURI,	// WideString
									object Value			// Variant
									)
		{
			SetAttributeNS(AttrName, NamespaceURI, Value);
		}				

		/// <summary>
		/// This overload writes the transformation result into the string passed by reference.
		/// </summary>
		protected internal new void TransformNode([In] IXMLNode stylesheet, ref string output)								// void
		{
			base.TransformNode(stylesheet, ref output);
		}				

		/// <summary>
		/// The interface overload takes an IXMLDocument as its output and calls the base overload
		/// directly, bypassing the string-based method above.
		/// </summary>
		void IXMLNode.TransformNode([In] IXMLNode stylesheet,											// IXMLNode
									[In] IXMLDocument output											// IXMLDocument
									)
		{
			base.TransformNode(stylesheet, output);
		}				

	}// TXMLCasesType

}
