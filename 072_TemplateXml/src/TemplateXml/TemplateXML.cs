/*
 * Maps two XML elements onto typed properties. TXMLTemplateType reads and writes its child
 * elements name, file, guid, category, purewp, title and changed-by-app-version as strings or a
 * boolean. It also exposes its user-changes child as an IXMLUserChangesType, whose date and time
 * children convert to and from TDateTime through helpers on TemplateXml.Units.TemplateXml. Every
 * property looks up its child through ChildNodes.GetNode by tag name on each access, so values
 * live only in the node tree and are never cached in fields. In both classes, IXMLNode is
 * implemented explicitly, mostly by calling a protected internal member that hides the TXMLNode
 * one and calls base.
 */
using System;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Resources;
using System.ComponentModel;

namespace TemplateXml
{
	[Borland.Delphi.TUnitNameAttribute("TemplateXml")]
	public partial class TXMLTemplateType : Borland.Vcl.TXMLNode, IXMLTemplateType, Borland.Vcl.IXMLNode
	{
		#region IXMLTemplateType Members
		
		/// <summary>
		/// The tag string is converted with OleVariantHelper.op_Implicit because GetNode takes an
		/// OleVariant index. The getter returns the child's text, and the setter replaces that
		/// child's node value, so the same child element holds the value in both directions.
		/// </summary>
		String IXMLTemplateType.Name
		{ get { System.String result = this.ChildNodes.GetNode(Borland.Vcl.OleVariantHelper.op_Implicit("name")).GetText(); return result; } set { this.ChildNodes.GetNode(Borland.Vcl.OleVariantHelper.op_Implicit("name")).SetNodeValue(Borland.Vcl.OleVariantHelper.op_Implicit(value)); } }
		
		/// <summary>
		/// The property is called Filename but the XML tag is "file", so renaming either one must
		/// leave the tag string as it is or existing documents stop matching.
		/// </summary>
		String IXMLTemplateType.Filename
		{ get { System.String result = this.ChildNodes.GetNode(Borland.Vcl.OleVariantHelper.op_Implicit("file")).GetText(); return result; } set { this.ChildNodes.GetNode(Borland.Vcl.OleVariantHelper.op_Implicit("file")).SetNodeValue(Borland.Vcl.OleVariantHelper.op_Implicit(value)); } }
		
		/// <summary>
		/// Stored and returned as plain text. Nothing here checks that the value has any particular
		/// format, so whatever string is written is read back unchanged.
		/// </summary>
		String IXMLTemplateType.Guid
		{ get { System.String result = this.ChildNodes.GetNode(Borland.Vcl.OleVariantHelper.op_Implicit("guid")).GetText(); return result; } set { this.ChildNodes.GetNode(Borland.Vcl.OleVariantHelper.op_Implicit("guid")).SetNodeValue(Borland.Vcl.OleVariantHelper.op_Implicit(value)); } }
		
		/// <summary>
		/// Same read-text, write-node-value pattern as Name, keyed on the "category" tag.
		/// </summary>
		String IXMLTemplateType.Category
		{ get { System.String result = this.ChildNodes.GetNode(Borland.Vcl.OleVariantHelper.op_Implicit("category")).GetText(); return result; } set { this.ChildNodes.GetNode(Borland.Vcl.OleVariantHelper.op_Implicit("category")).SetNodeValue(Borland.Vcl.OleVariantHelper.op_Implicit(value)); } }
		
		/// <summary>
		/// The getter passes the purewp text and the literal "true" to __n5c13c701d68c16d38d30a747
		/// and yields true only when that call returns zero. Any other result, including for text
		/// this setter never writes, reads as false. The setter writes only the literal strings
		/// "true" or "false", never an empty value.
		/// </summary>
		bool IXMLTemplateType.PureWP
		{ get { return (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(this.ChildNodes.GetNode(Borland.Vcl.OleVariantHelper.op_Implicit("purewp")).GetText(), "true") == 0); } set { if (value) { this.ChildNodes.GetNode(Borland.Vcl.OleVariantHelper.op_Implicit("purewp")).SetNodeValue(Borland.Vcl.OleVariantHelper.op_Implicit("true")); } else { this.ChildNodes.GetNode(Borland.Vcl.OleVariantHelper.op_Implicit("purewp")).SetNodeValue(Borland.Vcl.OleVariantHelper.op_Implicit("false")); } } }
		
		/// <summary>
		/// Same pattern as Name, keyed on the "title" tag.
		/// </summary>
		String IXMLTemplateType.Title
		{ get { System.String result = this.ChildNodes.GetNode(Borland.Vcl.OleVariantHelper.op_Implicit("title")).GetText(); return result; } set { this.ChildNodes.GetNode(Borland.Vcl.OleVariantHelper.op_Implicit("title")).SetNodeValue(Borland.Vcl.OleVariantHelper.op_Implicit(value)); } }
		
		/// <summary>
		/// The hyphenated tag "changed-by-app-version" is read and written as an opaque string. No
		/// version parsing or comparison happens here.
		/// </summary>
		String IXMLTemplateType.ChangedByAppVersion
		{ get { System.String result = this.ChildNodes.GetNode(Borland.Vcl.OleVariantHelper.op_Implicit("changed-by-app-version")).GetText(); return result; } set { this.ChildNodes.GetNode(Borland.Vcl.OleVariantHelper.op_Implicit("changed-by-app-version")).SetNodeValue(Borland.Vcl.OleVariantHelper.op_Implicit(value)); } }
		
		/// <summary>
		/// Read-only property. The child found under "user-changes" is cast first to TXMLNode and
		/// then to IXMLUserChangesType, so it works only when that child was built as a class
		/// implementing the interface. Otherwise the cast throws InvalidCastException. The
		/// registration in AfterConstruction is what ties the tag to a class.
		/// </summary>
		TemplateXml.IXMLUserChangesType IXMLTemplateType.UserChanges
		{ get { return (TemplateXml.IXMLUserChangesType)(Borland.Vcl.TXMLNode)(this.ChildNodes.GetNode(Borland.Vcl.OleVariantHelper.op_Implicit("user-changes"))); } }
		#endregion
		
		/// <summary>
		/// Registers the "user-changes" tag with TXMLUserChangesType.g.av and an empty namespace
		/// before running the base step. That tag registration is what the UserChanges cast depends
		/// on.
		/// </summary>
		public override void AfterConstruction()
		{
			this.RegisterChildNode("user-changes", TXMLUserChangesType.g.av, "");
			base.AfterConstruction();
		}
		/// <summary>
		/// Forces the class constructor of TemplateXml.Units.TemplateXml to run before this type is
		/// first used, so that unit's static setup is in place. RuntimeHelpers.RunClassConstructor
		/// does nothing if that constructor has already run.
		/// </summary>
		static TXMLTemplateType()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TemplateXml.Units.TemplateXml).TypeHandle);
		}
		/// <summary>
		/// Wraps an existing DOM node with its parent and owning document. All three arguments go
		/// straight to TXMLNode and no state of its own is added.
		/// </summary>
		public TXMLTemplateType([System.Runtime.InteropServices.In] Borland.Vcl.IDOMNode ADOMNode, [System.Runtime.InteropServices.In] Borland.Vcl.TXMLNode AParentNode, [System.Runtime.InteropServices.In] Borland.Vcl.TXMLDocument OwnerDoc) : base(ADOMNode, AParentNode, OwnerDoc)
		{
		}
		#region Methods Overrides
		
		/// <summary>
		/// The CreateHosted constructor forwards the host node and the Unnamed value, which
		/// defaults to its Default member, to the matching TXMLNode constructor unchanged.
		/// </summary>
		[Borland.Delphi.TIdentifierAttribute("CreateHosted")]
		public TXMLTemplateType(Borland.Vcl.TXMLNode HostNode, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue(Borland.Vcl.TXMLNode.__n067d0dea821bcc8cf9e4e63a.Default)] Borland.Vcl.TXMLNode.__n067d0dea821bcc8cf9e4e63a Unnamed) : base(HostNode, Unnamed)
		{
		}
		/// <summary>
		/// Declared with new rather than override. A call made through a TXMLNode-typed reference
		/// reaches the base method directly, but the outcome is the same because this member only
		/// calls base.
		/// </summary>
		[return: Borland.Vcl.OleVariant]
		protected internal new System.Object GetAttribute([System.Runtime.InteropServices.In] String AttrName)
		{
			object result = base.GetAttribute(AttrName);
			return result;
		}
		
		/// <summary>
		/// Inside an explicit interface implementation, this.GetAttribute binds to the protected
		/// internal member above, not back to the interface method. The call chain therefore ends
		/// at base instead of recursing.
		/// </summary>
		[return: Borland.Vcl.OleVariant]
		System.Object Borland.Vcl.IXMLNode.GetAttribute(String AttrName)
		{
			return this.GetAttribute(AttrName);
		}
		/// <summary>
		/// Returns the base attribute list as it is. The pair below follows the same
		/// hide-and-forward shape as GetAttribute.
		/// </summary>
		protected internal new Borland.Vcl.IXMLNodeList GetAttributeNodes()
		{
			return base.GetAttributeNodes();
		}
		Borland.Vcl.IXMLNodeList Borland.Vcl.IXMLNode.GetAttributeNodes()
		{
			return this.GetAttributeNodes();
		}
		protected internal new Borland.Vcl.IXMLNodeList GetChildNodes()
		{
			return base.GetChildNodes();
		}
		Borland.Vcl.IXMLNodeList Borland.Vcl.IXMLNode.GetChildNodes()
		{
			return this.GetChildNodes();
		}
		
		/// <summary>
		/// IndexOrName is an OleVariant object and is passed to base untouched. Whether it selects
		/// the child by position or by tag is left to TXMLNode.
		/// </summary>
		[return: Borland.Vcl.OleVariant]
		protected internal new System.Object GetChildValue([System.Runtime.InteropServices.In] [Borland.Vcl.OleVariant] System.Object IndexOrName)
		{
			object result = base.GetChildValue(IndexOrName);
			return result;
		}
		
		[return: Borland.Vcl.OleVariant]
		System.Object Borland.Vcl.IXMLNode.GetChildValue([Borland.Vcl.OleVariant] System.Object IndexOrName)
		{
			return this.GetChildValue(IndexOrName);
		}
		/// <summary>
		/// Each Get and Set pair from here on repeats the same shape: a hiding member that calls
		/// base, then an explicit IXMLNode member that calls the hiding member.
		/// </summary>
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
		protected internal new String GetLocalName()
		{
			string result = base.GetLocalName();
			return result;
		}
		String Borland.Vcl.IXMLNode.GetLocalName()
		{
			return this.GetLocalName();
		}
		protected internal new String GetNamespaceURI()
		{
			string result = base.GetNamespaceURI();
			return result;
		}
		String Borland.Vcl.IXMLNode.GetNamespaceURI()
		{
			return this.GetNamespaceURI();
		}
		protected internal new String GetNodeName()
		{
			string result = base.GetNodeName();
			return result;
		}
		String Borland.Vcl.IXMLNode.GetNodeName()
		{
			return this.GetNodeName();
		}
		/// <summary>
		/// Returns the base node type unchanged. This class never overrides what kind of node it
		/// reports.
		/// </summary>
		protected internal new Borland.Vcl.TNodeType GetNodeType()
		{
			return base.GetNodeType();
		}
		Borland.Vcl.TNodeType Borland.Vcl.IXMLNode.GetNodeType()
		{
			return this.GetNodeType();
		}
		
		[return: Borland.Vcl.OleVariant]
		protected internal new System.Object GetNodeValue()
		{
			object result = base.GetNodeValue();
			return result;
		}
		
		[return: Borland.Vcl.OleVariant]
		System.Object Borland.Vcl.IXMLNode.GetNodeValue()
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
		protected internal new String GetPrefix()
		{
			string result = base.GetPrefix();
			return result;
		}
		String Borland.Vcl.IXMLNode.GetPrefix()
		{
			return this.GetPrefix();
		}
		/// <summary>
		/// Read-only state is kept by TXMLNode. This member and SetReadOnly below only pass it
		/// through.
		/// </summary>
		protected internal new bool GetReadOnly()
		{
			return base.GetReadOnly();
		}
		bool Borland.Vcl.IXMLNode.GetReadOnly()
		{
			return this.GetReadOnly();
		}
		/// <summary>
		/// Returns this element's own text from base, which is separate from the child texts the
		/// typed properties read.
		/// </summary>
		protected internal new String GetText()
		{
			string result = base.GetText();
			return result;
		}
		String Borland.Vcl.IXMLNode.GetText()
		{
			return this.GetText();
		}
		protected internal new String GetXML()
		{
			string result = base.GetXML();
			return result;
		}
		String Borland.Vcl.IXMLNode.GetXML()
		{
			return this.GetXML();
		}
		
		/// <summary>
		/// Value is an OleVariant object handed to base without conversion, so any type check on it
		/// happens in TXMLNode.
		/// </summary>
		protected internal new void SetAttribute([System.Runtime.InteropServices.In] String AttrName, [System.Runtime.InteropServices.In] [Borland.Vcl.OleVariant] System.Object Value)
		{
			base.SetAttribute(AttrName, Value);
		}
		
		void Borland.Vcl.IXMLNode.SetAttribute(String AttrName, [Borland.Vcl.OleVariant] System.Object Value)
		{
			this.SetAttribute(AttrName, Value);
		}
		
		protected internal new void SetChildValue([System.Runtime.InteropServices.In] [Borland.Vcl.OleVariant] System.Object IndexOrName, [System.Runtime.InteropServices.In] [Borland.Vcl.OleVariant] System.Object Value)
		{
			base.SetChildValue(IndexOrName, Value);
		}
		
		void Borland.Vcl.IXMLNode.SetChildValue([Borland.Vcl.OleVariant] System.Object IndexOrName, [Borland.Vcl.OleVariant] System.Object Value)
		{
			this.SetChildValue(IndexOrName, Value);
		}
		
		protected internal new void SetNodeValue([System.Runtime.InteropServices.In] [Borland.Vcl.OleVariant] System.Object Value)
		{
			base.SetNodeValue(Value);
		}
		
		void Borland.Vcl.IXMLNode.SetNodeValue([Borland.Vcl.OleVariant] System.Object Value)
		{
			this.SetNodeValue(Value);
		}
		protected internal new void SetReadOnly([System.Runtime.InteropServices.In] bool Value)
		{
			base.SetReadOnly(Value);
		}
		void Borland.Vcl.IXMLNode.SetReadOnly(bool Value)
		{
			this.SetReadOnly(Value);
		}
		protected internal new void SetText([System.Runtime.InteropServices.In] String Value)
		{
			base.SetText(Value);
		}
		void Borland.Vcl.IXMLNode.SetText(String Value)
		{
			this.SetText(Value);
		}
		
		/// <summary>
		/// Index is passed to base as given, including its declared default of -1.
		/// </summary>
		protected internal new Borland.Vcl.IXMLNode AddChild([System.Runtime.InteropServices.In] String TagName, [System.Runtime.InteropServices.DefaultParameterValue((-1))] [System.Runtime.InteropServices.In] System.Int32 Index)
		{
			return base.AddChild(TagName, Index);
		}
		
		Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.AddChild(String TagName, System.Int32 Index)
		{
			return this.AddChild(TagName, Index);
		}
		
		/// <summary>
		/// The namespace-aware AddChild has no hiding member and calls base directly, unlike the
		/// two-argument overload above it.
		/// </summary>
		Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.AddChild([System.Runtime.InteropServices.In] String TagName, [System.Runtime.InteropServices.In] String NamespaceURI, [System.Runtime.InteropServices.DefaultParameterValue(false)] [System.Runtime.InteropServices.In] bool GenPrefix, [System.Runtime.InteropServices.DefaultParameterValue((-1))] [System.Runtime.InteropServices.In] System.Int32 Index)
		{
			return base.AddChild(TagName, NamespaceURI, GenPrefix, Index);
		}
		/// <summary>
		/// Deep is forwarded to base as given. This class adds no copying of its own to the result.
		/// </summary>
		protected internal new Borland.Vcl.IXMLNode CloneNode(bool Deep)
		{
			return base.CloneNode(Deep);
		}
		Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.CloneNode(bool Deep)
		{
			return this.CloneNode(Deep);
		}
		
		protected internal new void DeclareNamespace([System.Runtime.InteropServices.In] String Prefix, [System.Runtime.InteropServices.In] String URI)
		{
			base.DeclareNamespace(Prefix, URI);
		}
		
		void Borland.Vcl.IXMLNode.DeclareNamespace(String Prefix, String URI)
		{
			this.DeclareNamespace(Prefix, URI);
		}
		
		/// <summary>
		/// The resolved URI is returned exactly as base produces it, with no lookup added here.
		/// </summary>
		protected internal new String FindNamespaceURI([System.Runtime.InteropServices.In] String TagOrPrefix)
		{
			string result = base.FindNamespaceURI(TagOrPrefix);
			return result;
		}
		
		String Borland.Vcl.IXMLNode.FindNamespaceURI(String TagOrPrefix)
		{
			return this.FindNamespaceURI(TagOrPrefix);
		}
		
		protected internal new Borland.Vcl.IXMLNode FindNamespaceDecl([System.Runtime.InteropServices.In] String NamespaceURI)
		{
			return base.FindNamespaceDecl(NamespaceURI);
		}
		
		Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.FindNamespaceDecl(String NamespaceURI)
		{
			return this.FindNamespaceDecl(NamespaceURI);
		}
		
		[return: Borland.Vcl.OleVariant]
		protected internal new System.Object GetAttributeNS([System.Runtime.InteropServices.In] String AttrName, [System.Runtime.InteropServices.In] String NamespaceURI)
		{
			object result = base.GetAttributeNS(AttrName, NamespaceURI);
			return result;
		}
		
		[return: Borland.Vcl.OleVariant]
		System.Object Borland.Vcl.IXMLNode.GetAttributeNS(String AttrName, String NamespaceURI)
		{
			return this.GetAttributeNS(AttrName, NamespaceURI);
		}
		
		protected internal new bool HasAttribute([System.Runtime.InteropServices.In] String Name)
		{
			return base.HasAttribute(Name);
		}
		
		bool Borland.Vcl.IXMLNode.HasAttribute(String Name)
		{
			return this.HasAttribute(Name);
		}
		
		/// <summary>
		/// The namespace-aware HasAttribute goes straight to base. Only the one-argument form
		/// passes through a hiding member.
		/// </summary>
		bool Borland.Vcl.IXMLNode.HasAttribute([System.Runtime.InteropServices.In] String Name, [System.Runtime.InteropServices.In] String NamespaceURI)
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
		/// Resync has no logic of its own here; it only calls base.
		/// </summary>
		protected internal new void Resync()
		{
			base.Resync();
		}
		void Borland.Vcl.IXMLNode.Resync()
		{
			this.Resync();
		}
		
		protected internal new void SetAttributeNS([System.Runtime.InteropServices.In] String AttrName, [System.Runtime.InteropServices.In] String NamespaceURI, [System.Runtime.InteropServices.In] [Borland.Vcl.OleVariant] System.Object Value)
		{
			base.SetAttributeNS(AttrName, NamespaceURI, Value);
		}
		
		void Borland.Vcl.IXMLNode.SetAttributeNS(String AttrName, String NamespaceURI, [Borland.Vcl.OleVariant] System.Object Value)
		{
			this.SetAttributeNS(AttrName, NamespaceURI, Value);
		}
		
		/// <summary>
		/// The string overload writes its result back through the ref parameter that base fills.
		/// </summary>
		protected internal new void TransformNode([System.Runtime.InteropServices.In] Borland.Vcl.IXMLNode stylesheet, ref String output)
		{
			base.TransformNode(stylesheet, ref output);
		}
		
		/// <summary>
		/// This IXMLDocument overload calls base directly, so it skips the hiding member that the
		/// string overload uses.
		/// </summary>
		void Borland.Vcl.IXMLNode.TransformNode([System.Runtime.InteropServices.In] Borland.Vcl.IXMLNode stylesheet, [System.Runtime.InteropServices.In] Borland.Vcl.IXMLDocument output)
		{
			base.TransformNode(stylesheet, output);
		}
		#endregion
	}
	
	[Borland.Delphi.TUnitNameAttribute("TemplateXml")]
	public partial class TXMLUserChangesType : Borland.Vcl.TXMLNode, IXMLUserChangesType, Borland.Vcl.IXMLNode
	{
		#region IXMLUserChangesType Members
		
		/// <summary>
		/// The getter parses the text of the "date" child with MDStringToDate, and the setter
		/// stores MDDateToString of the value. Only the date child changes, so writing Date leaves
		/// the "time" text alone even though both hold a TDateTime.
		/// </summary>
		Borland.Delphi.TDateTime IXMLUserChangesType.Date
		{ get { return TemplateXml.Units.TemplateXml.MDStringToDate(this.ChildNodes.GetNode(Borland.Vcl.OleVariantHelper.op_Implicit("date")).GetText()); } set { this.ChildNodes.GetNode(Borland.Vcl.OleVariantHelper.op_Implicit("date")).SetNodeValue(Borland.Vcl.OleVariantHelper.op_Implicit(TemplateXml.Units.TemplateXml.MDDateToString(value))); } }
		
		/// <summary>
		/// Same as Date but on the "time" child, through MDStringToTime and MDTimeToString. Reading
		/// a full value needs both properties, each converted by its own helper.
		/// </summary>
		Borland.Delphi.TDateTime IXMLUserChangesType.Time
		{ get { return TemplateXml.Units.TemplateXml.MDStringToTime(this.ChildNodes.GetNode(Borland.Vcl.OleVariantHelper.op_Implicit("time")).GetText()); } set { this.ChildNodes.GetNode(Borland.Vcl.OleVariantHelper.op_Implicit("time")).SetNodeValue(Borland.Vcl.OleVariantHelper.op_Implicit(TemplateXml.Units.TemplateXml.MDTimeToString(value))); } }
		#endregion
		
		/// <summary>
		/// Runs the TemplateXml.Units.TemplateXml class constructor before the Date and Time
		/// accessors call its MD conversion helpers.
		/// </summary>
		static TXMLUserChangesType()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TemplateXml.Units.TemplateXml).TypeHandle);
		}
		/// <summary>
		/// Unlike TXMLTemplateType, this class has no AfterConstruction override and registers no
		/// child classes. Its date and time children are therefore read only as text.
		/// </summary>
		public TXMLUserChangesType([System.Runtime.InteropServices.In] Borland.Vcl.IDOMNode ADOMNode, [System.Runtime.InteropServices.In] Borland.Vcl.TXMLNode AParentNode, [System.Runtime.InteropServices.In] Borland.Vcl.TXMLDocument OwnerDoc) : base(ADOMNode, AParentNode, OwnerDoc)
		{
		}
		#region Methods Overrides
		
		/// <summary>
		/// Forwards the host node and Unnamed to base, exactly as the hosted constructor of
		/// TXMLTemplateType does.
		/// </summary>
		[Borland.Delphi.TIdentifierAttribute("CreateHosted")]
		public TXMLUserChangesType(Borland.Vcl.TXMLNode HostNode, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue(Borland.Vcl.TXMLNode.__n067d0dea821bcc8cf9e4e63a.Default)] Borland.Vcl.TXMLNode.__n067d0dea821bcc8cf9e4e63a Unnamed) : base(HostNode, Unnamed)
		{
		}
		/// <summary>
		/// Hides the base GetAttribute and only calls it, so results match calls made through a
		/// TXMLNode reference.
		/// </summary>
		[return: Borland.Vcl.OleVariant]
		protected internal new System.Object GetAttribute([System.Runtime.InteropServices.In] String AttrName)
		{
			object result = base.GetAttribute(AttrName);
			return result;
		}
		
		/// <summary>
		/// this.GetAttribute binds to the hiding member in this class, so the interface call ends
		/// at base without recursing.
		/// </summary>
		[return: Borland.Vcl.OleVariant]
		System.Object Borland.Vcl.IXMLNode.GetAttribute(String AttrName)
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
		protected internal new Borland.Vcl.IXMLNodeList GetChildNodes()
		{
			return base.GetChildNodes();
		}
		Borland.Vcl.IXMLNodeList Borland.Vcl.IXMLNode.GetChildNodes()
		{
			return this.GetChildNodes();
		}
		
		/// <summary>
		/// IndexOrName is forwarded untouched. Read the date and time through the typed properties
		/// instead, so that they get converted.
		/// </summary>
		[return: Borland.Vcl.OleVariant]
		protected internal new System.Object GetChildValue([System.Runtime.InteropServices.In] [Borland.Vcl.OleVariant] System.Object IndexOrName)
		{
			object result = base.GetChildValue(IndexOrName);
			return result;
		}
		
		[return: Borland.Vcl.OleVariant]
		System.Object Borland.Vcl.IXMLNode.GetChildValue([Borland.Vcl.OleVariant] System.Object IndexOrName)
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
		protected internal new String GetLocalName()
		{
			string result = base.GetLocalName();
			return result;
		}
		String Borland.Vcl.IXMLNode.GetLocalName()
		{
			return this.GetLocalName();
		}
		protected internal new String GetNamespaceURI()
		{
			string result = base.GetNamespaceURI();
			return result;
		}
		String Borland.Vcl.IXMLNode.GetNamespaceURI()
		{
			return this.GetNamespaceURI();
		}
		protected internal new String GetNodeName()
		{
			string result = base.GetNodeName();
			return result;
		}
		String Borland.Vcl.IXMLNode.GetNodeName()
		{
			return this.GetNodeName();
		}
		/// <summary>
		/// Node type comes from base unchanged.
		/// </summary>
		protected internal new Borland.Vcl.TNodeType GetNodeType()
		{
			return base.GetNodeType();
		}
		Borland.Vcl.TNodeType Borland.Vcl.IXMLNode.GetNodeType()
		{
			return this.GetNodeType();
		}
		
		[return: Borland.Vcl.OleVariant]
		protected internal new System.Object GetNodeValue()
		{
			object result = base.GetNodeValue();
			return result;
		}
		
		[return: Borland.Vcl.OleVariant]
		System.Object Borland.Vcl.IXMLNode.GetNodeValue()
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
		protected internal new String GetPrefix()
		{
			string result = base.GetPrefix();
			return result;
		}
		String Borland.Vcl.IXMLNode.GetPrefix()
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
		/// Returns this element's own text, not the date or time child text that the typed
		/// properties convert.
		/// </summary>
		protected internal new String GetText()
		{
			string result = base.GetText();
			return result;
		}
		String Borland.Vcl.IXMLNode.GetText()
		{
			return this.GetText();
		}
		protected internal new String GetXML()
		{
			string result = base.GetXML();
			return result;
		}
		String Borland.Vcl.IXMLNode.GetXML()
		{
			return this.GetXML();
		}
		
		/// <summary>
		/// Attribute values pass to base with no conversion or checks added here.
		/// </summary>
		protected internal new void SetAttribute([System.Runtime.InteropServices.In] String AttrName, [System.Runtime.InteropServices.In] [Borland.Vcl.OleVariant] System.Object Value)
		{
			base.SetAttribute(AttrName, Value);
		}
		
		void Borland.Vcl.IXMLNode.SetAttribute(String AttrName, [Borland.Vcl.OleVariant] System.Object Value)
		{
			this.SetAttribute(AttrName, Value);
		}
		
		protected internal new void SetChildValue([System.Runtime.InteropServices.In] [Borland.Vcl.OleVariant] System.Object IndexOrName, [System.Runtime.InteropServices.In] [Borland.Vcl.OleVariant] System.Object Value)
		{
			base.SetChildValue(IndexOrName, Value);
		}
		
		void Borland.Vcl.IXMLNode.SetChildValue([Borland.Vcl.OleVariant] System.Object IndexOrName, [Borland.Vcl.OleVariant] System.Object Value)
		{
			this.SetChildValue(IndexOrName, Value);
		}
		
		protected internal new void SetNodeValue([System.Runtime.InteropServices.In] [Borland.Vcl.OleVariant] System.Object Value)
		{
			base.SetNodeValue(Value);
		}
		
		void Borland.Vcl.IXMLNode.SetNodeValue([Borland.Vcl.OleVariant] System.Object Value)
		{
			this.SetNodeValue(Value);
		}
		protected internal new void SetReadOnly([System.Runtime.InteropServices.In] bool Value)
		{
			base.SetReadOnly(Value);
		}
		void Borland.Vcl.IXMLNode.SetReadOnly(bool Value)
		{
			this.SetReadOnly(Value);
		}
		protected internal new void SetText([System.Runtime.InteropServices.In] String Value)
		{
			base.SetText(Value);
		}
		void Borland.Vcl.IXMLNode.SetText(String Value)
		{
			this.SetText(Value);
		}
		
		/// <summary>
		/// Index is passed to base as given, including the declared default of -1.
		/// </summary>
		protected internal new Borland.Vcl.IXMLNode AddChild([System.Runtime.InteropServices.In] String TagName, [System.Runtime.InteropServices.DefaultParameterValue((-1))] [System.Runtime.InteropServices.In] System.Int32 Index)
		{
			return base.AddChild(TagName, Index);
		}
		
		Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.AddChild(String TagName, System.Int32 Index)
		{
			return this.AddChild(TagName, Index);
		}
		
		/// <summary>
		/// Calls base directly and has no hiding member, mirroring the same overload in
		/// TXMLTemplateType.
		/// </summary>
		Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.AddChild([System.Runtime.InteropServices.In] String TagName, [System.Runtime.InteropServices.In] String NamespaceURI, [System.Runtime.InteropServices.DefaultParameterValue(false)] [System.Runtime.InteropServices.In] bool GenPrefix, [System.Runtime.InteropServices.DefaultParameterValue((-1))] [System.Runtime.InteropServices.In] System.Int32 Index)
		{
			return base.AddChild(TagName, NamespaceURI, GenPrefix, Index);
		}
		protected internal new Borland.Vcl.IXMLNode CloneNode(bool Deep)
		{
			return base.CloneNode(Deep);
		}
		Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.CloneNode(bool Deep)
		{
			return this.CloneNode(Deep);
		}
		
		protected internal new void DeclareNamespace([System.Runtime.InteropServices.In] String Prefix, [System.Runtime.InteropServices.In] String URI)
		{
			base.DeclareNamespace(Prefix, URI);
		}
		
		void Borland.Vcl.IXMLNode.DeclareNamespace(String Prefix, String URI)
		{
			this.DeclareNamespace(Prefix, URI);
		}
		
		protected internal new String FindNamespaceURI([System.Runtime.InteropServices.In] String TagOrPrefix)
		{
			string result = base.FindNamespaceURI(TagOrPrefix);
			return result;
		}
		
		String Borland.Vcl.IXMLNode.FindNamespaceURI(String TagOrPrefix)
		{
			return this.FindNamespaceURI(TagOrPrefix);
		}
		
		protected internal new Borland.Vcl.IXMLNode FindNamespaceDecl([System.Runtime.InteropServices.In] String NamespaceURI)
		{
			return base.FindNamespaceDecl(NamespaceURI);
		}
		
		Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.FindNamespaceDecl(String NamespaceURI)
		{
			return this.FindNamespaceDecl(NamespaceURI);
		}
		
		[return: Borland.Vcl.OleVariant]
		protected internal new System.Object GetAttributeNS([System.Runtime.InteropServices.In] String AttrName, [System.Runtime.InteropServices.In] String NamespaceURI)
		{
			object result = base.GetAttributeNS(AttrName, NamespaceURI);
			return result;
		}
		
		[return: Borland.Vcl.OleVariant]
		System.Object Borland.Vcl.IXMLNode.GetAttributeNS(String AttrName, String NamespaceURI)
		{
			return this.GetAttributeNS(AttrName, NamespaceURI);
		}
		
		protected internal new bool HasAttribute([System.Runtime.InteropServices.In] String Name)
		{
			return base.HasAttribute(Name);
		}
		
		bool Borland.Vcl.IXMLNode.HasAttribute(String Name)
		{
			return this.HasAttribute(Name);
		}
		
		/// <summary>
		/// Namespace-aware HasAttribute goes straight to base, as in TXMLTemplateType.
		/// </summary>
		bool Borland.Vcl.IXMLNode.HasAttribute([System.Runtime.InteropServices.In] String Name, [System.Runtime.InteropServices.In] String NamespaceURI)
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
		/// Resync only calls base.
		/// </summary>
		protected internal new void Resync()
		{
			base.Resync();
		}
		void Borland.Vcl.IXMLNode.Resync()
		{
			this.Resync();
		}
		
		protected internal new void SetAttributeNS([System.Runtime.InteropServices.In] String AttrName, [System.Runtime.InteropServices.In] String NamespaceURI, [System.Runtime.InteropServices.In] [Borland.Vcl.OleVariant] System.Object Value)
		{
			base.SetAttributeNS(AttrName, NamespaceURI, Value);
		}
		
		void Borland.Vcl.IXMLNode.SetAttributeNS(String AttrName, String NamespaceURI, [Borland.Vcl.OleVariant] System.Object Value)
		{
			this.SetAttributeNS(AttrName, NamespaceURI, Value);
		}
		
		/// <summary>
		/// Hands the stylesheet to base and gets the transformed text back through the ref string.
		/// </summary>
		protected internal new void TransformNode([System.Runtime.InteropServices.In] Borland.Vcl.IXMLNode stylesheet, ref String output)
		{
			base.TransformNode(stylesheet, ref output);
		}
		
		/// <summary>
		/// The IXMLDocument overload calls base directly, skipping the hiding member that the
		/// string overload uses.
		/// </summary>
		void Borland.Vcl.IXMLNode.TransformNode([System.Runtime.InteropServices.In] Borland.Vcl.IXMLNode stylesheet, [System.Runtime.InteropServices.In] Borland.Vcl.IXMLDocument output)
		{
			base.TransformNode(stylesheet, output);
		}
		#endregion
	}
}
