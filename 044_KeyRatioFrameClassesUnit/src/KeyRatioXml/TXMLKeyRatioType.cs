using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Borland.Vcl;
using KeyRatioXml.Units;

namespace KeyRatioXml
{
    /// <summary>
    /// Typed wrapper over one KeyRatio element. Each property reads or writes the text of a named
    /// child element. A getter passes the child name to ChildNodes.GetNode, so the element name is
    /// the contract with the file; renaming a property is fine but renaming the string breaks
    /// existing files.
    /// </summary>
    [Borland.Delphi.TUnitName("KeyRatioXml")]
    public partial class TXMLKeyRatioType : TXMLNode, IXMLKeyRatioType, IXMLNode
    {	

        string IXMLKeyRatioType.Term
        {
            get
            {
                string Result = ChildNodes.GetNode("Term").GetText();
                return Result;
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
                string Result = ChildNodes.GetNode("Name").GetText();
                return Result;
            }
            set
            {
                ChildNodes.GetNode("Name").SetNodeValue(value);
            }
        }
        IXMLNamesType IXMLKeyRatioType.Names
        {
            get
            {
                // The cast depends on "Names" being registered in AfterConstruction, so the node
                // is created with the Names node type.
                IXMLNamesType Result = (IXMLNamesType) ChildNodes.GetNode("Names");
                return Result;
            }
        }
        string IXMLKeyRatioType.Formula
        {
            get
            {
                string Result = ChildNodes.GetNode("Formula").GetText();
                return Result;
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
                string Result = ChildNodes.GetNode("Units").GetText();
                return Result;
            }
            set
            {
                ChildNodes.GetNode("Units").SetNodeValue(value);
            }
        }
        string IXMLKeyRatioType.TypeOfUnit
        {
            get
            {
                // The TypeOfUnit property is stored under the element name "Type", not
                // "TypeOfUnit".
                string Result = ChildNodes.GetNode("Type").GetText();
                return Result;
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
                string Result = ChildNodes.GetNode("Definition").GetText();
                return Result;
            }
            set
            {
                ChildNodes.GetNode("Definition").SetNodeValue(value);
            }
        }
        IXMLDefinitionsType IXMLKeyRatioType.Definitions
        {
            get
            {
                // Like Names, this cast relies on the registration in AfterConstruction for
                // "Definitions".
                IXMLDefinitionsType Result = (IXMLDefinitionsType) ChildNodes.GetNode("Definitions");
                return Result;
            }
        }
        string IXMLKeyRatioType.Meaning
        {
            get
            {
                string Result = ChildNodes.GetNode("Meaning").GetText();
                return Result;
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
                string Result = ChildNodes.GetNode("Comments").GetText();
                return Result;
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
                string Result = ChildNodes.GetNode("OurComments").GetText();
                return Result;
            }
            set
            {
                ChildNodes.GetNode("OurComments").SetNodeValue(value);
            }
        }
        bool IXMLKeyRatioType.IncreasePositive
        {
            get
            {
                // Reads as true unless the text is exactly "False". An absent node, empty text,
                // "false" or "0" all count as true. AlwaysReadOnly uses the opposite default.
                bool Result = ChildNodes.GetNode("IncreasePositive").GetText() != "False";
                return Result;
            }
            set
            {
                // Always writes the capitalised "True" or "False", the only spellings the getters
                // compare against.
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
                string Result = ChildNodes.GetNode("AltFormula").GetText();
                return Result;
            }
            set
            {
                ChildNodes.GetNode("AltFormula").SetNodeValue(value);
            }
        }
        bool IXMLKeyRatioType.HigherThanMedianPositive
        {
            get
            {
                // Same rule as IncreasePositive: only the exact text "False" gives false, so a
                // missing flag means a higher-than-median value is treated as good.
                bool Result = ChildNodes.GetNode("HigherThanMedianPositive").GetText() != "False";
                return Result;
            }
            set
            {
                // Writes "True" or "False", matching the exact comparison in the getter.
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
                // Unlike the other two flags, this one is true only for the exact text "True". A
                // missing node, empty text or "true" in lower case all read as false.
                bool Result = ChildNodes.GetNode("AlwaysReadOnly").GetText() == "True";
                return Result;
            }
            set
            {
                // Writes "True" or "False". The getter accepts only the exact text "True" as true.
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
                // Parsing uses the invariant culture so "1.5" reads the same under any regional
                // setting. A comma decimal such as "1,5" fails the parse and falls back to 0.
                bool Valid = double.TryParse(ChildNodes.GetNode("DefaultValue").GetText(), NumberStyles.Float, CultureInfo.InvariantCulture, out Result);
                // A missing, empty or non-numeric DefaultValue reads as 0 rather than throwing.
                if (!Valid)
                {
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
                bool Valid = double.TryParse(ChildNodes.GetNode("Divider").GetText(), NumberStyles.Float, CultureInfo.InvariantCulture, out Result);
                // A missing, empty or non-numeric Divider reads as 1. Dividing by 1 leaves a value
                // unchanged, so the fallback does not scale anything.
                if (!Valid)
                {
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
        string IXMLKeyRatioType.AverageFormula
        {
            get
            {
                string Result = ChildNodes.GetNode("AverageFormula").GetText();
                return Result;
            }
            set
            {
                ChildNodes.GetNode("AverageFormula").SetNodeValue(value);
            }
        }
        /// <summary>
        /// Registering these two children before the base call makes GetNode build them with their
        /// own node types, which the casts in the Names and Definitions getters rely on. Other
        /// children stay plain text nodes.
        /// </summary>
        public override void AfterConstruction()
        {
            RegisterChildNode("Definitions", TXMLDefinitionsType.MetaTXMLDefinitionsType.Instance, "");
            RegisterChildNode("Names", TXMLNamesType.MetaTXMLNamesType.Instance, "");
            base.AfterConstruction();
        }
        static TXMLKeyRatioType()
        {
            // Runs the static constructor of the unit class first, so whatever that unit sets up
            // exists before any node of this type is used.
            RuntimeHelpers.RunClassConstructor(typeof(Units.KeyRatioXml).TypeHandle);
        }
        /// <summary>
        /// Wraps an existing DOM node. The parent and owner document passed in here are handed
        /// straight to the base.
        /// </summary>
        public TXMLKeyRatioType([In] IDOMNode ADOMNode, [In] TXMLNode AParentNode, [In] TXMLDocument OwnerDoc) : base(ADOMNode, AParentNode, OwnerDoc)
        {}
        /// <summary>
        /// Exposed under the identifier CreateHosted. It builds the node on top of a host node
        /// rather than on a DOM node of its own.
        /// </summary>
        [Borland.Delphi.TIdentifier("CreateHosted")]
        public TXMLKeyRatioType(TXMLNode HostNode, [In, DefaultParameterValue(default(TXMLNode.__n067d0dea821bcc8cf9e4e63a))] TXMLNode.__n067d0dea821bcc8cf9e4e63a Marker) : base(HostNode, Marker)
        {	}
        /// <summary>
        /// From here on, each member forwards to the TXMLNode base. The protected internal method
        /// and the explicit IXMLNode member pair up, so the interface reaches the base behaviour
        /// through this class.
        /// </summary>
        [return: OleVariant]
        protected internal object GetAttribute([In] string AttrName)
        {
            object Result = base.GetAttribute(AttrName);
            return Result;
        }
        object IXMLNode.GetAttribute(string AttrName)
        {
            return GetAttribute(AttrName);
        }
        protected internal IXMLNodeList GetAttributeNodes()
        {
            IXMLNodeList Result = base.GetAttributeNodes();
            return Result;
        }
        IXMLNodeList IXMLNode.GetAttributeNodes()
        {
            return GetAttributeNodes();
        }
        protected internal IXMLNodeList GetChildNodes()
        {
            IXMLNodeList Result = base.GetChildNodes();
            return Result;
        }
        IXMLNodeList IXMLNode.GetChildNodes()
        {
            return GetChildNodes();
        }
        [return: OleVariant]
        protected internal object GetChildValue([In, OleVariant] object IndexOrName)
        {
            object Result = base.GetChildValue(IndexOrName);
            return Result;
        }
        object IXMLNode.GetChildValue(object IndexOrName)
        {
            return GetChildValue(IndexOrName);
        }
        protected internal IXMLNodeCollection GetCollection()
        {
            IXMLNodeCollection Result = base.GetCollection();
            return Result;
        }
        IXMLNodeCollection IXMLNode.GetCollection()
        {
            return GetCollection();
        }
        protected internal IDOMNode GetDOMNode()
        {
            IDOMNode Result = base.GetDOMNode();
            return Result;
        }
        IDOMNode IXMLNode.GetDOMNode()
        {
            return GetDOMNode();
        }
        protected internal bool GetHasChildNodes()
        {
            bool Result = base.GetHasChildNodes();
            return Result;
        }
        bool IXMLNode.GetHasChildNodes()
        {
            return GetHasChildNodes();
        }
        protected internal bool GetIsTextElement()
        {
            bool Result = base.GetIsTextElement();
            return Result;
        }
        bool IXMLNode.GetIsTextElement()
        {
            return GetIsTextElement();
        }
        protected internal string GetLocalName()
        {
            string Result = base.GetLocalName();
            return Result;
        }
        string IXMLNode.GetLocalName()
        {
            return GetLocalName();
        }
        protected internal string GetNamespaceURI()
        {
            string Result = base.GetNamespaceURI();
            return Result;
        }
        string IXMLNode.GetNamespaceURI()
        {
            return GetNamespaceURI();
        }
        protected internal string GetNodeName()
        {
            string Result = base.GetNodeName();
            return Result;
        }
        string IXMLNode.GetNodeName()
        {
            return GetNodeName();
        }
        protected internal TNodeType GetNodeType()
        {
            TNodeType Result = base.GetNodeType();
            return Result;
        }
        TNodeType IXMLNode.GetNodeType()
        {
            return GetNodeType();
        }
        [return: OleVariant]
        protected internal object GetNodeValue()
        {
            object Result = base.GetNodeValue();
            return Result;
        }
        object IXMLNode.GetNodeValue()
        {
            return GetNodeValue();
        }
        protected internal IXMLDocument GetOwnerDocument()
        {
            IXMLDocument Result = base.GetOwnerDocument();
            return Result;
        }
        IXMLDocument IXMLNode.GetOwnerDocument()
        {
            return GetOwnerDocument();
        }
        protected internal IXMLNode GetParentNode()
        {
            IXMLNode Result = base.GetParentNode();
            return Result;
        }
        IXMLNode IXMLNode.GetParentNode()
        {
            return GetParentNode();
        }
        protected internal string GetPrefix()
        {
            string Result = base.GetPrefix();
            return Result;
        }
        string IXMLNode.GetPrefix()
        {
            return GetPrefix();
        }
        protected internal bool GetReadOnly()
        {
            bool Result = base.GetReadOnly();
            return Result;
        }
        bool IXMLNode.GetReadOnly()
        {
            return GetReadOnly();
        }
        protected internal string GetText()
        {
            string Result = base.GetText();
            return Result;
        }
        string IXMLNode.GetText()
        {
            return GetText();
        }
        protected internal string GetXML()
        {
            string Result = base.GetXML();
            return Result;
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
        protected internal IXMLNode AddChild([In] string TagName, [In, DefaultParameterValue(-1)] int Index)
        {
            IXMLNode Result = base.AddChild(TagName, Index);
            return Result;
        }
        IXMLNode IXMLNode.AddChild(string TagName, int Index)
        {
            return AddChild(TagName, Index);
        }
        /// <summary>
        /// Only reachable through IXMLNode. It calls the base directly because there is no
        /// protected internal wrapper for the overload that takes a namespace.
        /// </summary>
        IXMLNode IXMLNode.AddChild([In] string TagName, [In] string NamespaceURI, [In, DefaultParameterValue(false)] bool GenPrefix, [In, DefaultParameterValue(-1)] int Index)
        {
            IXMLNode Result = base.AddChild(TagName, NamespaceURI, GenPrefix, Index);
            return Result;
        }
        protected internal IXMLNode CloneNode([In] bool Deep)
        {
            IXMLNode Result = base.CloneNode(Deep);
            return Result;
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
            string Result = base.FindNamespaceURI(TagOrPrefix);
            return Result;
        }
        string IXMLNode.FindNamespaceURI(string TagOrPrefix)
        {
            return FindNamespaceURI(TagOrPrefix);
        }
        protected internal IXMLNode FindNamespaceDecl([In] string NamespaceURI)
        {
            IXMLNode Result = base.FindNamespaceDecl(NamespaceURI);
            return Result;
        }
        IXMLNode IXMLNode.FindNamespaceDecl(string NamespaceURI)
        {
            return FindNamespaceDecl(NamespaceURI);
        }
        [return: OleVariant]
        protected internal object GetAttributeNS([In] string AttrName, [In] string NamespaceURI)
        {
            object Result = base.GetAttributeNS(AttrName, NamespaceURI);
            return Result;
        }
        object IXMLNode.GetAttributeNS(string AttrName, string NamespaceURI)
        {
            return GetAttributeNS(AttrName, NamespaceURI);
        }
        protected internal bool HasAttribute([In] string Name)
        {
            bool Result = base.HasAttribute(Name);
            return Result;
        }
        bool IXMLNode.HasAttribute(string Name)
        {
            return HasAttribute(Name);
        }
        /// <summary>
        /// Interface-only overload that calls the base directly, with no wrapper method.
        /// </summary>
        bool IXMLNode.HasAttribute([In] string Name, [In] string NamespaceURI)
        {
            bool Result = base.HasAttribute(Name, NamespaceURI);
            return Result;
        }
        protected internal IXMLNode NextSibling()
        {
            IXMLNode Result = base.NextSibling();
            return Result;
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
            IXMLNode Result = base.PreviousSibling();
            return Result;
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
        protected internal void TransformNode([In] IXMLNode stylesheet, ref string output)
        {
            base.TransformNode(stylesheet, ref output);
        }
        /// <summary>
        /// Interface-only overload that writes the result into a document instead of a string,
        /// calling the base directly.
        /// </summary>
        void IXMLNode.TransformNode([In] IXMLNode stylesheet, [In] IXMLDocument output)
        {
            base.TransformNode(stylesheet, output);
        }
    }
}
