/*
 * Exposes an XML metadata element as typed properties, each reading or writing the text of one
 * named child element found through ChildNodes.GetNode. Most properties pass strings through
 * unchanged. State maps text to a TTemplateState through TemplateStateArr, LongDescription
 * converts between line breaks and comma text, and CreationDate goes through the MDStringToDate
 * and MDDateToString helpers. The static constructor runs the TemplateXml unit class's initializer
 * first, so that table and those helpers are ready before any property is used. The remaining
 * methods re-expose the base TXMLNode members as protected internal and implement IXMLNode
 * explicitly by forwarding to them.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

#region Classes
namespace TemplateXml
{
	[TUnitName("TemplateXml")]
	public partial class TXMLMetadataType : Borland.Vcl.TXMLNode, IXMLMetadataType, Borland.Vcl.IXMLNode
	{
		#region Properties
		/// <summary>
		/// Stored as text in the "state" child and converted to and from TTemplateState by looking
		/// it up in TemplateStateArr, indexed by the enum value cast to byte.
		/// </summary>
		TTemplateState TemplateXml.IXMLMetadataType.State 
		{
			get
			{
				TTemplateState result;
				// Fallback kept when the child's text matches no table entry, so an unrecognised
				// state reads back as tsSystem rather than failing.
				TTemplateState _stateTemp = TTemplateState.tsSystem;
				string _curSate = this.ChildNodes.GetNode(OleVariantHelper.op_Implicit("state")).GetText();
				// Walks every value from tsSystem to tsUser inclusive and compares
				// case-insensitively with AnsiSameText. The first match wins, so if two entries
				// differed only by case, the lower enum value would be returned.
				for (TTemplateState index = TTemplateState.tsSystem, stop = TTemplateState.tsUser; index <= stop; index++)
				    if (SysUtils.AnsiSameText(TemplateXml.Units.TemplateXml.TemplateStateArr[(byte)index], _curSate))
				    {
				        _stateTemp = index; break;
				    }
				result = _stateTemp;
				return result;
			}
			set
			{
				// Writes the table entry itself, so a value set here reads back as the same enum
				// value as long as the entries stay distinct under case-insensitive comparison.
				this.ChildNodes.GetNode(OleVariantHelper.op_Implicit("state")).SetNodeValue(OleVariantHelper.op_Implicit(TemplateXml.Units.TemplateXml.TemplateStateArr[(byte)value]));
			}
		}
		
		
		string TemplateXml.IXMLMetadataType.BasedOnName 
		{
			get
			{
				return this.ChildNodes.GetNode(OleVariantHelper.op_Implicit("based-on-name")).GetText();
			}
			set
			{
				this.ChildNodes.GetNode(OleVariantHelper.op_Implicit("based-on-name")).SetNodeValue(OleVariantHelper.op_Implicit(value));
			}
		}
		
		
		string TemplateXml.IXMLMetadataType.Name 
		{
			get
			{
				return this.ChildNodes.GetNode(OleVariantHelper.op_Implicit("name")).GetText();
			}
			set
			{
				this.ChildNodes.GetNode(OleVariantHelper.op_Implicit("name")).SetNodeValue(OleVariantHelper.op_Implicit(value));
			}
		}
		
		
		string TemplateXml.IXMLMetadataType.FileVersion 
		{
			get
			{
				return this.ChildNodes.GetNode(OleVariantHelper.op_Implicit("file-version")).GetText();
			}
			set
			{
				this.ChildNodes.GetNode(OleVariantHelper.op_Implicit("file-version")).SetNodeValue(OleVariantHelper.op_Implicit(value));
			}
		}
		
		
		string TemplateXml.IXMLMetadataType.Description 
		{
			get
			{
				return this.ChildNodes.GetNode(OleVariantHelper.op_Implicit("description")).GetText();
			}
			set
			{
				this.ChildNodes.GetNode(OleVariantHelper.op_Implicit("description")).SetNodeValue(OleVariantHelper.op_Implicit(value));
			}
		}
		
		
		/// <summary>
		/// Stored as a single comma-separated text node and presented to callers as lines joined by
		/// CRLF. The getter and setter are inverse conversions through a TStringList.
		/// </summary>
		string TemplateXml.IXMLMetadataType.LongDescription 
		{
			get
			{
				int i = 0; int stop = 0;
				TStringList _tmp_condense_description = new TStringList();
				// StrictDelimiter makes only commas split the stored text; without it, spaces
				// would also break an item into separate lines.
				_tmp_condense_description.StrictDelimiter = true;
				// Assigning CommaText parses the stored value into items, removing the quotes
				// around quoted items. Stored a,"b c" becomes two items, a and b c.
				_tmp_condense_description.CommaText = this.ChildNodes.GetNode(OleVariantHelper.op_Implicit("long-description")).GetText();
				string result = "";
				for (i = 0, stop = _tmp_condense_description.Count - 1; i <= stop; i++)
				{
				    // The separator goes only between items, so there is no trailing line break.
				    // The items a and b c give "a\r\nb c".
				    if (i > 0)
				    {
				        result = result + "\r\n";
				    }
				    result = result + _tmp_condense_description.get_Strings(i);
				}
				// The list is freed only after the result has been built from its items.
				_tmp_condense_description.Free();
				return result;
			}
			set
			{
				TStringList _tmp_parse_description = new TStringList();
				_tmp_parse_description.StrictDelimiter = true;
				// Assigning Text splits the incoming value at its line breaks, one item per line.
				// "line1\r\nline2" gives the items line1 and line2.
				_tmp_parse_description.Text = value;
				// CommaText joins the items with commas and quotes any item that contains a comma,
				// so "line1\r\nline2" is stored as line1,line2 and the getter turns it back into
				// the two lines.
				this.ChildNodes.GetNode(OleVariantHelper.op_Implicit("long-description")).SetNodeValue(OleVariantHelper.op_Implicit(_tmp_parse_description.CommaText));
				_tmp_parse_description.Free();
			}
		}
		
		
		string TemplateXml.IXMLMetadataType.TemplateType 
		{
			get
			{
				return this.ChildNodes.GetNode(OleVariantHelper.op_Implicit("template-type")).GetText();
			}
			set
			{
				this.ChildNodes.GetNode(OleVariantHelper.op_Implicit("template-type")).SetNodeValue(OleVariantHelper.op_Implicit(value));
			}
		}
		
		
		string TemplateXml.IXMLMetadataType.AppVersion 
		{
			get
			{
				return this.ChildNodes.GetNode(OleVariantHelper.op_Implicit("app-version")).GetText();
			}
			set
			{
				this.ChildNodes.GetNode(OleVariantHelper.op_Implicit("app-version")).SetNodeValue(OleVariantHelper.op_Implicit(value));
			}
		}
		
		
		string TemplateXml.IXMLMetadataType.LawOfTemplate 
		{
			get
			{
				return this.ChildNodes.GetNode(OleVariantHelper.op_Implicit("law-of-template")).GetText();
			}
			set
			{
				this.ChildNodes.GetNode(OleVariantHelper.op_Implicit("law-of-template")).SetNodeValue(OleVariantHelper.op_Implicit(value));
			}
		}
		
		
		Borland.Delphi.TDateTime TemplateXml.IXMLMetadataType.CreationDate 
		{
			get
			{
				// The date is kept as text in the "creation-date" child. Parsing and formatting
				// are done by the TemplateXml unit's MDStringToDate and MDDateToString, so both
				// directions use the same format.
				return TemplateXml.Units.TemplateXml.MDStringToDate(this.ChildNodes.GetNode(OleVariantHelper.op_Implicit("creation-date")).GetText());
			}
			set
			{
				this.ChildNodes.GetNode(OleVariantHelper.op_Implicit("creation-date")).SetNodeValue(OleVariantHelper.op_Implicit(TemplateXml.Units.TemplateXml.MDDateToString(value)));
			}
		}
		
		
		string TemplateXml.IXMLMetadataType.FileName 
		{
			get
			{
				return this.ChildNodes.GetNode(OleVariantHelper.op_Implicit("filename")).GetText();
			}
			set
			{
				this.ChildNodes.GetNode(OleVariantHelper.op_Implicit("filename")).SetNodeValue(OleVariantHelper.op_Implicit(value));
			}
		}
		#endregion
		
		#region "System" Method
		/// <summary>
		/// Forces the TemplateXml unit class's static constructor to run before this type is used,
		/// because State and CreationDate rely on its TemplateStateArr and date helpers.
		/// RunClassConstructor runs that initializer at most once, so repeated calls are harmless.
		/// </summary>
		static TXMLMetadataType()
		{
		   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TemplateXml.Units.TemplateXml).TypeHandle);
		}
		
		/// <summary>
		/// Wraps an existing DOM node, passing its parent node and owning document to the base
		/// TXMLNode, which the child-node lookups in the properties depend on.
		/// </summary>
		public TXMLMetadataType([In] Borland.Vcl.IDOMNode ADOMNode, [In] Borland.Vcl.TXMLNode AParentNode, [In] Borland.Vcl.TXMLDocument OwnerDoc) : base(ADOMNode, AParentNode, OwnerDoc)
		{
		}
		
		/// <summary>
		/// Exposed under the identifier CreateHosted; it passes the host node and the second
		/// argument straight to the base constructor, with that argument defaulting to its type's
		/// default value.
		/// </summary>
		[TIdentifier("CreateHosted")]
		public TXMLMetadataType(Borland.Vcl.TXMLNode HostNode, [In, DefaultParameterValue(default(Borland.Vcl.TXMLNode.__n067d0dea821bcc8cf9e4e63a))] Borland.Vcl.TXMLNode.__n067d0dea821bcc8cf9e4e63a ADOMNode) : base(HostNode, ADOMNode)
		{
		}
		
		/// <summary>
		/// Each protected internal "new" method hides the same-named base member and simply calls
		/// it, making the member reachable as protected internal on this class.
		/// </summary>
		[return: OleVariant]
		protected internal new object GetAttribute([In] string AttrName)
		{
			return base.GetAttribute(AttrName);
		}
		
		/// <summary>
		/// The explicit IXMLNode implementation calls this.GetAttribute, which binds to the hiding
		/// method above rather than back to itself, so interface callers end up in the base
		/// implementation without recursing.
		/// </summary>
		[return: OleVariant]
		object Borland.Vcl.IXMLNode.GetAttribute(string AttrName)
		{
		    return this.GetAttribute(AttrName);
		}
		
		protected internal new Borland.Vcl.IXMLNodeList GetAttributeNodes()
		{
			return base.GetAttributeNodes();
		}
		
		Borland.Vcl.IXMLNodeList Borland.Vcl.IXMLNode.GetAttributeNodes()
		{
		    return this.GetAttributeNodes();
		}
		
		/// <summary>
		/// The ChildNodes lookups in the properties go through this list, which the base class
		/// supplies unchanged.
		/// </summary>
		protected internal new Borland.Vcl.IXMLNodeList GetChildNodes()
		{
			return base.GetChildNodes();
		}
		
		Borland.Vcl.IXMLNodeList Borland.Vcl.IXMLNode.GetChildNodes()
		{
		    return this.GetChildNodes();
		}
		
		[return: OleVariant]
		protected internal new object GetChildValue([In, OleVariant] object IndexOrName)
		{
			return base.GetChildValue(IndexOrName);
		}
		
		[return: OleVariant]
		object Borland.Vcl.IXMLNode.GetChildValue(object IndexOrName)
		{
		    return this.GetChildValue(IndexOrName);
		}
		
		protected internal new Borland.Vcl.IXMLNodeCollection GetCollection()
		{
			return base.GetCollection();
		}
		
		Borland.Vcl.IXMLNodeCollection Borland.Vcl.IXMLNode.GetCollection()
		{
		    return this.GetCollection();
		}
		
		protected internal new Borland.Vcl.IDOMNode GetDOMNode()
		{
			return base.GetDOMNode();
		}
		
		Borland.Vcl.IDOMNode Borland.Vcl.IXMLNode.GetDOMNode()
		{
		    return this.GetDOMNode();
		}
		
		/// <summary>
		/// Same pattern as the others: the wrapper returns whatever the base reports, with no extra
		/// logic for this node type.
		/// </summary>
		protected internal new bool GetHasChildNodes()
		{
			return base.GetHasChildNodes();
		}
		
		bool Borland.Vcl.IXMLNode.GetHasChildNodes()
		{
		    return this.GetHasChildNodes();
		}
		
		protected internal new bool GetIsTextElement()
		{
			return base.GetIsTextElement();
		}
		
		bool Borland.Vcl.IXMLNode.GetIsTextElement()
		{
		    return this.GetIsTextElement();
		}
		
		protected internal new string GetLocalName()
		{
			return base.GetLocalName();
		}
		
		string Borland.Vcl.IXMLNode.GetLocalName()
		{
		    return this.GetLocalName();
		}
		
		protected internal new string GetNamespaceURI()
		{
			return base.GetNamespaceURI();
		}
		
		string Borland.Vcl.IXMLNode.GetNamespaceURI()
		{
		    return this.GetNamespaceURI();
		}
		
		protected internal new string GetNodeName()
		{
			return base.GetNodeName();
		}
		
		string Borland.Vcl.IXMLNode.GetNodeName()
		{
		    return this.GetNodeName();
		}
		
		protected internal new Borland.Vcl.TNodeType GetNodeType()
		{
			return base.GetNodeType();
		}
		
		Borland.Vcl.TNodeType Borland.Vcl.IXMLNode.GetNodeType()
		{
		    return this.GetNodeType();
		}
		
		/// <summary>
		/// Returns the base node value as an OLE variant; the typed properties above do not use
		/// this and read their child elements' text instead.
		/// </summary>
		[return: OleVariant]
		protected internal new object GetNodeValue()
		{
			return base.GetNodeValue();
		}
		
		[return: OleVariant]
		object Borland.Vcl.IXMLNode.GetNodeValue()
		{
		    return this.GetNodeValue();
		}
		
		protected internal new Borland.Vcl.IXMLDocument GetOwnerDocument()
		{
			return base.GetOwnerDocument();
		}
		
		Borland.Vcl.IXMLDocument Borland.Vcl.IXMLNode.GetOwnerDocument()
		{
		    return this.GetOwnerDocument();
		}
		
		protected internal new Borland.Vcl.IXMLNode GetParentNode()
		{
			return base.GetParentNode();
		}
		
		Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.GetParentNode()
		{
		    return this.GetParentNode();
		}
		
		protected internal new string GetPrefix()
		{
			return base.GetPrefix();
		}
		
		string Borland.Vcl.IXMLNode.GetPrefix()
		{
		    return this.GetPrefix();
		}
		
		protected internal new bool GetReadOnly()
		{
			return base.GetReadOnly();
		}
		
		bool Borland.Vcl.IXMLNode.GetReadOnly()
		{
		    return this.GetReadOnly();
		}
		
		/// <summary>
		/// This is the text of the metadata element itself, not of the named child elements the
		/// properties read.
		/// </summary>
		protected internal new string GetText()
		{
			return base.GetText();
		}
		
		string Borland.Vcl.IXMLNode.GetText()
		{
		    return this.GetText();
		}
		
		protected internal new string GetXML()
		{
			return base.GetXML();
		}
		
		string Borland.Vcl.IXMLNode.GetXML()
		{
		    return this.GetXML();
		}
		
		protected internal new void SetAttribute([In] string AttrName, [In, OleVariant] object Value)
		{
			base.SetAttribute(AttrName, Value);
		}
		
		void Borland.Vcl.IXMLNode.SetAttribute(string AttrName, [OleVariant] object Value)
		{
		    this.SetAttribute(AttrName, Value);
		}
		
		protected internal new void SetChildValue([In, OleVariant] object IndexOrName, [In, OleVariant] object Value)
		{
			base.SetChildValue(IndexOrName, Value);
		}
		
		void Borland.Vcl.IXMLNode.SetChildValue([OleVariant] object IndexOrName, [OleVariant] object Value)
		{
		    this.SetChildValue(IndexOrName, Value);
		}
		
		/// <summary>
		/// Sets this element's own value; the property setters call SetNodeValue on child nodes,
		/// not on this one.
		/// </summary>
		protected internal new void SetNodeValue([In, OleVariant] object Value)
		{
			base.SetNodeValue(Value);
		}
		
		void Borland.Vcl.IXMLNode.SetNodeValue([OleVariant] object Value)
		{
		    this.SetNodeValue(Value);
		}
		
		protected internal new void SetReadOnly([In] bool Value)
		{
			base.SetReadOnly(Value);
		}
		
		void Borland.Vcl.IXMLNode.SetReadOnly(bool Value)
		{
		    this.SetReadOnly(Value);
		}
		
		protected internal new void SetText([In] string Value)
		{
			base.SetText(Value);
		}
		
		void Borland.Vcl.IXMLNode.SetText(string Value)
		{
		    this.SetText(Value);
		}
		
		/// <summary>
		/// Index defaults to -1 here and on the interface overload below, and the value is
		/// forwarded as is to the base AddChild.
		/// </summary>
		protected internal new Borland.Vcl.IXMLNode AddChild([In] string TagName, [In, DefaultParameterValue(-1)] int Index)
		{
			return base.AddChild(TagName, Index);
		}
		
		/// <summary>
		/// Forwards to the protected internal AddChild above, so the interface caller's Index, or
		/// its default of -1, reaches the base unchanged.
		/// </summary>
		Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.AddChild([In] string TagName, [In, DefaultParameterValue(-1)] int Index)
		{
		    return this.AddChild(TagName, Index);
		}
		
		/// <summary>
		/// The namespace-aware overload has no protected wrapper and calls the base directly with
		/// all four arguments.
		/// </summary>
		Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.AddChild([In] string TagName, [In] string NamespaceURI, [In, DefaultParameterValue(false)] bool GenPrefix, [In, DefaultParameterValue(-1)] int Index)
		{
			return base.AddChild(TagName, NamespaceURI, GenPrefix, Index);
		}
		
		/// <summary>
		/// Deep is passed through, so whether child nodes are copied is decided entirely by the
		/// base CloneNode.
		/// </summary>
		protected internal new Borland.Vcl.IXMLNode CloneNode([In] bool Deep)
		{
			return base.CloneNode(Deep);
		}
		
		Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.CloneNode(bool Deep)
		{
		    return this.CloneNode(Deep);
		}
		
		protected internal new void DeclareNamespace([In] string Prefix, [In] string URI)
		{
			base.DeclareNamespace(Prefix, URI);
		}
		
		void Borland.Vcl.IXMLNode.DeclareNamespace(string Prefix, string URI)
		{
		    this.DeclareNamespace(Prefix, URI);
		}
		
		protected internal new string FindNamespaceURI([In] string TagOrPrefix)
		{
			return base.FindNamespaceURI(TagOrPrefix);
		}
		
		string Borland.Vcl.IXMLNode.FindNamespaceURI(string TagOrPrefix)
		{
		    return this.FindNamespaceURI(TagOrPrefix);
		}
		
		protected internal new Borland.Vcl.IXMLNode FindNamespaceDecl([In] string NamespaceURI)
		{
			return base.FindNamespaceDecl(NamespaceURI);
		}
		
		Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.FindNamespaceDecl(string NamespaceURI)
		{
		    return this.FindNamespaceDecl(NamespaceURI);
		}
		
		[return: OleVariant]
		protected internal new object GetAttributeNS([In] string AttrName, [In] string NamespaceURI)
		{
			return base.GetAttributeNS(AttrName, NamespaceURI);
		}
		
		[return: OleVariant]
		object Borland.Vcl.IXMLNode.GetAttributeNS(string AttrName, string NamespaceURI)
		{
		    return this.GetAttributeNS(AttrName, NamespaceURI);
		}
		
		protected internal new bool HasAttribute([In] string Name)
		{
			return base.HasAttribute(Name);
		}
		
		bool Borland.Vcl.IXMLNode.HasAttribute(string Name)
		{
		    return this.HasAttribute(Name);
		}
		
		/// <summary>
		/// The namespace-qualified HasAttribute is implemented only for the interface and goes
		/// straight to the base overload.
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
		    return this.NextSibling();
		}
		
		protected internal new void Normalize()
		{
			base.Normalize();
		}
		
		void Borland.Vcl.IXMLNode.Normalize()
		{
		    this.Normalize();
		}
		
		protected internal new Borland.Vcl.IXMLNode PreviousSibling()
		{
			return base.PreviousSibling();
		}
		
		Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.PreviousSibling()
		{
		    return this.PreviousSibling();
		}
		
		/// <summary>
		/// Delegates resynchronisation entirely to the base; this class keeps no state of its own
		/// that would need refreshing.
		/// </summary>
		protected internal new void Resync()
		{
			base.Resync();
		}
		
		void Borland.Vcl.IXMLNode.Resync()
		{
		    this.Resync();
		}
		
		protected internal new void SetAttributeNS([In] string AttrName, [In] string NamespaceURI, [In, OleVariant] object Value)
		{
			base.SetAttributeNS(AttrName, NamespaceURI, Value);
		}
		
		void Borland.Vcl.IXMLNode.SetAttributeNS(string AttrName, string NamespaceURI, [OleVariant] object Value)
		{
		    this.SetAttributeNS(AttrName, NamespaceURI, Value);
		}
		
		/// <summary>
		/// This overload returns the transform result through the ref string.
		/// </summary>
		protected internal new void TransformNode([In] Borland.Vcl.IXMLNode stylesheet, ref string output)
		{
			base.TransformNode(stylesheet, ref output);
		}
		
		/// <summary>
		/// The interface overload takes an IXMLDocument for the output instead and calls the
		/// matching base overload directly, not the string version above.
		/// </summary>
		void Borland.Vcl.IXMLNode.TransformNode([In] Borland.Vcl.IXMLNode stylesheet, [In] Borland.Vcl.IXMLDocument output)
		{
		    base.TransformNode(stylesheet, output);
		}
		#endregion
	}
}
#endregion
