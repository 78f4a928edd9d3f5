/*
 * Holds a report's page setup on a borderless scroll box without scroll bars: report description
 * values, paper orientation and size, four margins in millimetres and a frame object. It can turn
 * each margin plus the matching frame edge into screen pixels. The margin, orientation, size and
 * frame setters check or store the value, then call TInForest.DoReportResize when TInForest.True
 * holds and the component is not being read from a stream. The report owns its frame: an assigned
 * frame is copied, the old one is freed on replacement and in Destroy, and the frame's OnChange is
 * wired to FrameChanged. Printing passes the header, footer and body section classes to
 * PrintBlock, and ConnectRowToChildren links row-contained printables to the row before them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Vcl;
using ReportTypesUnit;
using ReportGeneratorStrings;
using ReportGeneratorStrings.Units;
using ForestReportUnit;
using ForestSecUnit;
using ForestSecsUnit;
using ForestPrnblUnit;
using FenvoNix;

namespace ForestRptUnit
{
    [TUnitName("ForestRptUnit")]
    public partial class TForeReport : TScrollBox
    {
        /// <summary>
        /// Backing values for the browsable description properties, stored and returned by those
        /// properties with no checks.
        /// </summary>
        internal string FReportId;
        internal string FDescriptionQuick;
        internal string FDescriptionDetail;
        internal bool FIsQuick;
        internal bool FIsDetail;
        internal string FLanguage;
        /// <summary>
        /// Starts at 0 from the constructor.
        /// </summary>
        internal int FPage;
        /// <summary>
        /// Kept for outside callers through the non-browsable ForeReport and PaintStatus
        /// properties; no shown method reads them.
        /// </summary>
        internal TForestReport FForeReport;
        internal TForeStatus FPaintStatus;
        /// <summary>
        /// Margins in millimetres, kept within 0..100 by the setters; the pixel getters divide by
        /// 25.4 because an inch is 25.4 mm.
        /// </summary>
        internal int FLeftMargin;
        internal int FRightMargin;
        internal int FBottomMargin;
        internal int FTopMargin;
        internal TPrinterOrientation FOrientation;
        internal TPaperSize FSize;
        internal bool FDesignedForLogo;
        internal bool FDesignedForApplicationName;
        internal int GetLeftMargin()
        {
            return FLeftMargin;
        }

        internal void SetLeftMargin(int aMargin)
        {
            // Both ends are accepted: 0 and 100 pass, while -1 or 101 throws with a message
            // formatted from the side name and the rejected value, and the field keeps its old
            // value.
            if ((aMargin < 0) || (100 < aMargin))
            {
                throw ExceptionHelper.CreateFmt(typeof(Exception), ReportGeneratorStrings.Units.ReportGeneratorStrings.Forest_SetMargin_ErrMsg, new object[] { "left", aMargin });
            }
            FLeftMargin = aMargin;
            // The resize is skipped while csReading is set, so loading each stored value from a
            // stream does not lay out a half-loaded report; it also needs TInForest.True.
            if (TInForest.True && ((ComponentState & TComponentState.csReading) == 0))
            {
                TInForest.DoReportResize();
            }
        }

        internal int GetRightMargin()
        {
            return FRightMargin;
        }

        internal void SetRightMargin(int aMargin)
        {
            // Same range rule and message as SetLeftMargin, with "right" as the side name.
            if ((aMargin < 0) || (100 < aMargin))
            {
                throw ExceptionHelper.CreateFmt(typeof(Exception), ReportGeneratorStrings.Units.ReportGeneratorStrings.Forest_SetMargin_ErrMsg, new object[] { "right", aMargin });
            }
            FRightMargin = aMargin;
            if (TInForest.True && ((ComponentState & TComponentState.csReading) == 0))
            {
                TInForest.DoReportResize();
            }
        }

        internal int GetBottomMargin()
        {
            return FBottomMargin;
        }

        internal void SetBottomMargin(int aMargin)
        {
            // Same range rule as the other margins, with "bottom" as the side name.
            if ((aMargin < 0) || (100 < aMargin))
            {
                throw ExceptionHelper.CreateFmt(typeof(Exception), ReportGeneratorStrings.Units.ReportGeneratorStrings.Forest_SetMargin_ErrMsg, new object[] { "bottom", aMargin });
            }
            FBottomMargin = aMargin;
            if (TInForest.True && ((ComponentState & TComponentState.csReading) == 0))
            {
                TInForest.DoReportResize();
            }
        }

        internal int GetTopMargin()
        {
            return FTopMargin;
        }

        internal void SetTopMargin(int aMargin)
        {
            // Same range rule as the other margins, with "top" as the side name.
            if ((aMargin < 0) || (100 < aMargin))
            {
                throw ExceptionHelper.CreateFmt(typeof(Exception), ReportGeneratorStrings.Units.ReportGeneratorStrings.Forest_SetMargin_ErrMsg, new object[] { "top", aMargin });
            }
            FTopMargin = aMargin;
            if (TInForest.True && ((ComponentState & TComponentState.csReading) == 0))
            {
                TInForest.DoReportResize();
            }
        }

        internal void SetOrientation(TPrinterOrientation anOrientation)
        {
            // No check here: any orientation is stored, then the same resize guard as the margin
            // setters applies.
            FOrientation = anOrientation;
            if (TInForest.True && ((ComponentState & TComponentState.csReading) == 0))
            {
                TInForest.DoReportResize();
            }
        }

        internal void SetSize(TPaperSize aSize)
        {
            // Any paper size is stored unchecked before the same resize guard runs.
            FSize = aSize;
            if (TInForest.True && ((ComponentState & TComponentState.csReading) == 0))
            {
                TInForest.DoReportResize();
            }
        }

        internal void SetFrame(TCyveviaReportFrame aFrame)
        {
            // A frame that is Equal to the current one leaves everything as it is, so no resize
            // happens; a null argument always replaces the frame.
            if ((aFrame == null) || !FFrame.Equal(aFrame))
            {
                // The report owns its frame, so the old one is freed before a copy or a default
                // frame takes its place.
                FFrame.Free();
                if (aFrame != null)
                {
                    // The copy does not carry over the OnChange handler, so it is attached again
                    // here so that later edits to it call FrameChanged.
                    FFrame = aFrame.Duplicate();
                    FFrame.set_OnChange(new TNotifyEvent(FrameChanged));
                }
                else
                {
                    // After a null frame is assigned, FFrame is replaced by a new default frame,
                    // so the pixel margin getters and Destroy always have a frame to use.
                    FFrame = new TCyveviaReportFrame();
                    FFrame.set_OnChange(new TNotifyEvent(FrameChanged));
                }
                if (TInForest.True && ((ComponentState & TComponentState.csReading) == 0))
                {
                    TInForest.DoReportResize();
                }
            }
        }

        internal void FrameChanged(Object Sender)
        {
            // Reached through the frame's OnChange handler; it repaints and recomputes layout but,
            // unlike the setters, does not check csReading.
            if (TInForest.True)
            {
                Invalidate();
                TInForest.DoReportResize();
            }
        }

        internal void DoNotActivateReport(Object Sender)
        {
            // Wired to OnEnter in the constructor: when the report gets focus it passes focus
            // straight to its parent, so the report does not stay the active control; with no
            // parent nothing happens.
            if (TInForest.True && (Parent != null))
            {
                Parent.SetFocus();
            }
        }

        public TForeReport(Component AOwner)
            : base(AOwner)
        {
            // Defaults are set through the property setters, so they pass the same range checks:
            // A4 portrait, 15 mm left and 10 mm for the other margins.
            BorderStyle = TBorderStyle.bsNone;
            HorzScrollBar.Visible = false;
            VertScrollBar.Visible = false;
            Orientation = TPrinterOrientation.poPortrait;
            Size = TPaperSize.psA4;
            LeftMargin = 15;
            RightMargin = 10;
            BottomMargin = 10;
            TopMargin = 10;
            DesignedForApplicationName = false;
            // A frame must exist before any pixel getter or SetFrame runs, since both use FFrame
            // without a null check.
            FFrame = new TCyveviaReportFrame();
            FFrame.set_OnChange(new TNotifyEvent(FrameChanged));
            OnEnter = new TNotifyEvent(DoNotActivateReport);
            FPage = 0;
        }

        public override void Destroy()
        {
            // Disposed_ keeps a second Destroy call from freeing the frame twice; the frame is
            // freed before the base teardown runs.
            if (!Disposed_)
            {
                FFrame.Free();
                base.Destroy();
                Disposed_ = true;
            }
        }

        public virtual void PrintHeader()
        {
            // Hands this report and the header section class to PrintBlock; being virtual, a
            // descendant can change what printing the header does.
            Units.ForestRptUnit.PrintBlock(this, TForeHeader.MetaTForeHeader.Instance);
        }

        public virtual void PrintFooter()
        {
            // Same as PrintHeader with the footer section class.
            Units.ForestRptUnit.PrintBlock(this, TForeFooter.MetaTForeFooter.Instance);
        }

        public virtual void PrintBody()
        {
            // Same as PrintHeader with the body section class.
            Units.ForestRptUnit.PrintBlock(this, TForeBody.MetaTForeBody.Instance);
        }

        /// <summary>
        /// Walks Components in order and remembers the last TForeRow seen; each later printable
        /// whose class allows ciRow as container is added to that row. Example: components Label,
        /// Row1, DataA, Row2, DataB give DataA to Row1 and DataB to Row2, while Label, coming
        /// before any row, is skipped.
        /// </summary>
        public void ConnectRowToChildren()
        {
            int I;
            TControl tForeFromChild;
            TForeRow rRow;
            rRow = null;
            for (I = 0;I <= (ComponentCount - 1);I++)
            {
                if (Components[I] is TControl)
                {
                    tForeFromChild = Components[I] as TControl;
                    if (tForeFromChild is TForeRow)
                    {
                        rRow = tForeFromChild as TForeRow;
                    }
                    else if (rRow != null && tForeFromChild is TForePrintable && ((((tForeFromChild as TForePrintable).ClassType() as TForePrintable.MetaTForePrintable).AllowedContainer() & TContainedInSet.ciRow) != 0))
                    {
                        // The direct cast expects every row-allowed printable to be a TForeData;
                        // any other type raises InvalidCastException here.
                        rRow.AddRowObject((TForeData)tForeFromChild);
                    }
                }
            }
        }

        public int GetLeftMarginInPixels()
        {
            // Millimetres become pixels by times PixelsPerInch over 25.4, and the frame width
            // counts in 1/300 inch. Example at 96 PPI with a 15 mm margin and frame width 30:
            // 15*96/25.4 = 56.69 plus 30/300*96 = 9.6 gives 66.29, rounded to 66.
            return (Int32)(Math.Round(FLeftMargin * Borland.Vcl.Units.Forms.Screen.PixelsPerInch / 25.4 + FFrame.LeftWidth() / 300.0 * Borland.Vcl.Units.Forms.Screen.PixelsPerInch));
        }

        public int GetRightMarginInPixels()
        {
            // Same formula as the left margin, using the frame's right width.
            return (Int32)(Math.Round(FRightMargin * Borland.Vcl.Units.Forms.Screen.PixelsPerInch / 25.4 + FFrame.RightWidth() / 300.0 * Borland.Vcl.Units.Forms.Screen.PixelsPerInch));
        }

        public int GetBottomMarginInPixels()
        {
            // Same formula, using the frame's bottom height.
            return (Int32)(Math.Round(FBottomMargin * Borland.Vcl.Units.Forms.Screen.PixelsPerInch / 25.4 + FFrame.BottomHeight() / 300.0 * Borland.Vcl.Units.Forms.Screen.PixelsPerInch));
        }

        public int GetTopMarginInPixels()
        {
            // Same formula, using the frame's top height.
            return (Int32)(Math.Round(FTopMargin * Borland.Vcl.Units.Forms.Screen.PixelsPerInch / 25.4 + FFrame.TopHeight() / 300.0 * Borland.Vcl.Units.Forms.Screen.PixelsPerInch));
        }

        public bool IsPropertyVisible(string PropertyStr)
        {
            bool Result;
            // True only for these 15 names, compared ordinally so case must match;
            // DesignedForApplicationName, ForeReport, PaintStatus, any other name and null all
            // give false.
            if ((String.CompareOrdinal(PropertyStr, "LeftMargin") != 0) && (String.CompareOrdinal(PropertyStr, "RightMargin") != 0) && (String.CompareOrdinal(PropertyStr, "BottomMargin") != 0) && (String.CompareOrdinal(PropertyStr, "TopMargin") != 0) && (String.CompareOrdinal(PropertyStr, "Orientation") != 0) && (String.CompareOrdinal(PropertyStr, "Size") != 0) && (String.CompareOrdinal(PropertyStr, "Frame") != 0) && (String.CompareOrdinal(PropertyStr, "DesignedForLogo") != 0) && (String.CompareOrdinal(PropertyStr, "ReportId") != 0) && (String.CompareOrdinal(PropertyStr, "DescriptionQuick") != 0) && (String.CompareOrdinal(PropertyStr, "DescriptionDetail") != 0) && (String.CompareOrdinal(PropertyStr, "IsQuick") != 0) && (String.CompareOrdinal(PropertyStr, "IsDetail") != 0) && (String.CompareOrdinal(PropertyStr, "Language") != 0) && (String.CompareOrdinal(PropertyStr, "Page") != 0))
            {
                Result = false;
            }
            else
            {
                Result = true;
            }
            return Result;
        }

        /// <summary>
        /// Hidden from the property inspector and stored with no side effects.
        /// </summary>
        [Browsable(false)]
        public TForestReport ForeReport
        {
            get
            {
                return FForeReport;
            }
            set
            {
                FForeReport = value;
            }
        }

        [Browsable(false)]
        public TForeStatus PaintStatus
        {
            get
            {
                return FPaintStatus;
            }
            set
            {
                FPaintStatus = value;
            }
        }

        [Browsable(true)]
        public string ReportId
        {
            get
            {
                return FReportId;
            }
            set
            {
                FReportId = value;
            }
        }

        [Browsable(true)]
        public string DescriptionQuick
        {
            get
            {
                return FDescriptionQuick;
            }
            set
            {
                FDescriptionQuick = value;
            }
        }

        [Browsable(true)]
        public string DescriptionDetail
        {
            get
            {
                return FDescriptionDetail;
            }
            set
            {
                FDescriptionDetail = value;
            }
        }

        [Browsable(true)]
        public bool IsQuick
        {
            get
            {
                return FIsQuick;
            }
            set
            {
                FIsQuick = value;
            }
        }

        [Browsable(true)]
        public bool IsDetail
        {
            get
            {
                return FIsDetail;
            }
            set
            {
                FIsDetail = value;
            }
        }

        [Browsable(true)]
        public string Language
        {
            get
            {
                return FLanguage;
            }
            set
            {
                FLanguage = value;
            }
        }

        [Browsable(true)]
        public int Page
        {
            get
            {
                return FPage;
            }
            set
            {
                FPage = value;
            }
        }

        /// <summary>
        /// The four margin properties go through the checking setters, so a value outside 0..100
        /// throws and a valid value may trigger a resize.
        /// </summary>
        [Browsable(true)]
        public int LeftMargin
        {
            get
            {
                return GetLeftMargin();
            }
            set
            {
                SetLeftMargin(value);
            }
        }

        [Browsable(true)]
        public int RightMargin
        {
            get
            {
                return GetRightMargin();
            }
            set
            {
                SetRightMargin(value);
            }
        }

        [Browsable(true)]
        public int BottomMargin
        {
            get
            {
                return GetBottomMargin();
            }
            set
            {
                SetBottomMargin(value);
            }
        }

        [Browsable(true)]
        public int TopMargin
        {
            get
            {
                return GetTopMargin();
            }
            set
            {
                SetTopMargin(value);
            }
        }

        /// <summary>
        /// Orientation, Size and Frame also go through setters that may trigger a resize.
        /// </summary>
        [Browsable(true)]
        public TPrinterOrientation Orientation
        {
            get
            {
                return FOrientation;
            }
            set
            {
                SetOrientation(value);
            }
        }

        [Browsable(true)]
        public TPaperSize Size
        {
            get
            {
                return FSize;
            }
            set
            {
                SetSize(value);
            }
        }

        /// <summary>
        /// Reading returns the owned frame itself, not a copy, while assigning stores a copy of the
        /// given frame.
        /// </summary>
        [Browsable(true)]
        public TCyveviaReportFrame Frame
        {
            get
            {
                return FFrame;
            }
            set
            {
                SetFrame(value);
            }
        }

        [Browsable(true)]
        public bool DesignedForLogo
        {
            get
            {
                return FDesignedForLogo;
            }
            set
            {
                FDesignedForLogo = value;
            }
        }

        /// <summary>
        /// Browsable, yet IsPropertyVisible reports it as hidden because its name is not in that
        /// method's list.
        /// </summary>
        [Browsable(true)]
        [DefaultValue((short)0)]
        public bool DesignedForApplicationName
        {
            get
            {
                return FDesignedForApplicationName;
            }
            set
            {
                FDesignedForApplicationName = value;
            }
        }
    }
}
