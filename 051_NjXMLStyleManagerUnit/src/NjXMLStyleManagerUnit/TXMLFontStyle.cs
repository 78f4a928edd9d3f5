/*
 * Holds the font attributes of a text style and maps them to and from style XML attributes; each
 * attribute is either set on this style or inherited from its parent style. Every attribute pairs
 * a stored field with a bit in FStylesUsed. The getters return the field when the bit is set and
 * otherwise ask the parent, and the setters store the value and set the bit only when it differs
 * from the parent's. ReadXMLProperties rebuilds the mask from the attributes present, and
 * WriteXMLProperties emits only the marked ones. UsingStyle, BothUseStyle and FontEqual compare
 * two styles attribute by attribute, and UpdateInheritance keeps effective values stable when the
 * parent changes.
 */
namespace NjXMLStyleManagerUnit {
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// For each attribute, the stored field counts only while its FStylesUsed bit is set. With the
    /// bit clear, the field may still hold an old value, and the public property reports the
    /// parent's value instead.
    /// </summary>
    [TUnitName("NjXMLStyleManagerUnit")]
    public class TXMLFontStyle : TXMLStyle
    {
        /// <summary>
        /// Bit mask of the attributes set on this style itself. The bit for each TXMLFontStyleUsed
        /// value is 1 shifted by that value's ordinal, as ReadStyleAttribute, BothUseStyle and
        /// UsingStyle compute it, so the ordinals must line up with the TXMLFontStylesUsed bits.
        /// </summary>
        internal TXMLFontStylesUsed FStylesUsed;
        internal string FFontName;
        internal int FFontSize;
        /// <summary>
        /// The bold, italic, underline and strikethrough bytes act as flags: reading stores 0 or 1,
        /// and writing and describing treat any value above 0 as on.
        /// </summary>
        internal byte FFontBold;
        internal byte FFontItalic;
        internal byte FFontUnderLine;
        internal byte FFontStrikethru;
        /// <summary>
        /// Holds 0 for none, 1 for single and 2 for double, as ReadXMLProperties sets it; while
        /// underline is on, WriteXMLProperties writes double for 2 and single for anything else.
        /// </summary>
        internal byte FFontUnderLineStyle;
        internal TColor FForeColor;
        internal int FTextBkColor;
        /// <summary>
        /// A negative value means subscript and a positive one superscript. Reading sub or super
        /// stores -10 or 10, while a numeric position is stored as given.
        /// </summary>
        internal int FBaseLine;

        /// <summary>
        /// Like every getter below, returns the own field when the bit is set and otherwise the
        /// parent's effective value, so the chain is climbed until an ancestor sets the attribute.
        /// A style whose bit is clear therefore needs a TXMLFontStyle parent.
        /// </summary>
        internal int GetBaseLine()
        {
            if ((this.FStylesUsed & TXMLFontStylesUsed.xsBaseLine) != 0)
            {
                return this.FBaseLine;
            }
            return (this.FParentStyle as TXMLFontStyle).BaseLine;
        }

        internal byte GetFontBold()
        {
            if ((this.FStylesUsed & TXMLFontStylesUsed.xsBold) != 0)
            {
                return this.FFontBold;
            }
            return (this.FParentStyle as TXMLFontStyle).FontBold;
        }

        internal byte GetFontItalic()
        {
            if ((this.FStylesUsed & TXMLFontStylesUsed.xsItalic) != 0)
            {
                return this.FFontItalic;
            }
            return (this.FParentStyle as TXMLFontStyle).FontItalic;
        }

        internal string GetFontName()
        {
            if ((this.FStylesUsed & TXMLFontStylesUsed.xsName) != 0)
            {
                return this.FFontName;
            }
            return (this.FParentStyle as TXMLFontStyle).FontName;
        }

        internal int GetFontSize()
        {
            if ((this.FStylesUsed & TXMLFontStylesUsed.xsSize) != 0)
            {
                return this.FFontSize;
            }
            return (this.FParentStyle as TXMLFontStyle).FontSize;
        }

        internal byte GetFontStrikethru()
        {
            if ((this.FStylesUsed & TXMLFontStylesUsed.xsStrikethru) != 0)
            {
                return this.FFontStrikethru;
            }
            return (this.FParentStyle as TXMLFontStyle).FontStrikethru;
        }

        internal byte GetFontUnderLine()
        {
            if ((this.FStylesUsed & TXMLFontStylesUsed.xsUnderLine) != 0)
            {
                return this.FFontUnderLine;
            }
            return (this.FParentStyle as TXMLFontStyle).FontUnderLine;
        }

        internal byte GetFontUnderLineStyle()
        {
            if ((this.FStylesUsed & TXMLFontStylesUsed.xsUnderLineStyle) != 0)
            {
                return this.FFontUnderLineStyle;
            }
            return (this.FParentStyle as TXMLFontStyle).FontUnderLineStyle;
        }

        internal TColor GetForeColor()
        {
            if ((this.FStylesUsed & TXMLFontStylesUsed.xsForeColor) != 0)
            {
                return this.FForeColor;
            }
            return (this.FParentStyle as TXMLFontStyle).ForeColor;
        }

        internal int GetTextBkColor()
        {
            if ((this.FStylesUsed & TXMLFontStylesUsed.xsBkColor) != 0)
            {
                return this.FTextBkColor;
            }
            return (this.FParentStyle as TXMLFontStyle).TextBkColor;
        }

        /// <summary>
        /// Like every setter below, stores the value and then decides whether it overrides the
        /// parent. Example: with a parent baseline of 10, setting 10 clears the bit so the getter
        /// follows the parent from then on, while setting -10 sets the bit. With no parent, the bit
        /// is always set.
        /// </summary>
        internal void SetBaseLine([In] int Value)
        {
            this.FBaseLine = Value;
            if ((this.FParentStyle != null) && ((this.FParentStyle as TXMLFontStyle).BaseLine == this.FBaseLine))
            {
                this.FStylesUsed = this.FStylesUsed & ~TXMLFontStylesUsed.xsBaseLine;
            }
            else
            {
                this.FStylesUsed = this.FStylesUsed | TXMLFontStylesUsed.xsBaseLine;
            }
        }

        internal void SetFontBold([In] byte Value)
        {
            this.FFontBold = Value;
            if ((this.FParentStyle != null) && ((this.FParentStyle as TXMLFontStyle).FontBold == this.FFontBold))
            {
                this.FStylesUsed = this.FStylesUsed & ~TXMLFontStylesUsed.xsBold;
            }
            else
            {
                this.FStylesUsed = this.FStylesUsed | TXMLFontStylesUsed.xsBold;
            }
        }

        internal void SetFontItalic([In] byte Value)
        {
            this.FFontItalic = Value;
            if ((this.FParentStyle != null) && ((this.FParentStyle as TXMLFontStyle).FontItalic == this.FFontItalic))
            {
                this.FStylesUsed = this.FStylesUsed & ~TXMLFontStylesUsed.xsItalic;
            }
            else
            {
                this.FStylesUsed = this.FStylesUsed | TXMLFontStylesUsed.xsItalic;
            }
        }

        internal void SetFontName([In] string Value)
        {
            this.FFontName = Value;
            // Null and empty names compare equal here, so setting either under a parent with no
            // name clears the bit.
            if ((this.FParentStyle != null) && string.Equals((this.FParentStyle as TXMLFontStyle).FontName ?? string.Empty, this.FFontName ?? string.Empty))
            {
                this.FStylesUsed = this.FStylesUsed & ~TXMLFontStylesUsed.xsName;
            }
            else
            {
                this.FStylesUsed = this.FStylesUsed | TXMLFontStylesUsed.xsName;
            }
        }

        internal void SetFontSize([In] int Value)
        {
            this.FFontSize = Value;
            if ((this.FParentStyle != null) && ((this.FParentStyle as TXMLFontStyle).FontSize == this.FFontSize))
            {
                this.FStylesUsed = this.FStylesUsed & ~TXMLFontStylesUsed.xsSize;
            }
            else
            {
                this.FStylesUsed = this.FStylesUsed | TXMLFontStylesUsed.xsSize;
            }
        }

        internal void SetFontStrikethru([In] byte Value)
        {
            this.FFontStrikethru = Value;
            if ((this.FParentStyle != null) && ((this.FParentStyle as TXMLFontStyle).FontStrikethru == this.FFontStrikethru))
            {
                this.FStylesUsed = this.FStylesUsed & ~TXMLFontStylesUsed.xsStrikethru;
            }
            else
            {
                this.FStylesUsed = this.FStylesUsed | TXMLFontStylesUsed.xsStrikethru;
            }
        }

        internal void SetFontUnderLine([In] byte Value)
        {
            this.FFontUnderLine = Value;
            if ((this.FParentStyle != null) && ((this.FParentStyle as TXMLFontStyle).FontUnderLine == this.FFontUnderLine))
            {
                this.FStylesUsed = this.FStylesUsed & ~TXMLFontStylesUsed.xsUnderLine;
            }
            else
            {
                this.FStylesUsed = this.FStylesUsed | TXMLFontStylesUsed.xsUnderLine;
                // Turning underline into an own setting also gives the underline style an own
                // value when it has none, by passing the same byte through the FontUnderLineStyle
                // setter; for example, underline 1 yields style 1, single. Because that setter
                // compares with the parent, the style bit ends up set only if the parent's
                // underline style differs.
                if ((this.FStylesUsed & TXMLFontStylesUsed.xsUnderLineStyle) == 0)
                {
                    this.FontUnderLineStyle = this.FFontUnderLine;
                }
            }
        }

        internal void SetFontUnderLineStyle([In] byte Value)
        {
            this.FFontUnderLineStyle = Value;
            if ((this.FParentStyle != null) && ((this.FParentStyle as TXMLFontStyle).FontUnderLineStyle == this.FFontUnderLineStyle))
            {
                this.FStylesUsed = this.FStylesUsed & ~TXMLFontStylesUsed.xsUnderLineStyle;
            }
            else
            {
                this.FStylesUsed = this.FStylesUsed | TXMLFontStylesUsed.xsUnderLineStyle;
            }
        }

        internal void SetForeColor([In] TColor Value)
        {
            this.FForeColor = Value;
            if ((this.FParentStyle != null) && ((this.FParentStyle as TXMLFontStyle).ForeColor == this.FForeColor))
            {
                this.FStylesUsed = this.FStylesUsed & ~TXMLFontStylesUsed.xsForeColor;
            }
            else
            {
                this.FStylesUsed = this.FStylesUsed | TXMLFontStylesUsed.xsForeColor;
            }
        }

        internal void SetTextBkColor([In] int Value)
        {
            this.FTextBkColor = Value;
            if ((this.FParentStyle != null) && ((this.FParentStyle as TXMLFontStyle).TextBkColor == this.FTextBkColor))
            {
                this.FStylesUsed = this.FStylesUsed & ~TXMLFontStylesUsed.xsBkColor;
            }
            else
            {
                this.FStylesUsed = this.FStylesUsed | TXMLFontStylesUsed.xsBkColor;
            }
        }

        /// <summary>
        /// Reads the parent name and the attributes from a style:properties element, replacing the
        /// whole mask: an attribute counts as set only if it is present and non-empty. The shared
        /// str variable can keep an earlier value, but each branch runs only when
        /// ReadStyleAttribute returned true for its own attribute.
        /// </summary>
        protected internal virtual void ReadXMLProperties(IXMLNode StylePropertiesElement)
        {
            // FBaseStyle is overwritten only when the attribute exists; otherwise the earlier base
            // style name stays.
            if (StylePropertiesElement.HasAttribute("style:parent-style-name"))
            {
                this.FBaseStyle = Convert.ToString(StylePropertiesElement.GetAttribute("style:parent-style-name"));
            }
            // Clearing the mask first means attributes absent from this element fall back to the
            // parent, even if they were set before.
            this.FStylesUsed = 0;
            string str = null;
            if (this.ReadStyleAttribute(StylePropertiesElement, TXMLFontStyleUsed.xsName, "style:font-style-name", ref str))
            {
                this.FFontName = str;
            }
            if (this.ReadStyleAttribute(StylePropertiesElement, TXMLFontStyleUsed.xsSize, "fo:font-size", ref str))
            {
                // StrToInt raises a conversion error for text that is not a plain integer, such as
                // 12pt.
                this.FFontSize = SysUtils.StrToInt(str);
            }
            if (this.ReadStyleAttribute(StylePropertiesElement, TXMLFontStyleUsed.xsBold, "fo:font-weight", ref str))
            {
                // Any value other than bold, including a numeric weight, is read as not bold.
                if (str == "bold")
                {
                    this.FFontBold = 1;
                }
                else
                {
                    this.FFontBold = 0;
                }
            }
            if (this.ReadStyleAttribute(StylePropertiesElement, TXMLFontStyleUsed.xsItalic, "fo:font-style", ref str))
            {
                if (str == "italic")
                {
                    this.FFontItalic = 1;
                }
                else
                {
                    this.FFontItalic = 0;
                }
            }
            if (this.ReadStyleAttribute(StylePropertiesElement, TXMLFontStyleUsed.xsUnderLine, "style:text-underline", ref str))
            {
                // Underline style is marked as set together with underline, so the parsed
                // underline style overrides the parent's.
                this.FStylesUsed = this.FStylesUsed | TXMLFontStylesUsed.xsUnderLineStyle;
                if (str == "none")
                {
                    this.FFontUnderLine = 0;
                    this.FFontUnderLineStyle = 0;
                }
                else
                {
                    this.FFontUnderLine = 1;
                    // Values other than none, single and double turn underline on but leave
                    // FFontUnderLineStyle at its previous value.
                    if (str == "single")
                    {
                        this.FFontUnderLineStyle = 1;
                    }
                    else if (str == "double")
                    {
                        this.FFontUnderLineStyle = 2;
                    }
                }
            }
            if (this.ReadStyleAttribute(StylePropertiesElement, TXMLFontStyleUsed.xsStrikethru, "style:text-crossign-out", ref str))
            {
                // Only single-line counts as strikethrough; any other value reads as 0.
                if (str == "single-line")
                {
                    this.FFontStrikethru = 1;
                }
                else
                {
                    this.FFontStrikethru = 0;
                }
            }
            if (this.ReadStyleAttribute(StylePropertiesElement, TXMLFontStyleUsed.xsForeColor, "fo:color", ref str))
            {
                // Colors are read as integers, the same decimal form WriteXMLProperties writes.
                this.FForeColor = (TColor) SysUtils.StrToInt(str);
            }
            if (this.ReadStyleAttribute(StylePropertiesElement, TXMLFontStyleUsed.xsBkColor, "style:text-background-color", ref str))
            {
                this.FTextBkColor = SysUtils.StrToInt(str);
            }
            if (this.ReadStyleAttribute(StylePropertiesElement, TXMLFontStyleUsed.xsBaseLine, "style:text-position", ref str))
            {
                // Only the sign survives a round trip: a numeric position such as 5 is written
                // back as super, which then reads as 10.
                if (str == "sub")
                {
                    this.FBaseLine = -10;
                }
                else if (str == "super")
                {
                    this.FBaseLine = 10;
                }
                else
                {
                    this.FBaseLine = SysUtils.StrToInt(str);
                }
            }
        }

        /// <summary>
        /// Writes only the attributes whose own bit is set, so inherited values are left to the
        /// parent in the output.
        /// </summary>
        protected internal virtual void WriteXMLProperties(IXMLNode StylePropertiesElement, bool UseDefaults)
        {
            if ((this.FStylesUsed & TXMLFontStylesUsed.xsName) != 0)
            {
                // A font name is always written together with a fixed generic family and pitch.
                StylePropertiesElement.SetAttributeNS("style:font-style-name", "http://openoffice.org/2000/style", this.FFontName);
                StylePropertiesElement.SetAttributeNS("style:font-family-generic", "http://openoffice.org/2000/style", "roman");
                StylePropertiesElement.SetAttributeNS("style:font-pitch", "http://openoffice.org/2000/style", "variable");
            }
            if ((this.FStylesUsed & TXMLFontStylesUsed.xsSize) != 0)
            {
                StylePropertiesElement.SetAttributeNS("fo:font-size", "http://www.w3.org/1999/XSL/Format", SysUtils.IntToStr(this.FFontSize));
            }
            if ((this.FStylesUsed & TXMLFontStylesUsed.xsBold) != 0)
            {
                if (this.FFontBold > 0)
                {
                    StylePropertiesElement.SetAttributeNS("fo:font-weight", "http://www.w3.org/1999/XSL/Format", "bold");
                }
                else
                {
                    StylePropertiesElement.SetAttributeNS("fo:font-weight", "http://www.w3.org/1999/XSL/Format", "normal");
                }
            }
            if ((this.FStylesUsed & TXMLFontStylesUsed.xsItalic) != 0)
            {
                if (this.FFontItalic > 0)
                {
                    StylePropertiesElement.SetAttributeNS("fo:font-style", "http://www.w3.org/1999/XSL/Format", "italic");
                }
                else
                {
                    StylePropertiesElement.SetAttributeNS("fo:font-style", "http://www.w3.org/1999/XSL/Format", "normal");
                }
            }
            if ((this.FStylesUsed & TXMLFontStylesUsed.xsUnderLine) != 0)
            {
                if (this.FFontUnderLine > 0)
                {
                    // Only style 2 writes double; 0 or 1 with underline on both write single.
                    if (this.FFontUnderLineStyle == 2)
                    {
                        StylePropertiesElement.SetAttributeNS("style:text-underline", "http://openoffice.org/2000/style", "double");
                    }
                    else
                    {
                        StylePropertiesElement.SetAttributeNS("style:text-underline", "http://openoffice.org/2000/style", "single");
                    }
                }
                else
                {
                    StylePropertiesElement.SetAttributeNS("style:text-underline", "http://openoffice.org/2000/style", "none");
                }
            }
            if ((this.FStylesUsed & TXMLFontStylesUsed.xsStrikethru) != 0)
            {
                if (this.FFontStrikethru > 0)
                {
                    StylePropertiesElement.SetAttributeNS("style:text-crossign-out", "http://openoffice.org/2000/style", "single-line");
                }
                else
                {
                    StylePropertiesElement.SetAttributeNS("style:text-crossign-out", "http://openoffice.org/2000/style", "none");
                }
            }
            if ((this.FStylesUsed & TXMLFontStylesUsed.xsForeColor) != 0)
            {
                // The TColor is cast to its integer and written in decimal; for example, 255
                // becomes "255".
                StylePropertiesElement.SetAttributeNS("fo:color", "http://www.w3.org/1999/XSL/Format", SysUtils.IntToStr((int) this.FForeColor));
            }
            if ((this.FStylesUsed & TXMLFontStylesUsed.xsBkColor) != 0)
            {
                StylePropertiesElement.SetAttributeNS("style:text-background-color", "http://openoffice.org/2000/style", SysUtils.IntToStr(this.FTextBkColor));
            }
            if ((this.FStylesUsed & TXMLFontStylesUsed.xsBaseLine) != 0)
            {
                // Any negative baseline writes sub, any positive one writes super, and zero writes
                // 0.
                if (this.FBaseLine < 0)
                {
                    StylePropertiesElement.SetAttributeNS("style:text-position", "http://openoffice.org/2000/style", "sub");
                }
                else if (this.FBaseLine > 0)
                {
                    StylePropertiesElement.SetAttributeNS("style:text-position", "http://openoffice.org/2000/style", "super");
                }
                else
                {
                    StylePropertiesElement.SetAttributeNS("style:text-position", "http://openoffice.org/2000/style", "0");
                }
            }
        }

        /// <summary>
        /// The setters compare against the current FParentStyle, while OldParentStyle supplies the
        /// values that were inherited before. With InheritAllFromBaseStyle set, the mask is instead
        /// cleared so every attribute follows the current parent.
        /// </summary>
        protected internal override void UpdateInheritance(TXMLStyle OldParentStyle, bool InheritAllFromBaseStyle)
        {
            // This is a direct cast, so a non-null OldParentStyle that is not a TXMLFontStyle
            // throws InvalidCastException.
            TXMLFontStyle style = (TXMLFontStyle) OldParentStyle;
            if (!InheritAllFromBaseStyle)
            {
                // Reassigning an own value re-runs the setter, which clears the bit if the current
                // parent now has the same value. An inherited value is copied from the old parent
                // and becomes an own setting unless the current parent matches it. Example: old
                // parent size 12, new parent size 10 and no own size gives FontSize 12 with the
                // bit set. With no old parent, unset attributes simply follow the new parent.
                if ((this.FStylesUsed & TXMLFontStylesUsed.xsName) != 0)
                {
                    this.FontName = this.FontName;
                }
                else if (style != null)
                {
                    this.FontName = style.FontName;
                }
                if ((this.FStylesUsed & TXMLFontStylesUsed.xsSize) != 0)
                {
                    this.FontSize = this.FontSize;
                }
                else if (style != null)
                {
                    this.FontSize = style.FontSize;
                }
                if ((this.FStylesUsed & TXMLFontStylesUsed.xsBold) != 0)
                {
                    this.FontBold = this.FontBold;
                }
                else if (style != null)
                {
                    this.FontBold = style.FontBold;
                }
                if ((this.FStylesUsed & TXMLFontStylesUsed.xsItalic) != 0)
                {
                    this.FontItalic = this.FontItalic;
                }
                else if (style != null)
                {
                    this.FontItalic = style.FontItalic;
                }
                // Underline is handled before underline style because the FontUnderLine setter can
                // give the underline style its own value, which the underline style step then sees
                // as set.
                if ((this.FStylesUsed & TXMLFontStylesUsed.xsUnderLine) != 0)
                {
                    this.FontUnderLine = this.FontUnderLine;
                }
                else if (style != null)
                {
                    this.FontUnderLine = style.FontUnderLine;
                }
                if ((this.FStylesUsed & TXMLFontStylesUsed.xsStrikethru) != 0)
                {
                    this.FontStrikethru = this.FontStrikethru;
                }
                else if (style != null)
                {
                    this.FontStrikethru = style.FontStrikethru;
                }
                if ((this.FStylesUsed & TXMLFontStylesUsed.xsUnderLineStyle) != 0)
                {
                    this.FontUnderLineStyle = this.FontUnderLineStyle;
                }
                else if (style != null)
                {
                    this.FontUnderLineStyle = style.FontUnderLineStyle;
                }
                if ((this.FStylesUsed & TXMLFontStylesUsed.xsForeColor) != 0)
                {
                    this.ForeColor = this.ForeColor;
                }
                else if (style != null)
                {
                    this.ForeColor = style.ForeColor;
                }
                if ((this.FStylesUsed & TXMLFontStylesUsed.xsBkColor) != 0)
                {
                    this.TextBkColor = this.TextBkColor;
                }
                else if (style != null)
                {
                    this.TextBkColor = style.TextBkColor;
                }
                if ((this.FStylesUsed & TXMLFontStylesUsed.xsBaseLine) != 0)
                {
                    this.BaseLine = this.BaseLine;
                }
                else if (style != null)
                {
                    this.BaseLine = style.BaseLine;
                }
            }
            else
            {
                // Clearing the mask makes every getter defer to the current parent; the stored
                // fields are left as they were.
                this.FStylesUsed = 0;
            }
        }

        /// <summary>
        /// Sets the fields and the mask exactly as given, with no comparison against a parent and
        /// with an empty base style name.
        /// </summary>
        public TXMLFontStyle(string aStyle, TXMLFontStylesUsed aStylesUsed, string aFontName, int aFontSize, byte aFontBold, byte aFontItalic, byte aFontUnderLine, byte aFontStrikethru, byte aFontUnderLineStyle, TColor aForeColor, int aTextBkColor, int aBaseLine) : base(aStyle, string.Empty)
        {
            this.FStylesUsed = aStylesUsed;
            this.FFontName = aFontName;
            this.FFontSize = aFontSize;
            this.FFontBold = aFontBold;
            this.FFontItalic = aFontItalic;
            this.FFontUnderLine = aFontUnderLine;
            this.FFontStrikethru = aFontStrikethru;
            this.FFontUnderLineStyle = aFontUnderLineStyle;
            this.FForeColor = aForeColor;
            this.FTextBkColor = aTextBkColor;
            this.FBaseLine = aBaseLine;
        }

        /// <summary>
        /// When no target is given, builds a TXMLFontStyle with the same name and base style, then
        /// hands it to the base implementation to fill.
        /// </summary>
        public override TXMLStyle CreateCopy(TXMLStyle NewCopy = null)
        {
            TXMLStyle aXMLStyle = (NewCopy != null) ? NewCopy : new TXMLFontStyle(this.FStyle, this.FBaseStyle);
            base.CreateCopy(aXMLStyle);
            return aXMLStyle;
        }

        /// <summary>
        /// Copies the raw fields and the mask, not the effective values, so inherited attributes
        /// stay inherited relative to this style's own parent. The cast throws InvalidCastException
        /// when Source is another TXMLStyle type.
        /// </summary>
        public override void Assign([In] TXMLStyle Source)
        {
            base.Assign(Source);
            TXMLFontStyle style = (TXMLFontStyle) Source;
            this.FStylesUsed = style.FStylesUsed;
            this.FFontName = style.FFontName;
            this.FFontSize = style.FFontSize;
            this.FFontBold = style.FFontBold;
            this.FFontItalic = style.FFontItalic;
            this.FFontUnderLine = style.FFontUnderLine;
            this.FFontStrikethru = style.FFontStrikethru;
            this.FFontUnderLineStyle = style.FFontUnderLineStyle;
            this.FForeColor = style.FForeColor;
            this.FTextBkColor = style.FTextBkColor;
            this.FBaseLine = style.FBaseLine;
        }

        public override bool Equal(TXMLStyle aXMLStyle)
        {
            // FontEqual is called in its own-mask mode and must report no differing attribute.
            return (aXMLStyle is TXMLFontStyle) && base.Equal(aXMLStyle) && (this.FontEqual(aXMLStyle, true) == 0);
        }

        /// <summary>
        /// Returns the set of attributes on which the two styles differ, so 0 means equal. Bits are
        /// cleared one attribute at a time: when both styles use an attribute (own or inherited,
        /// via UsingStyle) and the effective values match, or when neither uses it. An attribute
        /// used by only one side keeps its bit. A non-TXMLFontStyle argument returns the starting
        /// AllXMLStyles mask unchanged.
        /// </summary>
        public TXMLFontStylesUsed FontEqual(TXMLStyle aXMLStyle, bool aCompareOnlyStylesUsed)
        {
            TXMLFontStylesUsed tXMLFontStylesUsed = NjXMLStyleManagerUnit.Units.NjXMLStyleManagerUnit.AllXMLStyles;
            TXMLFontStyle other = aXMLStyle as TXMLFontStyle;
            if (other != null)
            {
                // In this mode, differing own masks end the comparison at once; otherwise only
                // bits in this style's own mask can remain set.
                if (aCompareOnlyStylesUsed)
                {
                    if (this.FStylesUsed != other.FStylesUsed)
                    {
                        return tXMLFontStylesUsed;
                    }
                    tXMLFontStylesUsed = this.FStylesUsed;
                }
                // Names compare by effective value, with null and empty treated as equal.
                if (this.BothUseStyle(other, TXMLFontStyleUsed.xsName, ref tXMLFontStylesUsed) && string.Equals(this.FontName ?? string.Empty, other.FontName ?? string.Empty))
                {
                    tXMLFontStylesUsed &= ~TXMLFontStylesUsed.xsName;
                }
                if (this.BothUseStyle(other, TXMLFontStyleUsed.xsSize, ref tXMLFontStylesUsed) && (this.FontSize == other.FontSize))
                {
                    tXMLFontStylesUsed &= ~TXMLFontStylesUsed.xsSize;
                }
                if (this.BothUseStyle(other, TXMLFontStyleUsed.xsBold, ref tXMLFontStylesUsed) && (this.FontBold == other.FontBold))
                {
                    tXMLFontStylesUsed &= ~TXMLFontStylesUsed.xsBold;
                }
                if (this.BothUseStyle(other, TXMLFontStyleUsed.xsItalic, ref tXMLFontStylesUsed) && (this.FontItalic == other.FontItalic))
                {
                    tXMLFontStylesUsed &= ~TXMLFontStylesUsed.xsItalic;
                }
                if (this.BothUseStyle(other, TXMLFontStyleUsed.xsUnderLine, ref tXMLFontStylesUsed) && (this.FontUnderLine == other.FontUnderLine))
                {
                    tXMLFontStylesUsed &= ~TXMLFontStylesUsed.xsUnderLine;
                    // The underline style bit is cleared only once the underline flags match, and
                    // then only when this style's own underline field is 0 or when both use
                    // underline with equal underline styles. BothUseStyle is never called for
                    // underline style, so the neither-uses rule does not clear its bit.
                    if ((this.FFontUnderLine == 0) || (this.UsingStyle(TXMLFontStyleUsed.xsUnderLine) && other.UsingStyle(TXMLFontStyleUsed.xsUnderLine) && (this.FontUnderLineStyle == other.FontUnderLineStyle)))
                    {
                        tXMLFontStylesUsed &= ~TXMLFontStylesUsed.xsUnderLineStyle;
                    }
                }
                if (this.BothUseStyle(other, TXMLFontStyleUsed.xsStrikethru, ref tXMLFontStylesUsed) && (this.FontStrikethru == other.FontStrikethru))
                {
                    tXMLFontStylesUsed &= ~TXMLFontStylesUsed.xsStrikethru;
                }
                if (this.BothUseStyle(other, TXMLFontStyleUsed.xsForeColor, ref tXMLFontStylesUsed) && (this.ForeColor == other.ForeColor))
                {
                    tXMLFontStylesUsed &= ~TXMLFontStylesUsed.xsForeColor;
                }
                if (this.BothUseStyle(other, TXMLFontStyleUsed.xsBkColor, ref tXMLFontStylesUsed) && (this.TextBkColor == other.TextBkColor))
                {
                    tXMLFontStylesUsed &= ~TXMLFontStylesUsed.xsBkColor;
                }
                if (this.BothUseStyle(other, TXMLFontStyleUsed.xsBaseLine, ref tXMLFontStylesUsed) && (this.BaseLine == other.BaseLine))
                {
                    tXMLFontStylesUsed &= ~TXMLFontStylesUsed.xsBaseLine;
                }
            }
            return tXMLFontStylesUsed;
        }

        static TXMLFontStyle()
        {
            // Forces the unit's static constructor to run first, so unit-level values such as
            // AllXMLStyles are initialized before this class uses them.
            RuntimeHelpers.RunClassConstructor(typeof(NjXMLStyleManagerUnit.Units.NjXMLStyleManagerUnit).TypeHandle);
        }

        public TXMLFontStyle([In] string aStyle, [In] string aBaseStyle) : base(aStyle, aBaseStyle)
        {
        }

        /// <summary>
        /// Returns true only when both styles use the attribute, counting inheritance. When neither
        /// uses it, the attribute's bit is removed from Using because two absent values count as
        /// equal. When only one uses it, the bit stays and the attribute counts as a difference.
        /// </summary>
        private bool BothUseStyle(TXMLFontStyle Other, TXMLFontStyleUsed Style, ref TXMLFontStylesUsed Using)
        {
            bool flag = this.UsingStyle(Style) && Other.UsingStyle(Style);
            if (!this.UsingStyle(Style) && !Other.UsingStyle(Style))
            {
                Using &= ~(TXMLFontStylesUsed) (1 << (int) Style);
            }
            return flag;
        }

        /// <summary>
        /// Sets the attribute's bit and returns true only for a present, non-empty attribute.
        /// StyleValue is replaced whenever the attribute is present, even when empty, but then
        /// false is returned, so callers skip it.
        /// </summary>
        private bool ReadStyleAttribute(IXMLNode StylePropertiesElement, TXMLFontStyleUsed aStyle, string StyleAttribute, ref string StyleValue)
        {
            if (StylePropertiesElement.HasAttribute(StyleAttribute))
            {
                StyleValue = Convert.ToString(StylePropertiesElement.GetAttribute(StyleAttribute));
                if (!string.IsNullOrEmpty(StyleValue))
                {
                    this.FStylesUsed |= (TXMLFontStylesUsed) (1 << (int) aStyle);
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// This is the raw own-value mask. Assigning it bypasses the parent comparisons the setters
        /// make and directly changes which stored fields the getters return.
        /// </summary>
        [Browsable(false)]
        public TXMLFontStylesUsed StylesUsed
        {
            get
            {
                return this.FStylesUsed;
            }
            set
            {
                this.FStylesUsed = value;
            }
        }

        /// <summary>
        /// All the following properties route through the Get and Set methods, so reading gives the
        /// effective value and writing applies the parent comparison.
        /// </summary>
        [Browsable(false)]
        public string FontName
        {
            get
            {
                return this.GetFontName();
            }
            [param: In]
            set
            {
                this.SetFontName(value);
            }
        }

        [Browsable(false)]
        public int FontSize
        {
            get
            {
                return this.GetFontSize();
            }
            [param: In]
            set
            {
                this.SetFontSize(value);
            }
        }

        [Browsable(false)]
        public byte FontBold
        {
            get
            {
                return this.GetFontBold();
            }
            [param: In]
            set
            {
                this.SetFontBold(value);
            }
        }

        [Browsable(false)]
        public byte FontItalic
        {
            get
            {
                return this.GetFontItalic();
            }
            [param: In]
            set
            {
                this.SetFontItalic(value);
            }
        }

        [Browsable(false)]
        public byte FontUnderLine
        {
            get
            {
                return this.GetFontUnderLine();
            }
            [param: In]
            set
            {
                this.SetFontUnderLine(value);
            }
        }

        [Browsable(false)]
        public byte FontStrikethru
        {
            get
            {
                return this.GetFontStrikethru();
            }
            [param: In]
            set
            {
                this.SetFontStrikethru(value);
            }
        }

        [Browsable(false)]
        public byte FontUnderLineStyle
        {
            get
            {
                return this.GetFontUnderLineStyle();
            }
            [param: In]
            set
            {
                this.SetFontUnderLineStyle(value);
            }
        }

        [Browsable(false)]
        public TColor ForeColor
        {
            get
            {
                return this.GetForeColor();
            }
            [param: In]
            set
            {
                this.SetForeColor(value);
            }
        }

        [Browsable(false)]
        public int TextBkColor
        {
            get
            {
                return this.GetTextBkColor();
            }
            [param: In]
            set
            {
                this.SetTextBkColor(value);
            }
        }

        [Browsable(false)]
        public int BaseLine
        {
            get
            {
                return this.GetBaseLine();
            }
            [param: In]
            set
            {
                this.SetBaseLine(value);
            }
        }

        /// <summary>
        /// Only the style:properties child is handled; other tag names are ignored.
        /// </summary>
        public override void ReadXML(IXMLNode StylePropertiesElement, string TagName)
        {
            if (TagName == "style:properties")
            {
                this.ReadXMLProperties(StylePropertiesElement);
            }
        }

        /// <summary>
        /// Emits a style:style element of family text carrying the style name, plus a
        /// style:properties child holding the own attributes.
        /// </summary>
        public override void WriteXML(IXMLNode StylesNode, bool UseDefaults)
        {
            IXMLNode node = StylesNode.AddChild("style:style", "http://openoffice.org/2000/style", false, -1);
            StylesNode.GetChildNodes().Add(node);
            node.SetAttributeNS("style:name", "http://openoffice.org/2000/style", this.FStyle);
            node.SetAttributeNS("style:family", "http://openoffice.org/2000/style", "text");
            IXMLNode stylePropertiesElement = node.AddChild("style:properties", "http://openoffice.org/2000/style", false, -1);
            // The parent name is written only when there is a parent and it is not the manager's
            // default paragraph style, with null and empty names treated alike.
            if ((this.FParentStyle != null) && !string.Equals(this.FBaseStyle ?? string.Empty, this.FXMLStyleManager.DefaultParagraphStyle ?? string.Empty))
            {
                stylePropertiesElement.SetAttributeNS("style:parent-style-name", "http://openoffice.org/2000/style", this.FBaseStyle);
            }
            this.WriteXMLProperties(stylePropertiesElement, UseDefaults);
        }

        /// <summary>
        /// Builds a readable summary: the base description followed by this style's own attributes,
        /// each joined with " + ". Example: an empty base description with own name Arial and size
        /// 12 gives " + Arial + Size 12", trimmed to "Arial + Size 12".
        /// </summary>
        public override string GetDescription()
        {
            string str = base.GetDescription();
            // flag is true when there is no base style. In that case, off-states such as not bold
            // are left out, and so are the colors and the baseline.
            bool flag = string.IsNullOrEmpty(this.BaseStyle);
            if ((this.FStylesUsed & TXMLFontStylesUsed.xsName) != 0)
            {
                str = str + " + " + this.FFontName;
            }
            if ((this.FStylesUsed & TXMLFontStylesUsed.xsSize) != 0)
            {
                str = str + " + Size " + SysUtils.IntToStr(this.FFontSize);
            }
            if ((this.FStylesUsed & TXMLFontStylesUsed.xsBold) != 0)
            {
                if (this.FFontBold > 0)
                {
                    str = str + " + bold";
                }
                else if (!flag)
                {
                    str = str + " + not bold";
                }
            }
            if ((this.FStylesUsed & TXMLFontStylesUsed.xsItalic) != 0)
            {
                if (this.FFontItalic > 0)
                {
                    str = str + " + italic";
                }
                else if (!flag)
                {
                    str = str + " + not italic";
                }
            }
            if ((this.FStylesUsed & TXMLFontStylesUsed.xsUnderLine) != 0)
            {
                if (this.FFontUnderLine > 0)
                {
                    str = str + " + underlined";
                }
                else if (!flag)
                {
                    str = str + " + not underlined";
                }
            }
            if ((this.FStylesUsed & TXMLFontStylesUsed.xsStrikethru) != 0)
            {
                if (this.FFontStrikethru > 0)
                {
                    str = str + " + strikethru";
                }
                else if (!flag)
                {
                    str = str + " + not strikethru";
                }
            }
            if (((this.FStylesUsed & TXMLFontStylesUsed.xsForeColor) != 0) && !flag)
            {
                // Colors appear as six-digit hex; for example, 255 gives 0000FF.
                str = str + " + textcolor " + SysUtils.IntToHex((int) this.FForeColor, 6);
            }
            if (((this.FStylesUsed & TXMLFontStylesUsed.xsBkColor) != 0) && !flag)
            {
                str = str + " + backgroundcolor " + SysUtils.IntToHex(this.FTextBkColor, 6);
            }
            if (((this.FStylesUsed & TXMLFontStylesUsed.xsBaseLine) != 0) && !flag)
            {
                str = str + " + baseline " + SysUtils.IntToStr(this.FBaseLine);
            }
            // Pos is 1-based, so 1 means the text starts with the separator, which happens when
            // the base description is empty; the first three characters are then removed.
            if (Borland.Delphi.Units.System.Pos(" + ", str) == 1)
            {
                str = str.Remove(0, 3);
            }
            return str;
        }

        /// <summary>
        /// Checks this style's own mask and then climbs the parents until one sets the attribute.
        /// Ordinals of 16 or more are never looked up in any mask, so they always yield false.
        /// </summary>
        public bool UsingStyle(TXMLFontStyleUsed aXMLFontStyleUsed)
        {
            bool flag = ((int) aXMLFontStyleUsed < 16) ? ((this.FStylesUsed & (TXMLFontStylesUsed) (1 << (int) aXMLFontStyleUsed)) != 0) : false;
            if (!flag && (this.FParentStyle != null))
            {
                flag = ((TXMLFontStyle) this.FParentStyle).UsingStyle(aXMLFontStyleUsed);
            }
            return flag;
        }
    }
}
