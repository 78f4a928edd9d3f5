/*
 * Wraps one key-ratio XML element. Each typed property works on one named child element: string
 * properties pass that child's text through unchanged, and the boolean and double properties
 * convert it to and from text. The "Names" and "Definitions" children are returned as their own
 * node interfaces, which depends on the classes registered for those names in AfterConstruction.
 * The rest of the class is IXMLNode plumbing. Each protected internal method forwards to the
 * TXMLNode base, and most explicit IXMLNode members forward to those wrappers.
 */
using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Borland.Vcl;
using KeyRatioXml.Units;

namespace KeyRatioXml
{
    [Borland.Delphi.TUnitName("KeyRatioXml")]
    public partial class TXMLKeyRatioType : TXMLNode, IXMLKeyRatioType, IXMLNode
    {	

        /// <summary>
        /// This and every other member of IXMLKeyRatioType is an explicit interface implementation,
        /// so callers reach it only through an IXMLKeyRatioType reference. The getter returns the
        /// text of the child named "Term" and the setter writes into that same child, so each
        /// property reads and writes one child element.
        /// </summary>
        string IXMLKeyRatioType.Term
        {
            get
            {
                return ChildNodes.GetNode("Term").GetText();
            }
            set
            {
                ChildNodes.GetNode("Term").SetNodeValue(value);
            }
        }
        string IXMLKeyRatioType.Name
        {
            get
            {
                return ChildNodes.GetNode("Name").GetText();
            }
            set
            {
                ChildNodes.GetNode("Name").SetNodeValue(value);
            }
        }
        /// <summary>
        /// There is no setter, so callers change names by working on the returned node. The cast
        /// relies on "Names" being registered to TXMLNamesType in AfterConstruction. A child node
        /// of any class that does not implement IXMLNamesType would make the cast throw
        /// InvalidCastException.
        /// </summary>
        IXMLNamesType IXMLKeyRatioType.Names
        {
            get
            {
                return (IXMLNamesType) ChildNodes.GetNode("Names");
            }
        }
        string IXMLKeyRatioType.Formula
        {
            get
            {
                return ChildNodes.GetNode("Formula").GetText();
            }
            set
            {
                ChildNodes.GetNode("Formula").SetNodeValue(value);
            }
        }
        string IXMLKeyRatioType.Units
        {
            get
            {
                return ChildNodes.GetNode("Units").GetText();
            }
            set
            {
                ChildNodes.GetNode("Units").SetNodeValue(value);
            }
        }
        /// <summary>
        /// The property name and the element name differ here: TypeOfUnit reads and writes the
        /// child element "Type", not "TypeOfUnit". Anyone searching the XML for this value must
        /// look for "Type".
        /// </summary>
        string IXMLKeyRatioType.TypeOfUnit
        {
            get
            {
                return ChildNodes.GetNode("Type").GetText();
            }
            set
            {
                ChildNodes.GetNode("Type").SetNodeValue(value);
            }
        }
        string IXMLKeyRatioType.Definition
        {
            get
            {
                return ChildNodes.GetNode("Definition").GetText();
            }
            set
            {
                ChildNodes.GetNode("Definition").SetNodeValue(value);
            }
        }
        /// <summary>
        /// Like Names, this is read-only and cast to its interface. It depends on "Definitions"
        /// being registered to TXMLDefinitionsType in AfterConstruction, or the cast throws
        /// InvalidCastException. It is a different child from the plain-text "Definition" element
        /// above.
        /// </summary>
        IXMLDefinitionsType IXMLKeyRatioType.Definitions
        {
            get
            {
                return (IXMLDefinitionsType) ChildNodes.GetNode("Definitions");
            }
        }
        string IXMLKeyRatioType.Meaning
        {
            get
            {
                return ChildNodes.GetNode("Meaning").GetText();
            }
            set
            {
                ChildNodes.GetNode("Meaning").SetNodeValue(value);
            }
        }
        string IXMLKeyRatioType.Comments
        {
            get
            {
                return ChildNodes.GetNode("Comments").GetText();
            }
            set
            {
                ChildNodes.GetNode("Comments").SetNodeValue(value);
            }
        }
        string IXMLKeyRatioType.OurComments
        {
            get
            {
                return ChildNodes.GetNode("OurComments").GetText();
            }
            set
            {
                ChildNodes.GetNode("OurComments").SetNodeValue(value);
            }
        }
        /// <summary>
        /// Defaults to true. The getter compares case-sensitively against exactly "False", so any
        /// other text reads as true. For example, "false", "FALSE", "0" and empty text all read as
        /// true.
        /// </summary>
        bool IXMLKeyRatioType.IncreasePositive
        {
            get
            {
                return ChildNodes.GetNode("IncreasePositive").GetText() != "False";
            }
            set
            {
                // The setter writes only the two exact spellings "True" and "False". A value
                // written here therefore always reads back as it was set.
                if (value)
                {
                    ChildNodes.GetNode("IncreasePositive").SetNodeValue("True");
                }
                else
                {
                    ChildNodes.GetNode("IncreasePositive").SetNodeValue("False");
                }
            }
        }
        string IXMLKeyRatioType.AltFormula
        {
            get
            {
                return ChildNodes.GetNode("AltFormula").GetText();
            }
            set
            {
                ChildNodes.GetNode("AltFormula").SetNodeValue(value);
            }
        }
        /// <summary>
        /// Uses the same rule as IncreasePositive: true unless the text is exactly "False". So "no"
        /// or empty text reads as true.
        /// </summary>
        bool IXMLKeyRatioType.HigherThanMedianPositive
        {
            get
            {
                return ChildNodes.GetNode("HigherThanMedianPositive").GetText() != "False";
            }
            set
            {
                if (value)
                {
                    ChildNodes.GetNode("HigherThanMedianPositive").SetNodeValue("True");
                }
                else
                {
                    ChildNodes.GetNode("HigherThanMedianPositive").SetNodeValue("False");
                }
            }
        }
        bool IXMLKeyRatioType.AlwaysReadOnly
        {
            get
            {
                // This is the opposite default from the two flags above. It is true only when the
                // text is exactly "True", so "true", "False", "1" or empty text all read as false.
                // If the comparison is changed, both directions must be checked against data
                // already stored.
                return ChildNodes.GetNode("AlwaysReadOnly").GetText() == "True";
            }
            set
            {
                if (value)
                {
                    ChildNodes.GetNode("AlwaysReadOnly").SetNodeValue("True");
                }
                else
                {
                    ChildNodes.GetNode("AlwaysReadOnly").SetNodeValue("False");
                }
            }
        }
        double IXMLKeyRatioType.DefaultValue
        {
            get
            {
                double Result;
                // Parsing uses the invariant culture, so the decimal separator is always '.'.
                // NumberStyles.Float allows surrounding white space, a sign, a decimal point and
                // an exponent, but not thousands separators. For example, "  2.5" parses as 2.5
                // and "1e3" as 1000, while "1,500" fails.
                bool Valid = double.TryParse(ChildNodes.GetNode("DefaultValue").GetText(), NumberStyles.Float, CultureInfo.InvariantCulture, out Result);
                if (!Valid)
                {
                    // If parsing fails, the getter returns 0 rather than throwing. For example,
                    // "abc" or "1,500" reads as 0. Callers cannot tell a stored 0 from unreadable
                    // text.
                    Result = 0d;
                }
                return Result;
            }
            set
            {
                // R writes the value in full, so any fraction is kept: 0.25 is written as
                // "0.25" and 2.5 as "2.5". The result is
                // left-padded with spaces to 20 characters, so 1500 becomes sixteen spaces
                // followed by "1500". A later read still parses it, because NumberStyles.Float
                // allows leading white space.
                string C = value.ToString("R", CultureInfo.InvariantCulture).PadLeft(20);
                ChildNodes.GetNode("DefaultValue").SetNodeValue(C);
            }
        }
        double IXMLKeyRatioType.Divider
        {
            get
            {
                double Result;
                // This is parsed with the same invariant, Float-style rules as DefaultValue. So "
                // 250" reads as 250 and "1,000" does not parse.
                bool Valid = double.TryParse(ChildNodes.GetNode("Divider").GetText(), NumberStyles.Float, CultureInfo.InvariantCulture, out Result);
                if (!Valid)
                {
                    // If parsing fails, the getter returns 1, not 0. For example, "n/a" reads as
                    // 1. This fallback differs from DefaultValue's 0.
                    Result = 1d;
                }
                return Result;
            }
            set
            {
                // Whole-number, 20-wide format (DefaultValue keeps its fraction). A fractional divider such as
                // 0.5 is written as "1" (round half away from zero), and 0.4 is written as "0".
                // That stored 0 then reads back as 0, not as the fallback 1, because it parses
                // successfully.
                string C = value.ToString("F0", CultureInfo.InvariantCulture).PadLeft(20);
                ChildNodes.GetNode("Divider").SetNodeValue(C);
            }
        }
        /// <summary>
        /// This is a plain text child like Formula and AltFormula. The getter and setter pass the
        /// string through unchanged, with no parsing or validation.
        /// </summary>
        string IXMLKeyRatioType.AverageFormula
        {
            get
            {
                return ChildNodes.GetNode("AverageFormula").GetText();
            }
            set
            {
                ChildNodes.GetNode("AverageFormula").SetNodeValue(value);
            }
        }
        /// <summary>
        /// Registers the classes that the child lookups for "Definitions" and "Names" produce. The
        /// casts in the Definitions and Names getters depend on this. The registrations are made
        /// before base.AfterConstruction runs.
        /// </summary>
        public override void AfterConstruction()
        {
            RegisterChildNode("Definitions", TXMLDefinitionsType.MetaTXMLDefinitionsType.Instance, "");
            RegisterChildNode("Names", TXMLNamesType.MetaTXMLNamesType.Instance, "");
            base.AfterConstruction();
        }
        /// <summary>
        /// Forces the type initializer of Units.KeyRatioXml to run before this class is first used.
        /// RunClassConstructor has no effect if that initializer has already run.
        /// </summary>
        static TXMLKeyRatioType()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Units.KeyRatioXml).TypeHandle);
        }
        /// <summary>
        /// Wraps an existing DOM node. The node, its parent wrapper and the owning document are
        /// passed unchanged to the TXMLNode constructor, which does all the setup.
        /// </summary>
        public TXMLKeyRatioType([In] IDOMNode ADOMNode, [In] TXMLNode AParentNode, [In] TXMLDocument OwnerDoc) : base(ADOMNode, AParentNode, OwnerDoc)
        {}
        /// <summary>
        /// The hosted form is passed straight to the base constructor with HostNode and Marker. The
        /// Marker parameter defaults to the default value of its type, so callers may leave it out.
        /// </summary>
        [Borland.Delphi.TIdentifier("CreateHosted")]
        public TXMLKeyRatioType(TXMLNode HostNode, [In, DefaultParameterValue(default(TXMLNode.__n067d0dea821bcc8cf9e4e63a))] TXMLNode.__n067d0dea821bcc8cf9e4e63a Marker) : base(HostNode, Marker)
        {	}
        /// <summary>
        /// This pattern repeats through the rest of the class. A protected internal method calls
        /// the matching TXMLNode base member, and the explicit IXMLNode member calls that wrapper.
        /// A call through IXMLNode goes interface method, then wrapper, then base. The wrapper
        /// hides rather than overrides the base member, which is why calls through the interface
        /// are routed through it.
        /// </summary>
        [return: OleVariant]
        protected internal object GetAttribute([In] string AttrName)
        {
            return base.GetAttribute(AttrName);
        }
        object IXMLNode.GetAttribute(string AttrName)
        {
            return GetAttribute(AttrName);
        }
        protected internal IXMLNodeList GetAttributeNodes()
        {
            return base.GetAttributeNodes();
        }
        IXMLNodeList IXMLNode.GetAttributeNodes()
        {
            return GetAttributeNodes();
        }
        protected internal IXMLNodeList GetChildNodes()
        {
            return base.GetChildNodes();
        }
        IXMLNodeList IXMLNode.GetChildNodes()
        {
            return GetChildNodes();
        }
        /// <summary>
        /// IndexOrName is passed through as an object, so it can be either a position or a child
        /// name. The base method decides how to interpret it.
        /// </summary>
        [return: OleVariant]
        protected internal object GetChildValue([In, OleVariant] object IndexOrName)
        {
            return base.GetChildValue(IndexOrName);
        }
        object IXMLNode.GetChildValue(object IndexOrName)
        {
            return GetChildValue(IndexOrName);
        }
        protected internal IXMLNodeCollection GetCollection()
        {
            return base.GetCollection();
        }
        IXMLNodeCollection IXMLNode.GetCollection()
        {
            return GetCollection();
        }
        protected internal IDOMNode GetDOMNode()
        {
            return base.GetDOMNode();
        }
        IDOMNode IXMLNode.GetDOMNode()
        {
            return GetDOMNode();
        }
        protected internal bool GetHasChildNodes()
        {
            return base.GetHasChildNodes();
        }
        bool IXMLNode.GetHasChildNodes()
        {
            return GetHasChildNodes();
        }
        protected internal bool GetIsTextElement()
        {
            return base.GetIsTextElement();
        }
        bool IXMLNode.GetIsTextElement()
        {
            return GetIsTextElement();
        }
        protected internal string GetLocalName()
        {
            return base.GetLocalName();
        }
        string IXMLNode.GetLocalName()
        {
            return GetLocalName();
        }
        protected internal string GetNamespaceURI()
        {
            return base.GetNamespaceURI();
        }
        string IXMLNode.GetNamespaceURI()
        {
            return GetNamespaceURI();
        }
        protected internal string GetNodeName()
        {
            return base.GetNodeName();
        }
        string IXMLNode.GetNodeName()
        {
            return GetNodeName();
        }
        protected internal TNodeType GetNodeType()
        {
            return base.GetNodeType();
        }
        TNodeType IXMLNode.GetNodeType()
        {
            return GetNodeType();
        }
        [return: OleVariant]
        protected internal object GetNodeValue()
        {
            return base.GetNodeValue();
        }
        object IXMLNode.GetNodeValue()
        {
            return GetNodeValue();
        }
        protected internal IXMLDocument GetOwnerDocument()
        {
            return base.GetOwnerDocument();
        }
        IXMLDocument IXMLNode.GetOwnerDocument()
        {
            return GetOwnerDocument();
        }
        protected internal IXMLNode GetParentNode()
        {
            return base.GetParentNode();
        }
        IXMLNode IXMLNode.GetParentNode()
        {
            return GetParentNode();
        }
        protected internal string GetPrefix()
        {
            return base.GetPrefix();
        }
        string IXMLNode.GetPrefix()
        {
            return GetPrefix();
        }
        protected internal bool GetReadOnly()
        {
            return base.GetReadOnly();
        }
        bool IXMLNode.GetReadOnly()
        {
            return GetReadOnly();
        }
        /// <summary>
        /// This returns the text of this key-ratio element itself, not of any child. It is not the
        /// same lookup as the property getters above, which each read the text of a named child
        /// through ChildNodes.
        /// </summary>
        protected internal string GetText()
        {
            return base.GetText();
        }
        string IXMLNode.GetText()
        {
            return GetText();
        }
        protected internal string GetXML()
        {
            return base.GetXML();
        }
        string IXMLNode.GetXML()
        {
            return GetXML();
        }
        protected internal void SetAttribute([In] string AttrName, [In, OleVariant] object Value)
        {
            base.SetAttribute(AttrName, Value);
        }
        void IXMLNode.SetAttribute(string AttrName, object Value)
        {
            SetAttribute(AttrName, Value);
        }
        /// <summary>
        /// This is the IXMLNode path for writing one child's value by index or name. The typed
        /// setters above go through ChildNodes.GetNode and SetNodeValue instead of this method.
        /// </summary>
        protected internal void SetChildValue([In, OleVariant] object IndexOrName, [In, OleVariant] object Value)
        {
            base.SetChildValue(IndexOrName, Value);
        }
        void IXMLNode.SetChildValue(object IndexOrName, object Value)
        {
            SetChildValue(IndexOrName, Value);
        }
        protected internal void SetNodeValue([In, OleVariant] object Value)
        {
            base.SetNodeValue(Value);
        }
        void IXMLNode.SetNodeValue(object Value)
        {
            SetNodeValue(Value);
        }
        protected internal void SetReadOnly([In] bool Value)
        {
            base.SetReadOnly(Value);
        }
        void IXMLNode.SetReadOnly(bool Value)
        {
            SetReadOnly(Value);
        }
        protected internal void SetText([In] string Value)
        {
            base.SetText(Value);
        }
        void IXMLNode.SetText(string Value)
        {
            SetText(Value);
        }
        /// <summary>
        /// Index defaults to -1. The value is forwarded to the base unchanged, so how -1 places the
        /// new child is decided there.
        /// </summary>
        protected internal IXMLNode AddChild([In] string TagName, [In, DefaultParameterValue(-1)] int Index)
        {
            return base.AddChild(TagName, Index);
        }
        IXMLNode IXMLNode.AddChild(string TagName, int Index)
        {
            return AddChild(TagName, Index);
        }
        /// <summary>
        /// Unlike most IXMLNode members here, this namespace-aware overload calls the base
        /// directly. There is no protected internal wrapper for it. GenPrefix defaults to false and
        /// Index to -1.
        /// </summary>
        IXMLNode IXMLNode.AddChild([In] string TagName, [In] string NamespaceURI, [In, DefaultParameterValue(false)] bool GenPrefix, [In, DefaultParameterValue(-1)] int Index)
        {
            return base.AddChild(TagName, NamespaceURI, GenPrefix, Index);
        }
        protected internal IXMLNode CloneNode([In] bool Deep)
        {
            return base.CloneNode(Deep);
        }
        IXMLNode IXMLNode.CloneNode(bool Deep)
        {
            return CloneNode(Deep);
        }
        protected internal void DeclareNamespace([In] string Prefix, [In] string URI)
        {
            base.DeclareNamespace(Prefix, URI);
        }
        void IXMLNode.DeclareNamespace(string Prefix, string URI)
        {
            DeclareNamespace(Prefix, URI);
        }
        protected internal string FindNamespaceURI([In] string TagOrPrefix)
        {
            return base.FindNamespaceURI(TagOrPrefix);
        }
        string IXMLNode.FindNamespaceURI(string TagOrPrefix)
        {
            return FindNamespaceURI(TagOrPrefix);
        }
        protected internal IXMLNode FindNamespaceDecl([In] string NamespaceURI)
        {
            return base.FindNamespaceDecl(NamespaceURI);
        }
        IXMLNode IXMLNode.FindNamespaceDecl(string NamespaceURI)
        {
            return FindNamespaceDecl(NamespaceURI);
        }
        [return: OleVariant]
        protected internal object GetAttributeNS([In] string AttrName, [In] string NamespaceURI)
        {
            return base.GetAttributeNS(AttrName, NamespaceURI);
        }
        object IXMLNode.GetAttributeNS(string AttrName, string NamespaceURI)
        {
            return GetAttributeNS(AttrName, NamespaceURI);
        }
        protected internal bool HasAttribute([In] string Name)
        {
            return base.HasAttribute(Name);
        }
        bool IXMLNode.HasAttribute(string Name)
        {
            return HasAttribute(Name);
        }
        /// <summary>
        /// The namespace-aware overload also goes straight to the base. Only the single-name
        /// HasAttribute has a protected internal wrapper.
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
            return NextSibling();
        }
        protected internal void Normalize()
        {
            base.Normalize();
        }
        void IXMLNode.Normalize()
        {
            Normalize();
        }
        protected internal IXMLNode PreviousSibling()
        {
            return base.PreviousSibling();
        }
        IXMLNode IXMLNode.PreviousSibling()
        {
            return PreviousSibling();
        }
        protected internal void Resync()
        {
            base.Resync();
        }
        void IXMLNode.Resync()
        {
            Resync();
        }
        protected internal void SetAttributeNS([In] string AttrName, [In] string NamespaceURI, [In, OleVariant] object Value)
        {
            base.SetAttributeNS(AttrName, NamespaceURI, Value);
        }
        void IXMLNode.SetAttributeNS(string AttrName, string NamespaceURI, object Value)
        {
            SetAttributeNS(AttrName, NamespaceURI, Value);
        }
        /// <summary>
        /// This overload returns the transformation result through the ref string output. The
        /// IXMLNode overload below writes into an IXMLDocument instead.
        /// </summary>
        protected internal void TransformNode([In] IXMLNode stylesheet, ref string output)
        {
            base.TransformNode(stylesheet, ref output);
        }
        /// <summary>
        /// This overload does not use the protected wrapper above. It calls the base overload that
        /// takes a document, because the wrapper accepts only a string output.
        /// </summary>
        void IXMLNode.TransformNode([In] IXMLNode stylesheet, [In] IXMLDocument output)
        {
            base.TransformNode(stylesheet, output);
        }
    }
}
