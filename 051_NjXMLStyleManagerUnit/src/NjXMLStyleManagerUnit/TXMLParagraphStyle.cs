/*
 * Holds the paragraph-level settings of a style (alignment, four margins, first-line indent, line
 * spacing, tab stops, page-break and keep flags) on top of the inherited font settings, and
 * resolves each one through a chain of parent styles. Each getter returns the style's own field
 * only when the matching bit in FParagraphStylesUsed is set, and otherwise asks the parent style,
 * so that bit mask is the shared state every method reads or updates. Setters store the value and
 * then set or clear the bit by comparing it with the parent's resolved value. ReadXMLProperties
 * fills fields and bits from the fo: attributes of a properties element, and WriteXML emits the
 * style element. ParagraphEqual, Equal and GetDescription compare or describe the resolved or own
 * values.
 */
using System;
using Math = System.Math;
using System.ComponentModel;

using Borland.Vcl;
using Borland.Vcl.Units;

namespace NjXMLStyleManagerUnit
{

    // ------------------------- TXMLParagraphStyle -------------------------

    /// <summary>
    /// Represents a paragraph style
    /// </summary>
    public partial class TXMLParagraphStyle : TXMLFontStyle
    {
        // Properties
        /// <summary>
        /// Determine the name of the style used for the following paragraph
        /// </summary>
        [BrowsableAttribute(false)]
        public string NextStyle
        {
            get
            {
                return FNextStyle;
            }
            set
            {
                // Stored as given; WriteXML writes it only when it is nonempty and differs from
                // the parent's next style.
                FNextStyle = value;
            }
        }


        /// <summary>
        /// The ParagraphStylesUsed property holds a flag for every paragraph property
        /// that is set in the style itself; properties without a flag are taken
        /// from the parent style.
        /// </summary>
        [BrowsableAttribute(false)]
        public TXMLParagraphStylesUsed ParagraphStylesUsed
        {
            get
            {
                return FParagraphStylesUsed;
            }
            set
            {
                // Assigning the mask directly changes which properties resolve from the own fields
                // without touching those fields, so a bit set here exposes whatever the field
                // currently holds.
                FParagraphStylesUsed = value;
            }
        }


        /// <summary>
        /// Determine the text alignment for the style
        /// </summary>
        [BrowsableAttribute(false)]
        public int StyleAlignment
        {
            get
            {
                // Read through GetStyleAlignment, so a style without the own bit returns the
                // nearest ancestor's value; ReadXMLProperties stores 0 to 3 for start, end, center
                // and justify.
                return GetStyleAlignment();
            }
            set
            {
                // Goes through SetStyleAlignment, so a value equal to the parent's leaves the
                // property inherited rather than own.
                SetStyleAlignment(value);
            }
        }


        /// <summary>
        /// Determine the amount of indentation of the first line in the paragraph
        /// </summary>
        [BrowsableAttribute(false)]
        public int IndentFirstLine
        {
            get
            {
                return GetIndentFirstLine();
            }
            set
            {
                SetIndentFirstLine(value);
            }
        }


        /// <summary>
        /// Determine the left indent of the paragraph
        /// </summary>
        [BrowsableAttribute(false)]
        public int IndentLeft
        {
            get
            {
                return GetIndentLeft();
            }
            set
            {
                SetIndentLeft(value);
            }
        }


        /// <summary>
        /// Determine the top indent of the paragraph
        /// </summary>
        [BrowsableAttribute(false)]
        public int IndentTop
        {
            get
            {
                return GetIndentTop();
            }
            set
            {
                SetIndentTop(value);
            }
        }


        /// <summary>
        /// Determine the right indent of the paragraph
        /// </summary>
        [BrowsableAttribute(false)]
        public int IndentRight
        {
            get
            {
                return GetIndentRight();
            }
            set
            {
                SetIndentRight(value);
            }
        }


        /// <summary>
        /// Determine the bottom indent of the paragraph
        /// </summary>
        [BrowsableAttribute(false)]
        public int IndentBottom
        {
            get
            {
                return GetIndentBottom();
            }
            set
            {
                SetIndentBottom(value);
            }
        }


        /// <summary>
        /// Determine the linespacing of the paragraph
        /// </summary>
        [BrowsableAttribute(false)]
        public TLineSpacing LineSpacing
        {
            get
            {
                return GetLineSpacing();
            }
            set
            {
                // SetLineSpacing may also clear the LineSpace bit when the new kind orders below
                // lsFree.
                SetLineSpacing(value);
            }
        }


        /// <summary>
        /// Determine the amount of linespacing of the paragraph
        /// </summary>
        [BrowsableAttribute(false)]
        public int LineSpace
        {
            get
            {
                return GetLineSpace();
            }
            set
            {
                // A value of 100, 150 or 200 is turned into a fixed LineSpacing instead of being
                // flagged as a free amount; see SetLineSpace.
                SetLineSpace(value);
            }
        }


        /// <summary>
        /// Used to retreive the type of a certain tabstop
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("TabType")]
        [BrowsableAttribute(false)]
        public TTabType this[int index]
        {
            // The setter writes into the own tab list without changing any inheritance bit.
            get
            {
                return GetTabType(index);
            }
            set
            {
                SetTabType(index, value);
            }
        }


        /// <summary>
        /// Used to retreive the position of a certain tabstop
        /// </summary>
        public int get_TabPos(int index)
        {
            // Resolves through GetTabPos, so for a style without its own tabs the index refers to
            // the parent's list.
            return GetTabPos(index);
        }

        /// <summary>
        /// Used to set the position of a certain tabstop
        /// </summary>
        public void set_TabPos(int index, int Value)
        {
            // Writes the entry in the own list only; the index must be below the own list's count,
            // which NrOfTabs may report from a parent instead.
            SetTabPos(index, Value);
        }


        /// <summary>
        /// Determine the amount of tabstops for the paragraph
        /// </summary>
        [BrowsableAttribute(false)]
        public int NrOfTabs
        {
            get
            {
                return GetNrOfTabs();
            }
            set
            {
                // Resizes the own list, freeing dropped entries and padding with left tabs at
                // position 0; the xpTabs bit is left as it is.
                SetNrOfTabs(value);
            }
        }


        /// <summary>
        /// Determine if the paragraph starts on a new page
        /// </summary>
        [BrowsableAttribute(false)]
        public bool BreakBefore
        {
            get
            {
                return GetBreakBefore();
            }
            set
            {
                SetBreakBefore(value);
            }
        }


        /// <summary>
        /// Determine if the parapgraph stays together with the following paragraph
        /// </summary>
        [BrowsableAttribute(false)]
        public bool KeepWithNext
        {
            get
            {
                return GetKeepWithNext();
            }
            set
            {
                SetKeepWithNext(value);
            }
        }


        /// <summary>
        /// Determine if the paragraph stays fully together on the same page
        /// </summary>
        [BrowsableAttribute(false)]
        public bool KeepTogether
        {
            get
            {
                return GetKeepTogether();
            }
            set
            {
                SetKeepTogether(value);
            }
        }


        // Internal (non-VCL) methods
        internal int GetIndentBottom()
        {
            int Result;
            // Own bit set: use the field. Otherwise the parent's IndentBottom property is read,
            // which repeats the same test up the chain until some ancestor has the bit. The parent
            // is cast to TXMLParagraphStyle, so every parent in the chain must be one.
            if (((FParagraphStylesUsed) & TXMLParagraphStylesUsed.xpIndentBottom) != 0)
                Result = FIndentBottom;
            else
                Result = ((TXMLParagraphStyle)FParentStyle).IndentBottom;
            return Result;
        }


        /// <summary>
        /// Same own-or-parent resolution as GetIndentBottom, for the first-line indent.
        /// </summary>
        internal int GetIndentFirstLine()
        {
            int Result;
            if (((FParagraphStylesUsed) & TXMLParagraphStylesUsed.xpIndentFirstLine) != 0)
                Result = FIndentFirstLine;
            else
                Result = ((TXMLParagraphStyle)FParentStyle).IndentFirstLine;
            return Result;
        }


        /// <summary>
        /// Same own-or-parent resolution, for the left margin.
        /// </summary>
        internal int GetIndentLeft()
        {
            int Result;
            if (((FParagraphStylesUsed) & TXMLParagraphStylesUsed.xpIndentLeft) != 0)
                Result = FIndentLeft;
            else
                Result = ((TXMLParagraphStyle)FParentStyle).IndentLeft;
            return Result;
        }


        /// <summary>
        /// Same own-or-parent resolution, for the right margin.
        /// </summary>
        internal int GetIndentRight()
        {
            int Result;
            if (((FParagraphStylesUsed) & TXMLParagraphStylesUsed.xpIndentRight) != 0)
                Result = FIndentRight;
            else
                Result = ((TXMLParagraphStyle)FParentStyle).IndentRight;
            return Result;
        }


        /// <summary>
        /// Same own-or-parent resolution, for the top margin.
        /// </summary>
        internal int GetIndentTop()
        {
            int Result;
            if (((FParagraphStylesUsed) & TXMLParagraphStylesUsed.xpIndentTop) != 0)
                Result = FIndentTop;
            else
                Result = ((TXMLParagraphStyle)FParentStyle).IndentTop;
            return Result;
        }


        /// <summary>
        /// Same own-or-parent resolution, for the alignment code.
        /// </summary>
        internal int GetStyleAlignment()
        {
            int Result;
            if (((FParagraphStylesUsed) & TXMLParagraphStylesUsed.xpAlignment) != 0)
                Result = FStyleAlignment;
            else
                Result = ((TXMLParagraphStyle)FParentStyle).StyleAlignment;
            return Result;
        }


        /// <summary>
        /// Tabs are taken as a whole: a style either uses its own list (bit set, or no parent at
        /// all) or the parent's count, never a mix of both. A root style whose list was never
        /// created reports 0 tabs.
        /// </summary>
        internal int GetNrOfTabs()
        {
            int Result;
            if (((((FParagraphStylesUsed) & TXMLParagraphStylesUsed.xpTabs) != 0)
                        || (FParentStyle == null)))
            {
                // The list is created lazily by SetNrOfTabs, so a null list here means no tabs.
                if ((FTabList != null))
                    Result = FTabList.Count;
                else
                    Result = 0;
            }
            else
                Result = ((TXMLParagraphStyle)FParentStyle).NrOfTabs;
            return Result;
        }


        /// <summary>
        /// Follows the same own-or-parent rule as GetNrOfTabs, so the index must be valid for
        /// whichever list that rule picks.
        /// </summary>
        internal int GetTabPos(int index)
        {
            int Result;
            if (((((FParagraphStylesUsed) & TXMLParagraphStylesUsed.xpTabs) != 0)
                        || (FParentStyle == null)))
                Result = ((TXMLTabInfo)FTabList[index]).TabPos;
            else
                Result = ((TXMLParagraphStyle)FParentStyle).get_TabPos(index);
            return Result;
        }


        /// <summary>
        /// Same own-or-parent resolution, for the free line-spacing amount.
        /// </summary>
        internal int GetLineSpace()
        {
            int Result;
            if (((FParagraphStylesUsed) & TXMLParagraphStylesUsed.xpLineSpace) != 0)
                Result = FLineSpace;
            else
                Result = ((TXMLParagraphStyle)FParentStyle).LineSpace;
            return Result;
        }


        /// <summary>
        /// Same own-or-parent resolution, for the line-spacing kind.
        /// </summary>
        internal TLineSpacing GetLineSpacing()
        {
            TLineSpacing Result;
            if (((FParagraphStylesUsed) & TXMLParagraphStylesUsed.xpLineSpacing) != 0)
                Result = FLineSpacing;
            else
                Result = ((TXMLParagraphStyle)FParentStyle).LineSpacing;
            return Result;
        }


        /// <summary>
        /// Same own-or-parent resolution, for the page-break flag.
        /// </summary>
        internal bool GetBreakBefore()
        {
            bool Result;
            if (((FParagraphStylesUsed) & TXMLParagraphStylesUsed.xpBreakBefore) != 0)
                Result = FBreakBefore;
            else
                Result = ((TXMLParagraphStyle)FParentStyle).BreakBefore;
            return Result;
        }


        /// <summary>
        /// Same own-or-parent resolution, for the keep-together flag.
        /// </summary>
        internal bool GetKeepTogether()
        {
            bool Result;
            if (((FParagraphStylesUsed) & TXMLParagraphStylesUsed.xpKeepTogether) != 0)
                Result = FKeepTogether;
            else
                Result = ((TXMLParagraphStyle)FParentStyle).KeepTogether;
            return Result;
        }


        /// <summary>
        /// Same own-or-parent resolution, for the keep-with-next flag.
        /// </summary>
        internal bool GetKeepWithNext()
        {
            bool Result;
            if (((FParagraphStylesUsed) & TXMLParagraphStylesUsed.xpKeepWithNext) != 0)
                Result = FKeepWithNext;
            else
                Result = ((TXMLParagraphStyle)FParentStyle).KeepWithNext;
            return Result;
        }


        /// <summary>
        /// This is the pattern every scalar setter below follows: store the field first, then clear
        /// the own bit when a parent exists and its resolved value is equal, else set it. Example:
        /// with a parent IndentBottom of 5, setting 5 clears the bit and reads keep following the
        /// parent; setting 7 sets the bit and reads return 7. With no parent the bit is always set.
        /// </summary>
        internal void SetIndentBottom(int Value)
        {
            FIndentBottom = Value;
            if (((FParentStyle != null)
                        && ((TXMLParagraphStyle)FParentStyle).IndentBottom == FIndentBottom))
                FParagraphStylesUsed = ((FParagraphStylesUsed) & ~TXMLParagraphStylesUsed.xpIndentBottom);
            else
                FParagraphStylesUsed |= TXMLParagraphStylesUsed.xpIndentBottom;
        }


        /// <summary>
        /// Same store-then-compare pattern as SetIndentBottom.
        /// </summary>
        internal void SetIndentFirstLine(int Value)
        {
            FIndentFirstLine = Value;
            if (((FParentStyle != null)
                        && ((TXMLParagraphStyle)FParentStyle).IndentFirstLine == FIndentFirstLine))
                FParagraphStylesUsed = ((FParagraphStylesUsed) & ~TXMLParagraphStylesUsed.xpIndentFirstLine);
            else
                FParagraphStylesUsed |= TXMLParagraphStylesUsed.xpIndentFirstLine;
        }


        /// <summary>
        /// Same store-then-compare pattern, for the left margin.
        /// </summary>
        internal void SetIndentLeft(int Value)
        {
            FIndentLeft = Value;
            if (((FParentStyle != null)
                        && ((TXMLParagraphStyle)FParentStyle).IndentLeft == FIndentLeft))
                FParagraphStylesUsed = ((FParagraphStylesUsed) & ~TXMLParagraphStylesUsed.xpIndentLeft);
            else
                FParagraphStylesUsed |= TXMLParagraphStylesUsed.xpIndentLeft;
        }


        /// <summary>
        /// Same store-then-compare pattern, for the right margin.
        /// </summary>
        internal void SetIndentRight(int Value)
        {
            FIndentRight = Value;
            if (((FParentStyle != null)
                        && ((TXMLParagraphStyle)FParentStyle).IndentRight == FIndentRight))
                FParagraphStylesUsed = ((FParagraphStylesUsed) & ~TXMLParagraphStylesUsed.xpIndentRight);
            else
                FParagraphStylesUsed |= TXMLParagraphStylesUsed.xpIndentRight;
        }


        /// <summary>
        /// Same store-then-compare pattern, for the top margin.
        /// </summary>
        internal void SetIndentTop(int Value)
        {
            FIndentTop = Value;
            if (((FParentStyle != null)
                        && ((TXMLParagraphStyle)FParentStyle).IndentTop == FIndentTop))
                FParagraphStylesUsed = ((FParagraphStylesUsed) & ~TXMLParagraphStylesUsed.xpIndentTop);
            else
                FParagraphStylesUsed |= TXMLParagraphStylesUsed.xpIndentTop;
        }


        /// <summary>
        /// Same store-then-compare pattern, for the alignment code.
        /// </summary>
        internal void SetStyleAlignment(int Value)
        {
            FStyleAlignment = Value;
            if (((FParentStyle != null)
                        && ((TXMLParagraphStyle)FParentStyle).StyleAlignment == FStyleAlignment))
                FParagraphStylesUsed = ((FParagraphStylesUsed) & ~TXMLParagraphStylesUsed.xpAlignment);
            else
                FParagraphStylesUsed |= TXMLParagraphStylesUsed.xpAlignment;
        }


        /// <summary>
        /// Shrinks from the end, freeing each non-null entry before deleting it, then grows by
        /// appending new TXMLTabInfo(0, ttLeft) entries. Example: 3 entries and Value 1 frees and
        /// deletes indices 2 and 1; Value 4 afterwards appends three left tabs at position 0. Only
        /// the own list is touched and the xpTabs bit is unchanged, so ReadXMLProperties sets that
        /// bit itself.
        /// </summary>
        internal void SetNrOfTabs(int Value)
        {
            if ((FTabList == null))
                FTabList = new TList();
            while ((FTabList.Count > Value))
            {
                if ((FTabList[FTabList.Count - 1] != null))
                {
                    Borland.Delphi.TObjectHelper.Free(FTabList[FTabList.Count - 1]);
                }
                FTabList.Delete((FTabList.Count - 1));
            }
            while ((FTabList.Count < Value))
                FTabList.Add(new TXMLTabInfo(0, TTabType.ttLeft));
        }


        /// <summary>
        /// Writes the own list entry directly, with no inheritance bit update.
        /// </summary>
        internal void SetTabPos(int index, int Value)
        {
            ((TXMLTabInfo)FTabList[index]).TabPos = Value;
        }


        /// <summary>
        /// Writes the own list entry directly, with no inheritance bit update.
        /// </summary>
        internal void SetTabType(int index, TTabType Value)
        {
            ((TXMLTabInfo)FTabList[index]).TabType = Value;
        }


        /// <summary>
        /// First, if the parent chain uses a LineSpace and the parent's value is equal, the own bit
        /// is cleared; both are ints, so the 0.001 tolerance amounts to exact equality. Otherwise
        /// 100, 150 and 200 are mapped to single, one-and-a-half and double through the LineSpacing
        /// setter, without setting the LineSpace bit, and any other amount sets it. Example: no
        /// parent and value 150 skips the first two tests and assigns lsOneAndHalf.
        /// </summary>
        internal void SetLineSpace(int Value)
        {
            FLineSpace = Value;
            if (((FParentStyle != null)
                        && (((TXMLParagraphStyle)FParentStyle).UsingParagraphStyle(TXMLParagraphStyleUsed.xpLineSpace) == true)
                        && Math.Abs(((TXMLParagraphStyle)FParentStyle).LineSpace - FLineSpace) < (.001)))
                FParagraphStylesUsed = ((FParagraphStylesUsed) & ~TXMLParagraphStylesUsed.xpLineSpace);
            else  if (Math.Abs(FLineSpace - 100) < (0.001))
                LineSpacing = TLineSpacing.lsSingle;
            else  if (Math.Abs(FLineSpace - 150) < (0.001))
                LineSpacing = TLineSpacing.lsOneAndHalf;
            else  if (Math.Abs(FLineSpace - 200) < (0.001))
                LineSpacing = TLineSpacing.lsDouble;
            else
                FParagraphStylesUsed |= TXMLParagraphStylesUsed.xpLineSpace;
        }


        /// <summary>
        /// Mirrors the scalar setters for the spacing kind and keeps the LineSpace bit in step with
        /// it. Matching the parent clears the spacing bit, and also clears the LineSpace bit when
        /// the kind orders below lsFree or the own amount equals the parent's. Differing sets the
        /// spacing bit and clears the LineSpace bit only for kinds below lsFree, so a free spacing
        /// keeps whatever LineSpace bit it had.
        /// </summary>
        internal void SetLineSpacing(TLineSpacing Value)
        {
            FLineSpacing = Value;
            if (((FParentStyle != null)
                        && ((TXMLParagraphStyle)FParentStyle).LineSpacing == FLineSpacing))
            {
                FParagraphStylesUsed = ((FParagraphStylesUsed) & ~TXMLParagraphStylesUsed.xpLineSpacing);
                if (((FLineSpacing) < TLineSpacing.lsFree)
                            || FLineSpace == ((TXMLParagraphStyle)FParentStyle).LineSpace)
                {
                    FParagraphStylesUsed = ((FParagraphStylesUsed) & ~TXMLParagraphStylesUsed.xpLineSpace);
                }
            }
            else
            {
                FParagraphStylesUsed |= TXMLParagraphStylesUsed.xpLineSpacing;
                if ((FLineSpacing) < TLineSpacing.lsFree)
                {
                    FParagraphStylesUsed = ((FParagraphStylesUsed) & ~TXMLParagraphStylesUsed.xpLineSpace);
                }
            }
        }


        /// <summary>
        /// Same store-then-compare pattern, for the page-break flag.
        /// </summary>
        internal void SetBreakBefore(bool Value)
        {
            FBreakBefore = Value;
            if (((FParentStyle != null)
                        && ((TXMLParagraphStyle)FParentStyle).BreakBefore == FBreakBefore))
                FParagraphStylesUsed = ((FParagraphStylesUsed) & ~TXMLParagraphStylesUsed.xpBreakBefore);
            else
                FParagraphStylesUsed |= TXMLParagraphStylesUsed.xpBreakBefore;
        }


        /// <summary>
        /// Same store-then-compare pattern, for the keep-together flag.
        /// </summary>
        internal void SetKeepTogether(bool Value)
        {
            FKeepTogether = Value;
            if (((FParentStyle != null)
                        && ((TXMLParagraphStyle)FParentStyle).KeepTogether == FKeepTogether))
                FParagraphStylesUsed = ((FParagraphStylesUsed) & ~TXMLParagraphStylesUsed.xpKeepTogether);
            else
                FParagraphStylesUsed |= TXMLParagraphStylesUsed.xpKeepTogether;
        }


        /// <summary>
        /// Same store-then-compare pattern, for the keep-with-next flag.
        /// </summary>
        internal void SetKeepWithNext(bool Value)
        {
            FKeepWithNext = Value;
            if (((FParentStyle != null)
                        && ((TXMLParagraphStyle)FParentStyle).KeepWithNext == FKeepWithNext))
                FParagraphStylesUsed = ((FParagraphStylesUsed) & ~TXMLParagraphStylesUsed.xpKeepWithNext);
            else
                FParagraphStylesUsed |= TXMLParagraphStylesUsed.xpKeepWithNext;
        }

        /// <summary>
        /// Looks up one attribute of the properties element, falling back to the element saved in
        /// Vars when DomElement is null, and returns true only for a present, non-empty value. On
        /// success it sets the own bit at aStyle's ordinal, e.g. ordinal 3 sets mask 8, so
        /// TXMLParagraphStyleUsed ordinals must line up with TXMLParagraphStylesUsed bits. A
        /// missing attribute yields an empty StyleValue; neither a missing nor an empty attribute
        /// sets a bit.
        /// </summary>
        private static bool GetStylePropertyFromXML(TXMLParagraphStyle Self, ref TXMLParagraphStyle_readxmlproperties_Vars Vars, TXMLParagraphStyleUsed aStyle, string StyleAttribute, ref string StyleValue, IXMLNode DomElement)
        {
            bool Result;
            IXMLNode Node;
            if ((DomElement == null))
                DomElement = Vars.StylePropertiesElement;
            Node = DomElement.GetAttributeNodes().FindNode(StyleAttribute);
            if ((Node != null))
            {
                StyleValue = Node.GetText();
                Result = StyleValue != "";
                if (Result)
                    Self.FParagraphStylesUsed |= (TXMLParagraphStylesUsed)(1 << ((int)aStyle));
            }
            else
            {
                StyleValue = "";
                Result = false;
            }
            return Result;
        }


        /// <summary>
        /// Base font properties are read first, then each paragraph attribute. A recognised
        /// attribute gets its own bit from GetStylePropertyFromXML before the field is filled, so
        /// an unknown fo:text-align word leaves FStyleAlignment unchanged but still marked as own.
        /// Fields are written directly, bypassing the setters and their comparison with the parent.
        /// </summary>
        protected internal override void ReadXMLProperties(IXMLNode StylePropertiesElement)
        {
            TXMLParagraphStyle_readxmlproperties_Vars _vars = new TXMLParagraphStyle_readxmlproperties_Vars();
            _vars.StylePropertiesElement = StylePropertiesElement;
            base.ReadXMLProperties(_vars.StylePropertiesElement);
            string value_ = new string('\x0', 0);
            // value_ is reused for every attribute, and the helper overwrites it on each call.
            if (GetStylePropertyFromXML(this, ref _vars, TXMLParagraphStyleUsed.xpAlignment, "fo:text-align", ref value_, null))
            {
                if ((value_ == "start"))
                    FStyleAlignment = 0;
                else  if ((value_ == "end"))
                    FStyleAlignment = 1;
                else  if ((value_ == "center"))
                    FStyleAlignment = 2;
                else  if ((value_ == "justify"))
                    FStyleAlignment = 3;
            }
            // Lengths become ints by scaling the StrInCmToFloat result by 10 and rounding;
            // Math.Round rounds halves to even, so 1.25 gives 12 and 0.75 gives 8. GetDescription
            // prints these integers with an mm suffix.
            if (GetStylePropertyFromXML(this, ref _vars, TXMLParagraphStyleUsed.xpIndentFirstLine, "fo:text-indent", ref value_, null))
                FIndentFirstLine = (int)Math.Round(NjXMLStyleManagerUnit.Units.NjXMLStyleManagerUnit.StrInCmToFloat(value_) * (10));
            if (GetStylePropertyFromXML(this, ref _vars, TXMLParagraphStyleUsed.xpIndentLeft, "fo:margin-left", ref value_, null))
                FIndentLeft = (int)Math.Round(NjXMLStyleManagerUnit.Units.NjXMLStyleManagerUnit.StrInCmToFloat(value_) * (10));
            if (GetStylePropertyFromXML(this, ref _vars, TXMLParagraphStyleUsed.xpIndentRight, "fo:margin-right", ref value_, null))
                FIndentRight = (int)Math.Round(NjXMLStyleManagerUnit.Units.NjXMLStyleManagerUnit.StrInCmToFloat(value_) * (10));
            if (GetStylePropertyFromXML(this, ref _vars, TXMLParagraphStyleUsed.xpIndentTop, "fo:margin-top", ref value_, null))
                FIndentTop = (int)Math.Round(NjXMLStyleManagerUnit.Units.NjXMLStyleManagerUnit.StrInCmToFloat(value_) * (10));
            if (GetStylePropertyFromXML(this, ref _vars, TXMLParagraphStyleUsed.xpIndentBottom, "fo:margin-bottom", ref value_, null))
                FIndentBottom = (int)Math.Round(NjXMLStyleManagerUnit.Units.NjXMLStyleManagerUnit.StrInCmToFloat(value_) * (10));
            // A percentage is matched to one of three fixed spacings. A value without '%' is taken
            // as a free length: the kind becomes lsFree, the amount is scaled like the margins,
            // and both the spacing and LineSpace bits end up set.
            if (GetStylePropertyFromXML(this, ref _vars, TXMLParagraphStyleUsed.xpLineSpacing, "fo:line-height", ref value_, null))
                if ((System.Array.IndexOf(value_.ToCharArray(), '%') + 1 > 0))
                {
                    // Removes the first '%' so StrToInt sees the number alone, e.g. "150%" becomes
                    // 150 and selects lsOneAndHalf.
                    value_ = value_.Remove((System.Array.IndexOf(value_.ToCharArray(), '%') + 1 - 1), 1);
                    switch (SysUtils.StrToInt(value_))
                        {
                        case 100:
                            FLineSpacing = TLineSpacing.lsSingle;
                            break;
                        case 150:
                            FLineSpacing = TLineSpacing.lsOneAndHalf;
                            break;
                        case 200:
                            FLineSpacing = TLineSpacing.lsDouble;
                            break;
                        // Any other percentage falls back to single spacing while the spacing bit
                        // stays set.
                        default:
                            FLineSpacing = TLineSpacing.lsSingle;
                            break;
                        }
                }
                else
                {
                    FLineSpacing = TLineSpacing.lsFree;
                    FLineSpace = (int)Math.Round(NjXMLStyleManagerUnit.Units.NjXMLStyleManagerUnit.StrInCmToFloat(value_) * (10));
                    FParagraphStylesUsed |= TXMLParagraphStylesUsed.xpLineSpace;
                }
            // The three break and keep flags are true when their attribute has any non-empty
            // value, whatever it says. When the attribute is absent the flag is still marked own
            // with value false, so after reading these never fall back to the parent.
            if (GetStylePropertyFromXML(this, ref _vars, TXMLParagraphStyleUsed.xpBreakBefore, "fo:break-before", ref value_, null))
                FBreakBefore = true;
            else
            {
                FParagraphStylesUsed |= TXMLParagraphStylesUsed.xpBreakBefore;
                FBreakBefore = false;
            }
            if (GetStylePropertyFromXML(this, ref _vars, TXMLParagraphStyleUsed.xpKeepWithNext, "fo:keep-with-next", ref value_, null))
                FKeepWithNext = true;
            else
            {
                FParagraphStylesUsed |= TXMLParagraphStylesUsed.xpKeepWithNext;
                FKeepWithNext = false;
            }
            if (GetStylePropertyFromXML(this, ref _vars, TXMLParagraphStyleUsed.xpKeepTogether, "fo:break-inside", ref value_, null))
                FKeepTogether = true;
            else
            {
                FParagraphStylesUsed |= TXMLParagraphStylesUsed.xpKeepTogether;
                FKeepTogether = false;
            }
            // Empties the own tab list before ReadTabStops receives the element's child nodes; the
            // tabs bit is then set even if no stops were found, so tabs are not inherited after
            // reading.
            NrOfTabs = 0;
            ReadTabStops(ref _vars, this, _vars.StylePropertiesElement.GetChildNodes());
            FParagraphStylesUsed |= TXMLParagraphStylesUsed.xpTabs;
        }

        
        /// <summary>
        /// Runs after base.UpdateInheritance. For an own property the value is reassigned through
        /// its setter, which re-tests it against the current FParentStyle and clears the bit if
        /// that parent now has the same value. For an inherited one the old parent's resolved value
        /// is copied through the setter, so the style keeps its look and the value becomes own
        /// unless the current parent matches.
        /// </summary>
        protected internal override void UpdateInheritance(TXMLStyle OldParentStyle, bool InheritAllFromBaseStyle)
        {
            base.UpdateInheritance(OldParentStyle, InheritAllFromBaseStyle);
            TXMLParagraphStyle FOldParentStyle = (TXMLParagraphStyle)OldParentStyle;
            // When false, resolved values are kept across the parent change; when true, every
            // paragraph bit is cleared so all of them come from the parent.
            if (!InheritAllFromBaseStyle)
            {
                if (((FParagraphStylesUsed) & TXMLParagraphStylesUsed.xpAlignment) != 0)
                    StyleAlignment = StyleAlignment;
                else  if ((FOldParentStyle != null))
                    StyleAlignment = FOldParentStyle.StyleAlignment;
                if (((FParagraphStylesUsed) & TXMLParagraphStylesUsed.xpIndentFirstLine) != 0)
                    IndentFirstLine = IndentFirstLine;
                else  if ((FOldParentStyle != null))
                    IndentFirstLine = FOldParentStyle.IndentFirstLine;
                if (((FParagraphStylesUsed) & TXMLParagraphStylesUsed.xpIndentLeft) != 0)
                    IndentLeft = IndentLeft;
                else  if ((FOldParentStyle != null))
                    IndentLeft = FOldParentStyle.IndentLeft;
                if (((FParagraphStylesUsed) & TXMLParagraphStylesUsed.xpIndentTop) != 0)
                    IndentTop = IndentTop;
                else  if ((FOldParentStyle != null))
                    IndentTop = FOldParentStyle.IndentTop;
                if (((FParagraphStylesUsed) & TXMLParagraphStylesUsed.xpIndentRight) != 0)
                    IndentRight = IndentRight;
                else  if ((FOldParentStyle != null))
                    IndentRight = FOldParentStyle.IndentRight;
                if (((FParagraphStylesUsed) & TXMLParagraphStylesUsed.xpIndentBottom) != 0)
                    IndentBottom = IndentBottom;
                else  if ((FOldParentStyle != null))
                    IndentBottom = FOldParentStyle.IndentBottom;
                // LineSpace is copied from the old parent only when that parent's chain uses a
                // LineSpace amount; a copied 100, 150 or 200 turns into a fixed spacing in
                // SetLineSpace.
                if (((FParagraphStylesUsed) & TXMLParagraphStylesUsed.xpLineSpace) != 0)
                    LineSpace = LineSpace;
                else  if (((FOldParentStyle != null) && FOldParentStyle.UsingParagraphStyle(TXMLParagraphStyleUsed.xpLineSpace)))
                    LineSpace = FOldParentStyle.LineSpace;
                if (((FParagraphStylesUsed) & TXMLParagraphStylesUsed.xpLineSpacing) != 0)
                    LineSpacing = LineSpacing;
                else  if ((FOldParentStyle != null))
                    LineSpacing = FOldParentStyle.LineSpacing;
                if (((FParagraphStylesUsed) & TXMLParagraphStylesUsed.xpBreakBefore) != 0)
                    BreakBefore = BreakBefore;
                else  if ((FOldParentStyle != null))
                    BreakBefore = FOldParentStyle.BreakBefore;
                if (((FParagraphStylesUsed) & TXMLParagraphStylesUsed.xpKeepWithNext) != 0)
                    KeepWithNext = KeepWithNext;
                else  if ((FOldParentStyle != null))
                    KeepWithNext = FOldParentStyle.KeepWithNext;
                if (((FParagraphStylesUsed) & TXMLParagraphStylesUsed.xpKeepTogether) != 0)
                    KeepTogether = KeepTogether;
                else  if ((FOldParentStyle != null))
                    KeepTogether = FOldParentStyle.KeepTogether;
            }
            else
                FParagraphStylesUsed = 0;
        }

        /// <summary>
        /// The Disposed_ guard makes a second call do nothing. Each non-null tab entry is freed
        /// before the list itself, and base cleanup runs last before the flag is set.
        /// </summary>
        public override void Dispose()
        {
            if (!Disposed_)
            {
                if ((FTabList != null))
                {
                    for (int i = 0, _to = FTabList.Count - 1; i <= _to; i++)
                    {
                        if ((FTabList[i] != null)) Borland.Delphi.TObjectHelper.Free(FTabList[i]);
                    }
                }
                Borland.Delphi.TObjectHelper.Free(FTabList);
                base.Dispose();
                Disposed_ = true;
            }
        }


        /// <summary>
        /// Fills a caller-supplied object when one is given, otherwise a new paragraph style with
        /// the same name and base style name, then hands it to the base CreateCopy before returning
        /// it.
        /// </summary>
        public override TXMLStyle CreateCopy(TXMLStyle NewCopy)
        {
            TXMLStyle Result;
            if ((NewCopy != null))
                Result = NewCopy;
            else
                Result = new TXMLParagraphStyle(FStyle, FBaseStyle);
            base.CreateCopy(Result);
            return Result;
        }


        /// <summary>
        /// The type test comes first so the later steps only see paragraph styles; ParagraphEqual
        /// runs in compare-only-used mode, where 0 means no differing bit, so styles whose own-bit
        /// masks differ are never equal.
        /// </summary>
        public override bool Equal(TXMLStyle aXMLStyle)
        {
            return (aXMLStyle is TXMLParagraphStyle)
                        && base.Equal(aXMLStyle)
                        && ParagraphEqual(aXMLStyle, true) == 0;
        }


        /// <summary>
        /// Copies only the font attributes flagged in the other style's FStylesUsed, each through
        /// this style's property setter; unflagged attributes are left as they are.
        /// </summary>
        public void Merge(TXMLFontStyle FontStyle)
        {
            if (((FontStyle.FStylesUsed) & TXMLFontStylesUsed.xsName) != 0)
                FontName = FontStyle.FontName;
            if (((FontStyle.FStylesUsed) & TXMLFontStylesUsed.xsSize) != 0)
                FontSize = FontStyle.FontSize;
            if (((FontStyle.FStylesUsed) & TXMLFontStylesUsed.xsBold) != 0)
                FontBold = FontStyle.FontBold;
            if (((FontStyle.FStylesUsed) & TXMLFontStylesUsed.xsItalic) != 0)
                FontItalic = FontStyle.FontItalic;
            if (((FontStyle.FStylesUsed) & TXMLFontStylesUsed.xsUnderLine) != 0)
                FontUnderLine = FontStyle.FontUnderLine;
            if (((FontStyle.FStylesUsed) & TXMLFontStylesUsed.xsStrikethru) != 0)
                FontStrikethru = FontStyle.FontStrikethru;
            if (((FontStyle.FStylesUsed) & TXMLFontStylesUsed.xsUnderLineStyle) != 0)
                FontUnderLineStyle = FontStyle.FontUnderLineStyle;
            if (((FontStyle.FStylesUsed) & TXMLFontStylesUsed.xsForeColor) != 0)
                ForeColor = FontStyle.ForeColor;
            if (((FontStyle.FStylesUsed) & TXMLFontStylesUsed.xsBkColor) != 0)
                TextBkColor = FontStyle.TextBkColor;
            if (((FontStyle.FStylesUsed) & TXMLFontStylesUsed.xsBaseLine) != 0)
                BaseLine = FontStyle.BaseLine;
        }


        /// <summary>
        /// Returns a mask of differing properties, starting from AllXMLParagraphStyles and clearing
        /// a bit for each resolved value that matches. A non-paragraph argument returns the full
        /// mask. With aCompareOnlyStylesUsed, different own-bit masks return the full mask at once,
        /// and equal masks replace the start value with that mask. Example: both masks {Alignment,
        /// IndentLeft}, alignments equal, IndentLeft 10 against 12 gives {IndentLeft}.
        /// </summary>
        public TXMLParagraphStylesUsed ParagraphEqual(TXMLStyle aXMLStyle, bool aCompareOnlyStylesUsed)
        {
            TXMLParagraphStylesUsed Result;
            Result = NjXMLStyleManagerUnit.Units.NjXMLStyleManagerUnit.AllXMLParagraphStyles;
            if ((aXMLStyle is TXMLParagraphStyle))
            {
                if (aCompareOnlyStylesUsed == true)
                {
                    if ((FParagraphStylesUsed) != ((TXMLParagraphStyle)aXMLStyle).FParagraphStylesUsed)
                        return Result;
                    else
                        Result = FParagraphStylesUsed;
                }
                if (StyleAlignment == ((TXMLParagraphStyle)aXMLStyle).StyleAlignment)
                    Result = ((Result) & ~TXMLParagraphStylesUsed.xpAlignment);
                if (IndentFirstLine == ((TXMLParagraphStyle)aXMLStyle).IndentFirstLine)
                    Result = ((Result) & ~TXMLParagraphStylesUsed.xpIndentFirstLine);
                if (IndentLeft == ((TXMLParagraphStyle)aXMLStyle).IndentLeft)
                    Result = ((Result) & ~TXMLParagraphStylesUsed.xpIndentLeft);
                if (IndentTop == ((TXMLParagraphStyle)aXMLStyle).IndentTop)
                    Result = ((Result) & ~TXMLParagraphStylesUsed.xpIndentTop);
                if (IndentRight == ((TXMLParagraphStyle)aXMLStyle).IndentRight)
                    Result = ((Result) & ~TXMLParagraphStylesUsed.xpIndentRight);
                if (IndentBottom == ((TXMLParagraphStyle)aXMLStyle).IndentBottom)
                    Result = ((Result) & ~TXMLParagraphStylesUsed.xpIndentBottom);
                // LineSpace counts as equal when the kinds match and either the kind is not lsFree
                // or both amounts agree; with a fixed kind the amount is ignored.
                if (LineSpacing == ((TXMLParagraphStyle)aXMLStyle).LineSpacing)
                {
                    Result = ((Result) & ~TXMLParagraphStylesUsed.xpLineSpacing);
                    if ((LineSpacing) != TLineSpacing.lsFree
                                || LineSpace == ((TXMLParagraphStyle)aXMLStyle).LineSpace)
                    {
                        Result = ((Result) & ~TXMLParagraphStylesUsed.xpLineSpace);
                    }
                }
                if (BreakBefore == ((TXMLParagraphStyle)aXMLStyle).BreakBefore)
                    Result = ((Result) & ~TXMLParagraphStylesUsed.xpBreakBefore);
                if (KeepWithNext == ((TXMLParagraphStyle)aXMLStyle).KeepWithNext)
                    Result = ((Result) & ~TXMLParagraphStylesUsed.xpKeepWithNext);
                if (KeepTogether == ((TXMLParagraphStyle)aXMLStyle).KeepTogether)
                    Result = ((Result) & ~TXMLParagraphStylesUsed.xpKeepTogether);
                // A matching tab count clears the tabs bit first; a differing entry found below
                // puts it back.
                if (NrOfTabs == ((TXMLParagraphStyle)aXMLStyle).NrOfTabs)
                {
                    Result = ((Result) & ~TXMLParagraphStylesUsed.xpTabs);
                    // The tab entries are compared only when both styles have their own lists of
                    // the same length.
                    // Equal counts are taken from NrOfTabs, which can include inherited tabs,
                    // while the loop indexes this style's own list.
                    if ((FTabList != null) && (((TXMLParagraphStyle)aXMLStyle).FTabList != null)
                                && (FTabList.Count == ((TXMLParagraphStyle)aXMLStyle).FTabList.Count))
                        for (int i = 0, _to = FTabList.Count - 1; i <= _to; i++)
                            if (!((TXMLTabInfo)FTabList[i]).Equal((TXMLTabInfo)((TXMLParagraphStyle)aXMLStyle).FTabList[i]))
                            {
                                // The bit is added even when it was not in the starting mask, and
                                // the first mismatch ends the loop.
                                Result = Result | (TXMLParagraphStylesUsed.xpTabs);
                                break;
                            }
                }
            }
            return Result;
        }


        /// <summary>
        /// For the manager's default paragraph style with UseDefaults, the properties go under a
        /// style:default-style element, and a separate style:style element names the style, points
        /// its next style at itself and sets the paragraph family; that second element gets no
        /// properties. Otherwise a single style element carries the name and parent style name. All
        /// elements and attributes use the style namespace.
        /// </summary>
        public override void WriteXML(IXMLNode StylesNode, bool UseDefaults)
        {
            IXMLNode Node;
            IXMLNode StyleElement;
            IXMLNode StylePropertiesElement;
            // A null FXMLStyleManager always leads to the plain style element.
            if ((UseDefaults && ((FXMLStyleManager != null) && FStyle == FXMLStyleManager.DefaultParagraphStyle)))
            {
                StyleElement = StylesNode.AddChild("style:default-style", "http://openoffice.org/2000/style");
                Node = StylesNode.AddChild("style:style", "http://openoffice.org/2000/style");
                Node.SetAttributeNS("style:name", "http://openoffice.org/2000/style", FStyle);
                Node.SetAttributeNS("style:next-style-name", "http://openoffice.org/2000/style", FStyle);
                Node.SetAttributeNS("style:family", "http://openoffice.org/2000/style", "paragraph");
            }
            else
            {
                StyleElement = StylesNode.AddChild("style", "http://openoffice.org/2000/style");
                StyleElement.SetAttributeNS("style:name", "http://openoffice.org/2000/style", FStyle);
                StyleElement.SetAttributeNS("style:parent-style-name", "http://openoffice.org/2000/style", FBaseStyle);
                Node = null;
            }
            // The next style is written only when it is set and differs from the parent's, so an
            // inherited next style is left out.
            if (FNextStyle != "")
            {
                if ((FParentStyle == null) || (((TXMLParagraphStyle)FParentStyle).FNextStyle != FNextStyle))
                    StyleElement.SetAttributeNS("style:next-style-name", "http://openoffice.org/2000/style", FNextStyle);
            }
            StyleElement.SetAttributeNS("style:family", "http://openoffice.org/2000/style", "paragraph");
            if (MasterPageStyleName != "")
                StyleElement.SetAttributeNS("style:master-page-name", "http://openoffice.org/2000/style", MasterPageStyleName);
            // The properties child is added last and filled by WriteXMLProperties, which also
            // receives UseDefaults.
            StylePropertiesElement = StyleElement.AddChild("properties", "http://openoffice.org/2000/style");
            WriteXMLProperties(StylePropertiesElement, UseDefaults);
        }


        /// <summary>
        /// Appends one " + ..." phrase per own property to the base description; inherited
        /// properties are not described. A style with no base style name counts as simple, and its
        /// default-looking values (left alignment, zero indents, single spacing) are left out.
        /// Example: a non-simple style with own alignment 2 and own IndentLeft 10 gives the base
        /// text followed by " + center aligned + margin left 10mm".
        /// </summary>
        public override string GetDescription()
        {
            bool SimpleStyle;
            string Result;
            Result = base.GetDescription();
            SimpleStyle = BaseStyle == "";
            if (((FParagraphStylesUsed) & TXMLParagraphStylesUsed.xpAlignment) != 0)
                switch (FStyleAlignment)
                {
                    case 0:
                        if (!SimpleStyle)
                            Result = Result + (" + left aligned");
                        break;
                    case 1:
                        Result = Result + (" + right aligned");
                        break;
                    case 2:
                        Result = Result + (" + center aligned");
                        break;
                    case 3:
                        Result = Result + (" + justify aligned");
                        break;
                }
            // A simple style skips a zero indent, while a non-simple style prints it even when
            // zero, since it overrides the base style.
            if (((FParagraphStylesUsed) & TXMLParagraphStylesUsed.xpIndentFirstLine) != 0)
                if (!SimpleStyle || FIndentFirstLine != 0)
                    Result = Result + (" + indent first line " + SysUtils.IntToStr(FIndentFirstLine) + "mm");
            if (((FParagraphStylesUsed) & TXMLParagraphStylesUsed.xpIndentLeft) != 0)
                if (!SimpleStyle || FIndentLeft != 0)
                    Result = Result + (" + margin left " + SysUtils.IntToStr(FIndentLeft) + "mm");
            if (((FParagraphStylesUsed) & TXMLParagraphStylesUsed.xpIndentTop) != 0)
                if (!SimpleStyle || FIndentTop != 0)
                    Result = Result + (" + margin top " + SysUtils.IntToStr(FIndentTop) + "mm");
            if (((FParagraphStylesUsed) & TXMLParagraphStylesUsed.xpIndentRight) != 0)
                if (!SimpleStyle || FIndentRight != 0)
                    Result = Result + (" + margin right " + SysUtils.IntToStr(FIndentRight) + "mm");
            if (((FParagraphStylesUsed) & TXMLParagraphStylesUsed.xpIndentBottom) != 0)
                if (!SimpleStyle || FIndentBottom != 0)
                    Result = Result + (" + margin bottom " + SysUtils.IntToStr(FIndentBottom) + "mm");
            if (((FParagraphStylesUsed) & TXMLParagraphStylesUsed.xpLineSpacing) != 0)
                switch (LineSpacing)
                {
                    case TLineSpacing.lsSingle:
                        if (!SimpleStyle)
                            Result = Result + (" + single linespace");
                        break;
                    case TLineSpacing.lsOneAndHalf:
                        Result = Result + (" + 1.5 linespace");
                        break;
                    case TLineSpacing.lsDouble:
                        Result = Result + (" + double linespace");
                        break;
                    // The free amount shown is the stored FLineSpace, the same scaled integer
                    // ReadXMLProperties computes.
                    case TLineSpacing.lsFree:
                        Result = Result + (" + " + SysUtils.IntToStr(FLineSpace) + "mm linespace");
                        break;
                }
            return Result;
        }


        /// <summary>
        /// True when this style or any ancestor has the bit for the given ordinal. Ordinals from 16
        /// up are never tested locally, so only the parents are asked. Ordinal 2, for example,
        /// tests mask 4 here and, if clear, the same mask in each parent up the chain.
        /// </summary>
        public bool UsingParagraphStyle(TXMLParagraphStyleUsed aXMLParagraphStyleUsed)
        {
            bool Result;
            if (((int)aXMLParagraphStyleUsed < 16))
                Result = ((FParagraphStylesUsed) & ((TXMLParagraphStylesUsed)(1 << ((int)aXMLParagraphStyleUsed)))) != 0;
            else
                Result = false;
            if (FParentStyle != null && ((!Result)))
                Result = ((TXMLParagraphStyle)FParentStyle).UsingParagraphStyle(aXMLParagraphStyleUsed);
            return Result;
        }


        /// <summary>
        /// The ClearInheritedFontStyles() method clears all the font attributes which are not
        /// set in the style itself, but inherited from the base style.
        /// </summary>
        public void ClearInheritedFontStyles()
        {
            // Zeroes every font flag, own ones included, but only for a style that names a base
            // style; a root style keeps its flags.
            if ((FBaseStyle != ""))
                FStylesUsed = 0;
        }


        /// <summary>
        /// Makes the runtime run the unit class's static constructor before this type is used, so
        /// the unit's static state is set up before any method here reads it.
        /// </summary>
        static TXMLParagraphStyle()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NjXMLStyleManagerUnit.Units.NjXMLStyleManagerUnit).TypeHandle);
        }

        /// <summary>
        /// Passes the font attributes straight to the base; the paragraph mask starts at 0, so
        /// until set every paragraph property resolves from the parent.
        /// </summary>
        public TXMLParagraphStyle(string aStyle, TXMLFontStylesUsed aStylesUsed,
            string aFontName, int aFontSize, byte aFontBold, byte aFontItalic,
            byte aFontUnderLine, byte aFontStrikethru, byte aFontUnderLineStyle,
            TColor aForeColor, int aTextBkColor, int aBaseLine)
            : base(aStyle, aStylesUsed, aFontName, aFontSize, aFontBold,
            aFontItalic, aFontUnderLine, aFontStrikethru,
            aFontUnderLineStyle, aForeColor, aTextBkColor, aBaseLine)
        {
        }

        /// <summary>
        /// Takes only the name and base style name; paragraph fields start at their defaults and no
        /// paragraph bit is set.
        /// </summary>
        public TXMLParagraphStyle(string aStyle, string aBaseStyle)
            : base(aStyle, aBaseStyle)
        {
        }


        /// <summary>
        /// The name of the style used for the following paragraph.
        /// </summary>
        internal string FNextStyle;

        /// <summary>
        /// Flags of the paragraph properties that are set in the style itself;
        /// properties without a flag are taken from the parent style.
        /// </summary>
        internal TXMLParagraphStylesUsed FParagraphStylesUsed;

        /// <summary>
        /// The StyleAlignment property determines the text alignment for the style.
        /// </summary>
        internal int FStyleAlignment;

        /// <summary>
        /// The IndentFirstLine property determines the amount of indentation of the
        /// first line in the paragraph.
        /// </summary>
        internal int FIndentFirstLine;

        /// <summary>
        /// The IndentLeft property determines the left indent of the paragraph
        /// </summary>
        internal int FIndentLeft;

        /// <summary>
        /// The IndentTop property determines the top indent of the paragraph
        /// </summary>
        internal int FIndentTop;

        /// <summary>
        /// The IndentRight property determines the right indent of the paragraph
        /// </summary>
        internal int FIndentRight;

        /// <summary>
        /// The IndentBottom property determines the bottom indent of the paragraph
        /// </summary>
        internal int FIndentBottom;

        /// <summary>
        /// The tabstops of the paragraph
        /// </summary>
        internal TList FTabList;

        /// <summary>
        /// The LineSpacing property determines the linespacing of the paragraph
        /// </summary>
        internal TLineSpacing FLineSpacing;

        /// <summary>
        /// The LineSpace property determines the amount of linespacing of the paragraph.
        /// </summary>
        internal int FLineSpace;

        /// <summary>
        /// The BreakBefore property determines if the paragraph starts on a new page.
        /// </summary>
        internal bool FBreakBefore;

        /// <summary>
        /// The KeepTogether property determines if the parapgraph stays fully together
        /// on the same page.
        /// </summary>
        internal bool FKeepTogether;

        /// <summary>
        /// The KeepWithNext property determines if the parapgraph stays together
        /// with the following paragraph.
        /// </summary>
        internal bool FKeepWithNext;

    }

}
