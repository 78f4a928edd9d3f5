/*
 * Resolves font settings through a chain of templates. Each AjFontTemplate stores only what was
 * set on it: an empty font name, size -1, an attribute bit in neither mask, or a false use flag
 * all mean unset. For an unset value, each getter falls back to ParentTemplate, and a template
 * with no parent uses the static defaults. A template may also carry a linked template. During one
 * lookup, linkTemplates hangs this template's parent below the root of the linked chain, so the
 * linked chain is searched first and this template's parents after it, and unlinkTemplates
 * detaches it again.
 */
using System;
using System.Drawing;

namespace Cyvevia.Engines.ReportCompiler.AjReport 
{
    public partial class AjFontTemplate:AjBaseTemplate, ICloneable
    {
        public partial class FontState
        {
            /// <summary>
            /// Records the template that created this state. For an inherited value, that is the
            /// ancestor that decided it, or the last template in the chain if none did.
            /// </summary>
            private void  InitBlock(AjFontTemplate enclosingInstance)
            {
                this.enclosingInstance = enclosingInstance;
            }

            /// <summary>
            /// True when some template in the chain set or cleared the attribute explicitly. False
            /// means the value is only the built-in default.
            /// </summary>
            public virtual bool Used
            {
                get
                {
                    return used;
                }
            }

            public virtual bool Value
            {
                get
                {
                    return value;
                }
            }

            /// <summary>
            /// Underline style, one of the UNDERLINED_ constants. It is 0 for boolean states.
            /// </summary>
            public virtual int IntValue
            {
                get
                {
                    return intValue;
                }
            }

            /// <summary>
            /// Both flags must hold, so an unset default never reads as on. Underline states come
            /// from the int constructor and leave Value false, so StateOn is always false for them;
            /// read IntValue instead.
            /// </summary>
            public virtual bool StateOn
            {
                get
                {
                    return used && value;
                }
            }

            public AjFontTemplate Enclosing_Instance
            {
                get
                {
                    return enclosingInstance;
                }
            }

            private AjFontTemplate enclosingInstance;
            private bool used = false;
            private bool value = false;
            private int intValue = 0;

            public FontState(AjFontTemplate enclosingInstance, bool aUsed, bool aValue)
            {
                InitBlock(enclosingInstance);
                used = aUsed;
                value = aValue;
            }

            public FontState(AjFontTemplate enclosingInstance, bool aUsed, int aIntValue)
            {
                InitBlock(enclosingInstance);
                used = aUsed;
                intValue = aIntValue;
            }
        }

        /// <summary>
        /// Single-bit flags stored in fontAttributesOn and fontAttributesOff, so several can be
        /// ORed into one setAttributes call.
        /// </summary>
        public const int ATTRIBUTE_BOLD = 1;
        public const int ATTRIBUTE_ITALIC = 2;
        public const int ATTRIBUTE_UNDERLINED = 4;
        public const int ATTRIBUTE_SUBSCRIPT = 8;
        public const int ATTRIBUTE_SUPERSCRIPT = 16;
        public const int ATTRIBUTE_STRIKETHROUGH = 32;
        public const int UNDERLINED_SINGLE = 0;
        public const int UNDERLINED_DOUBLE = 1;
        public const int UNDERLINED_DOT = 2;
        public const int UNDERLINED_WORDS_ONLY = 3;
        public const int UNDERLINED_NOT_USED = 4;

        /// <summary>
        /// An explicit value wins. A template with its own font name maps that name through
        /// getDefaultGenericFamily without asking its parent. Only a template with no font name
        /// inherits, and the top of the chain maps DEFAULT_FONT_NAME.
        /// </summary>
        public virtual string GenericFontFamily
        {
            get
            {
                if (genericFontFamily.Equals(""))
                {
                    if (fontName.Equals(""))
                    {
                        linkTemplates();
                        string retVal;
					    AjFontTemplate parentTmpl = ParentTemplate;
					    retVal = (parentTmpl != null) ? parentTmpl.GenericFontFamily : getDefaultGenericFamily(DEFAULT_FONT_NAME);
                        unlinkTemplates();
                        return retVal;
                    }
                    else
                    {
                        return getDefaultGenericFamily(fontName);
                    }
                }
                else
                {
                    return genericFontFamily;
                }
            }
            set
            {
                genericFontFamily = value;
            }
        }

        public virtual string FontName
        {
            get
            {
                if (fontName.Equals(""))
                {
                    // The link must be in place before ParentTemplate is read and removed
                    // afterwards. Otherwise the linked chain would stay attached to this
                    // template's parent for later lookups.
                    linkTemplates();
                    string retVal;
					AjFontTemplate parentTmpl = ParentTemplate;
					retVal = (parentTmpl != null) ? parentTmpl.FontName : DEFAULT_FONT_NAME;
                    unlinkTemplates();
                    return retVal;
                }
                else
                {
                    return fontName;
                }
            }
            set
            {
                fontName = value;
            }
        }

        /// <summary>
        /// -1 means unset, and setting FontSize back to -1 makes the template inherit again.
        /// </summary>
        public virtual int FontSize
        {
            get
            {
                if (fontSize == -1)
                {
                    linkTemplates();
                    int retVal;
					AjFontTemplate parentTmpl = ParentTemplate;
					retVal = (parentTmpl != null) ? parentTmpl.FontSize : DEFAULT_FONT_SIZE;
                    unlinkTemplates();
                    return retVal;
                }
                else
                {
                    return fontSize;
                }
            }
            set
            {
                fontSize = value;
            }
        }

        /// <summary>
        /// A bit in either mask means this template decides: Used is true and the on mask gives the
        /// value. Otherwise the question goes to ParentTemplate, and a template without one answers
        /// Used false, Value false. Example: if the parent sets bold on and the child sets nothing,
        /// the child returns the parent's state with both flags true.
        /// </summary>
        public virtual FontState Bold
        {
            get
            {
                FontState retVal;
                if (((fontAttributesOn & ATTRIBUTE_BOLD) != 0) || ((fontAttributesOff & ATTRIBUTE_BOLD) != 0))
                {
                    retVal = new FontState(this, true, ((fontAttributesOn & ATTRIBUTE_BOLD) != 0));
                }
                else
                {
                    linkTemplates();
						AjFontTemplate aux;
						aux = ParentTemplate;

						if(aux != null)
						{
							retVal = aux.Bold;
						}
						else
						{
							retVal = new FontState(this, false, false);
						}
                    unlinkTemplates();
                }
                return retVal;
            }
        }

        public virtual FontState Italic
        {
            get
            {
                FontState retVal;
                if (((fontAttributesOn & ATTRIBUTE_ITALIC) != 0) || ((fontAttributesOff & ATTRIBUTE_ITALIC) != 0))
                {
                    retVal = new FontState(this, true, ((fontAttributesOn & ATTRIBUTE_ITALIC) != 0));
                }
                else
                {
                    linkTemplates();
						AjFontTemplate aux;
						aux = ParentTemplate;
						if(aux != null)
							retVal = aux.Italic;
						else
							retVal = new FontState(this, false, false);
                    unlinkTemplates();
                }
                return retVal;
            }
        }

        /// <summary>
        /// Resolved like Bold. setAttributes keeps subscript and superscript from both being on in
        /// one template's on mask.
        /// </summary>
        public virtual FontState SubScript
        {
            get
            {
                FontState retVal;
                if (((fontAttributesOn & ATTRIBUTE_SUBSCRIPT) != 0) || ((fontAttributesOff & ATTRIBUTE_SUBSCRIPT) != 0))
                {
                    retVal = new FontState(this, true, ((fontAttributesOn & ATTRIBUTE_SUBSCRIPT) != 0));
                }
                else
                {
                    linkTemplates();
						AjFontTemplate aux = ParentTemplate;
						if(aux != null)
						{
							retVal = aux.SubScript;
						}
						else
						{
							retVal = new FontState(this, false, false);
						}
                    unlinkTemplates();
                }
                return retVal;
            }
        }

        public virtual FontState SuperScript
        {
            get
            {
                FontState retVal;
                if (((fontAttributesOn & ATTRIBUTE_SUPERSCRIPT) != 0) || ((fontAttributesOff & ATTRIBUTE_SUPERSCRIPT) != 0))
                {
                    retVal = new FontState(this, true, ((fontAttributesOn & ATTRIBUTE_SUPERSCRIPT) != 0));
                }
                else
                {
                    linkTemplates();
						AjFontTemplate aux=ParentTemplate;
						if(aux != null)
						{
							retVal = aux.SuperScript;
						}
						else
						{
							retVal = new FontState(this, false, false);
						}
                    unlinkTemplates();
                }
                return retVal;
            }
        }

        /// <summary>
        /// The on bit returns the stored style as IntValue. The off bit returns UNDERLINED_NOT_USED
        /// with Used true, so an explicit off stops inheritance. If nothing is set anywhere, the
        /// result is Used false with UNDERLINED_NOT_USED.
        /// </summary>
        public virtual FontState Underlined
        {
            get
            {
                FontState retVal;
                if ((fontAttributesOn & ATTRIBUTE_UNDERLINED) != 0)
                {
                    retVal = new FontState(this, true, fontUnderlined);
                }
                else if ((fontAttributesOff & ATTRIBUTE_UNDERLINED) != 0)
                {
                    retVal = new FontState(this, true, UNDERLINED_NOT_USED);
                }
                else
                {
                    linkTemplates();
						AjFontTemplate aux=ParentTemplate;
						if(aux != null)
						{
							retVal = aux.Underlined;
						}
						else
						{
							retVal = new FontState(this, false, UNDERLINED_NOT_USED);
						}
                    unlinkTemplates();
                }
                return retVal;
            }
        }

        public virtual FontState Strikethrough
        {
            get
            {
                FontState retVal;

                if (((fontAttributesOn & ATTRIBUTE_STRIKETHROUGH) != 0) || ((fontAttributesOff & ATTRIBUTE_STRIKETHROUGH) != 0))
                {
                    retVal = new FontState(this, true, ((fontAttributesOn & ATTRIBUTE_STRIKETHROUGH) != 0));
                }
                else
                {
                    linkTemplates();
						AjFontTemplate aux=ParentTemplate;
						if(aux != null)
						{
							retVal = aux.Strikethrough;
						}
						else
						{
							retVal = new FontState(this, false, false);
						}
                    unlinkTemplates();
                }

                return retVal;
            }
        }

        /// <summary>
        /// True when this template, or any template reached through ParentTemplate, has set a font
        /// color. The parent is asked only when the local flag is false.
        /// </summary>
        public virtual bool UseFontColor
        {
            get
            {
                linkTemplates();
					AjFontTemplate aux = ParentTemplate;
					bool retVal = useFontColor || ((aux == null) ? false : aux.UseFontColor);
                unlinkTemplates();
                return retVal;
            }
        }

        public virtual Color FontColor
        {
            get
            {
                if (!useFontColor)
                {
                    linkTemplates();
                    Color retVal;
					AjFontTemplate aux;

					aux = ParentTemplate;
					if(aux != null)
					{
						retVal = aux.FontColor;
					}
					else
					{
						retVal = DEFAULT_FONT_COLOR;
					}
                    unlinkTemplates();
                    return retVal;
                }
                else
                {
                    return fontColor;
                }
            }
            // Setting any color, even the default black, marks it explicit, so from then on it
            // overrides the parents.
            set
            {
                fontColor = value;
                useFontColor = true;
            }
        }

        public virtual bool UseBgColor
        {
            get
            {
                linkTemplates();
					AjFontTemplate parentTmpl=ParentTemplate;
					bool retVal = useBgColor || ((parentTmpl == null) ? false : parentTmpl.UseBgColor);
                unlinkTemplates();
                return retVal;
            }
        }

        /// <summary>
        /// Resolved like FontColor, falling back to DEFAULT_BG_COLOR at the top of the chain.
        /// </summary>
        public virtual Color BgColor
        {
            get
            {
                if (!useBgColor)
                {
                    linkTemplates();
						AjFontTemplate parentTmpl;
						parentTmpl = ParentTemplate;
						Color retVal;
						if(parentTmpl!=null)
						{
							retVal = parentTmpl.BgColor;
						}
						else
						{
							retVal = DEFAULT_BG_COLOR;
						}
                    unlinkTemplates();
                    return retVal;
                }
                else
                {
                    return bgColor;
                }
            }
            set
            {
                bgColor = value;
                useBgColor = true;
            }
        }

        /// <summary>
        /// Stores only the style. Underlined reports it only once ATTRIBUTE_UNDERLINED is in the on
        /// mask.
        /// </summary>
        public virtual int FontUnderlined
        {
            set
            {
                fontUnderlined = value;
            }
        }

        /// <summary>
        /// Picks the next template to ask: this template's own linked template first, then a parent
        /// hung here by another template's link, then the real parent.
        /// </summary>
        private AjFontTemplate ParentTemplate
        {
            get
            {
                return (linkedTemplate != null) ? linkedTemplate : (parentLinkedTemplate != null) ? parentLinkedTemplate : parentTemplate;
            }
        }
 
        /// <summary>
        /// Forwards the value up parentTemplate to the root of this chain and stores it there in
        /// parentLinkedTemplate, so passing null detaches it. Every template the call passes
        /// through that has a parent also gets its own linkedTemplate set to null.
        /// </summary>
        public virtual AjFontTemplate LinkedTemplate
        {
            set
            {
                if (parentTemplate != null)
                {
                    parentTemplate.LinkedTemplate = value;
                    linkedTemplate = null;
                }
                else
                    parentLinkedTemplate = value;
            }
        }

        /// <summary>
        /// Static and shared by all templates, so changing one changes every chain that reaches its
        /// top without setting that value.
        /// </summary>
        internal static string DEFAULT_FONT_NAME = "Times New Roman";
        internal static string DEFAULT_GENERIC_FONT_FAMILY = ""; 
        internal static int DEFAULT_FONT_SIZE = 10;
        internal static int DEFAULT_FONT_UNDERLINED = UNDERLINED_SINGLE;
        internal static Color DEFAULT_FONT_COLOR = Color.Black;
        internal static Color DEFAULT_BG_COLOR = Color.White;
        internal string genericFontFamily = "";
        internal string fontName = "";
        internal int fontSize = -1;
        /// <summary>
        /// A bit in fontAttributesOn means the attribute is set on, a bit in fontAttributesOff
        /// means set off, and a bit in neither means inherit.
        /// </summary>
        internal int fontAttributesOn = 0;
        internal int fontAttributesOff = 0;
        internal int fontUnderlined = UNDERLINED_SINGLE;
        internal Color fontColor = DEFAULT_FONT_COLOR;
        internal bool useFontColor = false;
        internal Color bgColor = DEFAULT_BG_COLOR;
        internal bool useBgColor = false;
        /// <summary>
        /// parentTemplate is the fixed parent, and parentLinkedTemplate is filled only while
        /// another template's lookup has linked this chain.
        /// </summary>
        internal AjFontTemplate parentTemplate;
        internal AjFontTemplate parentLinkedTemplate;
        internal AjFontTemplate linkedTemplate;

        public AjFontTemplate(AjFontTemplate parentTemplate):base("")
        {
            this.parentTemplate = parentTemplate;
            linkedTemplate = null;
            parentLinkedTemplate = null;
        }

        public AjFontTemplate(AjFontTemplate parentTemplate, string templateName):base(templateName)
        {
            this.parentTemplate = parentTemplate;
            linkedTemplate = null;
            parentLinkedTemplate = null;
        }

        /// <summary>
        /// With a linked template, unset values are looked up in the linked chain before this
        /// template's parent.
        /// </summary>
        public AjFontTemplate(AjFontTemplate parentTemplate, AjFontTemplate linkedTemplate):base("")
        {
            this.parentTemplate = parentTemplate;
            this.linkedTemplate = linkedTemplate;
            parentLinkedTemplate = null;
        }

        public AjFontTemplate(AjFontTemplate parentTemplate, string templateName, AjFontTemplate linkedTemplate):base(templateName)
        {
            this.parentTemplate = parentTemplate;
            this.linkedTemplate = linkedTemplate;
            parentLinkedTemplate = null;
        }

        /// <summary>
        /// Copies the local settings, the name and the parent, but not genericFontFamily or any
        /// linked template. The clone therefore recomputes its generic family from its font name or
        /// its parents.
        /// </summary>
        public virtual object Clone()
        {
            AjFontTemplate retVal = new AjFontTemplate(parentTemplate, Name);
            retVal.fontName = fontName;
            retVal.fontSize = fontSize;
            retVal.fontAttributesOn = fontAttributesOn;
            retVal.fontAttributesOff = fontAttributesOff;
            retVal.fontUnderlined = fontUnderlined;
            retVal.fontColor = fontColor;
            retVal.useFontColor = useFontColor;
            retVal.bgColor = bgColor;
            retVal.useBgColor = useBgColor;

            return retVal;
        }

        /// <summary>
        /// Builds a System.Drawing.Font to learn the family name the system resolves, then compares
        /// it case-insensitively with fixed lists. Example: an installed Arial gives "swiss" and
        /// Courier New gives "modern"; an unlisted family gives DEFAULT_GENERIC_FONT_FAMILY.
        /// </summary>
        internal virtual string getDefaultGenericFamily(string fontName)
        {
            Font f = new Font(fontName, 10F, FontStyle.Regular);
            string family = f.FontFamily.Name;

            if (family.ToUpper().Equals("Times New Roman".ToUpper()) || family.ToUpper().Equals("Times Roman".ToUpper()) ||
                family.ToUpper().Equals("Palatino".ToUpper()) || family.ToUpper().Equals("Times".ToUpper()) || family.ToUpper().Equals("Serif".ToUpper()))
                return "roman";
            else if (family.ToUpper().Equals("Arial".ToUpper()) || family.ToUpper().Equals("Helvetica".ToUpper()) || family.ToUpper().Equals("Avant Garde".ToUpper()))
                return "swiss";
            else if (family.ToUpper().Equals("Courier New".ToUpper()) || family.ToUpper().Equals("Elite".ToUpper()) || family.ToUpper().Equals("Pica".ToUpper()))
                return "modern";
            else
                return DEFAULT_GENERIC_FONT_FAMILY;
        }

        /// <summary>
        /// Returns this template's raw mask only, without inheritance.
        /// </summary>
        public virtual int getAttributes(bool on)
        {
            if (on)
                return fontAttributesOn;
            else
                return fontAttributesOff;
        }

        /// <summary>
        /// Moves the given bits into the chosen mask and out of the other, so after the call no bit
        /// is in both. A mask of -1 is treated as empty.
        /// </summary>
        public virtual void setAttributes(bool on, int attributes)
        {
            if (fontAttributesOn == -1)
                fontAttributesOn = 0;

            if (fontAttributesOff == -1)
                fontAttributesOff = 0;

            if (on)
            {
                fontAttributesOn |= attributes;
                // XOR with 65535 gives a mask with the given bits cleared. Example: bold (1) gives
                // 65534, so the AND removes bold from the off mask.
                fontAttributesOff &= (65535 ^ attributes);

                // Turning subscript on marks superscript off, and the reverse. If both bits are
                // passed together, subscript wins because it is tested first. Turning either one
                // off leaves the other alone.
                if ((attributes & ATTRIBUTE_SUBSCRIPT) != 0)
                    setAttributes(false, ATTRIBUTE_SUPERSCRIPT);
                else if ((attributes & ATTRIBUTE_SUPERSCRIPT) != 0)
                    setAttributes(false, ATTRIBUTE_SUBSCRIPT);
            } 
            else 
            {
                fontAttributesOn &= (65535 ^ attributes);
                fontAttributesOff |= attributes;
            }
        }

        /// <summary>
        /// Each getter calls this before reading ParentTemplate and unlinkTemplates after it, so
        /// the link lasts for one lookup. Recursive calls up the chain link and unlink their own
        /// linked templates in turn.
        /// </summary>
        private void linkTemplates()
        {
            if (linkedTemplate != null)
                linkedTemplate.LinkedTemplate = parentTemplate;
        }

        private void unlinkTemplates()
        {
            if (linkedTemplate != null)
                linkedTemplate.LinkedTemplate = null;
        }

        /// <summary>
        /// Overlays the other template's own explicit settings onto this one and returns this for
        /// chaining. Unset values in template leave this template's values alone, and template's
        /// parents are not consulted.
        /// </summary>
        public virtual AjFontTemplate concatAttributes(AjFontTemplate template)
        {
            if (!template.fontName.Equals(""))
                fontName = template.fontName;

            if (template.fontSize != -1)
                fontSize = template.fontSize;

            int tfa = (template.fontAttributesOn == -1) ? 0 : template.fontAttributesOn;
            int tfd = (template.fontAttributesOff == -1) ? 0 : template.fontAttributesOff;
            // Template's on bits are added to the on mask and its off bits removed, and the
            // reverse for the off mask, so a bit in both of template's masks ends up off. Example:
            // with bold on here (1) and bold off in template, fontAttributesOn becomes 0 and
            // fontAttributesOff 1.
            fontAttributesOn |= tfa;
            fontAttributesOn &= (65535 ^ tfd);
            fontAttributesOff &= (65535 ^ tfa);
            fontAttributesOff |= tfd;
         
            // The style is copied unless it is -1. A template whose style was never set still
            // holds UNDERLINED_SINGLE and replaces this one's style.
            if (template.fontUnderlined != -1)
                fontUnderlined = template.fontUnderlined;
         
            // Colors are copied only when template has set them, so an unset color never replaces
            // one set here.
            if (template.useFontColor)
            {
                fontColor = template.fontColor;
                useFontColor = template.useFontColor;
            }

            if (template.useBgColor)
            {
                bgColor = template.bgColor;
                useBgColor = template.useBgColor;
            }
         
            return this;
        }
    }
}
