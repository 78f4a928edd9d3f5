/*
 * Collects the print items of one report line, works out the line's height and draws the line. Add
 * takes the largest ascent, descent and frame heights from each item's font, frame or picture
 * height, then stores the item in a list sorted by SortValue. GetHeight uses those maxima, scaled
 * by the spacing factor, unless a user-defined point height was set with SetRowHeight. Draw first
 * paints the optional row frame across the full width between the margins, then draws the items
 * whose watermark flag matches the requested pass. The row owns its sorted item list and its
 * duplicated frame, and frees both in Dispose.
 */
using System;

namespace AlreVia
{
    [global::Borland.Delphi.TUnitName("AlreVia")]
    public partial class TRowObj : global::System.IDisposable
    {
        /// <summary>
        /// The row's vertical offset from the top margin. Both DrawFrame and the picture item's
        /// Draw add it to AddToTopMargin.
        /// </summary>
        internal int FSavedYPos;
        internal TCyveviaReport FCyveviaReport;
        /// <summary>
        /// The largest font height plus diaScent among the items, raised further by picture and
        /// graph heights. GetHeight scales it by the spacing factor.
        /// </summary>
        internal int FMaxExtAscent;
        internal int FMaxDescent;
        internal int FMaxTopFrameHeight;
        internal int FMaxBottomFrameHeight;
        /// <summary>
        /// Filled by SetRowFrame from the row frame's 300 dpi heights. GetHeight reads the Max
        /// values gathered from the items, not these.
        /// </summary>
        internal int FTopFrameHeight;
        internal int FBottomFrameHeight;
        internal global::AlreVia.TPsSortedRowItemsList FColumnColl;
        internal global::ReportTypesUnit.TRowSpacing FRowSpacing;
        /// <summary>
        /// The value -1 means no explicit height has been set, which HeightAlreadySet checks.
        /// </summary>
        internal int FSpacePt;
        protected internal bool Disposed_;

        public TRowObj(global::AlreVia.TCyveviaReport aCyveviaReport, int YPos)
        {
            FCyveviaReport = aCyveviaReport;
            FRowSpacing = global::ReportTypesUnit.TRowSpacing.rs1;
            FSpacePt = -1;
            FSavedYPos = YPos;
            FMaxDescent = 0;
            FMaxExtAscent = 0;
            FMaxTopFrameHeight = 0;
            FMaxBottomFrameHeight = 0;
            FTopFrameHeight = 0;
            FBottomFrameHeight = 0;
            FColumnColl = new global::AlreVia.TPsSortedRowItemsList();
        }

        /// <summary>
        /// Frees the duplicated frame, if there is one, and the item list. The Disposed_ flag makes
        /// later calls do nothing.
        /// </summary>
        public virtual void Dispose()
        {
            if(!(Disposed_))
            {
                this.FFrame?.Free();
                FColumnColl.Free();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Each call can only raise the row's maxima and never lowers them, so the row ends up as
        /// tall as its tallest item.
        /// </summary>
        public void Add(global::AlreVia.TPrnObj Obj)
        {
            string FontId = default(string);
            if(Obj.GetFont(ref FontId))
            {
                // Metrics are measured on the report's split canvas. After this call that canvas
                // holds the font of the item most recently added.
                this.FCyveviaReport.SetFontInCanvas(this.FCyveviaReport.SplitCanvas, FontId);
                int DiaScentInPixels, FontHeightInPixels, DescentInPixels;
                this.FCyveviaReport.GetCurrFontMetrics(this.FCyveviaReport.SplitCanvas, out DiaScentInPixels, out FontHeightInPixels, out DescentInPixels);
                MaxDescent = global::Borland.Vcl.Units.Math.Max(MaxDescent, DescentInPixels);
                MaxExtAscent = global::Borland.Vcl.Units.Math.Max(MaxExtAscent, FontHeightInPixels + DiaScentInPixels);
                // Frame heights are gathered only for items that also report a font.
                if(Obj.GetFrame() != null)
                {
                    MaxTopFrameHeight = global::Borland.Vcl.Units.Math.Max(MaxTopFrameHeight, Obj.GetFrame().TopHeight());
                    MaxBottomFrameHeight = global::Borland.Vcl.Units.Math.Max(MaxBottomFrameHeight, Obj.GetFrame().BottomHeight());
                }
            }

            if(Obj is global::AlreVia.TPrnPictureObj)
            {
                MaxExtAscent = global::Borland.Vcl.Units.Math.Max(MaxExtAscent, ((global::AlreVia.TPrnPictureObj)Obj).Height);
            }

            if(Obj is global::AlreVia.TPrnGraphObj)
            {
                MaxExtAscent = global::Borland.Vcl.Units.Math.Max(MaxExtAscent, ((global::AlreVia.TPrnGraphObj)Obj).Height);
            }

            // The parent row is linked before the item is stored, because item drawing reads
            // ParentRow.SavedYPos. The sorted list then places the item by its SortValue.
            Obj.SetParentRow(this);
            FColumnColl.Add(Obj);
        }

        /// <summary>
        /// Adds a row frame to the row.
        /// </summary>
        /// <param name="aRowFrame">Frame to add</param>
        public void SetRowFrame(global::SelvoLia.TCyveviaRowFrame aRowFrame)
        {
            if(aRowFrame != null)
            {
                // The row keeps its own duplicate, which Dispose frees. A null argument only
                // clears Frame and leaves the top and bottom frame heights as they were.
                Frame = aRowFrame.Duplicate();
                TopFrameHeight = Frame.TopHeight300dpi();
                BottomFrameHeight = Frame.BottomHeight300dpi();
            }
            else
            {
                Frame = null;
            }
        }

        public bool HeightAlreadySet()
        {
            // True once SetRowHeight has stored a value other than -1.
            return !(this.FSpacePt == -1);
        }

        public void SetRowHeight(global::ReportTypesUnit.TRowSpacing RowSpacing, int SpacePt)
        {
            // These values take effect only in GetHeight. Until this call the row uses single
            // spacing (rs1) with no point height.
            FRowSpacing = RowSpacing;
            FSpacePt = SpacePt;
        }

        public int GetHeight()
        {
            int result;
            if(FRowSpacing != global::ReportTypesUnit.TRowSpacing.rsUserDefinedPoints)
            {
                // Example: with rs15, MaxExtAscent 40, MaxDescent 10 and frame heights 3 and 2,
                // the result is round(1.5 × 50 + 5) = 80 px.
                result = (int)checked((long)global::System.Math.Round(GetSpacingFactor(this) * (this.MaxExtAscent + this.MaxDescent) + MaxTopFrameHeight + MaxBottomFrameHeight));
                // A row with no measured content would get zero height. Instead it takes the
                // height of the report's EmptyRowFont, but only when a split canvas exists.
                if(result == 0 && this.FCyveviaReport.SplitCanvas != null)
                {
                    this.FCyveviaReport.SetFontInCanvas(this.FCyveviaReport.SplitCanvas, this.FCyveviaReport.EmptyRowFont);
                    int DiaScentInPixels, FontHeightInPixels, DescentInPixels;
                    this.FCyveviaReport.GetCurrFontMetrics(this.FCyveviaReport.SplitCanvas, out DiaScentInPixels, out FontHeightInPixels, out DescentInPixels);
                    result = (int)checked((long)global::System.Math.Round(GetSpacingFactor(this) * (DiaScentInPixels + FontHeightInPixels + DescentInPixels) + MaxTopFrameHeight + MaxBottomFrameHeight));
                }
            }
            else
            {
                // For rsUserDefinedPoints, the point height is converted to pixels directly, and
                // the ascent, frame and spacing values are ignored.
                result = this.FCyveviaReport.PtToPixels(FSpacePt);
            }

            return result;
        }

        public bool EmptyRow()
        {
            // A row with a user-defined point height is never empty, even when it has no items.
            return this.FColumnColl.Count == 0 && this.MaxExtAscent == 0 && FRowSpacing != global::ReportTypesUnit.TRowSpacing.rsUserDefinedPoints;
        }

        public void Draw(global::Borland.Vcl.TCanvas aCanvas, ushort aPage, ushort aMaxPage, bool aUnderWatermark)
        {
            h FH;
            FH.aPage = aPage;
            FH.aCanvas = aCanvas;
            // The frame is drawn on every call, whatever aUnderWatermark is. Items are drawn
            // afterwards, so they appear on top of the frame's shading.
            DrawFrame(ref FH, this);
            int Count = FColumnColl.Count;
            for(int i = 0; i < Count; i++)
            {
                // Only items whose PrintUnderWatermark equals the requested pass are drawn in this
                // call.
                if(aUnderWatermark == ((global::AlreVia.TPrnObj) FColumnColl.get_Items(i)).PrintUnderWatermark)
                {
                    ((global::AlreVia.TPrnObj)FColumnColl.get_Items(i)).Draw(FH.aCanvas, FH.aPage, aMaxPage, MaxExtAscent, MaxDescent, MaxTopFrameHeight, MaxBottomFrameHeight);
                }
            }
        }

        public void SetYPos(int Y)
        {
            FSavedYPos = Y;
        }

        public int GetYPos()
        {
            return FSavedYPos;
        }

        public bool IsThereObjectsUnderWatermark()
        {

            bool result;
            int i;
            result = false;
            // The loop body is empty: the step expression reads each item's flag, and the
            // condition stops at the first item that is true. An empty list gives false.
            for(i = 0; i < FColumnColl.Count && !(result); result = ((global::AlreVia.TPrnObj) FColumnColl.get_Items(i)).PrintUnderWatermark, i++);
            return result;
        }

        [global::System.ComponentModel.Browsable(false)]
        public global::AlreVia.TCyveviaReport CyveviaReport
        {
            get
            {
                return FCyveviaReport;
            }

            set => FCyveviaReport = value;
        }

        [global::System.ComponentModel.Browsable(false)]
        public int MaxExtAscent
        {
            get
            {
                return FMaxExtAscent;
            }

            set => FMaxExtAscent = value;
        }

        [global::System.ComponentModel.Browsable(false)]
        public int MaxDescent
        {
            get
            {
                return FMaxDescent;
            }

            set => FMaxDescent = value;
        }

        [global::System.ComponentModel.Browsable(false)]
        public int MaxTopFrameHeight
        {
            get
            {
                return FMaxTopFrameHeight;
            }

            set => FMaxTopFrameHeight = value;
        }

        [global::System.ComponentModel.Browsable(false)]
        public int MaxBottomFrameHeight
        {
            get
            {
                return FMaxBottomFrameHeight;
            }

            set => FMaxBottomFrameHeight = value;
        }

        [global::System.ComponentModel.Browsable(false)]
        public int TopFrameHeight
        {
            get
            {
                return FTopFrameHeight;
            }

            set => FTopFrameHeight = value;
        }

        [global::System.ComponentModel.Browsable(false)]
        public int BottomFrameHeight
        {
            get
            {
                return FBottomFrameHeight;
            }

            set => FBottomFrameHeight = value;
        }

        [global::System.ComponentModel.Browsable(false)]
        public global::AlreVia.TPsSortedRowItemsList ColumnColl
        {
            get
            {
                return FColumnColl;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        public global::ReportTypesUnit.TRowSpacing RowSpacing
        {
            get
            {
                return FRowSpacing;
            }

            set => FRowSpacing = value;
        }

        [global::System.ComponentModel.Browsable(false)]
        public int SpacePt
        {
            get
            {
                return FSpacePt;
            }

            set => FSpacePt = value;
        }

        [global::System.ComponentModel.Browsable(false)]
        public global::SelvoLia.TCyveviaRowFrame Frame
        {
            get
            {
                return FFrame;
            }

            set => FFrame = value;
        }

        [global::System.ComponentModel.Browsable(false)]
        public int SavedYPos
        {
            get
            {
                return FSavedYPos;
            }

            set => FSavedYPos = value;
        }

        public void Free()
        {
            global::Borland.Delphi.TObjectHelper.Free(this);
        }

        [return: global::Borland.Delphi.TAliasType(typeof(global::Borland.Delphi.__na21253d601aa31a4612b438b))]
        public global::Borland.Delphi.__na21253d601aa31a4612b438b ClassType()
        {
            return global::Borland.Delphi.TObjectHelper.ClassType(this);
        }

        [global::Borland.Delphi.TMethod(4u)]
        public static string ClassName(global::AlreVia.TRowObj.bm Self)
        {
            return global::Borland.Delphi.TObjectHelper.ClassName(Self);
        }

        [global::Borland.Delphi.TMethod(4u)]
        public static bool ClassNameIs(global::AlreVia.TRowObj.bm Self, [global::System.Runtime.InteropServices.In] string Name)
        {
            return global::Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }

        [global::Borland.Delphi.TMethod(4u)]
        [return: global::Borland.Delphi.TAliasType(typeof(global::Borland.Delphi.__na21253d601aa31a4612b438b))]
        public static global::Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(global::AlreVia.TRowObj.bm Self)
        {
            return global::Borland.Delphi.TObjectHelper.ClassParent(Self);
        }

        [global::Borland.Delphi.TMethod(4u)]
        public static global::System.Type ClassInfo(global::AlreVia.TRowObj.bm Self)
        {
            return global::Borland.Delphi.TObjectHelper.ClassInfo(Self);
        }

        [global::Borland.Delphi.TMethod(4u)]
        public static bool InheritsFrom(global::AlreVia.TRowObj.bm Self, global::Borland.Delphi.__na21253d601aa31a4612b438b AClass)
        {
            return global::Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }

        [global::Borland.Delphi.TMethod(4u)]
        public static global::System.Reflection.MemberInfo MethodAddress(global::AlreVia.TRowObj.bm Self, [global::System.Runtime.InteropServices.In] string AName)
        {
            return global::Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }

        [global::Borland.Delphi.TMethod(4u)]
        public static string MethodName(global::AlreVia.TRowObj.bm Self, global::System.Reflection.MemberInfo ACode)
        {
            return global::Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress([global::System.Runtime.InteropServices.In] string AName)
        {
            return global::Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            global::Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }

        /// <summary>
        /// Maps rs1, rs15 and rs2 to 1, 1.5 and 2. Any other value throws. GetHeight calls this
        /// only when the spacing is not rsUserDefinedPoints.
        /// </summary>
        [return: global::Borland.Delphi.Extended]
        private static double GetSpacingFactor([global::System.Runtime.InteropServices.In] global::AlreVia.TRowObj Self)
        {
            double result;
            switch(Self.FRowSpacing)
            {
                case global::ReportTypesUnit.TRowSpacing.rs1:
                    {
                        result = 1;
                        break;
                    }
                case global::ReportTypesUnit.TRowSpacing.rs15:
                    {
                        result = 1.5;
                        break;
                    }
                case global::ReportTypesUnit.TRowSpacing.rs2:
                    {
                        result = 2;
                        break;
                    }
                default:
                    {
                        throw new global::System.Exception("RowSpaceing error");
                    }
            }

            return result;
        }

        /// <summary>
        /// Does nothing when the row has no frame. Otherwise it builds a rectangle from the left
        /// and top margin offsets and the saved Y position down to the row's height, then draws the
        /// frame at the report's dpi.
        /// </summary>
        private static void DrawFrame([global::System.Runtime.InteropServices.In] ref h Locals, [global::System.Runtime.InteropServices.In] global::AlreVia.TRowObj Self)
        {
            double FrameWidth;
            if(Self.Frame != null)
            {
                global::Borland.Vcl.TRect ARect;
                ARect.Left = Self.FCyveviaReport.AddToLeftMargin();
                ARect.Top = Self.FCyveviaReport.AddToTopMargin() + Self.FSavedYPos;
                // The width is the paper width for the page's orientation minus both margins, all
                // in metric units. It is converted to pixels on the next line.
                FrameWidth = global::AlreVia.TCyveviaReport.GetPaperSize(Self.FCyveviaReport.PaperSize, Self.FCyveviaReport.GetPageOrientation("", Locals.aPage), global::ReportTypesUnit.TPageDim.pdWidth) - Self.FCyveviaReport.LeftMargin("", Locals.aPage) - Self.FCyveviaReport.RightMargin("", Locals.aPage);
                // A NaN or infinite width cannot be converted to pixels, so it raises
                // OverflowException instead of drawing.
                if(!double.IsNaN(FrameWidth) && !double.IsInfinity(FrameWidth))
                {
                    ARect.Right = Self.FCyveviaReport.MetricsToPixels(FrameWidth) + Self.FCyveviaReport.AddToLeftMargin();
                }
                else
                {
                    throw new global::System.OverflowException();
                }

                ARect.Bottom = Self.FCyveviaReport.AddToTopMargin() + Self.FSavedYPos + Self.GetHeight();
                Self.FFrame.DrawOnCanvas(Locals.aCanvas, ARect, Self.FCyveviaReport.GetReportDpi());
            }
        }
    }
}
