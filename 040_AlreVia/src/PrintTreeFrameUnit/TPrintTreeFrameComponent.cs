/*
 * Wraps a TPrintTreeFrame in a windowed control so it can be used as one component. The
 * constructor creates the frame as a child that fills the client area. Column, row, tree, color
 * and image calls are passed straight to the frame, so its rules apply unchanged: columns are
 * named logically even when hidden, rows exclude the fixed header rows, and FillTree takes
 * ownership of the tree. Destroy frees the frame before the base control.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Vcl;

namespace PrintTreeFrameUnit
{
    public partial class TPrintTreeFrameComponent : TWinControl
    {
        /// <summary>
        /// Created in the constructor and freed in Destroy. Every forwarding member expects it to
        /// exist.
        /// </summary>
        internal TPrintTreeFrame FFrame;
        internal PrintTreeUnit.TPrintTreeRoot FPrintTree;

        internal bool GetColumnsVisible(TPrintTreeFrameColumn aCol)
        {
            return FFrame.get_ColumnsVisible(aCol);
        }

        internal void SetColumnsVisible(TPrintTreeFrameColumn aCol, bool Value)
        {
            FFrame.set_ColumnsVisible(aCol, Value);
        }

        internal int GetColumnWidth(TPrintTreeFrameColumn aCol)
        {
            return FFrame.get_ColumnWidth(aCol);
        }

        internal void SetColumnWidth(TPrintTreeFrameColumn aCol, int Value)
        {
            FFrame.set_ColumnWidth(aCol, Value);
        }

        internal bool GetColumnSizing(TPrintTreeFrameColumn aCol)
        {
            // Reads the frame's ColumnSizing indexer, which works on hidden columns too through
            // their stored copies.
            return FFrame[aCol];
        }

        internal double GetNumberMaxValue()
        {
            return FFrame.GetNumberMaxValue();
        }

        internal void SetNumberMaxValue(double Value)
        {
            FFrame.SetNumberMaxValue(Value);
        }

        /// <summary>
        /// The image list belongs to the frame's grid, so reading or setting it here acts on the
        /// grid directly.
        /// </summary>
        internal TImageList GetImages()
        {
            return FFrame.MvEndless.Images;
        }

        internal void SetImages(TImageList Value)
        {
            FFrame.MvEndless.Images = Value;
        }

        public TPrintTreeFrameComponent(System.ComponentModel.Component aOwner)
            : base(aOwner)
        {
            ControlStyle = TControlStyle.csAcceptsControls | TControlStyle.csCaptureMouse | TControlStyle.csClickEvents |
                           TControlStyle.csSetCaption | TControlStyle.csOpaque | TControlStyle.csDoubleClicks;
            // With themes enabled, csParentBackground is added and csOpaque removed, so the parent
            // background shows through.
            if (Borland.Vcl.Units.Themes.ThemeServices().ThemesEnabled)
                ControlStyle = (ControlStyle | TControlStyle.csParentBackground) & ~TControlStyle.csOpaque;
            FFrame = new TPrintTreeFrame(this);
            // The wrapper first takes the frame's own bounds, and only then is the frame aligned
            // to fill it.
            BoundsRect = FFrame.BoundsRect;
            FFrame.Parent = this;
            FFrame.Align = TAlign.alClient;
            // TabStop is off on the frame, so tabbing does not stop on it as a control separate
            // from its wrapper.
            FFrame.TabStop = false;
        }

        public override void Destroy()
        {
            if (!Disposed_)
            {
                // The frame is freed before base.Destroy. Disposed_ turns a second call into a
                // no-op.
                FFrame.Free();
                base.Destroy();
                Disposed_ = true;
            }
        }

        public void InitColors(TColor ActiveCell, TColor ActiveRow)
        {
            FFrame.InitColors(ActiveCell, ActiveRow);
        }

        /// <summary>
        /// The frame takes ownership of PrintTree. False means the tree was null or had only empty
        /// headlines; a non-null tree of that kind is freed.
        /// </summary>
        public bool FillTree(PrintTreeUnit.TPrintTreeRoot PrintTree)
        {
            return FFrame.FillTree(PrintTree);
        }

        public void RepaintFrame()
        {
            FFrame.RepaintFrame();
        }

        public int GetNumberOfRows()
        {
            return FFrame.GetNumberOfRows();
        }

        public int GetSelectedRow()
        {
            return FFrame.GetSelectedRow();
        }

        /// <summary>
        /// Index is a model row, and the frame adds the fixed rows to it.
        /// </summary>
        public void SetSelectedRow(int Index)
        {
            FFrame.SetSelectedRow(Index);
        }

        [Browsable(false)]
        public PrintTreeUnit.TPrintTreeRoot PrintTree
        {
            get
            {
                return FPrintTree;
            }
        }

        [IndexerName("ColumnSizing")]
        [Browsable(false)]
        public bool this[TPrintTreeFrameColumn aCol]
        {
            get { return GetColumnSizing(aCol); }
            set { SetColumnSizing(aCol, value); }
        }

        public bool get_ColumnsVisible(TPrintTreeFrameColumn aCol)
        {
            return GetColumnsVisible(aCol);
        }

        public void set_ColumnsVisible(TPrintTreeFrameColumn aCol, bool Value)
        {
            SetColumnsVisible(aCol, Value);
        }

        public int get_ColumnWidth(TPrintTreeFrameColumn aCol)
        {
            return GetColumnWidth(aCol);
        }

        public void set_ColumnWidth(TPrintTreeFrameColumn aCol, int Value)
        {
            SetColumnWidth(aCol, Value);
        }

        [Browsable(false)]
        public double NumberMaxValue
        {
            get { return GetNumberMaxValue(); }
            set { SetNumberMaxValue(value); }
        }

        [Browsable(true)]
        [DefaultValue((short)0)]
        public new TAlign Align
        {
            get { return base.Align; }
            set { base.Align = value; }
        }

        public TAnchors get_Anchors()
        {
            return base.Anchors;
        }

        public void set_Anchors(TAnchors Value)
        {
            base.Anchors = Value;
        }

        public new bool stored_Anchors()
        {
            return base.stored_Anchors();
        }

        [Browsable(true)]
        public TImageList Images
        {
            get
            {
                return GetImages();
            }
            set
            {
                SetImages(value);
            }
        }

    }
}
