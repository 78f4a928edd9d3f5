/*
 * Wraps one cell control, its first child, and an optional header so a grid-like owner can draw,
 * place and query a column through a single object. Each operation dispatches on the cell's kind,
 * either by a type test for TFieldCtrl or TToggleCtrl or by the cell's Tag number: 9 to 17 are
 * cast to TFieldCtrl and 24 to TToggleCtrl. The per-row drawing delegate is bound to the cell in
 * the CreateCol constructor, or after streaming in ReadState. GetChildren writes the cell and then
 * the header, and ReadState relies on that order to find them again as children 0 and 1. The print
 * message is forwarded to the cell and then the header, each inside its own saved device-context
 * state.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using CtlBtn;
using Ctlfield;
using CtlToggl;
using CtlType;
using CtlUtils.Units;
using DelfControlUnit;
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace CtlCol
{
    [TUnitName("CtlCol")]
    public partial class TColumnCtrl : TWinControl
    {
        public enum TCreateColOption : byte
        {
            coNone = 0,
        }

        /// <summary>
        /// GetCtrlEnabled reads it at once, but the cell only sees it as HiddenInEndless when
        /// SetCellColumnNo runs.
        /// </summary>
        internal bool FHidden;

        /// <summary>
        /// Mirrored onto the header by SetLeftMostColumn.
        /// </summary>
        internal bool FLeftMostColumn;

        /// <summary>
        /// Bound to the cell's DrawFieldText or DrawFrame, and left null for any other cell type.
        /// DrawCell invokes it without checking, so it must be set before a cell is drawn.
        /// </summary>
        public TControlPaintProc ControlPaintProc;

        /// <summary>
        /// May be null; each header getter then returns 0 and each header setter does nothing. It
        /// is set by the CreateCol constructor or found as the second child in ReadState.
        /// </summary>
        public TEndlessHeaderCtrl HeaderLabel;

        /// <summary>
        /// Handles only the tpsControl and tpsForm print states. The cell is first moved to the
        /// column's Top and Left so it prints where the column sits. SaveDC and RestoreDC around
        /// each forward keep changes the cell makes to the device context from reaching the
        /// header's output.
        /// </summary>
        [MessageMethod(12294)]
        public virtual void CMViperPrint(ref TMessage Message)
        {
            // Only the low byte of LParam decides the state.
            TPrintState TPrintState = (TPrintState)(byte)Message.LParam.ToInt32();
            if (TPrintState != TPrintState.tpsControl && TPrintState != TPrintState.tpsForm)
            {
                return;
            }
            int nSavedDC = Borland.Vcl.Units.Windows.SaveDC(Message.WParam);
            try
            {
                CellCtrl.Top = Top;
                CellCtrl.Left = Left;
                CellCtrl.Perform(12294u, Message.WParam, Message.LParam);
            }
            finally
            {
                Borland.Vcl.Units.Windows.RestoreDC(Message.WParam, nSavedDC);
            }
            if (HeaderLabel != null)
            {
                nSavedDC = Borland.Vcl.Units.Windows.SaveDC(Message.WParam);
                try
                {
                    HeaderLabel.Perform(12294u, Message.WParam, Message.LParam);
                }
                finally
                {
                    Borland.Vcl.Units.Windows.RestoreDC(Message.WParam, nSavedDC);
                }
            }
        }

        /// <summary>
        /// The cell is whichever control is at child index 0; the result is null when the column
        /// has no children.
        /// </summary>
        internal TControl GetCellCtrl()
        {
            TControl result = null;
            if (this.ControlCount > 0)
            {
                result = this.get_Controls(0);
            }
            return result;
        }

        /// <summary>
        /// When the Tag says field or toggle but the cell is another type, the as-cast yields null
        /// and reading Font throws. Any other tag gives the column's own font.
        /// </summary>
        internal TFont GetCellFont()
        {
            return Convert.ToInt32(CellCtrl.Tag) switch
            {
                9 or 10 or 11 or 12 or 13 or 14 or 15 or 16 or 17 => (CellCtrl as TFieldCtrl).Font,
                24 => (CellCtrl as TToggleCtrl).Font,
                _ => Font,
            };
        }

        /// <summary>
        /// Dispatches by type rather than by Tag, so no child, or a child of another type, gives an
        /// empty rectangle instead of an exception.
        /// </summary>
        internal TRect GetCellRect()
        {
            TRect result;
            if (CellCtrl is TFieldCtrl)
            {
                result = (CellCtrl as TFieldCtrl).BoundsRect;
            }
            else if (CellCtrl is TToggleCtrl)
            {
                result = (CellCtrl as TToggleCtrl).BoundsRect;
            }
            else
            {
                result = Types.Rect(0, 0, 0, 0);
            }
            return result;
        }

        /// <summary>
        /// A hidden column always reports false, whatever the cell says. Unknown cell types report
        /// false as well.
        /// </summary>
        internal bool GetCtrlEnabled()
        {
            bool result = false;
            if (!Hidden)
            {
                if (CellCtrl is TFieldCtrl)
                {
                    result = (CellCtrl as TFieldCtrl).AttrEnabled;
                }
                else if (CellCtrl is TToggleCtrl)
                {
                    result = (CellCtrl as TToggleCtrl).AttrEnabled;
                }
            }
            return result;
        }

        /// <summary>
        /// False for no cell or an unknown cell type.
        /// </summary>
        internal bool GetCtrlTab()
        {
            bool result;
            if (CellCtrl is TFieldCtrl)
            {
                result = (CellCtrl as TFieldCtrl).TabStop;
            }
            else if (CellCtrl is TToggleCtrl)
            {
                result = (CellCtrl as TToggleCtrl).TabStop;
            }
            else
            {
                result = false;
            }
            return result;
        }

        internal bool GetCtrlReadOnly()
        {
            bool result;
            if (CellCtrl is TFieldCtrl)
            {
                result = (CellCtrl as TFieldCtrl).ReadOnly;
            }
            else if (CellCtrl is TToggleCtrl)
            {
                result = (CellCtrl as TToggleCtrl).ReadOnly;
            }
            else
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Tags outside 9 to 17 and 24 report 0.
        /// </summary>
        internal uint GetEnterOrder()
        {
            return Convert.ToInt32(CellCtrl.Tag) switch
            {
                9 or 10 or 11 or 12 or 13 or 14 or 15 or 16 or 17 => (CellCtrl as TFieldCtrl).EnterOrder,
                24 => (CellCtrl as TToggleCtrl).EnterOrder,
                _ => 0,
            };
        }

        /// <summary>
        /// Inserts only into an empty column. Once a cell exists, later calls are ignored, so the
        /// cell cannot be replaced this way.
        /// </summary>
        internal void SetCellCtrl(TControl AControl)
        {
            if (this.ControlCount == 0)
            {
                this.InsertControl(AControl);
            }
        }

        internal void SetCellRect(TRect ARect)
        {
            if (CellCtrl is TFieldCtrl)
            {
                (CellCtrl as TFieldCtrl).BoundsRect = ARect;
            }
            else if (CellCtrl is TToggleCtrl)
            {
                (CellCtrl as TToggleCtrl).BoundsRect = ARect;
            }
        }

        /// <summary>
        /// Tags other than 9 to 17 and 24 leave the order unchanged.
        /// </summary>
        internal void SetEnterOrder(uint NewEnterOrder)
        {
            switch (Convert.ToInt32(CellCtrl.Tag))
            {
                case 9:
                case 10:
                case 11:
                case 12:
                case 13:
                case 14:
                case 15:
                case 16:
                case 17:
                    (CellCtrl as TFieldCtrl).EnterOrder = NewEnterOrder;
                    break;
                case 24:
                    (CellCtrl as TToggleCtrl).EnterOrder = NewEnterOrder;
                    break;
            }
        }

        /// <summary>
        /// The header, when present, gets the same value, so column and header never disagree.
        /// </summary>
        internal void SetLeftMostColumn([In] bool Value)
        {
            FLeftMostColumn = Value;
            if (HeaderLabel != null)
            {
                HeaderLabel.LeftMostColumn = Value;
            }
        }

        /// <summary>
        /// This cast throws if the child does not implement IDelfControl. With no child it yields
        /// null.
        /// </summary>
        internal IDelfControl GetCellDelfCtrl()
        {
            // This cast throws if the child does not implement IDelfControl. With no child it
            // yields null.
            return (IDelfControl)(object)GetCellCtrl();
        }

        protected internal override void SetName([In][TComponentName] string Value)
        {
            if (((int)TComponentHelper.get_ComponentState(this) & 1) == 0 || Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(base.Name, "") == 0)
            {
                base.SetName(Value);
            }
        }

        /// <summary>
        /// The delegate is not streamed, so it is rebound here to the loaded cell, and the cell is
        /// marked InsideEndless. The header is picked up only if the second child is a
        /// TEndlessHeaderCtrl, matching the order GetChildren writes them.
        /// </summary>
        protected internal override void ReadState(TReader Reader)
        {
            base.ReadState(Reader);
            if (CellCtrl is TFieldCtrl)
            {
                ControlPaintProc = new TControlPaintProc((CellCtrl as TFieldCtrl).DrawFieldText);
                (CellCtrl as TFieldCtrl).InsideEndless = true;
            }
            else if (CellCtrl is TToggleCtrl)
            {
                ControlPaintProc = new TControlPaintProc((CellCtrl as TToggleCtrl).DrawFrame);
                (CellCtrl as TToggleCtrl).InsideEndless = true;
            }
            if (base.ControlCount > 1 && base.get_Controls(1) is TEndlessHeaderCtrl)
            {
                HeaderLabel = (base.get_Controls(1) as TEndlessHeaderCtrl);
            }
        }

        /// <summary>
        /// Leaves the column empty and without a paint delegate; streaming and ReadState fill both
        /// in.
        /// </summary>
        public TColumnCtrl(Component AOwner)
            : base(AOwner)
        {
            base.Visible = false;
            base.Tag = 5;
        }

        /// <summary>
        /// AControl becomes the cell by insertion. The header takes the cell's width, and the
        /// column takes the cell's width and height. Only field and toggle cells get a delegate,
        /// InsideEndless and a generated "Col_" name. Any other control leaves ControlPaintProc
        /// null and the default name.
        /// </summary>
        [TIdentifier("CreateCol")]
        public TColumnCtrl(Component AOwner, TControl AControl, TEndlessHeaderCtrl AHeaderLabel, [In][DefaultParameterValue(TCreateColOption.coNone)] TCreateColOption Option)
            : base(AOwner)
        {
            base.Visible = false;
            base.Tag = 5;
            this.InsertControl(AControl);
            HeaderLabel = AHeaderLabel;
            if (HeaderLabel != null)
            {
                HeaderLabel.Width = AControl.Width;
                // With alNone the parent's alignment does not stretch the header over the size set
                // here.
                HeaderLabel.Align = TAlign.alNone;
            }
            base.Width = AControl.Width;
            base.Height = AControl.Height;
            ControlPaintProc = null;
            if (AControl is TFieldCtrl)
            {
                ControlPaintProc = new TControlPaintProc((AControl as TFieldCtrl).DrawFieldText);
                TFieldCtrl TFieldCtrl = AControl as TFieldCtrl;
                base.Name = "Col_" + CtlUtils.Units.CtlUtils.CtrlInfo.GetUniqueName();
                TFieldCtrl.InsideEndless = true;
            }
            else if (AControl is TToggleCtrl)
            {
                TToggleCtrl TToggleCtrl = AControl as TToggleCtrl;
                ControlPaintProc = new TControlPaintProc(TToggleCtrl.DrawFrame);
                base.Name = "Col_" + CtlUtils.Units.CtlUtils.CtrlInfo.GetUniqueName();
                TToggleCtrl.InsideEndless = true;
            }
        }

        /// <summary>
        /// The cell is moved to the column's position before it is written, so the stored cell
        /// coordinates match the column. The header follows as the second child.
        /// </summary>
        protected internal override void GetChildren(TGetChildProc Proc, Component Root)
        {
            CellCtrl.Top = Top;
            CellCtrl.Left = Left;
            Proc.Invoke(CellCtrl);
            if (HeaderLabel != null)
            {
                Proc.Invoke(HeaderLabel);
            }
        }

        /// <summary>
        /// Only the window properties, the delegate and Hidden are copied, not the cell or the
        /// header. The copied delegate stays bound to the source column's cell control.
        /// </summary>
        public override void Assign(MarshalByRefObject Source)
        {
            if (Source is TColumnCtrl)
            {
                CtlType.Units.CtlType.AssignWinControl(this, Source as TWinControl);
                TColumnCtrl TColumnCtrl = Source as TColumnCtrl;
                ControlPaintProc = TColumnCtrl.ControlPaintProc;
                Hidden = TColumnCtrl.Hidden;
            }
            else
            {
                base.Assign(Source);
            }
        }

        public void DelEndlessRow()
        {
            switch (Convert.ToInt32(CellCtrl.Tag))
            {
                case 9:
                case 10:
                case 11:
                case 12:
                case 13:
                case 14:
                case 15:
                case 16:
                case 17:
                    (CellCtrl as TFieldCtrl).DelEndlessRow();
                    break;
                case 24:
                    (CellCtrl as TToggleCtrl).DelEndlessRow();
                    break;
            }
        }

        /// <summary>
        /// ARow is passed through unchanged to the cell's paint routine.
        /// </summary>
        public void DrawCell(TCanvas ACanvas, [In] TRect ARect, int ARow)
        {
            ControlPaintProc.Invoke(ACanvas, ARect, ARow);
        }

        /// <summary>
        /// Only field cells are asked. Toggle cells and unknown tags always count as empty.
        /// </summary>
        public bool IsCurrentRowEmpty()
        {
            bool result;
            switch (Convert.ToInt32(CellCtrl.Tag))
            {
                case 9:
                case 10:
                case 11:
                case 12:
                case 13:
                case 14:
                case 15:
                case 16:
                case 17:
                    result = (CellCtrl as TFieldCtrl).IsCurrentRowEmpty();
                    break;
                default:
                    result = true;
                    break;
                case 24:
                    result = true;
                    break;
            }
            return result;
        }

        /// <summary>
        /// This and the other header getters report 0 when there is no header, so callers can sum
        /// sizes without a null check.
        /// </summary>
        public int GetHeaderHeight()
        {
            int result;
            if (HeaderLabel != null)
            {
                result = HeaderLabel.Height;
            }
            else
            {
                result = 0;
            }
            return result;
        }

        public int GetHeaderLeft()
        {
            int result;
            if (HeaderLabel != null)
            {
                result = HeaderLabel.Left;
            }
            else
            {
                result = 0;
            }
            return result;
        }

        public int GetHeaderTop()
        {
            int result;
            if (HeaderLabel != null)
            {
                result = HeaderLabel.Top;
            }
            else
            {
                result = 0;
            }
            return result;
        }

        public int GetHeaderWidth()
        {
            int result;
            if (HeaderLabel != null)
            {
                result = HeaderLabel.Width;
            }
            else
            {
                result = 0;
            }
            return result;
        }

        /// <summary>
        /// Unknown tags fall back to tsNormal.
        /// </summary>
        public TTextStyle GetTextStyle()
        {
            return Convert.ToInt32(CellCtrl.Tag) switch
            {
                9 or 10 or 11 or 12 or 13 or 14 or 15 or 16 or 17 => (CellCtrl as TFieldCtrl).TextStyle,
                24 => (CellCtrl as TToggleCtrl).TextStyle,
                _ => TTextStyle.tsNormal,
            };
        }

        /// <summary>
        /// Keeps the cell's size and moves its origin, e.g. X 10, Y 20 with a cell 80 by 18 gives
        /// 10,20,90,38. The change goes through SetCellRect, so cells other than field or toggle
        /// are not moved.
        /// </summary>
        public void MoveCellRect(int X, int Y)
        {
            CellRect = Types.Rect(X, Y, X + CellCtrl.Width, Y + CellCtrl.Height);
        }

        /// <summary>
        /// A plain method rather than an event. Only a toggle cell, tag 24, reacts to it.
        /// </summary>
        public void OnClick()
        {
            switch (Convert.ToInt32(CellCtrl.Tag))
            {
                case 24:
                    (CellCtrl as TToggleCtrl).DoClick();
                    break;
            }
        }

        /// <summary>
        /// Besides the column number, it also pushes the current Hidden flag into the cell, which
        /// is the only place the cell learns it.
        /// </summary>
        public void SetCellColumnNo(byte aCol)
        {
            switch (Convert.ToInt32(CellCtrl.Tag))
            {
                case 9:
                case 10:
                case 11:
                case 12:
                case 13:
                case 14:
                case 15:
                case 16:
                case 17:
                    (CellCtrl as TFieldCtrl).ColumnNo = aCol;
                    (CellCtrl as TFieldCtrl).HiddenInEndless = Hidden;
                    break;
                case 24:
                    (CellCtrl as TToggleCtrl).ColumnNo = aCol;
                    (CellCtrl as TToggleCtrl).HiddenInEndless = Hidden;
                    break;
            }
        }

        /// <summary>
        /// This and the other header setters silently do nothing when there is no header.
        /// </summary>
        public void SetHeaderHeight(int AHeight)
        {
            if (HeaderLabel != null)
            {
                HeaderLabel.Height = AHeight;
            }
        }

        public void SetHeaderLeft(int ALeft)
        {
            if (HeaderLabel != null)
            {
                HeaderLabel.Left = ALeft;
            }
        }

        public void SetHeaderTop(int ATop)
        {
            if (HeaderLabel != null)
            {
                HeaderLabel.Top = ATop;
            }
        }

        public void SetHeaderWidth(int AWidth)
        {
            if (HeaderLabel != null)
            {
                HeaderLabel.Width = AWidth;
            }
        }

        /// <summary>
        /// The setter works only while the column has no children; see SetCellCtrl.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public TControl CellCtrl
        {
            get
            {
                return GetCellCtrl();
            }
            set
            {
                SetCellCtrl(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public IDelfControl CellDelfCtrl
        {
            get
            {
                return GetCellDelfCtrl();
            }
        }

        [System.ComponentModel.Browsable(false)]
        public TFont CellFont
        {
            get
            {
                return GetCellFont();
            }
        }

        [System.ComponentModel.Browsable(false)]
        public TRect CellRect
        {
            get
            {
                return GetCellRect();
            }
            [param: In]
            set
            {
                SetCellRect(value);
            }
        }

        /// <summary>
        /// Reports the cell's AttrEnabled, masked by Hidden, not the column's own enabled state.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public bool Enabled
        {
            get
            {
                return GetCtrlEnabled();
            }
        }

        [System.ComponentModel.Browsable(false)]
        public bool Tab
        {
            get
            {
                return GetCtrlTab();
            }
        }

        [System.ComponentModel.Browsable(false)]
        public uint EnterOrder
        {
            get
            {
                return GetEnterOrder();
            }
            set
            {
                SetEnterOrder(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public int HeaderHeight
        {
            get
            {
                return GetHeaderHeight();
            }
            set
            {
                SetHeaderHeight(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public int HeaderLeft
        {
            get
            {
                return GetHeaderLeft();
            }
            set
            {
                SetHeaderLeft(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public int HeaderTop
        {
            get
            {
                return GetHeaderTop();
            }
            set
            {
                SetHeaderTop(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public int HeaderWidth
        {
            get
            {
                return GetHeaderWidth();
            }
            set
            {
                SetHeaderWidth(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public bool ReadOnly
        {
            get
            {
                return GetCtrlReadOnly();
            }
        }

        public bool get_Visible()
        {
            return base.Visible;
        }

        public void set_Visible(bool Value)
        {
            base.Visible = Value;
        }

        public bool stored_Visible()
        {
            return base.stored_Visible();
        }

        [System.ComponentModel.Browsable(false)]
        public bool LeftMostColumn
        {
            get
            {
                return FLeftMostColumn;
            }
            [param: In]
            set
            {
                SetLeftMostColumn(value);
            }
        }

        /// <summary>
        /// The setter only stores the flag; call SetCellColumnNo afterwards so the cell's
        /// HiddenInEndless follows.
        /// </summary>
        [DefaultValue((short)0)]
        [System.ComponentModel.Browsable(true)]
        public bool Hidden
        {
            get
            {
                return FHidden;
            }
            set
            {
                FHidden = value;
            }
        }

        /// <summary>
        /// The setter converts with Convert.ToInt32, so a value that cannot be converted throws.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [Variant]
        public object Tag
        {
            [return: Variant]
            get
            {
                return base.Tag;
            }
            [param: Variant]
            set
            {
                base.Tag = global::System.Convert.ToInt32(value);
            }
        }
    }

}
