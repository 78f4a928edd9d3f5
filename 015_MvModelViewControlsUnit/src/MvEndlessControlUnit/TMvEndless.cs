/*
 * A VCL draw grid that shows the rows of a grid model, found through a view at FAddress, and
 * paints every cell itself from the cell's model address (the column address plus a 1-based row).
 * Each column has one editor control that is reused for every row and moved over the current cell
 * while editing. GetValueFromModel sizes the grid from the model, ModelChanged repaints when the
 * model sends notifications, and ReconnectToView, called from Loaded and SetAddress, connects the
 * grid and its column controls to the view. Tree models add indents, connector lines, expand
 * buttons and images to the first column, and MouseDown and ActivateFlyweight use the same offsets
 * for hit tests and editor placement. BeginUpdate and EndUpdate suspend model notifications, and
 * the column set is streamed through ColumData in a versioned format.
 */
#define TRACE
using Borland.Delphi;
using Borland.Vcl;

namespace MvEndlessControlUnit{
    [Borland.Delphi.TUnitNameAttribute("MvEndlessControlUnit")]
    public partial class TMvEndless : Borland.Vcl.TCustomDrawGrid, MvViewUnit.IMvControl 
    {
        /// <summary>
        /// Scaling factor M/D from the last ChangeScale call, 1.0 until then. DrawTreeImages sizes
        /// the expand button as round(9 × FScale), and ChangeScale sets DefaultRowHeight to
        /// round(21 × FScale).
        /// </summary>
        internal double FScale;
        /// <summary>
        /// Model resolved by GetValueFromModel from the view at FAddress. It is null when there is
        /// no view, no model at that address, or a model that is not a TCustomGridMd. Many paths
        /// test whether it is a TTreeGridMd or a TGridMd to enable tree drawing or row insert,
        /// delete and add.
        /// </summary>
        internal MvModelUnit.TCustomGridMd FCustomGridMd;
        /// <summary>
        /// Address used to register with the view and to look up the model. SetAddress trims it and
        /// reconnects; the Address property stores the value as given.
        /// </summary>
        internal string FAddress;
        internal TEndlessOptionsSet FEndlessOptions;
        /// <summary>
        /// Nesting depth of BeginUpdate and EndUpdate. While it is above zero, ModelChanged ignores
        /// notifications and UpdateUiColumnWidth does nothing; the outermost EndUpdate catches up.
        /// </summary>
        internal int FUpdateCount;
        internal Borland.Vcl.TColor FColorActiveRow;
        internal Borland.Vcl.TColor FColorActiveCell;
        internal Borland.Vcl.TColor FColorOddRow;
        internal Borland.Vcl.TColor FColorEvenRow;
        internal Borland.Vcl.TNotifyEvent FOnChange;
        internal TDeleteEndlessRowEvent FOnDeleteEndlessRow;
        internal TSpecialDrawCellEvent FOnSpecialDrawCellEvent;
        internal TMeasureRowEvent FOnMeasureRow;
        internal TGetCellFontEvent FOnGetCellFont;
        /// <summary>
        /// These three flags are set only by the tree-column hit test in MouseDown and cleared
        /// again in its finally block. While any of them is set, CanEditControl returns false, so a
        /// click on an expand button or an image does not open the editor.
        /// </summary>
        internal bool FExpandImageClicked;
        internal bool FRowImageClicked;
        internal bool FStateImageClicked;
        internal Borland.Vcl.TImageList FImages;
        internal Borland.Vcl.TImageList FStateImages;
        internal bool FDragDropActive;
        internal Borland.Vcl.TNotifyEvent FOnChangedColumnsWidth;
        internal TImageClickedEvent FOnImageClicked;
        internal TImageClickedEvent FOnStateImageClicked;
        /// <summary>
        /// Model-relative row (grid row minus FixedRows) where a Shift range selection starts. -1
        /// means no anchor, and the next Shift selection then anchors on its own row.
        /// </summary>
        internal int FSelectionAnchorRow;
        /// <summary>
        /// True while this code writes column widths into the grid itself. ColWidthsChanged then
        /// neither copies the widths back into the columns nor raises OnChangedColumnsWidth.
        /// </summary>
        internal bool FUpdatingColWidths;
        internal bool FFixedLineHeight;
        /// <summary>
        /// Header column drawn with the hot theme element, or -1 for none. SetHotColumn keeps it at
        /// -1 whenever FColumnsUseHot is false.
        /// </summary>
        internal int FHotColumn;
        internal bool FColumnsUseHot;
        /// <summary>
        /// True only while MouseDown runs. ActivateFlyweight reads it to pass the recorded press,
        /// held in FMousePos in screen coordinates, on to the newly shown control once, and then
        /// clears it.
        /// </summary>
        protected internal bool FMouseSelect;
        protected internal Borland.Vcl.TPoint FMousePos;
        /// <summary>
        /// Static hook shared by all instances, called with the grid at the end of Loaded when
        /// assigned.
        /// </summary>
        public static TInitProc InitProc;
        /// <summary>
        /// Resolves FCustomGridMd from the view and sizes the grid. RowCount becomes the model's
        /// row count plus FixedRows, but not less than FixedRows + 1, so an empty model or no model
        /// still shows one blank data row. Example: FixedRows 1 with 5 model rows gives RowCount 6;
        /// with 0 rows it gives 2.
        /// </summary>
        internal void GetValueFromModel()
        {
            if (FView != null)
            {
                MvModelUnit.TMd Model_ = FView.GetModel(FView.ConcatAddress(FAddress));
                // A model of any other type is treated as no model, and the grid falls back to a
                // single empty data row.
                if (Model_ != null && Model_ is MvModelUnit.TCustomGridMd)
                {
                    FCustomGridMd = (MvModelUnit.TCustomGridMd)Model_;
                }
                else
                {
                    FCustomGridMd = null;
                }
            }
            else
            {
                FCustomGridMd = null;
            }
            if (FCustomGridMd != null)
            {
                if (FCustomGridMd.RowCount() == 0)
                {
                    RowCount = FixedRows + 1;
                }
                else
                {
                    RowCount = FCustomGridMd.RowCount() + FixedRows;
                }
            }
            else
            {
                RowCount = FixedRows + 1;
            }
        }
        /// <summary>
        /// Shows the column control of ACol over cell (ACol, ARow) as its editor and hides the
        /// controls of all other columns. The handler registered for the control is initialized and
        /// pointed at the cell's model address. Example: GetColumnAddr "Data.Col" and grid row 3
        /// give "Data.Col[3]". A disabled control in ACol is neither moved nor shown.
        /// </summary>
        internal void ActivateFlyweight(int ACol, int ARow, bool SetFocusToFlyweight)
        {
            Borland.Vcl.TControl Control;
            int i, __end;
            // GridRow is the 1-based model row used in the address, not the grid row index.
            int GridRow = GetGridRow(ARow);
            __end = FColumns.Count - 1;
            for (i = 0; i <= __end; ++i)
            {
                Control = FColumns[i].Control;
                if (Control != null)
                {
                    if (i == ACol)
                    {
                        if (Control.Enabled)
                        {
                            IEndlessColumnControl Handler = TRegisteredEndlessColumnHandlers.GetInstance(TRegisteredEndlessColumnHandlers.MetaClass.Instance).GetHandler(Control);
                            if (Handler != null)
                            {
                                Handler.InitControl(this, Control);
                                Handler.SetAddress(Control, GetColumnAddr(i) + "[" + Borland.Vcl.Units.SysUtils.IntToStr(GridRow) + "]");
                            }
                            Borland.Vcl.TRect R = CellRect(ACol, ARow);
                            // In the tree column the control starts to the right of the indent,
                            // the expand area, the row image and, when the node has a state index,
                            // the state image. This matches the layout DrawTreeImages paints, so
                            // the tree glyphs stay visible. Example: indent 32, draw width 16 and
                            // 16-pixel images with a state index give an offset of 80 pixels.
                            if (ACol == 0 && FCustomGridMd != null && FCustomGridMd is MvModelUnit.TTreeGridMd)
                            {
                                MvModelUnit.TTreeGridNode Node = ((MvModelUnit.TTreeGridMd)FCustomGridMd).VisualRowToNode(ARow - FixedRows);
                                if (Node != null)
                                {
                                    int rDrawWidthIndent = default(int);
                                    MvModelUnit.TNodeDrawOptions rNodeDrawOptions = default;
                                    int rDrawWidth = default(int);
                                    GetNodeDrawOptions(Node, ref rDrawWidthIndent, ref rNodeDrawOptions, ref rDrawWidth);
                                    R.Left = R.Left + rDrawWidthIndent + rDrawWidth;
                                    if (Images != null)
                                    {
                                        R.Left = R.Left + Images.Width;
                                    }
                                    if (StateImages != null && Node.StateIndex > -1)
                                    {
                                        R.Left = R.Left + StateImages.Width;
                                    }
                                }
                            }

                            // The window handle is created before bounds and focus are applied to
                            // the control.
                            if (Control is Borland.Vcl.TWinControl)
                            {
                                ((Borland.Vcl.TWinControl)(object)Control).HandleNeeded();
                            }
                            // When the handler asks for it, the control fills the whole cell.
                            // Otherwise it keeps its own height and takes only the cell's left,
                            // top and width. A null handler takes the second branch.
                            if (Handler?.ResizeControlToCellHeight(Control) == true)
                            {
                                Control.SetBounds(R.Left, R.Top, R.Right - R.Left, R.Bottom - R.Top);
                            }
                            else
                            {
                                Control.SetBounds(R.Left, R.Top, R.Right - R.Left, Control.Height);
                            }
                            Control.Visible = true;
                            // Focus moves to the control only when the caller asks for it and the
                            // control is an enabled windowed control.
                            if (Control is Borland.Vcl.TWinControl && Control.Enabled && SetFocusToFlyweight)
                            {
                                ((Borland.Vcl.TWinControl)(object)Control).SetFocus();
                                // When this activation happens during a mouse press and the
                                // recorded press lies inside the control's bounds, the press is
                                // forwarded once. The screen point is converted to the control's
                                // client coordinates, packed into a small point and sent as
                                // message 513 with a parameter of 1. FMouseSelect is cleared
                                // first, so MouseDown will not start a drag afterwards.
                                if (FMouseSelect)
                                {
                                    Borland.Vcl.TRect rRect = Control.BoundsRect;
                                    if (Borland.Vcl.Units.Windows.PtInRect(ref rRect, Control.Parent.ScreenToClient(FMousePos)))
                                    {
                                        FMouseSelect = false;
                                        Borland.Vcl.TPoint rPoint = Control.ScreenToClient(FMousePos);
                                        Borland.Vcl.TSmallPoint rSmallPoint = Borland.Vcl.Units.Types.SmallPoint((short)rPoint.X, (short)rPoint.Y);
                                        object rPointParam = rSmallPoint;
                                        _ = Control.Perform(513, Borland.Vcl.THandleHelper.op_Implicit(1), ref rPointParam);
                                        rSmallPoint = (Borland.Vcl.TSmallPoint)rPointParam;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Controls of the other columns are hidden whether they are enabled or
                        // not, so at most one column control stays visible after this loop.
                        Control.Visible = false;
                    }
                }
            }
        }
        /// <summary>
        /// Closes the inplace editor, optionally gives focus back to the grid, then hides every
        /// visible column control. Focus is not taken while the grid is being destroyed or loaded.
        /// Any exception from the focus step is swallowed, so the controls are still hidden. DoExit
        /// passes false so that leaving the grid does not pull focus back.
        /// </summary>
        internal void HideFlyweight(bool DoSetFocus = true)
        {
            HideEditor();
            try
            {
                if (DoSetFocus && CanFocus() && (Borland.Vcl.TComponentHelper.get_ComponentState(this) & Borland.Vcl.TComponentStateHelper.csDestroying) == Borland.Vcl.TComponentStateHelper.None
                    && (Borland.Vcl.TComponentHelper.get_ComponentState(this) & Borland.Vcl.TComponentStateHelper.csLoading) == Borland.Vcl.TComponentStateHelper.None)
                {
                    SetFocus();
                }
            }
            catch (System.Exception)
            {
            }
            Borland.Vcl.TControl Control;
            int i, __end;
            __end = FColumns.Count - 1;
            for (i = 0; i <= __end; ++i)
            {
                Control = FColumns[i].Control;
                if (Control?.Visible == true)
                {
                    Control.Visible = false;
                }
            }
        }
        /// <summary>
        /// Reports whether the control of the current column Col is shown. A column without a
        /// control counts as not visible. Col must index an existing column.
        /// </summary>
        internal bool FlyweightVisible()
        {
            Borland.Vcl.TControl Control_ = FColumns[Col].Control;
            int Eq;
            if (Control_?.Visible != true)
            {
                Eq = 0;
            }
            else
            {
                Eq = 1;
            }
            return Eq != 0;
        }
        /// <summary>
        /// Re-measures every row through MeasureRow, fixed rows included; fixed rows get
        /// DefaultRowHeight unless OnMeasureRow decides otherwise. Called after font, model
        /// structure or column changes, since any of these can change the height of wrapped text.
        /// </summary>
        internal void CalcHeightOfAllRows()
        {
            int R;
            int __end;
            __end = RowCount - 1;
            for (R = 0; R <= __end; ++R)
            {
                set_RowHeights(R, MeasureRow(R));
            }
        }
        /// <summary>
        /// Replaces the column collection. The current collection is freed, the new one is adopted,
        /// and its FEndless back-reference is set to this grid, which frees it later in Destroy.
        /// </summary>
        internal void SetColsumns([System.Runtime.InteropServices.In] TMvEndlessColumns Value)
        {
            FColumns.Free();
            FColumns = Value;
            FColumns.FEndless = this;
        }
        /// <summary>
        /// Routes a command message through Dispatch to the VCL control whose window handle it
        /// names. The base handler runs only when no such control exists. The message is boxed
        /// because Dispatch takes it by reference as an object.
        /// </summary>
        [Borland.Delphi.MessageMethodAttribute(273)]
        public virtual void WMCommand(ref Borland.Vcl.TWMCommand Message)
        {
            object MessageObj = Message;
            bool Handled = Dispatch(Message.Ctl, ref MessageObj);
            Message = MessageObj as Borland.Vcl.TWMCommand;
            if (!Handled)
            {
                base.WMCommand(ref Message);
            }
        }
        /// <summary>
        /// After the base class applies the new font, all row heights are recomputed, because
        /// MeasureRow measures wrapped text with Font. The Trace calls are compiled in because
        /// TRACE is defined at the top of the file.
        /// </summary>
        [Borland.Delphi.MessageMethodAttribute(45070)]
        public virtual void CMFontChanged(ref Borland.Vcl.TMessage Message)
        {
            System.Diagnostics.Trace.TraceError("CMFontChanged --------------->IN");
            base.CMFontChanged(ref Message);
            System.Diagnostics.Trace.TraceError("CMFontChanged ---------------<>");
            CalcHeightOfAllRows();
            System.Diagnostics.Trace.TraceError("CMFontChanged ---------------<OUT");
        }
        /// <summary>
        /// Only hides the editor control through StopEditing; no value is written here.
        /// </summary>
        internal void SetValueToModel()
        {
            StopEditing();
        }
        /// <summary>
        /// Explicit IMvControl implementation that forwards to the internal method.
        /// </summary>
        void MvViewUnit.IMvControl.SetValueToModel()
        {
            SetValueToModel();
        }
        /// <summary>
        /// Returns RowCount, which includes the fixed header rows and, for an empty model, the
        /// single blank data row.
        /// </summary>
        internal int GetRows()
        {
            return RowCount;
        }
        /// <summary>
        /// Paints the tree part of the first column for Node and moves aRect.Left past everything
        /// painted, so DrawCell draws the value to the right of it. From the left: the indent, the
        /// connector lines and expand button inside a box rDrawWidth wide, the row image, then the
        /// state image. With a null Node nothing is drawn and aRect is unchanged.
        /// </summary>
        internal void DrawTreeImages(MvModelUnit.TTreeGridNode Node, ref Borland.Vcl.TRect aRect)
        {
            // Side of the square expand button: 9 pixels at FScale 1.0, and 14 at 1.5, because
            // 13.5 rounds to the even 14.
            int lDrawWidth = (int)System.Math.Round(9.0D * FScale);
            Borland.Vcl.TRect lDrawRect = default;
            if (Node != null)
            {
                int rDrawWidthIndent = 0;
                MvModelUnit.TNodeDrawOptions rNodeDrawOptions = default;
                int rDrawWidth = 0;
                GetNodeDrawOptions(Node, ref rDrawWidthIndent, ref rNodeDrawOptions, ref rDrawWidth);
                // lDrawRect is the connector box for this node: full cell height, starting
                // rDrawWidthIndent pixels in and rDrawWidth pixels wide.
                lDrawRect.Top = aRect.Top;
                lDrawRect.Bottom = aRect.Bottom;
                lDrawRect.Left = aRect.Left + rDrawWidthIndent;
                lDrawRect.Right = lDrawRect.Left + rDrawWidth;
                Borland.Vcl.TPoint lKnotPoint = default;
                // The knot, where the lines meet, is the box centre moved one pixel up and left.
                // Example: box 32..48 and cell 20..41 give the knot (39, 29). A negative
                // coordinate falls back to half the button size minus one.
                lKnotPoint.X = lDrawRect.Left + (lDrawRect.Right - lDrawRect.Left) / 2 - 1;
                if (lKnotPoint.X < 0)
                {
                    lKnotPoint.X = lDrawWidth / 2 - 1;
                }
                lKnotPoint.Y = lDrawRect.Top + (lDrawRect.Bottom - lDrawRect.Top) / 2 - 1;
                if (lKnotPoint.Y < 0)
                {
                    lKnotPoint.Y = lDrawWidth / 2 - 1;
                }
                // A node with both ndoTop and ndoBottom gets a full-height vertical line. With
                // only one of the two flags, the line stops at the knot.
                if ((rNodeDrawOptions & MvModelUnit.TNodeDrawOptions.ndoTop) != 0 && (rNodeDrawOptions & MvModelUnit.TNodeDrawOptions.ndoBottom) != 0)
                {
                    DrawLine(this, lKnotPoint.X, lDrawRect.Top, lKnotPoint.X, lDrawRect.Bottom);
                }
                else if ((rNodeDrawOptions & MvModelUnit.TNodeDrawOptions.ndoTop) != 0)
                {
                    DrawLine(this, lKnotPoint.X, lDrawRect.Top, lKnotPoint.X, lKnotPoint.Y);
                }
                else if ((rNodeDrawOptions & MvModelUnit.TNodeDrawOptions.ndoBottom) != 0)
                {
                    DrawLine(this, lKnotPoint.X, lKnotPoint.Y, lKnotPoint.X, lDrawRect.Bottom);
                }
                // ndoRight adds the horizontal stub from the knot to the right edge of the box.
                if ((rNodeDrawOptions & MvModelUnit.TNodeDrawOptions.ndoRight) != 0)
                {
                    DrawLine(this, lKnotPoint.X, lKnotPoint.Y, lDrawRect.Right, lKnotPoint.Y);
                }
                // Continuation lines for ancestors start with the parent one rDrawWidth to the
                // left and move one width further left per level. With the example knot at x 39
                // and width 16, the parent's line is at x 23.
                DrawLineFromAncestovsToRoot(ref aRect, this, Node.Parent, lKnotPoint.X - rDrawWidth, rDrawWidth);
                // An expandable node gets a square button centred in the box with a horizontal
                // bar; ndoClosed adds a vertical bar. Example: box 32..48, cell 20..41 and button
                // size 9 give a frame from (35, 26) to (44, 35), a bar at y 30 from x 37 to 42,
                // and for ndoClosed a bar at x 39 from y 28 to 33.
                if ((rNodeDrawOptions & MvModelUnit.TNodeDrawOptions.ndoOpen) != 0 || (rNodeDrawOptions & MvModelUnit.TNodeDrawOptions.ndoClosed) != 0)
                {
                    Borland.Vcl.TPoint lButtonPoint = default;
                    lButtonPoint.X = lDrawRect.Left + (lDrawRect.Right - lDrawRect.Left - lDrawWidth) / 2;
                    if (lButtonPoint.X < 0)
                    {
                        lButtonPoint.X = 0;
                    }
                    lButtonPoint.Y = lDrawRect.Top + (lDrawRect.Bottom - lDrawRect.Top - lDrawWidth) / 2;
                    if (lButtonPoint.Y < 0)
                    {
                        lButtonPoint.Y = 0;
                    }
                    Canvas.Pen.Color = Borland.Vcl.TColor.clActiveCaption;
                    Canvas.Rectangle(lButtonPoint.X, lButtonPoint.Y, lButtonPoint.X + lDrawWidth, lButtonPoint.Y + lDrawWidth);
                    Canvas.Pen.Color = 0;
                    Canvas.MoveTo(lButtonPoint.X + 2, lButtonPoint.Y + lDrawWidth / 2);
                    Canvas.LineTo(lButtonPoint.X + lDrawWidth - 2, lButtonPoint.Y + lDrawWidth / 2);
                    if ((rNodeDrawOptions & MvModelUnit.TNodeDrawOptions.ndoClosed) != 0)
                    {
                        Canvas.MoveTo(lButtonPoint.X + lDrawWidth / 2, lButtonPoint.Y + 2);
                        Canvas.LineTo(lButtonPoint.X + lDrawWidth / 2, lButtonPoint.Y + lDrawWidth - 2);
                    }
                }
                // Images and text start after the connector box.
                aRect.Left = lDrawRect.Right;
                // With an image list set, the row image slot is reserved for every node. A valid
                // ImageIndex is drawn vertically centred; otherwise the slot stays empty, but
                // aRect still advances by Images.Width.
                if (Images != null)
                {
                    if (Node.ImageIndex >= 0 && Node.ImageIndex < Images.Count)
                    {
                        int lOffsetY = (aRect.Bottom - aRect.Top - Images.Height) / 2;
                        lDrawRect.Top = aRect.Top + lOffsetY;
                        lDrawRect.Bottom = lDrawRect.Top + Images.Height;
                        lDrawRect.Left = aRect.Left;
                        lDrawRect.Right = lDrawRect.Left + Images.Width;
                        aRect.Left = lDrawRect.Right;
                        Images.Draw(Canvas, lDrawRect.Left, lDrawRect.Top, Node.ImageIndex, true);
                    }
                    else
                    {
                        aRect.Left = aRect.Left + Images.Width;
                    }
                }
                // Unlike the row image slot, the state image takes space only when its index is
                // valid.
                if (StateImages != null && Node.StateIndex >= 0 && Node.StateIndex < StateImages.Count)
                {
                    int lOffsetY = (aRect.Bottom - aRect.Top - StateImages.Height) / 2;
                    lDrawRect.Top = aRect.Top + lOffsetY;
                    lDrawRect.Bottom = lDrawRect.Top + StateImages.Height;
                    lDrawRect.Left = aRect.Left;
                    lDrawRect.Right = lDrawRect.Left + StateImages.Width;
                    aRect.Left = lDrawRect.Right;
                    StateImages.Draw(Canvas, lDrawRect.Left, lDrawRect.Top, Node.StateIndex, true);
                }
            }
        }
        /// <summary>
        /// Overload for callers that do not need the tree node.
        /// </summary>
        internal int GetGridRow(int ARow)
        {
            int Result;
            MvModelUnit.TTreeGridNode rNode = default;
            Result = GetGridRow(ARow, ref rNode);
            return Result;
        }
        /// <summary>
        /// Maps a grid row to the 1-based model row number used in cell addresses, and returns the
        /// tree node for tree models. Tree model: node RowIndex + 1, or 1 with no node. Flat model:
        /// VisualRowToRow(ARow - FixedRows) + 1, where a result of 0 becomes 1. No model: ARow -
        /// FixedRows + 1, so with one fixed row, grid row 3 gives 3.
        /// </summary>
        internal int GetGridRow(int ARow, ref MvModelUnit.TTreeGridNode Node)
        {
            Node = null;
            int Result;
            if (FCustomGridMd != null)
            {
                if (FCustomGridMd is MvModelUnit.TTreeGridMd)
                {
                    Node = ((MvModelUnit.TTreeGridMd)FCustomGridMd).VisualRowToNode(ARow - FixedRows);
                    if (Node != null)
                    {
                        Result = Node.RowIndex + 1;
                    }
                    else
                    {
                        Result = 1;
                    }
                }
                else
                {
                    Result = FCustomGridMd.VisualRowToRow(ARow - FixedRows) + 1;
                    if (Result == 0)
                    {
                        Result = 1;
                    }
                }
            }
            else
            {
                Result = ARow - FixedRows + 1;
            }
            return Result;
        }
        /// <summary>
        /// Invalidates only the first fixed row, which DrawHeader paints, and forces that paint at
        /// once with UpdateWindow instead of waiting for the next paint cycle. Does nothing when
        /// there are no fixed rows.
        /// </summary>
        internal void InvalidateHeader()
        {
            if (FixedRows > 0)
            {
                Borland.Vcl.TRect Rect_ = BoxRect(0, 0, ColCount - 1, 0);
                Borland.Vcl.Units.Windows.InvalidateRect(Handle, ref Rect_, 0);
                Borland.Vcl.Units.Windows.UpdateWindow(Handle);
            }
        }
        /// <summary>
        /// Paints a header cell. With themes enabled it draws the header element (the hot variant
        /// when ACol is FHotColumn), then single-line, vertically centred text with an end
        /// ellipsis, whose alignment flag comes from the Alignments table indexed by alignment.
        /// Without themes it falls back to DrawText.
        /// </summary>
        internal void DrawHeader(Borland.Vcl.TCanvas Canvas, int ACol, Borland.Vcl.TRect R, string S, Borland.Vcl.TAlignment alignment, bool SplitTextInLines = false)
        {
            if (Borland.Vcl.Units.Themes.ThemeServices().ThemesEnabled)
            {
                Borland.Vcl.TThemedHeader Details_ = Borland.Vcl.TThemedHeader.thHeaderItemNormal;
                if (FHotColumn == ACol)
                {
                    Details_ = Borland.Vcl.TThemedHeader.thHeaderItemHot;
                }
                Borland.Vcl.Units.Themes.ThemeServices().DrawElement(Canvas.Handle, Borland.Vcl.Units.Themes.ThemeServices().GetElementDetails(Details_), R);
                uint Flags_ = (Borland.Vcl.Units.Windows.DT_END_ELLIPSIS | Borland.Vcl.Units.Windows.DT_SINGLELINE | MvEndlessControlUnit.Units.MvEndlessControlUnit.Alignments[(int)alignment] | Borland.Vcl.Units.Windows.DT_VCENTER);
                // The text area is shrunk by 4 pixels at each side and 1 at top and bottom, then
                // shifted up by 1.
                Borland.Vcl.Units.Windows.InflateRect(ref R, -4, -1);
                Borland.Vcl.Units.Windows.OffsetRect(ref R, 0, -1);
                Borland.Vcl.Units.Themes.ThemeServices().DrawText(Canvas.Handle, Borland.Vcl.Units.Themes.ThemeServices().GetElementDetails(Details_), S, R, Flags_, 0);
            }
            else
            {
                DrawText(Canvas, R, S, alignment, false);
            }
        }
        /// <summary>
        /// Tracks the hot header column. While hot tracking is off, any request becomes -1. The
        /// header is invalidated only when the value actually changes, so repeated MouseMove calls
        /// over the same column cause no repaint.
        /// </summary>
        internal void SetHotColumn(int aHotColumn)
        {
            if (!FColumnsUseHot)
            {
                aHotColumn = -1;
            }
            if (aHotColumn != FHotColumn)
            {
                FHotColumn = aHotColumn;
                InvalidateHeader();
            }
        }
        /// <summary>
        /// Switching the option either way clears the hot column. With the option on, the next
        /// MouseMove over the header sets it again.
        /// </summary>
        internal void SetColumnsUseHot([System.Runtime.InteropServices.In] bool Value)
        {
            FColumnsUseHot = Value;
            SetHotColumn(-1);
        }
        /// <summary>
        /// True when the current column's control can act as the editor: it must be an enabled
        /// windowed control, and no expand button, row image or state image click may be in
        /// progress. A column without a control fails the windowed-control test.
        /// </summary>
        internal bool CanEditControl()
        {
            int Lt;
            if (FExpandImageClicked || FRowImageClicked || FStateImageClicked || !(FColumns[Col].Control is Borland.Vcl.TWinControl) || !FColumns[Col].Control.Enabled)
            {
                Lt = 0;
            }
            else
            {
                Lt = 1;
            }
            return Lt != 0;
        }
        /// <summary>
        /// Runs the base handling first, then handles three key codes. Key 13 moves like GoRight
        /// and clears Key so no later handler reacts. Key 45 inserts a model row and key 46 deletes
        /// one, each only when EndlessOptions allows it and the model is a TGridMd.
        /// </summary>
        protected internal override void KeyDown(ref ushort Key, Borland.Vcl.TShiftState Shift)
        {
            base.KeyDown(ref Key, Shift);
            switch (Key)
            {
                case 13:
                    {
                        GoRight();
                        Key = 0;
                        break;
                    }

                case 45:
                    {
                        if ((FEndlessOptions & TEndlessOptionsSet.eoAllowInsertRow) != 0 && FCustomGridMd != null && FCustomGridMd is MvModelUnit.TGridMd)
                        {
                            // The editor is hidden and focus taken before the model changes.
                            // SelectCell is then re-run on the same cell so that selection and row
                            // painting follow. The insert index is model-relative: grid row 2 with
                            // one fixed row inserts at 1.
                            SetFocus();
                            HideFlyweight();
                            ((MvModelUnit.TGridMd)FCustomGridMd).InsertRow(Row - FixedRows);
                            SelectCell(Col, Row);
                        }

                        break;
                    }

                case 46:
                    {
                        // OnDeleteEndlessRow, when assigned, can veto the delete by returning
                        // false; it receives the grid row, fixed rows included. If the delete
                        // empties the model, a fresh row is added so the model is not left without
                        // rows.
                        if ((FEndlessOptions & TEndlessOptionsSet.eoAllowDeleteRow) != 0 && (FOnDeleteEndlessRow == null || FOnDeleteEndlessRow(this, Row)) && FCustomGridMd != null && FCustomGridMd is MvModelUnit.TGridMd)
                        {
                            SetFocus();
                            HideFlyweight();
                            ((MvModelUnit.TGridMd)FCustomGridMd).DeleteRow(Row - FixedRows);
                            if (FCustomGridMd.RowCount() == 0)
                            {
                                ((MvModelUnit.TGridMd)FCustomGridMd).AddRow();
                            }
                            SelectCell(Col, Row);
                        }

                        break;
                    }
            }
        }
        /// <summary>
        /// Unless the editor is set to always show, a carriage return character is replaced by '\0'
        /// before the base class sees it.
        /// </summary>
        protected internal override void KeyPress(ref char Key)
        {
            if ((Options & Borland.Vcl.TGridOptions.goAlwaysShowEditor) == 0 && Key == '\r')
            {
                Key = '\0';
            }
            base.KeyPress(ref Key);
        }
        /// <summary>
        /// Hides the current editor control, lets the base class decide the move, then updates the
        /// tree selection and repaints rows. The tree selection logic runs whatever the base
        /// returns, but not while the grid is being destroyed.
        /// </summary>
        protected internal override bool SelectCell(int ACol, int ARow)
        {
            HideFlyweight();
            bool Result = base.SelectCell(ACol, ARow);
            if ((Borland.Vcl.TComponentHelper.get_ComponentState(this) & Borland.Vcl.TComponentStateHelper.csDestroying) == Borland.Vcl.TComponentStateHelper.None)
            {
                if (FCustomGridMd != null && FCustomGridMd is MvModelUnit.TTreeGridMd)
                {
                    MvModelUnit.TTreeGridSelectionOption rSelOption = ((MvModelUnit.TTreeGridMd)FCustomGridMd).SelectionOption;
                    // Without Ctrl held, or when the model allows no selection, the existing
                    // selection is cleared first.
                    if ((Borland.Vcl.Units.Forms.KeyboardStateToShiftState() & Borland.Vcl.TShiftStateHelper.ssCtrl) == Borland.Vcl.TShiftState.None || rSelOption == MvModelUnit.TTreeGridSelectionOption.tgsoNone)
                    {
                        ((MvModelUnit.TTreeGridMd)FCustomGridMd).ClearSelections();
                    }
                    // Shift with a multi-select option selects the range from the anchor to the
                    // new row; when there is no anchor, the new row becomes the anchor. Example:
                    // anchor 2 and a Shift click on grid row 6 with one fixed row select model
                    // rows 2 to 5.
                    if ((Borland.Vcl.Units.Forms.KeyboardStateToShiftState() & Borland.Vcl.TShiftStateHelper.ssShift) != Borland.Vcl.TShiftState.None
                        && (rSelOption == MvModelUnit.TTreeGridSelectionOption.tgsoMulti
                        || rSelOption == MvModelUnit.TTreeGridSelectionOption.tgsoExtendedMulti))
                    {
                        if (FSelectionAnchorRow == -1)
                        {
                            FSelectionAnchorRow = ARow - FixedRows;
                        }
                        ((MvModelUnit.TTreeGridMd)FCustomGridMd).SelectNodes(FSelectionAnchorRow, ARow - FixedRows);
                    }
                    else
                    {
                        // Any other selection resets the anchor to this row and toggles the
                        // Selected state of the row's node.
                        FSelectionAnchorRow = ARow - FixedRows;
                        MvModelUnit.TTreeGridNode rNode = ((MvModelUnit.TTreeGridMd)FCustomGridMd).VisualRowToNode(ARow - FixedRows);
                        if (rNode != null)
                        {
                            rNode.Selected = !rNode.Selected;
                        }
                    }
                }
                // On a row change, both the old and the new row are invalidated across all
                // columns, because DrawCell colours the whole active row and not just the cell.
                if (ARow != Row)
                {
                    Borland.Vcl.TRect rRect = BoxRect(0, Row, ColCount - 1, Row);
                    Borland.Vcl.Units.Windows.InvalidateRect(Handle, ref rRect, 0);
                    rRect = BoxRect(0, ARow, ColCount - 1, ARow);
                    Borland.Vcl.Units.Windows.InvalidateRect(Handle, ref rRect, 0);
                }
            }
            return Result;
        }
        /// <summary>
        /// After the base handling, the grid's current widths are copied into the columns' FWidth
        /// fields and OnChangedColumnsWidth is raised at runtime. This is skipped while
        /// FUpdatingColWidths is set, so widths this code has just applied are not written back.
        /// Only the first min(ColCount, column count) columns are copied.
        /// </summary>
        protected internal override void ColWidthsChanged()
        {
            base.ColWidthsChanged();
            if (!FUpdatingColWidths)
            {
                int i, __end;
                __end = System.Math.Min(ColCount, FColumns.Count) - 1;
                for (i = 0; i <= __end; ++i)
                {
                    if (FColumns.Count > 0)
                    {
                        FColumns[i].FWidth = base.get_ColWidths(i);
                    }
                }
                if (get_OnChangedColumnsWidth() != null && (Borland.Vcl.TComponentHelper.get_ComponentState(this) & Borland.Vcl.TComponentStateHelper.csDesigning) == Borland.Vcl.TComponentStateHelper.None)
                {
                    get_OnChangedColumnsWidth()(this);
                }
            }
        }
        /// <summary>
        /// Paints each cell fully itself, because DefaultDrawing is off. Order: background, then
        /// caption lines in fixed rows, or in data cells the tree glyphs, row colours and the value
        /// through the column control's handler. Fixed cells then get 3D edges, and the focused
        /// cell a focus rectangle.
        /// </summary>
        protected internal override void DrawCell(int ACol, int ARow, Borland.Vcl.TRect ARect, Borland.Vcl.TGridDrawState AState)
        {
            Borland.Vcl.TCanvas rCanvas;
            uint lFrameFlags1, lFrameFlags2;
            int rGridRow;
            string S;
            Borland.Vcl.TControl Control;
            IEndlessColumnControl Handler;
            Borland.Vcl.TRect R;
            Borland.Vcl.TGridDrawInfo DrawInfo_ = default(Borland.Vcl.TGridDrawInfo);
            MvModelUnit.TTreeGridNode rNode = default;
            // rNode is filled only for tree models; it drives both DrawTreeImages and the
            // selected-row colouring.
            rGridRow = GetGridRow(ARow, ref rNode);
            rCanvas = Canvas;
            rCanvas.Font = Font;
            if ((AState & Borland.Vcl.TGridDrawStateHelper.gdFixed) != Borland.Vcl.TGridDrawState.None)
            {
                rCanvas.Brush.Color = FixedColor;
            }
            else
            {
                rCanvas.Brush.Color = Color;
            }
            rCanvas.FillRect(ARect);
            base.DrawCell(ACol, ARow, ARect, AState);
            // Fixed rows show the column caption one line per row: row 0 gets the first line
            // through the themed DrawHeader, and later fixed rows get their own line as plain
            // text. Example: a caption "Qty", newline, "Unit" with FixedRows 2 puts one word on
            // each header row.
            if (ARow < FixedRows && ACol < FColumns.Count)
            {
                if (ARow == 0)
                {
                    DrawHeader(Canvas, ACol, ARect, GetOneLine(ARow, FColumns[ACol].Caption), FColumns[ACol].Alignment, false);
                }
                else
                {
                    DrawText(Canvas, ARect, GetOneLine(ARow, FColumns[ACol].Caption), FColumns[ACol].Alignment, false);
                }
            }
            else if ((Borland.Vcl.TComponentHelper.get_ComponentState(this) & Borland.Vcl.TComponentStateHelper.csDesigning) == Borland.Vcl.TComponentStateHelper.None && FColumns.Count > ACol && (Borland.Vcl.TComponentHelper.get_ComponentState(this) & Borland.Vcl.TComponentStateHelper.csDesigning) == Borland.Vcl.TComponentStateHelper.None)
            {
                Control = FColumns[ACol].Control;
                if (Control != null)
                {
                    Handler = TRegisteredEndlessColumnHandlers.GetInstance(TRegisteredEndlessColumnHandlers.MetaClass.Instance).GetHandler(Control);
                    if (Handler != null)
                    {
                        // The handler sets the column font before colours are chosen;
                        // DoGetCellFont can still change it further down.
                        Handler.SetFontInCanvas(Control, Canvas);
                        if (ACol == 0 && FCustomGridMd != null && FCustomGridMd is MvModelUnit.TTreeGridMd)
                        {
                            DrawTreeImages(rNode, ref ARect);
                        }
                        // The focused cell gets ColorActiveCell. The rest of the current row, and
                        // any row of a selected tree node, get ColorActiveRow. Other rows
                        // alternate by model-relative index, so the first data row (index 0) uses
                        // ColorEvenRow and the next ColorOddRow.
                        if (ARow == Row || rNode?.Selected == true)
                        {
                            if (ACol == Col && ARow == Row)
                            {
                                Canvas.Font.Color = 0;
                                Canvas.Brush.Color = ColorActiveCell;
                            }
                            else
                            {
                                Canvas.Font.Color = 0;
                                Canvas.Brush.Color = ColorActiveRow;
                            }
                        }
                        else
                        {
                            Canvas.Font.Color = 0;
                            if ((ARow - FixedRows) % 2 == 0)
                            {
                                Canvas.Brush.Color = ColorEvenRow;
                            }
                            else
                            {
                                Canvas.Brush.Color = ColorOddRow;
                            }
                        }
                        DoGetCellFont(ACol, ARow, Canvas.Font);
                        // Default content is drawn unless OnSpecialDrawCellEvent is assigned and
                        // returns false; in that case the event has painted the cell itself.
                        if (FOnSpecialDrawCellEvent == null || SpecialDrawCell(ACol, ARow, ARect, AState))
                        {
                            // S is the model address of this cell, the column address plus the
                            // 1-based row, for example "Data.Col[4]". The handler receives it to
                            // format text or to draw the value.
                            S = GetColumnAddr(ACol) + "[" + Borland.Vcl.Units.SysUtils.IntToStr(rGridRow) + "]";
                            if (Handler.IsText(Control))
                            {
                                DrawText(Canvas, ARect, Handler.GetFormatedText(Control, S), Handler.TextAlignment(Control), Columns[ACol].SplitTextInLines);
                            }
                            else
                            {
                                Handler.Draw(this, ARect, Control, S, ARow == Row);
                            }
                        }
                    }
                }
            }
            // For fixed cells with Ctl3D, raised inner edges are drawn on the sides that have
            // fixed grid lines. Without vertical lines, the rect is widened to the right by the
            // horizontal line width; with vertical but no horizontal lines, it is lengthened
            // downwards by the vertical line width.
            if ((AState & Borland.Vcl.TGridDrawStateHelper.gdFixed) != Borland.Vcl.TGridDrawState.None && Ctl3D)
            {
                lFrameFlags1 = 0;
                lFrameFlags2 = 0;
                if ((Options & Borland.Vcl.TGridOptions.goFixedVertLine) != Borland.Vcl.TGridOptions.None)
                {
                    lFrameFlags1 = Borland.Vcl.Units.Windows.BF_RIGHT;
                    lFrameFlags2 = Borland.Vcl.Units.Windows.BF_LEFT;
                }
                if ((Options & Borland.Vcl.TGridOptions.goFixedHorzLine) != Borland.Vcl.TGridOptions.None)
                {
                    lFrameFlags1 |= Borland.Vcl.Units.Windows.BF_BOTTOM;
                    lFrameFlags2 |= Borland.Vcl.Units.Windows.BF_TOP;
                }
                if (lFrameFlags1 + lFrameFlags2 != 0)
                {
                    CalcDrawInfo(ref DrawInfo_);
                    R = ARect;
                    if ((lFrameFlags1 & Borland.Vcl.Units.Windows.BF_RIGHT) == 0)
                    {
                        R.Right = R.Right + DrawInfo_.Horz.EffectiveLineWidth;
                    }
                    else if ((lFrameFlags1 & Borland.Vcl.Units.Windows.BF_BOTTOM) == 0)
                    {
                        R.Bottom = R.Bottom + DrawInfo_.Vert.EffectiveLineWidth;
                    }
                    _ = Borland.Vcl.Units.Windows.DrawEdge(Canvas.Handle, ref R, Borland.Vcl.Units.Windows.BDR_RAISEDINNER, lFrameFlags1);
                    _ = Borland.Vcl.Units.Windows.DrawEdge(Canvas.Handle, ref R, Borland.Vcl.Units.Windows.BDR_RAISEDINNER, lFrameFlags2);
                }
            }
            // A focus rectangle marks the focused cell at runtime unless row select is on or
            // Options contain all bits of 9216. With right-to-left alignment, the rect's left and
            // right are swapped before drawing.
            if ((Borland.Vcl.TComponentHelper.get_ComponentState(this) & Borland.Vcl.TComponentStateHelper.csDesigning) == Borland.Vcl.TComponentStateHelper.None && (AState & Borland.Vcl.TGridDrawStateHelper.gdFocused) != Borland.Vcl.TGridDrawState.None && (9216 & (int)Options) != 9216
                        && (Options & Borland.Vcl.TGridOptions.goRowSelect) == 0)
            {
                R = ARect;
                if (!UseRightToLeftAlignment())
                {
                    _ = Borland.Vcl.Units.Windows.DrawFocusRect(Canvas.Handle, ref R);
                }
                else
                {
                    R.Left = ARect.Right;
                    R.Right = ARect.Left;
                    _ = Borland.Vcl.Units.Windows.DrawFocusRect(Canvas.Handle, ref R);
                }
            }
        }
        /// <summary>
        /// Returns false only when OnSpecialDrawCellEvent is assigned and returns false; DrawCell
        /// then skips its default content. The method is virtual, so a descendant can change this
        /// decision.
        /// </summary>
        protected internal virtual bool SpecialDrawCell(int ACol, int ARow, Borland.Vcl.TRect ARect, Borland.Vcl.TGridDrawState AState)
        {
            int Eq;
            if (FOnSpecialDrawCellEvent != null && !FOnSpecialDrawCellEvent(this, ACol, ARow, ARect, AState))
            {
                Eq = 0;
            }
            else
            {
                Eq = 1;
            }
            return Eq != 0;
        }
        /// <summary>
        /// Gives OnGetCellFont the last word on a cell's canvas font, after the handler's font and
        /// the colour choices.
        /// </summary>
        protected internal void DoGetCellFont(int ACol, int ARow, Borland.Vcl.TFont AFont)
        {
            if (FOnGetCellFont != null)
            {
                FOnGetCellFont(this, ACol, ARow, AFont);
            }
        }
        /// <summary>
        /// Height for one grid row. OnMeasureRow, when assigned, decides alone. Otherwise fixed
        /// rows get DefaultRowHeight, and a data row gets the tallest wrapped text among columns
        /// with SplitTextInLines and a text handler, measured at the column width, but never less
        /// than DefaultRowHeight. Example: DefaultRowHeight 21 and a text 35 pixels high return 39
        /// from CalcOrDrawText, so the row becomes 39.
        /// </summary>
        protected internal virtual int MeasureRow(int Row)
        {
            int Result;
            if (FOnMeasureRow != null)
            {
                Result = FOnMeasureRow(this, Row);
            }
            else
            {
                // The canvas font is reset to the grid font first, so a column font left over from
                // painting does not affect the measurement.
                Canvas.Font.Assign(Font);
                int MaxHeight = DefaultRowHeight;
                if (Row >= FixedRows)
                {
                    int i, __end;
                    Borland.Vcl.TRect R;
                    string S;
                    IEndlessColumnControl Handler;
                    int TxtHeight;
                    int GridRow = GetGridRow(Row);
                    __end = FColumns.Count - 1;
                    for (i = 0; i <= __end; ++i)
                    {
                        Borland.Vcl.TControl Control = Columns[i].Control;
                        if (Control != null)
                        {
                            // A zero-height rect of the column width; the measuring call inside
                            // CalcOrDrawText extends it to the height of the wrapped text.
                            R = Borland.Vcl.Units.Types.Rect(0, 0, Columns[i].Width, 0);
                            if (Columns[i].SplitTextInLines)
                            {
                                Handler = TRegisteredEndlessColumnHandlers.GetInstance(TRegisteredEndlessColumnHandlers.MetaClass.Instance).GetHandler(Control);
                                if (Handler != null && Handler.IsText(Control))
                                {
                                    Handler.SetFontInCanvas(Control, Canvas);
                                    S = GetColumnAddr(i) + "[" + Borland.Vcl.Units.SysUtils.IntToStr(GridRow) + "]";
                                    TxtHeight = TMvEndless.CalcOrDrawText(null, true, Canvas, R, Handler.GetFormatedText(Control, S), Handler.TextAlignment(Control), Columns[i].SplitTextInLines, false);
                                    MaxHeight = Borland.Vcl.Units.Math.Max(MaxHeight, TxtHeight);
                                }
                            }
                        }
                    }
                }
                Result = Borland.Vcl.Units.Math.Max(MaxHeight, DefaultRowHeight);
            }
            return Result;
        }
        /// <summary>
        /// Runs after the form has been streamed in. It sets ColCount to the streamed columns,
        /// resolves each column's control from its stored name, and applies widths while
        /// FUpdatingColWidths is set. At runtime it hides the controls and makes the grid their
        /// parent, then connects to the view, fits the grid width to the columns and calls
        /// InitProc.
        /// </summary>
        protected internal override void Loaded()
        {
            base.Loaded();
            FUpdatingColWidths = true;
            try
            {
                ColCount = FColumns.Count;
                int i, __end;
                __end = FColumns.Count - 1;
                for (i = 0; i <= __end; ++i)
                {
                    // The control must exist among the components of the grid's owner under the
                    // stored name; otherwise Control becomes null and the column shows no values.
                    FColumns[i].Control = GetControl(this, FColumns[i].FLoadedControlName);
                    base.set_ColWidths(i, FColumns[i].Width);
                    if (FColumns[i].Control != null && (Borland.Vcl.TComponentHelper.get_ComponentState(this) & Borland.Vcl.TComponentStateHelper.csDesigning) == Borland.Vcl.TComponentStateHelper.None)
                    {
                        FColumns[i].Control.Visible = false;
                        FColumns[i].Control.Parent = this;
                    }
                }
            }
            finally
            {
                FUpdatingColWidths = false;
            }
            if ((Borland.Vcl.TComponentHelper.get_ComponentState(this) & Borland.Vcl.TComponentStateHelper.csDesigning) == Borland.Vcl.TComponentStateHelper.None)
            {
                // The grid's window handle is created before ReconnectToView measures rows and
                // invalidates.
                HandleNeeded();
            }
            if ((Borland.Vcl.TComponentHelper.get_ComponentState(this) & Borland.Vcl.TComponentStateHelper.csDesigning) == Borland.Vcl.TComponentStateHelper.None)
            {
                // FView may still be null here; ReconnectToView then looks a view up by itself.
                ReconnectToView(FView);
            }
            UpdateUiColumnWidth();
            if (InitProc != null)
            {
                InitProc(this);
            }
        }
        /// <summary>
        /// Raises OnChange at runtime, then pushes every column's width into the grid while
        /// FUpdatingColWidths is set. At design time it marks the owning form as modified. Unless
        /// the grid is loading, it re-measures rows and repaints. Nothing happens while the grid is
        /// being destroyed.
        /// </summary>
        protected internal virtual void Change()
        {
            if ((Borland.Vcl.TComponentHelper.get_ComponentState(this) & Borland.Vcl.TComponentStateHelper.csDestroying) == Borland.Vcl.TComponentStateHelper.None)
            {
                if ((Borland.Vcl.TComponentHelper.get_ComponentState(this) & Borland.Vcl.TComponentStateHelper.csDesigning) == Borland.Vcl.TComponentStateHelper.None && FOnChange != null)
                {
                    FOnChange(this);
                }
                FUpdatingColWidths = true;
                try
                {
                    int i, __end;
                    __end = FColumns.Count - 1;
                    for (i = 0; i <= __end; ++i)
                    {
                        set_ColWidths(i, FColumns[i].Width);
                    }
                }
                finally
                {
                    FUpdatingColWidths = false;
                }
                if ((Borland.Vcl.TComponentHelper.get_ComponentState(this) & Borland.Vcl.TComponentStateHelper.csDesigning) != Borland.Vcl.TComponentStateHelper.None && Borland.Vcl.TComponentHelper.get_Owner(this) is Borland.Vcl.TForm && ((Borland.Vcl.TForm)Borland.Vcl.TComponentHelper.get_Owner(this)).Designer != null)
                {
                    ((Borland.Vcl.TForm)Borland.Vcl.TComponentHelper.get_Owner(this)).Designer.Modified();
                }
                if ((Borland.Vcl.TComponentHelper.get_ComponentState(this) & Borland.Vcl.TComponentStateHelper.csLoading) == Borland.Vcl.TComponentStateHelper.None)
                {
                    CalcHeightOfAllRows();
                    Invalidate();
                }
            }
        }
        protected internal override void ChangeScale(int M, int D)
        {
            // A D of 0 makes M/D infinity or NaN, which is raised as an OverflowException before
            // any state changes.
            double MulDivTmp = (double)M / D;
            if (double.IsInfinity(MulDivTmp) || double.IsNaN(MulDivTmp))
            {
                throw new System.OverflowException();
            }
            FScale = MulDivTmp;
            int i, iOldWidthSum, iNewWidthSum;
            // Width is read before the base class scales it, so the old and the new grid width can
            // be compared.
            int OldWidth = Width;
            base.ChangeScale(M, D);
            iOldWidthSum = 0;
            iNewWidthSum = 0;
            // Example: M 144 and D 96 give FScale 1.5 and DefaultRowHeight round(31.5) = 32.
            DefaultRowHeight = (int)System.Math.Round(21.0D * FScale);
            int __end = FColumns.Count - 1;
            for (i = 0; i <= __end; ++i)
            {
                iOldWidthSum = iOldWidthSum + FColumns[i].Width;
                // Column widths are rescaled by cumulative rounding: each column's right end is
                // scaled, and its width is the difference from the previous scaled end, so
                // rounding errors do not add up. Example: widths 100 and 50 in a 150-pixel grid
                // scaled to 225 become 150 and 75.
                FColumns[i].Width = (int)(System.Math.Round((double)iOldWidthSum / OldWidth * Width) - iNewWidthSum);
                iNewWidthSum = iNewWidthSum + FColumns[i].Width;
            }
        }
        /// <summary>
        /// Cancels a column resize the base would start, setting the state back to normal, when
        /// that column's Sizing is false. An exception from the lookup, such as an Index outside
        /// the column list, is swallowed and the base result stays.
        /// </summary>
        protected internal override void CalcSizingState(int X, int Y, ref Borland.Vcl.TGridState State, ref int Index, ref int SizingPos, ref int SizingOfs, ref Borland.Vcl.TGridDrawInfo FixedInfo)
        {
            base.CalcSizingState(X, Y, ref State, ref Index, ref SizingPos, ref SizingOfs, ref FixedInfo);
            try
            {
                if (State == Borland.Vcl.TGridState.gsColSizing && !FColumns[Index].Sizing)
                {
                    State = Borland.Vcl.TGridState.gsNormal;
                }
            }
            catch (System.Exception)
            {
            }
        }
        /// <summary>
        /// Reads the ColumData stream written by WriteColumns. Each column may begin with a "ver N"
        /// string; without one, that string is the caption and the version is 1. Field order:
        /// caption, width, alignment, SplitTextInLines from version 2, control name, Sizing from
        /// version 3. The control name is kept in FLoadedControlName until Loaded resolves it.
        /// </summary>
        protected internal void ReadColumns(Borland.Vcl.TReader Reader)
        {
            Columns.Clear();
            Reader.ReadListBegin();
            while (!Reader.EndOfList())
            {
                TMvEndlessColumn Column_;
                int Ver;
                Borland.Vcl.TAlignment Al;
                int Wd;
                string Ct;
                string Ct_ = Reader.ReadString();
                if (Ct_ != null && Ct_.StartsWith("ver ", System.StringComparison.Ordinal))
                {
                    // Substring(4) drops the "ver " prefix before StrToInt parses the number, so
                    // "ver 3" gives 3.
                    Ver = Borland.Vcl.Units.SysUtils.StrToInt(Ct_.Substring(4));
                    Ct = Reader.ReadString();
                }
                else
                {
                    Ver = 1;
                    Ct = Ct_;
                }
                Wd = Reader.ReadInteger();
                // Alignment is stored as an integer and narrowed to a byte before the enum cast.
                Al = (Borland.Vcl.TAlignment)(byte)Reader.ReadInteger();
                Column_ = new TMvEndlessColumn(Ct, Al, null, Wd);
                if (Ver > 1)
                {
                    Column_.SplitTextInLines = Reader.ReadBoolean();
                }
                Column_.FLoadedControlName = Reader.ReadString();
                if (Ver > 2)
                {
                    Column_.Sizing = Reader.ReadBoolean();
                }
                Columns.Add(Column_);
            }
            Reader.ReadListEnd();
        }
        /// <summary>
        /// Writes every column in the version 3 layout, in the order ReadColumns expects. The
        /// control is stored as its owner's name, a dot and the control name, or as an empty string
        /// when there is none. GetControl later uses only the part after the dot and searches the
        /// grid's own owner.
        /// </summary>
        protected internal void WriteColumns(Borland.Vcl.TWriter Writer)
        {
            int i, __end;
            Writer.WriteListBegin();
            __end = FColumns.Count - 1;
            for (i = 0; i <= __end; ++i)
            {
                TMvEndlessColumn Column_ = Columns[i];
                Writer.WriteString("ver 3");
                Writer.WriteString(Column_.Caption);
                Writer.WriteInteger(Column_.Width);
                Writer.WriteInteger((int)Column_.Alignment);
                Writer.WriteBoolean(Column_.SplitTextInLines);
                string SuchName;
                if (Column_.Control != null)
                {
                    SuchName = Borland.Vcl.TComponentHelper.get_Name(Borland.Vcl.TComponentHelper.get_Owner(Column_.Control)) + "." + Column_.Control.Name;
                }
                else
                {
                    SuchName = "";
                }
                Writer.WriteString(SuchName);
                Writer.WriteBoolean(Column_.Sizing);
            }
            Writer.WriteListEnd();
        }
        /// <summary>
        /// Reads and discards one boolean, so streams that still contain a DefaultDrawing value
        /// load without error.
        /// </summary>
        protected internal void ReadDummyBooleanProperty(Borland.Vcl.TReader Reader)
        {
            _ = Reader.ReadBoolean();
        }
        /// <summary>
        /// Registers ColumData with reader and writer, written whenever the component is stored
        /// (HasData true). DefaultDrawing gets only a reader and HasData false, so it is read but
        /// never written; the constructor sets DefaultDrawing to false regardless of the stream.
        /// </summary>
        protected internal override void DefineProperties(Borland.Vcl.TFiler Filer)
        {
            base.DefineProperties(Filer);
            Filer.DefineProperty("ColumData", new Borland.Vcl.TReaderProc(ReadColumns), new Borland.Vcl.TWriterProc(WriteColumns), true);
            Filer.DefineProperty("DefaultDrawing", new Borland.Vcl.TReaderProc(ReadDummyBooleanProperty), null, false);
        }
        /// <summary>
        /// Clears references to components being removed. Losing the view also drops the model. A
        /// removed control is detached from every column that refers to it, since several columns
        /// may share one control.
        /// </summary>
        protected internal override void Notification(System.ComponentModel.Component AComponent, Borland.Vcl.TOperation Operation)
        {
            base.Notification(AComponent, Operation);
            if (Operation == Borland.Vcl.TOperation.opRemove)
            {
                if (object.Equals(AComponent, FView))
                {
                    FView = null;
                    FCustomGridMd = null;
                }
                else if (AComponent is Borland.Vcl.TControl && FColumns != null)
                {
                    int i;
                    for (i = FColumns.Count - 1; i >= 0; i--)
                    {
                        if (object.Equals(FColumns[i].Control, AComponent))
                        {
                            FColumns[i].Control = null;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Trims and stores a new address. A value equal to the current one, with null and empty
        /// treated as equal, changes nothing. At runtime outside loading it re-registers with the
        /// view and reloads the model at once; during loading, Loaded connects later.
        /// </summary>
        protected internal void SetAddress(string Address)
        {
            Address = Borland.Vcl.Units.SysUtils.Trim(Address);
            if (string.CompareOrdinal(FAddress ?? "", Address ?? "") != 0)
            {
                FAddress = Address;
                if ((Borland.Vcl.TComponentHelper.get_ComponentState(this) & Borland.Vcl.TComponentStateHelper.csDesigning) == Borland.Vcl.TComponentStateHelper.None && (Borland.Vcl.TComponentHelper.get_ComponentState(this) & Borland.Vcl.TComponentStateHelper.csLoading) == Borland.Vcl.TComponentStateHelper.None)
                {
                    ReconnectToView(FView);
                    GetValueFromModel();
                }
            }
        }
        /// <summary>
        /// Returns the column control's model address with a trailing "[...]" index removed, so
        /// callers can append a row. Example: "Data.Col[5]" reversed is "]5[loC.ataD"; Pos finds
        /// "[" at 3 (1-based), the first three characters are removed, and reversing again gives
        /// "Data.Col". An address without a trailing "]" is returned unchanged, and a column
        /// without a control gives an empty string.
        /// </summary>
        protected internal string GetColumnAddr(int ColumnIndex)
        {
            Borland.Vcl.TControl Control = FColumns[ColumnIndex].Control;
            int P;
            string Result;
            IEndlessColumnControl Handler = TRegisteredEndlessColumnHandlers.GetInstance(TRegisteredEndlessColumnHandlers.MetaClass.Instance).GetHandler(Control);
            if (Control != null)
            {
                Result = Handler.GetAddress(Control);
                if (Borland.Vcl.Units.StrUtils.AnsiEndsStr("]", Result))
                {
                    Result = Borland.Vcl.Units.StrUtils.ReverseString(Result);
                    P = Borland.Delphi.Units.System.Pos("[", Result);
                    if (P > 0)
                    {
                        Result = Result.Remove(0, P);
                    }
                    Result = Borland.Vcl.Units.StrUtils.ReverseString(Result);
                }
            }
            else
            {
                Result = "";
            }
            return Result;
        }
        /// <summary>
        /// Supplies TMvInplaceEdit as the grid's inplace editor.
        /// </summary>
        protected internal override Borland.Vcl.TInplaceEdit CreateEditor()
        {
            return new TMvInplaceEdit(this);
        }
        /// <summary>
        /// The editor shows only when the base allows it and CanEditControl accepts the current
        /// column's control.
        /// </summary>
        protected internal override bool CanEditShow()
        {
            bool Result_ = base.CanEditShow();
            int Eq;
            if (!Result_ || !CanEditControl())
            {
                Eq = 0;
            }
            else
            {
                Eq = 1;
            }
            Result_ = Eq != 0;
            return Result_;
        }
        /// <summary>
        /// Hides the editor control, records the press, hit-tests the tree column, runs the base
        /// handling, then either toggles the node or opens the editor, and may start a drag. The
        /// finally block clears all click flags and FMouseSelect, so they hold only during this
        /// call.
        /// </summary>
        protected internal override void MouseDown(Borland.Vcl.TMouseButton Button, Borland.Vcl.TShiftState Shift, int X, int Y)
        {
            HideFlyweight();
            FMouseSelect = true;
            int MX = 0, MY = 0;
            try
            {
                // The screen position is kept for ActivateFlyweight. The relative position is
                // measured from the cell's top-left corner, and rCellRect is moved to the origin
                // to match it.
                FMousePos = ClientToScreen(Borland.Vcl.Units.Types.Point(X, Y));
                MouseToCell(X, Y, ref MX, ref MY);
                Borland.Vcl.TRect rCellRect = CellRect(MX, MY);
                Borland.Vcl.TPoint rRelMousePos = Borland.Vcl.Units.Types.Point(X - rCellRect.Left, Y - rCellRect.Top);
                Borland.Vcl.Units.Windows.OffsetRect(ref rCellRect, -rCellRect.Left, -rCellRect.Top);
                FExpandImageClicked = false;
                FRowImageClicked = false;
                FStateImageClicked = false;
                MvModelUnit.TTreeGridNode rNode = null;

                // Hit test for a left press in the first column of a tree model, using the same
                // layout as DrawTreeImages. The expand window lies strictly between rOffsetX and
                // rOffsetX + rDrawWidth. The row-image window is that window shifted right by
                // Images.Width, and the state-image window is shifted again by StateImages.Width.
                // Example: offset 32, width 16 and 16-pixel images give 32..48, 48..64 and 64..80,
                // borders excluded.
                if (Button == Borland.Vcl.TMouseButton.mbLeft && MX == 0 && FCustomGridMd != null && FCustomGridMd is MvModelUnit.TTreeGridMd)
                {
                    rNode = ((MvModelUnit.TTreeGridMd)FCustomGridMd).VisualRowToNode(MY - FixedRows);
                    if (rNode != null)
                    {
                        int rOffsetX = 0;
                        MvModelUnit.TNodeDrawOptions rNodeDrawOptions = default;
                        int rDrawWidth = 0;
                        GetNodeDrawOptions(rNode, ref rOffsetX, ref rNodeDrawOptions, ref rDrawWidth);
                        int rLeft = rOffsetX;
                        int rRight = rOffsetX + rDrawWidth;
                        FExpandImageClicked = rRelMousePos.X < rRight && rRelMousePos.X > rLeft;
                        if (Images != null)
                        {
                            rLeft += Images.Width;
                            rRight += Images.Width;
                            FRowImageClicked = !FExpandImageClicked && rRelMousePos.X < rRight && rRelMousePos.X > rLeft;
                        }
                        if (StateImages != null)
                        {
                            rLeft += StateImages.Width;
                            rRight += StateImages.Width;
                            // A state-image hit also needs a state index above -1 and no earlier
                            // hit.
                            FStateImageClicked = !FExpandImageClicked && !FRowImageClicked && rNode.StateIndex > -1 && rRelMousePos.X < rRight && rRelMousePos.X > rLeft;
                        }
                        // The image events fire before the base handling moves the selection, with
                        // the node and the grid row under the mouse.
                        if (FRowImageClicked && get_OnImageClicked() != null)
                        {
                            get_OnImageClicked()(this, rNode, MY);
                        }
                        if (FStateImageClicked && get_OnStateImageClicked() != null)
                        {
                            get_OnStateImageClicked()(this, rNode, MY);
                        }
                    }
                }
                base.MouseDown(Button, Shift, X, Y);
                // If the base started editing but the current column cannot show an editor,
                // editing is switched off again.
                if (EditorMode && !CanEditShow())
                {
                    EditorMode = false;
                }
                // A click on the expand button closes the editor and toggles the node instead of
                // opening an editor.
                if (rNode != null && FExpandImageClicked)
                {
                    HideEditor();
                    rNode.Expanded = !rNode.Expanded;
                }
                else if (!FlyweightVisible())
                {
                    IEndlessColumnControl Handler = TRegisteredEndlessColumnHandlers.GetInstance(TRegisteredEndlessColumnHandlers.MetaClass.Instance).GetHandler(FColumns[Col].Control);
                    // Without a handler, the editor opens on any click. With a handler, the
                    // handler decides from the click position inside the cell, and CanEditControl
                    // must also agree.
                    if (Handler == null || (Handler.ActivateOnClick(FColumns[Col].Control, rCellRect, rRelMousePos) && CanEditControl()))
                    {
                        ShowEditor();
                    }
                }
                // A drag starts from a left press on a row past FixedRows when drag-and-drop is on
                // and FMouseSelect is still set; ActivateFlyweight clears that flag when it
                // forwards the press.
                if (Button == Borland.Vcl.TMouseButton.mbLeft && FDragDropActive && MY > FixedRows && FMouseSelect)
                {
                    BeginDrag(false, -1);
                }
            }
            finally
            {
                FExpandImageClicked = false;
                FRowImageClicked = false;
                FStateImageClicked = false;
                FMouseSelect = false;
            }
        }
        /// <summary>
        /// Keeps FHotColumn on the header column under the mouse while hot tracking is on, the grid
        /// is in its normal state and there are fixed rows. In every other case it resets it to -1.
        /// </summary>
        protected internal override void MouseMove(Borland.Vcl.TShiftState Shift, int X, int Y)
        {
            base.MouseMove(Shift, X, Y);
            int ACol = 0, ARow = 0;
            if (ColumnsUseHot && FGridState == Borland.Vcl.TGridState.gsNormal && FixedRows > 0)
            {
                MouseToCell(X, Y, ref ACol, ref ARow);
                if (ARow == 0)
                {
                    SetHotColumn(ACol);
                }
                else
                {
                    SetHotColumn(-1);
                }
            }
            else
            {
                SetHotColumn(-1);
            }
        }
        protected internal override void DoExit()
        {
            // Hides the editor controls without taking focus back, since focus is leaving the
            // grid.
            HideFlyweight(false);
            base.DoExit();
        }
        /// <summary>
        /// Moves to the next cell in reading order. At the last column it wraps to column 0 of the
        /// next row. At the last column of the last row with a model, it may first add a model row,
        /// then focuses column 0 of the last row. Without a model nothing happens at the very end.
        /// </summary>
        protected internal void GoRight()
        {
            if (Col >= ColCount - 1)
            {
                if (Row >= RowCount - 1)
                {
                    if (FCustomGridMd != null)
                    {
                        // A row is added only when EndlessOptions allows it, IsLastRowDefault
                        // returns false, and the model is a TGridMd. RowCount is read after
                        // AddRow, so if the grid has grown by then, the focus lands on the new
                        // row.
                        if ((FEndlessOptions & TEndlessOptionsSet.eoAllowAddRow) != 0
                        && !IsLastRowDefault() && FCustomGridMd is MvModelUnit.TGridMd)
                        {
                            ((MvModelUnit.TGridMd)FCustomGridMd).AddRow();
                        }
                        FocusCell(0, RowCount - 1, false);
                    }
                }
                else
                {
                    FocusCell(0, Row + 1, false);
                }
            }
            else
            {
                FocusCell(Col + 1, Row, false);
            }
        }
        /// <summary>
        /// Sets the defaults: one fixed header row, row height 21 before any scaling, an empty
        /// column collection owned by the grid, grid lines and editing enabled, no selection anchor
        /// and no hot column. DefaultDrawing is turned off because DrawCell fills and paints each
        /// cell itself.
        /// </summary>
        public TMvEndless(System.ComponentModel.Component AOwner)
        : base(AOwner)
        {
            FScale = 1.0D;
            FView = null;
            FixedRows = 1;
            FColumns = new TMvEndlessColumns(this);
            DefaultRowHeight = 21;
            Options = Borland.Vcl.TGridOptions.goFixedVertLine | Borland.Vcl.TGridOptions.goFixedHorzLine | Borland.Vcl.TGridOptions.goVertLine | Borland.Vcl.TGridOptions.goHorzLine | Borland.Vcl.TGridOptions.goEditing;
            FSaveCellExtents = false;
            FSelectionAnchorRow = -1;
            FColorActiveRow = (Borland.Vcl.TColor)8396832;
            FColorActiveCell = (Borland.Vcl.TColor)12582911;
            FColorOddRow = Borland.Vcl.TColor.clWhite;
            FColorEvenRow = (Borland.Vcl.TColor)15790320;
            FOnSpecialDrawCellEvent = null;
            DefaultDrawing = false;
            FHotColumn = -1;
        }
        /// <summary>
        /// Guarded by Disposed_, so a second call does nothing. The model reference is dropped and
        /// the grid unregisters from its view before the columns are freed and the base is
        /// destroyed.
        /// </summary>
        public override void Destroy()
        {
            if (!Disposed_)
            {
                FCustomGridMd = null;
                if (FView != null)
                {
                    FView.UnregisterMvControl(this);
                }
                if (FView != null)
                {
                    FView.RemoveFreeNotification(this);
                }
                object argvar = FColumns;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref argvar);
                FColumns = argvar as TMvEndlessColumns;
                base.Destroy();
                Disposed_ = true;
            }
        }
        /// <summary>
        /// Observer callback from the model. It is ignored while an update is pending (EndUpdate
        /// reloads afterwards) or while the grid is being destroyed. A value change re-measures and
        /// repaints just the affected row when that row can be mapped; otherwise the whole grid is
        /// repainted. The structural events in the second group reload the row count, re-measure
        /// all rows and repaint. Other events are ignored.
        /// </summary>
        public void ModelChanged(MvModelUnit.IObserverMessage Msg)
        {
            if (FUpdateCount == 0 && (Borland.Vcl.TComponentHelper.get_ComponentState(this) & Borland.Vcl.TComponentStateHelper.csDestroying) == Borland.Vcl.TComponentStateHelper.None)
            {
                int Row;
                Borland.Vcl.TRect R;
                MvModelUnit.TObserverEvent Event = Msg.GetEvent();
                switch (Event)
                {
                    case MvModelUnit.TObserverEvent.oeValueChanged:
                        {
                            GetValueFromModel();
                            if (FCustomGridMd != null)
                            {
                                // The changed model row is mapped to a visual row and then shifted
                                // by FixedRows. Example: model row 7 shown as visual row 3 with
                                // one fixed row repaints grid row 4. A result at or beyond
                                // RowCount causes no repaint.
                                Row = FCustomGridMd.RowToVisualRow(Msg.GetAddress().GetRow());
                            }
                            else
                            {
                                Row = -1;
                            }
                            if (Row >= 0)
                            {
                                Row += FixedRows;
                                if (Row < RowCount)
                                {
                                    set_RowHeights(Row, MeasureRow(Row));
                                    R = BoxRect(0, Row, ColCount - 1, Row);
                                    Borland.Vcl.Units.Windows.InvalidateRect(Handle, ref R, 0);
                                }
                            }
                            else
                            {
                                Invalidate();
                            }

                            break;
                        }

                    case MvModelUnit.TObserverEvent.oeChanged:
                    case MvModelUnit.TObserverEvent.oeCreated: // the rows a grid model adds, deletes and inserts (its structure)
                    case MvModelUnit.TObserverEvent.oeDestroyed:
                    case MvModelUnit.TObserverEvent.oeInsertedIndex:
                    case MvModelUnit.TObserverEvent.evRowPressed:
                    case MvModelUnit.TObserverEvent.evSelectNodePressed:
                        {
                            GetValueFromModel();
                            CalcHeightOfAllRows();
                            Invalidate();

                            break;
                        }
                }
            }
        }
        /// <summary>
        /// Connects the grid and its column controls to a view; a view that is being destroyed
        /// counts as none. The current column's control gets its handler initialized and its
        /// address for the current row (grid row minus FixedRows plus 1), and every column control
        /// is reconnected to aView, which may be null. The grid then leaves its old view, adopts
        /// aView or, when none is given, the view TView.FindView locates, registers under FAddress
        /// and reloads the model.
        /// </summary>
        public void ReconnectToView(MvViewUnit.TView aView = null)
        {
            if (aView != null && (Borland.Vcl.TComponentHelper.get_ComponentState(aView) & Borland.Vcl.TComponentStateHelper.csDestroying) != Borland.Vcl.TComponentStateHelper.None)
            {
                aView = null;
            }
            int i;
            Borland.Vcl.TControl Control;
            int __end = FColumns.Count - 1;
            for (i = 0; i <= __end; ++i)
            {
                Control = FColumns[i].Control;
                if (Control != null)
                {
                    IEndlessColumnControl Handler = TRegisteredEndlessColumnHandlers.GetInstance(TRegisteredEndlessColumnHandlers.MetaClass.Instance).GetHandler(Control);
                    if (i == Col && Handler != null)
                    {
                        Handler.InitControl(this, Control);
                        Handler.SetAddress(Control, GetColumnAddr(i) + "[" + Borland.Vcl.Units.SysUtils.IntToStr(Row - FixedRows + 1) + "]");
                    }
                    Handler?.ReconnectToView(Control, aView);
                }
            }
            if (FView != null)
            {
                FView.UnregisterMvControl(this);
                FView.RemoveFreeNotification(this);
            }
            if (aView == null)
            {
                FView = MvViewUnit.TView.FindView(MvViewUnit.TView.TFindViewMode.fvGlobalAndWindow, this);
            }
            else
            {
                FView = aView;
            }
            if (FView != null)
            {
                // FreeNotification makes the view report its removal through Notification, which
                // then clears FView and the model.
                FView.FreeNotification(this);
                FView.RegisterMvControl(this, FAddress, false);
                GetValueFromModel();
            }
            else
            {
                FCustomGridMd = null;
            }
            // Rows are re-measured and the grid repainted even when no view was found, so the
            // single blank row is shown at its proper height.
            CalcHeightOfAllRows();
            Invalidate();
        }
        public void StopEditing()
        {
            HideFlyweight();
        }
        /// <summary>
        /// Applies the column widths to the grid and, unless the grid is client-aligned, sizes the
        /// grid to fit them. It is skipped while an update is pending, and at design time when
        /// there are no columns. Example: columns 100 and 80, line width 1 with vertical lines, and
        /// a single border give 186 plus GetSystemMetrics(2).
        /// </summary>
        public void UpdateUiColumnWidth()
        {
            int i, w;
            if (!(((Borland.Vcl.TComponentHelper.get_ComponentState(this) & Borland.Vcl.TComponentStateHelper.csDesigning) != Borland.Vcl.TComponentStateHelper.None
            && FColumns.Count == 0) || FUpdateCount > 0))
            {
                FUpdatingColWidths = true;
                try
                {
                    w = 0;
                    int __end = FColumns.Count - 1;
                    for (i = 0; i <= __end; ++i)
                    {
                        set_ColWidths(i, FColumns[i].Width);
                        w = w + FColumns[i].Width;
                    }
                }
                finally
                {
                    FUpdatingColWidths = false;
                }
                if ((Options & Borland.Vcl.TGridOptions.goVertLine) != Borland.Vcl.TGridOptions.None || (Options & Borland.Vcl.TGridOptions.goFixedVertLine) != Borland.Vcl.TGridOptions.None)
                {
                    w = w + GridLineWidth * FColumns.Count;
                }
                w = w + Borland.Vcl.Units.Windows.GetSystemMetrics(2);
                if (BorderStyle == Borland.Vcl.TBorderStyle.bsSingle)
                {
                    w = w + 4;
                }
                if (Align != Borland.Vcl.TAlign.alClient)
                {
                    Width = w;
                }
            }
        }
        /// <summary>
        /// Calls nest; each needs a matching EndUpdate before notifications are handled again.
        /// </summary>
        public void BeginUpdate()
        {
            FUpdateCount++;
        }
        /// <summary>
        /// An EndUpdate without a matching BeginUpdate is ignored. The outermost one reloads the
        /// model, reapplies the widths and repaints, catching up on the notifications ModelChanged
        /// skipped meanwhile.
        /// </summary>
        public void EndUpdate()
        {
            if (FUpdateCount > 0)
            {
                FUpdateCount--;
                if (FUpdateCount == 0)
                {
                    GetValueFromModel();
                    UpdateUiColumnWidth();
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Measures or draws text in a cell with 3 pixels of padding at each side and returns the
        /// text height plus 4. With Calc true it only measures; otherwise it fills the rect with
        /// the current brush and draws the text vertically centred below a 2-pixel top margin. Self
        /// is not read.
        /// </summary>
        [Borland.Delphi.TMethodAttribute(4u)]
        public static int CalcOrDrawText(TMvEndless.MetaClass Self, bool Calc, Borland.Vcl.TCanvas Canvas, Borland.Vcl.TRect R, string S, Borland.Vcl.TAlignment alignment, bool SplitTextInLines = false, bool aFixedLines = false)
        {
            uint Format = 0;
            if (!Calc)
            {
                Canvas.FillRect(R);
            }
            R.Left = R.Left + 3;
            R.Right = R.Right - 3;
            Borland.Vcl.TRect DrawR = R;
            switch (alignment)
            {
                case Borland.Vcl.TAlignment.taLeftJustify:
                    {
                        Format = 0;
                        break;
                    }

                case Borland.Vcl.TAlignment.taRightJustify:
                    {
                        Format = 2;
                        break;
                    }

                case Borland.Vcl.TAlignment.taCenter:
                    {
                        Format = 1;
                        break;
                    }
            }
            Format = Format + 2564u;
            if (SplitTextInLines)
            {
                Format = Format + 16u;
            }
            // The measuring call updates R by reference to the text's extent. When drawing with
            // aFixedLines it is skipped, and R keeps the full cell height.
            if (Calc || !aFixedLines)
            {
                Borland.Vcl.Units.Windows.DrawText(Canvas.Handle, S, -1, ref R, Format + 1024u);
            }
            int DrawBtm = R.Bottom - R.Top + 4;
            if (!Calc)
            {
                DrawR.Top = DrawR.Top + 2;
                // h centres the measured text in the space below the margin. Example: cell 0..21
                // and text 13 high give DrawR.Top 2 and h = (19 - 13) / 2 = 3, so the text starts
                // at 5 and the result is 17. With aFixedLines and no measuring, h = (19 - 21) / 2
                // = -1 and the text starts at 1.
                int h = (DrawR.Bottom - DrawR.Top - (R.Bottom - R.Top)) / 2;
                DrawR = Borland.Vcl.Units.Types.Rect(DrawR.Left, DrawR.Top + h, DrawR.Right, DrawR.Bottom);
                Borland.Vcl.Units.Windows.DrawText(Canvas.Handle, S, -1, ref DrawR, Format);
            }
            return DrawBtm;
        }
        /// <summary>
        /// Instance shortcut that always draws rather than measures and applies the grid's
        /// FixedLineHeight setting.
        /// </summary>
        public void DrawText(Borland.Vcl.TCanvas Canvas, Borland.Vcl.TRect R, string S, Borland.Vcl.TAlignment alignment, bool SplitTextInLines = false)
        {
            _ = CalcOrDrawText(null, false, Canvas, R, S, alignment, SplitTextInLines, FFixedLineHeight);
        }
        /// <summary>
        /// Hidden from the property browser; Loaded sets it from the number of columns.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public int ColCount
        {
            get
            {
                return base.ColCount;
            }

            set
            {
                base.ColCount = value;
            }
        }
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue((short)0)]
        public Borland.Vcl.TAlign Align
        {
            get
            {
                return base.Align;
            }

            set
            {
                base.Align = value;
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        public Borland.Vcl.TAnchors get_Anchors()
        {
            return base.Anchors;
        }
        [System.Runtime.CompilerServices.SpecialName]
        public void set_Anchors(Borland.Vcl.TAnchors Value)
        {
            base.Anchors = Value;
        }
        public bool stored_Anchors()
        {
            return base.stored_Anchors();
        }
        [System.Runtime.CompilerServices.SpecialName]
        public Borland.Vcl.TBiDiMode get_BiDiMode()
        {
            return base.BiDiMode;
        }
        [System.Runtime.CompilerServices.SpecialName]
        public void set_BiDiMode(Borland.Vcl.TBiDiMode Value)
        {
            base.BiDiMode = Value;
        }
        public bool stored_BiDiMode()
        {
            return base.stored_BiDiMode();
        }
        [System.ComponentModel.DefaultValue((short)1)]
        [System.ComponentModel.Browsable(true)]
        public Borland.Vcl.TBorderStyle BorderStyle
        {
            get
            {
                return base.BorderStyle;
            }

            set
            {
                base.BorderStyle = value;
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        public Borland.Vcl.TColor get_Color()
        {
            return base.Color;
        }
        [System.Runtime.CompilerServices.SpecialName]
        public void set_Color(Borland.Vcl.TColor Value)
        {
            base.Color = Value;
        }
        public bool stored_Color()
        {
            return base.stored_Color();
        }
        [System.ComponentModel.Browsable(true)]
        public Borland.Vcl.TSizeConstraints Constraints
        {
            get
            {
                return base.Constraints;
            }

            [param: System.Runtime.InteropServices.In]
            set
            {
                base.Constraints = value;
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        public bool get_Ctl3D()
        {
            return base.Ctl3D;
        }
        [System.Runtime.CompilerServices.SpecialName]
        public void set_Ctl3D(bool Value)
        {
            base.Ctl3D = Value;
        }
        public bool stored_Ctl3D()
        {
            return base.stored_Ctl3D();
        }
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue(64)]
        public int DefaultColWidth
        {
            get
            {
                return base.DefaultColWidth;
            }

            set
            {
                base.DefaultColWidth = value;
            }
        }
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue(24)]
        public int DefaultRowHeight
        {
            get
            {
                return base.DefaultRowHeight;
            }

            set
            {
                base.DefaultRowHeight = value;
            }
        }
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue((short)-12)]
        public Borland.Vcl.TCursor DragCursor
        {
            get
            {
                return base.DragCursor;
            }

            set
            {
                base.DragCursor = value;
            }
        }
        [System.ComponentModel.DefaultValue((short)0)]
        [System.ComponentModel.Browsable(true)]
        public Borland.Vcl.TDragKind DragKind
        {
            get
            {
                return base.DragKind;
            }

            set
            {
                base.DragKind = value;
            }
        }
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue((short)0)]
        public Borland.Vcl.TDragMode DragMode
        {
            get
            {
                return base.DragMode;
            }

            set
            {
                base.DragMode = value;
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        public bool get_Enabled()
        {
            return base.Enabled;
        }
        [System.Runtime.CompilerServices.SpecialName]
        public void set_Enabled(bool Value)
        {
            base.Enabled = Value;
        }
        public bool stored_Enabled()
        {
            return base.stored_Enabled();
        }
        [System.ComponentModel.DefaultValue(-16777201)]
        [System.ComponentModel.Browsable(true)]
        public Borland.Vcl.TColor FixedColor
        {
            get
            {
                return base.FixedColor;
            }

            set
            {
                base.FixedColor = value;
            }
        }
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue(1)]
        public int FixedCols
        {
            get
            {
                return base.FixedCols;
            }

            set
            {
                base.FixedCols = value;
            }
        }
        /// <summary>
        /// Read-only; the count includes the fixed rows and, for an empty model, the blank data
        /// row.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public int Rows
        {
            get
            {
                return GetRows();
            }
        }
        [System.ComponentModel.DefaultValue(1)]
        [System.ComponentModel.Browsable(true)]
        public int FixedRows
        {
            get
            {
                return base.FixedRows;
            }

            set
            {
                base.FixedRows = value;
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        public Borland.Vcl.TFont get_Font()
        {
            return base.Font;
        }
        [System.Runtime.CompilerServices.SpecialName]
        public void set_Font(Borland.Vcl.TFont Value)
        {
            base.Font = Value;
        }
        public bool stored_Font()
        {
            return base.stored_Font();
        }
        [System.ComponentModel.DefaultValue(1)]
        [System.ComponentModel.Browsable(true)]
        public int GridLineWidth
        {
            get
            {
                return base.GridLineWidth;
            }

            set
            {
                base.GridLineWidth = value;
            }
        }
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue((short)1039)]
        public Borland.Vcl.TGridOptions Options
        {
            get
            {
                return base.Options;
            }

            set
            {
                base.Options = value;
            }
        }
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue((short)-1)]
        public bool ParentBiDiMode
        {
            get
            {
                return base.ParentBiDiMode;
            }

            set
            {
                base.ParentBiDiMode = value;
            }
        }
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue((short)0)]
        public bool ParentColor
        {
            get
            {
                return base.ParentColor;
            }

            set
            {
                base.ParentColor = value;
            }
        }
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue((short)-1)]
        public bool ParentCtl3D
        {
            get
            {
                return base.ParentCtl3D;
            }

            set
            {
                base.ParentCtl3D = value;
            }
        }
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue((short)-1)]
        public bool ParentFont
        {
            get
            {
                return base.ParentFont;
            }

            set
            {
                base.ParentFont = value;
            }
        }
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue((short)-1)]
        public bool ParentShowHint
        {
            get
            {
                return base.ParentShowHint;
            }

            set
            {
                base.ParentShowHint = value;
            }
        }
        [System.ComponentModel.Browsable(true)]
        public Borland.Vcl.TPopupMenu PopupMenu
        {
            get
            {
                return base.PopupMenu;
            }

            set
            {
                base.PopupMenu = value;
            }
        }
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue((short)3)]
        public Borland.Vcl.TScrollStyle ScrollBars
        {
            get
            {
                return base.ScrollBars;
            }

            set
            {
                base.ScrollBars = value;
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        public bool get_ShowHint()
        {
            return base.ShowHint;
        }
        [System.Runtime.CompilerServices.SpecialName]
        public void set_ShowHint(bool Value)
        {
            base.ShowHint = Value;
        }
        public bool stored_ShowHint()
        {
            return base.stored_ShowHint();
        }
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue((short)-1)]
        public Borland.Vcl.TTabOrder TabOrder
        {
            get
            {
                return base.TabOrder;
            }

            set
            {
                base.TabOrder = value;
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        public bool get_Visible()
        {
            return base.Visible;
        }
        [System.Runtime.CompilerServices.SpecialName]
        public void set_Visible(bool Value)
        {
            base.Visible = Value;
        }
        public bool stored_Visible()
        {
            return base.stored_Visible();
        }
        [System.ComponentModel.Browsable(true)]
        public int VisibleColCount
        {
            get
            {
                return base.VisibleColCount;
            }
        }
        [System.ComponentModel.Browsable(true)]
        public int VisibleRowCount
        {
            get
            {
                return base.VisibleRowCount;
            }
        }
        /// <summary>
        /// The On accessors that forward to inherited events are marked Synchronized, which locks
        /// the instance for each get or set.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public Borland.Vcl.TNotifyEvent get_OnClick()
        {
            return base.OnClick;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnClick(Borland.Vcl.TNotifyEvent Value)
        {
            base.OnClick = Value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public bool stored_OnClick()
        {
            return base.stored_OnClick();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public Borland.Vcl.TMovedEvent get_OnColumnMoved()
        {
            return base.OnColumnMoved;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnColumnMoved(Borland.Vcl.TMovedEvent Value)
        {
            base.OnColumnMoved = Value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public Borland.Vcl.TContextPopupEvent get_OnContextPopup()
        {
            return base.OnContextPopup;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnContextPopup(Borland.Vcl.TContextPopupEvent Value)
        {
            base.OnContextPopup = Value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public Borland.Vcl.TNotifyEvent get_OnDblClick()
        {
            return base.OnDblClick;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnDblClick(Borland.Vcl.TNotifyEvent Value)
        {
            base.OnDblClick = Value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public Borland.Vcl.TDragDropEvent get_OnDragDrop()
        {
            return base.OnDragDrop;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnDragDrop(Borland.Vcl.TDragDropEvent Value)
        {
            base.OnDragDrop = Value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public Borland.Vcl.TDragOverEvent get_OnDragOver()
        {
            return base.OnDragOver;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnDragOver(Borland.Vcl.TDragOverEvent Value)
        {
            base.OnDragOver = Value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TSpecialDrawCellEvent get_OnSpecialDrawCellEvent()
        {
            return FOnSpecialDrawCellEvent;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnSpecialDrawCellEvent(TSpecialDrawCellEvent Value)
        {
            FOnSpecialDrawCellEvent = Value;
        }
        /// <summary>
        /// Adding replaces the current handler instead of combining, so at most one handler is
        /// held. Removing takes the handler out with Delegate.Remove and stores the result with
        /// CompareExchange, retrying when the field changed in between. Removing a handler that is
        /// not assigned leaves the field unchanged.
        /// </summary>
        public event TSpecialDrawCellEvent OnSpecialDrawCellEvent
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                set_OnSpecialDrawCellEvent(value);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                TSpecialDrawCellEvent OldEvent_;
                bool Cond_;
                do
                {
                    OldEvent_ = get_OnSpecialDrawCellEvent();
                    TSpecialDrawCellEvent NewEvent_;
                    NewEvent_ = (TSpecialDrawCellEvent)System.Delegate.Remove(OldEvent_, value);
                    if (OldEvent_ != NewEvent_)
                    {
                        TSpecialDrawCellEvent ReadEvent_;
                        ReadEvent_ = System.Threading.Interlocked.CompareExchange(ref FOnSpecialDrawCellEvent, NewEvent_, OldEvent_);
                        Cond_ = ReadEvent_ != OldEvent_;
                    }
                    else
                    {
                        Cond_ = false;
                    }
                }
                while (Cond_);
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TGetCellFontEvent get_OnGetCellFont()
        {
            return FOnGetCellFont;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnGetCellFont(TGetCellFontEvent Value)
        {
            FOnGetCellFont = Value;
        }
        /// <summary>
        /// Same single-handler add and compare-and-swap remove as OnSpecialDrawCellEvent. The
        /// handler receives the column, the grid row and the canvas font.
        /// </summary>
        public event TGetCellFontEvent OnGetCellFont
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                set_OnGetCellFont(value);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                TGetCellFontEvent OldEvent_;
                bool Cond_;
                do
                {
                    OldEvent_ = get_OnGetCellFont();
                    TGetCellFontEvent NewEvent_;
                    NewEvent_ = (TGetCellFontEvent)System.Delegate.Remove(OldEvent_, value);
                    if (OldEvent_ != NewEvent_)
                    {
                        TGetCellFontEvent ReadEvent_;
                        ReadEvent_ = System.Threading.Interlocked.CompareExchange(ref FOnGetCellFont, NewEvent_, OldEvent_);
                        Cond_ = ReadEvent_ != OldEvent_;
                    }
                    else
                    {
                        Cond_ = false;
                    }
                }
                while (Cond_);
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public Borland.Vcl.TEndDragEvent get_OnEndDock()
        {
            return base.OnEndDock;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnEndDock(Borland.Vcl.TEndDragEvent Value)
        {
            base.OnEndDock = Value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public Borland.Vcl.TEndDragEvent get_OnEndDrag()
        {
            return base.OnEndDrag;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnEndDrag(Borland.Vcl.TEndDragEvent Value)
        {
            base.OnEndDrag = Value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public Borland.Vcl.TNotifyEvent get_OnEnter()
        {
            return base.OnEnter;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnEnter(Borland.Vcl.TNotifyEvent Value)
        {
            base.OnEnter = Value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public Borland.Vcl.TNotifyEvent get_OnExit()
        {
            return base.OnExit;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnExit(Borland.Vcl.TNotifyEvent Value)
        {
            base.OnExit = Value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public Borland.Vcl.TKeyEvent get_OnKeyDown()
        {
            return base.OnKeyDown;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnKeyDown(Borland.Vcl.TKeyEvent Value)
        {
            base.OnKeyDown = Value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public Borland.Vcl.TKeyPressEvent get_OnKeyPress()
        {
            return base.OnKeyPress;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnKeyPress(Borland.Vcl.TKeyPressEvent Value)
        {
            base.OnKeyPress = Value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public Borland.Vcl.TKeyEvent get_OnKeyUp()
        {
            return base.OnKeyUp;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnKeyUp(Borland.Vcl.TKeyEvent Value)
        {
            base.OnKeyUp = Value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public Borland.Vcl.TMouseEvent get_OnMouseDown()
        {
            return base.OnMouseDown;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnMouseDown(Borland.Vcl.TMouseEvent Value)
        {
            base.OnMouseDown = Value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public Borland.Vcl.TMouseMoveEvent get_OnMouseMove()
        {
            return base.OnMouseMove;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnMouseMove(Borland.Vcl.TMouseMoveEvent Value)
        {
            base.OnMouseMove = Value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public Borland.Vcl.TMouseEvent get_OnMouseUp()
        {
            return base.OnMouseUp;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnMouseUp(Borland.Vcl.TMouseEvent Value)
        {
            base.OnMouseUp = Value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public Borland.Vcl.TMouseWheelUpDownEvent get_OnMouseWheelDown()
        {
            return base.OnMouseWheelDown;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnMouseWheelDown(Borland.Vcl.TMouseWheelUpDownEvent Value)
        {
            base.OnMouseWheelDown = Value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public Borland.Vcl.TMouseWheelUpDownEvent get_OnMouseWheelUp()
        {
            return base.OnMouseWheelUp;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnMouseWheelUp(Borland.Vcl.TMouseWheelUpDownEvent Value)
        {
            base.OnMouseWheelUp = Value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public Borland.Vcl.TMovedEvent get_OnRowMoved()
        {
            return base.OnRowMoved;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnRowMoved(Borland.Vcl.TMovedEvent Value)
        {
            base.OnRowMoved = Value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public Borland.Vcl.TSelectCellEvent get_OnSelectCell()
        {
            return base.OnSelectCell;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnSelectCell(Borland.Vcl.TSelectCellEvent Value)
        {
            base.OnSelectCell = Value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public Borland.Vcl.TStartDockEvent get_OnStartDock()
        {
            return base.OnStartDock;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnStartDock(Borland.Vcl.TStartDockEvent Value)
        {
            base.OnStartDock = Value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public Borland.Vcl.TStartDragEvent get_OnStartDrag()
        {
            return base.OnStartDrag;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnStartDrag(Borland.Vcl.TStartDragEvent Value)
        {
            base.OnStartDrag = Value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public Borland.Vcl.TNotifyEvent get_OnTopLeftChanged()
        {
            return base.OnTopLeftChanged;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnTopLeftChanged(Borland.Vcl.TNotifyEvent Value)
        {
            base.OnTopLeftChanged = Value;
        }
        /// <summary>
        /// The setter stores the value directly, without the trimming or reconnecting of
        /// SetAddress. The new address takes effect at the next GetValueFromModel, ReconnectToView
        /// or Loaded.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public string Address
        {
            get
            {
                return FAddress;
            }

            set
            {
                FAddress = value;
            }
        }
        /// <summary>
        /// Flags read by KeyDown and GoRight to allow inserting, deleting and adding rows.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public TEndlessOptionsSet EndlessOptions
        {
            get
            {
                return FEndlessOptions;
            }

            set
            {
                FEndlessOptions = value;
            }
        }
        /// <summary>
        /// The row colours are read by DrawCell; the setters do not repaint, so a change shows at
        /// the next paint.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public Borland.Vcl.TColor ColorActiveRow
        {
            get
            {
                return FColorActiveRow;
            }

            set
            {
                FColorActiveRow = value;
            }
        }
        [System.ComponentModel.Browsable(true)]
        public Borland.Vcl.TColor ColorActiveCell
        {
            get
            {
                return FColorActiveCell;
            }

            set
            {
                FColorActiveCell = value;
            }
        }
        [System.ComponentModel.Browsable(true)]
        public Borland.Vcl.TColor ColorOddRow
        {
            get
            {
                return FColorOddRow;
            }

            set
            {
                FColorOddRow = value;
            }
        }
        [System.ComponentModel.Browsable(true)]
        public Borland.Vcl.TColor ColorEvenRow
        {
            get
            {
                return FColorEvenRow;
            }

            set
            {
                FColorEvenRow = value;
            }
        }
        /// <summary>
        /// The setter frees the current collection and adopts the assigned one through SetColsumns.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public TMvEndlessColumns Columns
        {
            get
            {
                return FColumns;
            }

            [param: System.Runtime.InteropServices.In]
            set
            {
                SetColsumns(value);
            }
        }
        /// <summary>
        /// DrawText passes this to CalcOrDrawText as aFixedLines, which skips the text measurement
        /// when drawing.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue((short)0)]
        public bool FixedLineHeight
        {
            get
            {
                return FFixedLineHeight;
            }

            set
            {
                FFixedLineHeight = value;
            }
        }
        /// <summary>
        /// The setter goes through SetColumnsUseHot, which also clears the hot column.
        /// </summary>
        [System.ComponentModel.DefaultValue((short)0)]
        [System.ComponentModel.Browsable(true)]
        public bool ColumnsUseHot
        {
            get
            {
                return FColumnsUseHot;
            }

            [param: System.Runtime.InteropServices.In]
            set
            {
                SetColumnsUseHot(value);
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public Borland.Vcl.TNotifyEvent get_OnChange()
        {
            return FOnChange;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnChange(Borland.Vcl.TNotifyEvent Value)
        {
            FOnChange = Value;
        }
        /// <summary>
        /// Raised by Change at runtime. Adding replaces the current handler, and removing uses the
        /// compare-and-swap loop.
        /// </summary>
        public event Borland.Vcl.TNotifyEvent OnChange
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                set_OnChange(value);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                Borland.Vcl.TNotifyEvent OldEvent_;
                bool Cond_;
                do
                {
                    OldEvent_ = get_OnChange();
                    Borland.Vcl.TNotifyEvent NewEvent_;
                    NewEvent_ = (Borland.Vcl.TNotifyEvent)System.Delegate.Remove(OldEvent_, value);
                    if (OldEvent_ != NewEvent_)
                    {
                        Borland.Vcl.TNotifyEvent ReadEvent_;
                        ReadEvent_ = System.Threading.Interlocked.CompareExchange(ref FOnChange, NewEvent_, OldEvent_);
                        Cond_ = ReadEvent_ != OldEvent_;
                    }
                    else
                    {
                        Cond_ = false;
                    }
                }
                while (Cond_);
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TDeleteEndlessRowEvent get_OnDeleteEndlessRow()
        {
            return FOnDeleteEndlessRow;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnDeleteEndlessRow(TDeleteEndlessRowEvent Value)
        {
            FOnDeleteEndlessRow = Value;
        }
        /// <summary>
        /// Consulted by KeyDown before a delete; returning false cancels the delete.
        /// </summary>
        public event TDeleteEndlessRowEvent OnDeleteEndlessRow
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                set_OnDeleteEndlessRow(value);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                TDeleteEndlessRowEvent OldEvent_;
                bool Cond_;
                do
                {
                    OldEvent_ = get_OnDeleteEndlessRow();
                    TDeleteEndlessRowEvent NewEvent_;
                    NewEvent_ = (TDeleteEndlessRowEvent)System.Delegate.Remove(OldEvent_, value);
                    if (OldEvent_ != NewEvent_)
                    {
                        TDeleteEndlessRowEvent ReadEvent_;
                        ReadEvent_ = System.Threading.Interlocked.CompareExchange(ref FOnDeleteEndlessRow, NewEvent_, OldEvent_);
                        Cond_ = ReadEvent_ != OldEvent_;
                    }
                    else
                    {
                        Cond_ = false;
                    }
                }
                while (Cond_);
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TMeasureRowEvent get_OnMeasureRow()
        {
            return FOnMeasureRow;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnMeasureRow(TMeasureRowEvent Value)
        {
            FOnMeasureRow = Value;
        }
        /// <summary>
        /// When assigned, MeasureRow uses its result as the height of every row, fixed rows
        /// included.
        /// </summary>
        public event TMeasureRowEvent OnMeasureRow
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                set_OnMeasureRow(value);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                TMeasureRowEvent OldEvent_;
                bool Cond_;
                do
                {
                    OldEvent_ = get_OnMeasureRow();
                    TMeasureRowEvent NewEvent_;
                    NewEvent_ = (TMeasureRowEvent)System.Delegate.Remove(OldEvent_, value);
                    if (OldEvent_ != NewEvent_)
                    {
                        TMeasureRowEvent ReadEvent_;
                        ReadEvent_ = System.Threading.Interlocked.CompareExchange(ref FOnMeasureRow, NewEvent_, OldEvent_);
                        Cond_ = ReadEvent_ != OldEvent_;
                    }
                    else
                    {
                        Cond_ = false;
                    }
                }
                while (Cond_);
            }
        }
        /// <summary>
        /// Row images for tree nodes. When set, its width is reserved in the tree column even for
        /// nodes without a valid image.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public Borland.Vcl.TImageList Images
        {
            get
            {
                return FImages;
            }

            set
            {
                FImages = value;
            }
        }
        /// <summary>
        /// State images for tree nodes, drawn after the row image only for nodes with a valid
        /// StateIndex.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public Borland.Vcl.TImageList StateImages
        {
            get
            {
                return FStateImages;
            }

            set
            {
                FStateImages = value;
            }
        }
        /// <summary>
        /// Lets MouseDown call BeginDrag on a left press in a data row.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue((short)0)]
        public bool DragDropActive
        {
            get
            {
                return FDragDropActive;
            }

            set
            {
                FDragDropActive = value;
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public Borland.Vcl.TNotifyEvent get_OnChangedColumnsWidth()
        {
            return FOnChangedColumnsWidth;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnChangedColumnsWidth(Borland.Vcl.TNotifyEvent Value)
        {
            FOnChangedColumnsWidth = Value;
        }
        /// <summary>
        /// Raised by ColWidthsChanged at runtime when widths change outside this code's own width
        /// updates.
        /// </summary>
        public event Borland.Vcl.TNotifyEvent OnChangedColumnsWidth
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                set_OnChangedColumnsWidth(value);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                Borland.Vcl.TNotifyEvent OldEvent_;
                bool Cond_;
                do
                {
                    OldEvent_ = get_OnChangedColumnsWidth();
                    Borland.Vcl.TNotifyEvent NewEvent_;
                    NewEvent_ = (Borland.Vcl.TNotifyEvent)System.Delegate.Remove(OldEvent_, value);
                    if (OldEvent_ != NewEvent_)
                    {
                        Borland.Vcl.TNotifyEvent ReadEvent_;
                        ReadEvent_ = System.Threading.Interlocked.CompareExchange(ref FOnChangedColumnsWidth, NewEvent_, OldEvent_);
                        Cond_ = ReadEvent_ != OldEvent_;
                    }
                    else
                    {
                        Cond_ = false;
                    }
                }
                while (Cond_);
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TImageClickedEvent get_OnImageClicked()
        {
            return FOnImageClicked;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnImageClicked(TImageClickedEvent Value)
        {
            FOnImageClicked = Value;
        }
        /// <summary>
        /// Raised from MouseDown with the node and the grid row when the row image area is hit.
        /// </summary>
        public event TImageClickedEvent OnImageClicked
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                set_OnImageClicked(value);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                TImageClickedEvent OldEvent_;
                bool Cond_;
                do
                {
                    OldEvent_ = get_OnImageClicked();
                    TImageClickedEvent NewEvent_;
                    NewEvent_ = (TImageClickedEvent)System.Delegate.Remove(OldEvent_, value);
                    if (OldEvent_ != NewEvent_)
                    {
                        TImageClickedEvent ReadEvent_;
                        ReadEvent_ = System.Threading.Interlocked.CompareExchange(ref FOnImageClicked, NewEvent_, OldEvent_);
                        Cond_ = ReadEvent_ != OldEvent_;
                    }
                    else
                    {
                        Cond_ = false;
                    }
                }
                while (Cond_);
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TImageClickedEvent get_OnStateImageClicked()
        {
            return FOnStateImageClicked;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnStateImageClicked(TImageClickedEvent Value)
        {
            FOnStateImageClicked = Value;
        }
        /// <summary>
        /// Raised from MouseDown with the node and the grid row when the state image area is hit.
        /// </summary>
        public event TImageClickedEvent OnStateImageClicked
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                set_OnStateImageClicked(value);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                TImageClickedEvent OldEvent_;
                bool Cond_;
                do
                {
                    OldEvent_ = get_OnStateImageClicked();
                    TImageClickedEvent NewEvent_;
                    NewEvent_ = (TImageClickedEvent)System.Delegate.Remove(OldEvent_, value);
                    if (OldEvent_ != NewEvent_)
                    {
                        TImageClickedEvent ReadEvent_;
                        ReadEvent_ = System.Threading.Interlocked.CompareExchange(ref FOnStateImageClicked, NewEvent_, OldEvent_);
                        Cond_ = ReadEvent_ != OldEvent_;
                    }
                    else
                    {
                        Cond_ = false;
                    }
                }
                while (Cond_);
            }
        }

        /// <summary>
        /// Forces the static constructor of the unit type holding Alignments and TreeLineBrush to
        /// run before this class is used.
        /// </summary>
        static TMvEndless()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvEndlessControlUnit.Units.MvEndlessControlUnit).TypeHandle);
        }
        public override bool Focused()
        {
            return base.Focused();
        }
        /// <summary>
        /// Returns line Index of S as split by TStringList.Text, or an empty string past the last
        /// line. Example: "Qty", newline, "Unit" gives "Unit" for index 1 and "" for index 2. The
        /// temporary list is freed before returning.
        /// </summary>
        private static string GetOneLine(int Index, string S)
        {
            Borland.Vcl.TStringList TmpStringList = new Borland.Vcl.TStringList();
            TmpStringList.Text = S;
            string Result;
            if (Index < TmpStringList.Count)
            {
                Result = TmpStringList.get_Strings(Index);
            }
            else
            {
                Result = "";
            }
            TmpStringList.Free();
            return Result;
        }
        /// <summary>
        /// Resolves a stored "Owner.Control" name. Pos gives the 1-based position of the first dot,
        /// and Substring from there starts right after it, so "Form1.Edit1" yields "Edit1". That
        /// name is looked up among the components of the grid's owner, not the owner named in the
        /// string. Null or empty names give null; without a dot, Pos returns 0 and the whole string
        /// is used.
        /// </summary>
        private static Borland.Vcl.TControl GetControl([System.Runtime.InteropServices.In] TMvEndless Self, string S)
        {
            int l;
            Borland.Vcl.TControl Result;
            if (string.IsNullOrEmpty(S))
            {
                Result = null;
            }
            else
            {
                l = Borland.Delphi.Units.System.Pos(".", S);
                string SuchName = S.Substring(l);
                Result = (Borland.Vcl.TControl)Borland.Vcl.TComponentHelper.FindComponent(Borland.Vcl.TComponentHelper.get_Owner(Self), SuchName);
            }
            return Result;
        }
        /// <summary>
        /// Draws a 1-pixel tree line by filling the rect from (X1, Y1) to (X2 + 1, Y2 + 1) with
        /// TreeLineBrush, so both end points are included. Equal X values give a vertical line and
        /// equal Y values a horizontal one.
        /// </summary>
        private static void DrawLine([System.Runtime.InteropServices.In] TMvEndless Self, int X1, int Y1, int X2, int Y2)
        {
            System.IntPtr DC = Self.Canvas.Handle;
            Borland.Vcl.TRect R = Borland.Vcl.Units.Types.Rect(X1, Y1, X2 + 1, Y2 + 1);
            System.IntPtr BrushHandle = MvEndlessControlUnit.Units.MvEndlessControlUnit.TreeLineBrush;
            _ = Borland.Vcl.Units.Windows.FillRect(DC, ref R, BrushHandle);
        }
        /// <summary>
        /// Walks from aNode up to the root. Each ancestor with ndoBottom gets a full-height
        /// vertical line at aX, and aX moves left by aDrawWidth per level. Example: a start of 23
        /// and width 16 put the lines of three ancestors at x 23, 7 and -9.
        /// </summary>
        private static void DrawLineFromAncestovsToRoot([System.Runtime.InteropServices.In] ref Borland.Vcl.TRect aRect, [System.Runtime.InteropServices.In] TMvEndless Self, MvModelUnit.TTreeGridNode aNode, int aX, int aDrawWidth)
        {
            if (aNode != null)
            {
                if ((aNode.DrawOptions & MvModelUnit.TNodeDrawOptions.ndoBottom) != 0)
                {
                    DrawLine(Self, aX, aRect.Top, aX, aRect.Bottom);
                }
                DrawLineFromAncestovsToRoot(ref aRect, Self, aNode.Parent, aX - aDrawWidth, aDrawWidth);
            }
        }
        /// <summary>
        /// Finds the VCL control that owns the window handle and re-sends the unwrapped message to
        /// it, with the message number raised by CN_BASE; the control's reply goes into
        /// LocalMessage.Result. Returns false when no control owns the handle, which lets WMCommand
        /// fall back to the base handler.
        /// </summary>
        private static bool Dispatch(System.IntPtr ControlHandle, ref object Message)
        {
            Borland.Vcl.TMessage LocalMessage;
            Borland.Vcl.TWinControl Control;
            bool Result = false;
            Control = Borland.Vcl.Units.Controls.FindControl(ControlHandle);
            if (Control != null)
            {
                LocalMessage = Borland.Vcl.Units.Messages.UnwrapMessage(Message);
                LocalMessage.Result = Control.Perform((LocalMessage.Msg + (int)Borland.Vcl.Units.Messages.CN_BASE), LocalMessage.WParam, LocalMessage.LParam);
                Result = true;
            }
            return Result;
        }
    }
}
