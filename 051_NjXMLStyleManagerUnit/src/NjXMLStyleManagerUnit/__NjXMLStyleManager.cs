/*
 * Defines three style kinds that write style XML in the OpenOffice 2000 namespaces: table column
 * styles, graphic styles with a fixed set of drawing defaults, and page master styles with page
 * size, margins and an optional header and footer. Each class overrides the same TXMLStyle
 * members. The constructors set the name and base style. CreateCopy builds an instance of its own
 * class, or takes a supplied one, and passes it to base.CreateCopy. Assign copies fields from
 * another style, Equal compares class and stored values, and WriteXML appends elements under a
 * styles node. Lengths are held in millimetres: WriteXML divides them by 10 and appends cm, and
 * the page master's ReadXML multiplies centimetre values by 10.
 */
using System;
using System.ComponentModel;
using Borland.Delphi.Units;



using Borland.Vcl;
using static NjXMLStyleManagerUnit.Units.NjXMLStyleManagerUnit;

namespace NjXMLStyleManagerUnit
{
    public partial class TXMLColumnStyle : TXMLStyle
    {
        /// <summary>
        /// Column width in millimetres; WriteXML writes it divided by 10 as centimetres.
        /// </summary>
        internal double FWidth;
        /// <summary>
        /// Decides whether WriteXML adds the extra aws attribute; WriteXML handles only aws_Nothing
        /// and aws_AddTo.
        /// </summary>
        internal TAdjustWidthState FAdjustWidthState;

        /// <summary>
        /// Empty: a change of parent style leaves a column style's fields as they are.
        /// </summary>
        protected internal override void UpdateInheritance(TXMLStyle OldParentStyle, bool InheritAllFromBaseStyle)
        {
        }

        /// <summary>
        /// Builds a column style with an empty base style name, a width in millimetres and a
        /// width-adjust setting.
        /// </summary>
        public TXMLColumnStyle(
            string aStyle,
            double aWidth,
            TAdjustWidthState aAdjustWidthState)
            : base(aStyle,"")
        {
            FWidth = aWidth;
            FAdjustWidthState = aAdjustWidthState;
        }

        /// <summary>
        /// Sets only the name and base style; FWidth stays 0 and FAdjustWidthState stays at the
        /// enum's default until Assign or the setter changes them.
        /// </summary>
        public TXMLColumnStyle(
            string aStyle,
            string aBaseStyle)
            : base(aStyle, aBaseStyle)
        {
        }

        /// <summary>
        /// Uses NewCopy as the target when a caller passes one; otherwise it makes a new
        /// TXMLColumnStyle with the same name and base style. The two-argument constructor leaves
        /// the width at 0, so width and adjust setting reach the copy only through what
        /// base.CreateCopy does with it. The target object is returned, not base.CreateCopy's
        /// return value.
        /// </summary>
        public override TXMLStyle CreateCopy(
            TXMLStyle NewCopy = default(TXMLStyle)
            )
        {
            TXMLStyle NewCopyEx;
            if(NewCopy != null)
            {
                NewCopyEx = NewCopy;
            }
            else
            {
                NewCopyEx = new TXMLColumnStyle(
                FStyle,
                FBaseStyle
                );
            }

            base.CreateCopy(NewCopyEx);

            return NewCopyEx;
        }

        /// <summary>
        /// Copies the base fields first, then width and adjust setting. Source must be a
        /// TXMLColumnStyle: for any other class the as cast yields null and reading FWidth throws
        /// NullReferenceException after base.Assign has already run.
        /// </summary>
        public override void Assign(
            TXMLStyle Source
            )
        {
            base.Assign(Source);

            FWidth = (Source as TXMLColumnStyle).FWidth;
            FAdjustWidthState = (Source as TXMLColumnStyle).FAdjustWidthState;
        }

        /// <summary>
        /// Returns true only when aXMLStyle is a column style with the same width and adjust
        /// setting, and false for null. Style names are not compared, so two differently named
        /// columns of equal width match. Width uses exact double equality, so 25.0 and 25.000001
        /// differ.
        /// </summary>
        public override bool Equal(
            TXMLStyle aXMLStyle
            )
        {
            bool result = false;
            if ((aXMLStyle is TXMLColumnStyle) &&
            (FWidth == (aXMLStyle as TXMLColumnStyle).FWidth) &&
            (FAdjustWidthState == (aXMLStyle as TXMLColumnStyle).FAdjustWidthState))
            {
                result = true;
            }
            else
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Appends one style:style element of family table-column, with a style:properties child
        /// that holds the width. UseDefaults is not read. Example: FWidth 25 sends 2.5 to
        /// FloatToStrWithPoint with 2 as its second argument, and cm is appended to the result.
        /// </summary>
        public override void WriteXML(
            IXMLNode StylesNode,
            bool UseDefaults
            )
        {
            IXMLNode StyleElement = StylesNode.AddChild("style:style",
            "http://openoffice.org/2000/style", false, -1);

            StyleElement.SetAttributeNS("style:name", "http://openoffice.org/2000/style",
            FStyle);
            StyleElement.SetAttributeNS("style:family", "http://openoffice.org/2000/style",
            "table-column");

            IXMLNode StylePropertiesElement = StyleElement.AddChild("style:properties",
            "http://openoffice.org/2000/style", false, -1);

            StylePropertiesElement.SetAttributeNS(
                "style:column-width", "http://openoffice.org/2000/style",
                FloatToStrWithPoint(FWidth / 10, 2) + "cm");
            // aws_Nothing writes no extra attribute and aws_AddTo writes add-to in a namespace of
            // its own. Any other value throws, by which point the style element is already
            // attached to StylesNode.
            switch (FAdjustWidthState)
            {
                case TAdjustWidthState.aws_Nothing:
                // Do nothing and don't write the aws attribute
                break;
                case TAdjustWidthState.aws_AddTo:
                    {
                        StylePropertiesElement.SetAttributeNS(
                    "dordarex:aws", "http://www.dordarex.se",
                    "add-to");
                    }
                break;
                default:
                {
                    throw new Exception("TXMLColumnStyle.WriteXML: AdjustWidthState not implemented.");
                }
            }
        }

        #region Properties

        /// <summary>
        /// Read-only: the width changes only through the constructor, Assign or the internal field.
        /// Browsable(false) keeps it out of designer property lists.
        /// </summary>
        [Browsable(false)]
        public double Width
        {
            get
            {
                return FWidth;
            }
        }

        /// <summary>
        /// The setter accepts any enum value, but values other than aws_Nothing and aws_AddTo make
        /// WriteXML throw.
        /// </summary>
        [Browsable(false)]
        public TAdjustWidthState AdjustWidthState
        {
            get
            {
                return FAdjustWidthState;
            }
            set
            {
                FAdjustWidthState = value;
            }
        }
        #endregion Properties
    }
}

namespace NjXMLStyleManagerUnit
{
    /// <summary>
    /// A graphic style with no values of its own: every instance writes the same fixed property
    /// block, which differs only in its name, and any two graphic styles are Equal.
    /// </summary>
    public class TXMLGraphicStyle : TXMLStyle
    {
        /// <summary>
        /// Empty: graphic styles have no fields to inherit.
        /// </summary>
        protected internal override void UpdateInheritance(TXMLStyle OldParentStyle, bool InheritAllFromBaseStyle)
        {
        }

        /// <summary>
        /// Only passes the name and base style to TXMLStyle.
        /// </summary>
        public TXMLGraphicStyle(
            string aStyle,
            string aBaseStyle)
            : base(aStyle, aBaseStyle)
        {
        }

        /// <summary>
        /// Follows the same pattern as the other styles, except that it returns the value that
        /// base.CreateCopy returns.
        /// </summary>
        public override TXMLStyle CreateCopy(
            TXMLStyle NewCopy = default(TXMLStyle))
        {
            TXMLStyle result = default(TXMLStyle);
            if(NewCopy != null)
            {
                result = NewCopy;
            }
            else
            {
                result = new TXMLGraphicStyle(
                FStyle,
                FBaseStyle
                );
            }
            result = base.CreateCopy(result);
            return result;
        }

        /// <summary>
        /// This class has only base fields to copy, so no cast is made here, unlike the column and
        /// page master versions.
        /// </summary>
        public override void Assign(
            TXMLStyle Source
            )
        {
            base.Assign(Source);
        }

        /// <summary>
        /// Depends only on the class: true for every TXMLGraphicStyle, including one with a
        /// different name, and false for null or any other class.
        /// </summary>
        public override bool Equal(TXMLStyle aXMLStyle)
        {
            bool result = default(bool);
            result = (aXMLStyle is TXMLGraphicStyle);
            return result;
        }

        /// <summary>
        /// Reads nothing, so nothing from the file is kept for a graphic style.
        /// </summary>
        public override void ReadXML(
            IXMLNode StylePropertiesElement,
            string TagName
            )
        {
        }

        /// <summary>
        /// Writes a style:style of family graphics with a fixed set of positioning, clipping and
        /// colour-adjustment properties. Only style:name varies between instances, and UseDefaults
        /// is not read.
        /// </summary>
        public override void WriteXML(
            IXMLNode StylesNode,
            bool UseDefaults
        )
        {
            IXMLNode StyleElement = StylesNode.AddChild("style:style",
                "http://openoffice.org/2000/style", false, -1);
            StyleElement.SetAttributeNS("style:name", "http://openoffice.org/2000/style",
                FStyle);
            StyleElement.SetAttributeNS("style:family", "http://openoffice.org/2000/style",
                "graphics");
            IXMLNode StylePropertiesElement = StyleElement.AddChild("style:properties",
                "http://openoffice.org/2000/style", false, -1);
            // Default values copied from Draw
            StylePropertiesElement.SetAttributeNS("style:vertical-pos",
                "http://openoffice.org/2000/style", "top");
            StylePropertiesElement.SetAttributeNS("style:vertical-rel",
                "http://openoffice.org/2000/style", "baseline");
            StylePropertiesElement.SetAttributeNS("style:horizontal-pos",
                "http://openoffice.org/2000/style", "center");
            StylePropertiesElement.SetAttributeNS("style:horizontal-rel",
                "http://openoffice.org/2000/style", "paragraph");
            StylePropertiesElement.SetAttributeNS("style:mirror",
                "http://openoffice.org/2000/style", "none");
            StylePropertiesElement.SetAttributeNS("fo:clip",
                "http://www.w3.org/1999/XSL/Format", "rect(0cm 0cm 0cm 0cm)");
            StylePropertiesElement.SetAttributeNS("draw:luminance",
                "http://openoffice.org/2000/drawing", "0%");
            StylePropertiesElement.SetAttributeNS("draw:contrast",
                "http://openoffice.org/2000/drawing", "0%");
            StylePropertiesElement.SetAttributeNS("draw:red",
                "http://openoffice.org/2000/drawing", "0%");
            StylePropertiesElement.SetAttributeNS("draw:green",
                "http://openoffice.org/2000/drawing", "0%");
            StylePropertiesElement.SetAttributeNS("draw:blue",
                "http://openoffice.org/2000/drawing", "0%");
            StylePropertiesElement.SetAttributeNS("draw:gamma",
                "http://openoffice.org/2000/drawing", '1');
            StylePropertiesElement.SetAttributeNS("draw:color-inversion",
                "http://openoffice.org/2000/drawing", "false");
            StylePropertiesElement.SetAttributeNS("draw:transparency",
                "http://openoffice.org/2000/drawing", "-100%");
            StylePropertiesElement.SetAttributeNS("draw:color-mode",
                "http://openoffice.org/2000/drawing", "standard");
        }
    }
}


namespace NjXMLStyleManagerUnit
{
    /// <summary>
    /// Page layout style: page size and margins in millimetres, plus header and footer heights that
    /// are written only when the matching Using flag is set.
    /// </summary>
    public class TXMLPageMasterStyle : TXMLStyle
    {
        /// <summary>
        /// All ten doubles below are millimetres, converted from centimetres on read and back to
        /// centimetres on write.
        /// </summary>
        internal double FMarginLeft;
        internal double FMarginTop;
        internal double FPageHeight;
        internal double FMarginRight;
        internal double FFooterMinHeight;
        internal double FFooterMarginTop;
        internal double FPageWidth;
        internal double FMarginBottom;
        internal double FHeaderMarginBottom;
        internal double FHeaderMinHeight;
        /// <summary>
        /// Set by ReadXML from whether a header-style element has a style:properties child, or
        /// through the setter; WriteXML emits the header block only when it is true.
        /// </summary>
        internal bool FUsingHeader;
        /// <summary>
        /// The footer counterpart of FUsingHeader, set the same way from a footer-style element.
        /// </summary>
        internal bool FUsingFooter;

        /// <summary>
        /// Empty: no values are taken from a parent style.
        /// </summary>
        protected internal override void UpdateInheritance(TXMLStyle OldParentStyle, bool InheritAllFromBaseStyle)
        {
        }

        /// <summary>
        /// Parameter order is height before width, then top, bottom, left and right margins, then
        /// header values before footer values. The base style name is empty and both Using flags
        /// stay false, so no header or footer is written until a flag is set.
        /// </summary>
        public TXMLPageMasterStyle(
            string aStyle,
            double aPageHeight,
            double aPageWidth,
            double aMarginTop,
            double aMarginBottom,
            double aMarginLeft,
            double aMarginRight,
            double aHeaderMinHeight,
            double aHeaderMarginBottom,
            double aFooterMarginTop,
            double aFooterMinHeight
            )
            : base(aStyle,"")
        {
            FPageHeight = aPageHeight;
            FPageWidth = aPageWidth;
            FMarginTop = aMarginTop;
            FMarginBottom = aMarginBottom;
            FMarginLeft = aMarginLeft;
            FMarginRight = aMarginRight;
            FHeaderMinHeight = aHeaderMinHeight;
            FHeaderMarginBottom = aHeaderMarginBottom;
            FFooterMarginTop = aFooterMarginTop;
            FFooterMinHeight = aFooterMinHeight;
        }

        /// <summary>
        /// Leaves every length at 0 and both Using flags false.
        /// </summary>
        public TXMLPageMasterStyle(
            string aStyle,
            string aBaseStyle
            )
            : base(aStyle, aBaseStyle)
        {
        }

        /// <summary>
        /// Takes NewCopy when one is passed, otherwise a new page master with the same name and
        /// base style. It runs that object through base.CreateCopy and returns it, ignoring the
        /// call's return value.
        /// </summary>
        public override TXMLStyle CreateCopy(
            TXMLStyle NewCopy = default(TXMLStyle)
            )
        {
            TXMLStyle NewCopyEx;
            if(NewCopy != null)
            {
                NewCopyEx = NewCopy;
            }
            else
            {
                NewCopyEx = new TXMLPageMasterStyle(
                FStyle,
                FBaseStyle
                );
            }

            base.CreateCopy(NewCopyEx);

            return NewCopyEx;
        }

        /// <summary>
        /// Copies all twelve values, including both Using flags. A source of another class makes
        /// the as cast yield null, and the first field read throws NullReferenceException after
        /// base.Assign has already run.
        /// </summary>
        public override void Assign(
            TXMLStyle Source
        )
        {
            base.Assign(Source);

            TXMLPageMasterStyle MyXMLPageMasterStyle = Source as TXMLPageMasterStyle;

            FPageHeight = MyXMLPageMasterStyle.FPageHeight;
            FPageWidth = MyXMLPageMasterStyle.FPageWidth;
            FMarginTop = MyXMLPageMasterStyle.FMarginTop;
            FMarginBottom = MyXMLPageMasterStyle.FMarginBottom;
            FMarginLeft = MyXMLPageMasterStyle.FMarginLeft;
            FMarginRight = MyXMLPageMasterStyle.FMarginRight;
            FHeaderMinHeight = MyXMLPageMasterStyle.FHeaderMinHeight;
            FHeaderMarginBottom = MyXMLPageMasterStyle.FHeaderMarginBottom;
            FFooterMarginTop = MyXMLPageMasterStyle.FFooterMarginTop;
            FFooterMinHeight = MyXMLPageMasterStyle.FFooterMinHeight;
            FUsingHeader = MyXMLPageMasterStyle.FUsingHeader;
            FUsingFooter = MyXMLPageMasterStyle.FUsingFooter;
        }

        /// <summary>
        /// Compares the class and the ten lengths with exact double equality. The Using flags and
        /// names are not compared, so two page masters that differ only in whether they show a
        /// header are Equal.
        /// </summary>
        public override bool Equal(TXMLStyle aXMLStyle)
        {
            bool result = false;
            if ((aXMLStyle is TXMLPageMasterStyle) &&
                (FPageHeight == (aXMLStyle as TXMLPageMasterStyle).FPageHeight) &&
                (FPageWidth == (aXMLStyle as TXMLPageMasterStyle).FPageWidth) &&
                (FMarginTop == (aXMLStyle as TXMLPageMasterStyle).FMarginTop) &&
                (FMarginBottom == (aXMLStyle as TXMLPageMasterStyle).FMarginBottom) &&
                (FMarginLeft == (aXMLStyle as TXMLPageMasterStyle).FMarginLeft) &&
                (FMarginRight == (aXMLStyle as TXMLPageMasterStyle).FMarginRight) &&
                (FHeaderMinHeight == (aXMLStyle as TXMLPageMasterStyle).FHeaderMinHeight) &&
                (FHeaderMarginBottom == (aXMLStyle as TXMLPageMasterStyle).FHeaderMarginBottom) &&
                (FFooterMarginTop == (aXMLStyle as TXMLPageMasterStyle).FFooterMarginTop) &&
                (FFooterMinHeight == (aXMLStyle as TXMLPageMasterStyle).FFooterMinHeight))
            {
                result = true;
            }
            else
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Handles the tag named by TagName; any other tag name changes nothing. For
        /// style:properties, StylePropertiesElement is that properties element itself. For the
        /// header and footer tags it is the header-style or footer-style element, and GetAttr2
        /// searches its style:properties children.
        /// </summary>
        public override void ReadXML(
            IXMLNode StylePropertiesElement,
            string TagName
        )
        {
            // Reads one attribute from DomElement, or from StylePropertiesElement when none is
            // passed. An empty value leaves AttrValue unchanged, so a missing attribute keeps the
            // earlier value. Otherwise the centimetre text is converted and multiplied by 10: if
            // StrInCmToFloat yields 2.5, the field becomes 25.
            void GetAttr(string AttrName, ref double AttrValue, IXMLNode DomElement = default(IXMLNode))
            {
                if(DomElement == null)
                {
                    DomElement = StylePropertiesElement;
                }
                
                string Value = Convert.ToString(DomElement.GetAttribute(AttrName));
                if(Value != "")
                {
                    AttrValue = StrInCmToFloat(Value) * 10;
                }
            }

            // Scans the children of StylePropertiesElement and reads both attributes from each
            // element child named style:properties. It returns true if at least one such child
            // exists, even when that child's attributes are empty. When there are several matches,
            // later children overwrite values read from earlier ones.
            bool GetAttr2(string AttrName1, ref double Attr1, string AttrName2, ref double Attr2)
            {
                bool result = false;
                int I = 0;
                int To = (StylePropertiesElement.GetChildNodes().GetCount() - 1);
                int I_ = I;
                // To is the child count minus 1. With no children it is -1, so this guard skips
                // the do-while and the result stays false.
                if(I_ <= To) do 
                {
                    IXMLNode DomNode = StylePropertiesElement.GetChildNodes().GetNode(I);
                    if((DomNode.GetNodeType() == TNodeType.ntElement) &&
                        (DomNode.GetNodeName() == "style:properties"))
                    {
                        GetAttr(AttrName1, ref Attr1, DomNode);
                        GetAttr(AttrName2, ref Attr2, DomNode);
                        result = true;
                    };
                    ++I;
                } while(I != To + 1);
                return result;
            }
            switch (TagName)
            {
                case "style:properties":
                    {
                        GetAttr("fo:page-width", ref FPageWidth);
                        GetAttr("fo:page-height", ref FPageHeight);
                        GetAttr("fo:margin-top", ref FMarginTop);
                        GetAttr("fo:margin-bottom", ref FMarginBottom);
                        GetAttr("fo:margin-left", ref FMarginLeft);
                        GetAttr("fo:margin-right", ref FMarginRight);
                    }
                break;
                case "style:header-style":
                    {
                        // UsingHeader follows only whether a properties child exists, so a
                        // header-style element without one turns the header off.
                        UsingHeader = GetAttr2("fo:min-height", ref FHeaderMinHeight,
                            "fo:margin-bottom", ref FHeaderMarginBottom);
                    }
                break;
                case "style:footer-style":
                    {
                        UsingFooter = GetAttr2("fo:min-height",
                            ref FFooterMinHeight,"fo:margin-top", ref FFooterMarginTop);
                    }
                break;
            }
        }

        /// <summary>
        /// Writes a style:page-master element with its name and a properties child that holds size
        /// and margins, each divided by 10 and suffixed with cm. UseDefaults is not read. Example:
        /// FPageWidth 210 sends 21 to FloatToStrWithPoint, and cm is appended.
        /// </summary>
        public override void WriteXML(
            IXMLNode StylesNode,
            bool UseDefaults
        )
        {
            IXMLNode PageMasterElement = StylesNode.AddChild("style:page-master",
                "http://openoffice.org/2000/style", false, -1);
            PageMasterElement.SetAttributeNS("style:name", "http://openoffice.org/2000/style",
                FStyle);
            IXMLNode PagePropertiesElement = PageMasterElement.AddChild("style:properties",
                "http://openoffice.org/2000/style", false, -1);
            PagePropertiesElement.SetAttributeNS("fo:page-width",
                "http://www.w3.org/1999/XSL/Format", FloatToStrWithPoint(FPageWidth / 10, 2) + "cm");
            PagePropertiesElement.SetAttributeNS("fo:page-height",
                "http://www.w3.org/1999/XSL/Format", FloatToStrWithPoint(FPageHeight / 10, 2) + "cm");
            PagePropertiesElement.SetAttributeNS("fo:margin-top",
                "http://www.w3.org/1999/XSL/Format", FloatToStrWithPoint(FMarginTop / 10, 2) + "cm");
            PagePropertiesElement.SetAttributeNS("fo:margin-bottom",
                "http://www.w3.org/1999/XSL/Format", FloatToStrWithPoint(FMarginBottom / 10, 2) + "cm");
            PagePropertiesElement.SetAttributeNS("fo:margin-left",
                "http://www.w3.org/1999/XSL/Format", FloatToStrWithPoint(FMarginLeft / 10, 2) + "cm");
            PagePropertiesElement.SetAttributeNS("fo:margin-right",
                "http://www.w3.org/1999/XSL/Format", FloatToStrWithPoint(FMarginRight / 10, 2) + "cm");
            // The header block is written only while UsingHeader is true. It nests min-height and
            // margin-bottom inside a style:properties child, the shape GetAttr2 looks for, so a
            // written header reads back with UsingHeader true.
            if(UsingHeader)
            {
                IXMLNode HeaderStyleElement = PageMasterElement.AddChild("style:header-style",
                    "http://openoffice.org/2000/style", false, -1);
                IXMLNode HeaderStylePropertiesElement = HeaderStyleElement.AddChild("style:properties",
                    "http://openoffice.org/2000/style", false, -1);
                HeaderStylePropertiesElement.SetAttributeNS("fo:min-height",
                    "http://www.w3.org/1999/XSL/Format", FloatToStrWithPoint(FHeaderMinHeight / 10, 2) + "cm");
                HeaderStylePropertiesElement.SetAttributeNS("fo:margin-bottom",
                    "http://www.w3.org/1999/XSL/Format", FloatToStrWithPoint(FHeaderMarginBottom / 10, 2) + "cm");
            }
            // The footer mirrors the header but uses margin-top, the attribute name that the
            // footer branch of ReadXML reads.
            if(UsingFooter)
            {
                IXMLNode FooterStyleElement = PageMasterElement.AddChild("style:footer-style",
                    "http://openoffice.org/2000/style", false, -1);
                IXMLNode FooterStylePropertiesElement = FooterStyleElement.AddChild("style:properties",
                    "http://openoffice.org/2000/style", false, -1);
                FooterStylePropertiesElement.SetAttributeNS("fo:min-height",
                    "http://www.w3.org/1999/XSL/Format", FloatToStrWithPoint(FFooterMinHeight / 10, 2) + "cm");
                FooterStylePropertiesElement.SetAttributeNS("fo:margin-top",
                    "http://www.w3.org/1999/XSL/Format", FloatToStrWithPoint(FFooterMarginTop / 10, 2) + "cm");
            }
        }

        #region Properties

        /// <summary>
        /// Plain field accessors. The setters do no range checks, so zero or negative lengths are
        /// written as given.
        /// </summary>
        [Browsable(false)]
        public double PageWidth
        {
            get
            {
                return FPageWidth;
            }
            set
            {
                FPageWidth = value;
            }
        }

        [Browsable(false)]
        public double PageHeight
        {
            get
            {
                return FPageHeight;
            }
            set
            {
                FPageHeight = value;
            }
        }

        [Browsable(false)]
        public double MarginTop
        {
            get
            {
                return FMarginTop;
            }
            set
            {
                FMarginTop = value;
            }
        }

        [Browsable(false)]
        public double MarginBottom
        {
            get
            {
                return FMarginBottom;
            }
            set
            {
                FMarginBottom = value;
            }
        }

        [Browsable(false)]
        public double MarginLeft
        {
            get
            {
                return FMarginLeft;
            }
            set
            {
                FMarginLeft = value;
            }
        }

        [Browsable(false)]
        public double MarginRight
        {
            get
            {
                return FMarginRight;
            }
            set
            {
                FMarginRight = value;
            }
        }

        /// <summary>
        /// Turning this on makes WriteXML emit the header block with the current height and margin,
        /// even if both are still 0.
        /// </summary>
        [Browsable(false)]
        public bool UsingHeader
        {
            get
            {
                return FUsingHeader;
            }
            set
            {
                FUsingHeader = value;
            }
        }

        [Browsable(false)]
        public double HeaderMinHeight
        {
            get
            {
                return FHeaderMinHeight;
            }
            set
            {
                FHeaderMinHeight = value;
            }
        }

        [Browsable(false)]
        public double HeaderMarginBottom
        {
            get
            {
                return FHeaderMarginBottom;
            }
            set
            {
                FHeaderMarginBottom = value;
            }
        }

        [Browsable(false)]
        public bool UsingFooter
        {
            get
            {
                return FUsingFooter;
            }
            set
            {
                FUsingFooter = value;
            }
        }

        [Browsable(false)]
        public double FooterMinHeight
        {
            get
            {
                return FFooterMinHeight;
            }
            set
            {
                FFooterMinHeight = value;
            }
        }

        [Browsable(false)]
        public double FooterMarginTop
        {
            get
            {
                return FFooterMarginTop;
            }
            set
            {
                FFooterMarginTop = value;
            }
        }
        #endregion Properties
    }
}
