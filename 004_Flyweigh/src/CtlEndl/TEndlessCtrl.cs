/*
 * Shows a scrolling grid of rows and columns in which each column owns a single cell control that
 * MoveToCell repositions to whichever row is being drawn, hit-tested or activated. Row data lives
 * behind an IDelfViewBridge, reached through handles built by GetControlHandle from the address
 * fields and the shared 0-based VisualCopyOfCurRow, which many methods set temporarily and then
 * restore. Commands arrive through DoCommand and are dispatched to the Do* handlers, and focus
 * requests go to the control owner through AskForFocus. Layout is computed in AdjustBounds, and
 * screen painting runs PaintEndless, then DrawRow, then DrawCell. Rows are 1-based inside the
 * control but 0-based towards the bridge, and DoInitControl must run before any call that builds a
 * control handle.
 */
namespace CtlEndl {
  using System;
  using System.ComponentModel;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using Borland.Delphi;
  using Borland.Vcl;
  using Borland.Vcl.Units;
  using ControlOwnerUnit;
  using SimpleObjects;
  using CYVEVIAMessagesUnit;
  using BelvaLin;
  using CtlType;
  using DelfViewBridgeUnit;
  using DelfControlUnit;
  using MelneDex;
  using EvdeVel;
  using CtlBtn;
  using CtlCol;
  using Math = Borland.Vcl.Units.Math;

  [Borland.Delphi.TUnitNameAttribute("CtlEndl")]
  public partial class TEndlessCtrl : TCustomControl, IDelfControl
  {
    /// <summary>
    /// Custom message numbers. CM_DRAWFRAME, CM_SETCURRENT and CM_VIPERPRINT are handled by the
    /// message methods below, while CM_SETSELECTED and CM_VIPERPRINT are also sent to column cell
    /// and header controls while printing.
    /// </summary>
    private const int CM_DRAWFRAME = 12288;
    private const int CM_SETCURRENT = 12291;
    private const int CM_SETSELECTED = 12293;
    private const int CM_VIPERPRINT = 12294;

    /// <summary>
    /// Shared by all instances: each constructor increments it and copies the new value into
    /// FUniqueEndlessId, so the first control created gets 1, the next gets 2, and so on.
    /// </summary>
    internal static int FUniqueEndlessIdCounter = 0;

    /// <summary>
    /// Attribute numbers passed to GetControlHandle. With the DC engine, the row-count,
    /// current-row, max-rows and min-rows addresses are sent with row -1, while any other address
    /// is tied to VisualCopyOfCurRow. All of them start at 0.
    /// </summary>
    internal int FEndlessAddress;
    internal int FRowCountAddress;
    internal int FCurrentRowAddress;
    internal int FMaxRowsAddress;
    internal int FMinRowsAddress;
    internal TBorderStyle FBorderStyle;
    internal IDelfViewBridge FDelfViewBridge = null;
    internal TObjectList FColumnList;
    internal int FColumnSpacing;
    /// <summary>
    /// Set by dccSetForcedUnlock; while true, GetNextEditableCell treats disabled columns as
    /// reachable.
    /// </summary>
    internal bool FCtrlSOn;
    /// <summary>
    /// Height recorded by AdjustBounds while the scale is 100; it is the base for recomputing
    /// VisualRowCount after scaling.
    /// </summary>
    internal int FDefHeight;
    internal IControlDataHandle FControlHandle;
    internal string FIdent;
    internal int FFocusedColumn;
    internal int FFocusedRow;
    internal IControlOwner FControlOwner;
    internal System.ComponentModel.Component FGroup;
    internal int FHeaderHeight;
    internal bool FIsActive = false;
    /// <summary>
    /// When zero, inserting and deleting rows through navigation and appending a row in
    /// DoActivateControl are all skipped; the constructor sets it to 1.
    /// </summary>
    internal byte FIntAdd;
    internal int FMaxRow;
    internal int FMinRow;
    internal int FRowSpacing;
    /// <summary>
    /// Percentage taken from the last ChangeScale call; at 100 no spacing scaling or row-count
    /// recomputation happens.
    /// </summary>
    internal int FScaleFactor = 100;
    internal TEndlessScrollBar FScrollbar;
    internal bool FShowHeaders;
    internal TTextStyle FTextStyle;
    internal int FVisualRowCount;
    /// <summary>
    /// 0-based row index used as the bridge's current row. GetControlHandle puts it into
    /// BinPath.Row, so code reading another row's data sets it first and restores it afterwards.
    /// </summary>
    internal int VisualCopyOfCurRow;

    /// <summary>
    /// Hint put back by RestoreHint when the mouse is not over a cell that supplies its own hint.
    /// </summary>
    internal string FSaveHint;
    /// <summary>
    /// From DoInitControl; lets ngDown request the row after the last one instead of handing
    /// navigation to the owner.
    /// </summary>
    internal bool FUseEnter;
    internal int FUniqueEndlessId;

    /// <summary>
    /// The setter clamps through SetFocusedColumn, so values outside the column range never get
    /// stored.
    /// </summary>
    internal int FocusedColumn
    {
      get
      {
        return FFocusedColumn;
      }
      set
      {
        SetFocusedColumn(value);
      }
    }

    /// <summary>
    /// The getter may itself clamp the row and scroll (see GetFocusedRow), and the setter also
    /// pushes the row to the bridge.
    /// </summary>
    internal int FocusedRow
    {
      get
      {
        return GetFocusedRow();
      }
      set
      {
        SetFocusedRow(value);
      }
    }

    /// <summary>
    /// Does nothing without an owner. For an existing row it first lets the column's cell control
    /// refresh its navigation info while pointed at that row, then packs column and row into a
    /// field number and sends cocAskForFocus. The focus change itself is left to the owner's
    /// handling of that command.
    /// </summary>
    internal void AskForFocus(int ACol, int ARow)
    {
      if(FControlOwner != null)
      {
        if(ARow <= RowCount)
        {
          int VisualCopyOfCurRowSave = 0;
          VisualCopyOfCurRowSave = VisualCopyOfCurRow;
          // Rows here are 1-based and VisualCopyOfCurRow is 0-based, so asking for row 3 points
          // the bridge at index 2 until the saved value is put back.
          VisualCopyOfCurRow = ARow - 1;
          this[ACol].CellDelfCtrl.DoCommand(TDelfControlCommand.dccUpdateNavigateInfo, null);
          VisualCopyOfCurRow = VisualCopyOfCurRowSave;
        }
        ControlOwnerCommandParams.TAskForFocusParam AskForFocusParam;
        AskForFocusParam = new ControlOwnerCommandParams.TAskForFocusParam(this, ColRowToFieldNo(ACol, ARow));
        FControlOwner.DoCommand(TControlOwnerCommand.cocAskForFocus, AskForFocusParam);
        // The parameter object is freed straight after the owner's DoCommand returns, so the owner
        // must not keep it.
        AskForFocusParam.Free();
      }
    }

    /// <summary>
    /// Frames the whole client area: a black 3D frame under the 3D field look, otherwise a
    /// one-pixel FrameRect in the style's field-frame colour. The message contents are not used.
    /// </summary>
    [MessageMethod(CM_DRAWFRAME)]
    public virtual void CMDrawFrame(ref TMessage Message)
    {
      TRect TempRect;

      TempRect = Borland.Vcl.Units.Types.Rect(0, 0, this.Width, this.Height);
      if(TVifStyleManager.GetInstance(TVifStyleManager.ay.jg).FieldLook == BelvaLin.TVifFieldLook.vfl3D)
        CtlType.Units.CtlType.Draw3DFrame(this.Canvas, TempRect, true, false, TColor.clBlack);
      else
      {
        this.Canvas.Brush.Color = TVifStyleManager.GetInstance(TVifStyleManager.ay.jg).ColorMap.FieldFrame;
        this.Canvas.Brush.Style = TBrushStyle.bsSolid;
        this.Canvas.FrameRect(TempRect);
      }
    }

    /// <summary>
    /// LParam carries a 0-based row, which becomes the bridge's current row (truncated to 16 bits)
    /// and is mirrored into VisualCopyOfCurRow. For example, sending 4 selects the fifth row.
    /// Without a bridge, nothing changes.
    /// </summary>
    [MessageMethod(CM_SETCURRENT)]
    public virtual void CMSetCurrent(ref TMessage Message)
    {
      if(FDelfViewBridge != null)
      {
        FDelfViewBridge.SetCurrentEndlessRow(GetControlHandle(CurrentRowAddress), (ushort)Message.LParam.ToInt32());
        VisualCopyOfCurRow = Message.LParam.ToInt32();
      }
    }

    /// <summary>
    /// WParam is a device context that the canvas borrows for the call, and LParam is the
    /// TPrintState. The finally block detaches the handle even if painting throws, so the canvas
    /// never keeps a context it does not own.
    /// </summary>
    [MessageMethod(CM_VIPERPRINT)]
    public virtual void CMViperPrint(ref TMessage Message)
    {
      TPrintState PrintState;

      this.Canvas.Handle = Message.WParam;
      try
      {
        PrintState = (TPrintState)Message.LParam.ToInt32();
        PaintEndless(this.Canvas, PrintState);
      }
      finally
      {
        this.Canvas.Handle = new IntPtr(0);
      }
    }

    /// <summary>
    /// Packs the column's field X and the row into one value through TFieldNoRec; FieldNoToColRow
    /// reverses it. The row is cast to 16 bits.
    /// </summary>
    internal uint ColRowToFieldNo(int ACol, int ARow)
    {
      uint result;
      uint TempRec = 0;

      TFieldNoRec.SetX(ref TempRec, GetFieldX(ACol));
      TFieldNoRec.SetY(ref TempRec, (ushort)ARow);
      result = TempRec;
      return result;
    }

    /// <summary>
    /// Under the DC engine, a new row is refused (false) when every visible column reports an empty
    /// current row. The scan stops at the first non-empty visible column, and hidden columns are
    /// skipped. With no columns the row counts as empty. Without the DC engine the bridge always
    /// decides. A bridge must be set.
    /// </summary>
    internal bool AddNewEndlessRow()
    {
      bool result;
      int ACol = 0;
      bool EmptyEndlessRow;

      if(FDelfViewBridge.UsesDcEngine())
      {
        EmptyEndlessRow = true;
        for(ACol = 0; (EmptyEndlessRow) && (ACol < ColCount); ACol++)
        {
          if(!this[ACol].Hidden)
            EmptyEndlessRow = this[ACol].IsCurrentRowEmpty();
        }
        if(EmptyEndlessRow)
          result = false;
        else
          result = FDelfViewBridge.AddEndlessRow(GetControlHandle(EndlessAddress));
      }
      else
        result = FDelfViewBridge.AddEndlessRow(GetControlHandle(EndlessAddress));
      return result;
    }

    /// <summary>
    /// Lets each column drop its own row data; this is used by the non-DC delete path before the
    /// bridge is told.
    /// </summary>
    internal void DelEndlessRow()
    {
      int I = 0;

      for(I = 0; I < ColCount; I++)
        this[I].DelEndlessRow();
    }

    /// <summary>
    /// Finds the first column whose field X equals the X packed into AFieldNo. When none matches,
    /// ACol keeps whatever the caller passed in and the result is false. A packed row of 0 stands
    /// for the focused row, so a field number with Y = 0 yields FocusedRow.
    /// </summary>
    internal bool FieldNoToColRow(uint AFieldNo, ref int ACol, ref int ARow)
    {
      bool result;
      int i = 0;
      ushort X = 0;
      bool Found;

      X = TFieldNoRec.GetX(AFieldNo);
      i = 0;
      Found = false;
      while((i < ColCount) && !Found)
      {
        if(GetFieldX(i) == X)
        {
          ACol = i;
          Found = true;
        }
        ++i;
      }
      ARow = TFieldNoRec.GetY(AFieldNo);
      if(ARow == 0)
        ARow = FocusedRow;
      result = Found;
      return result;
    }

    internal int GetColCount()
    {
      return FColumnList.Count;
    }

    internal TColumnCtrl GetColumnCtrl(int Index)
    {
      return (TColumnCtrl)FColumnList[Index];
    }

    internal int GetColumnSpacing()
    {
      int result;

      // Scales the stored spacing by FScaleFactor/100 with MulDiv rounding; for example, 4 at 150
      // percent gives 6.
      result = Windows.MulDiv(FColumnSpacing, FScaleFactor, 100);
      return result;
    }

    /// <summary>
    /// Clones the template handle obtained in DoInitControl for the given address. Under the DC
    /// engine it also sets the attribute, and it sets the row to -1 for the per-control values (row
    /// count, current row, max and min rows) or to VisualCopyOfCurRow for everything else.
    /// </summary>
    internal IControlDataHandle GetControlHandle(int Address)
    {
      IControlDataHandle result;

      result = FControlHandle.Clone(Address);
      if(FDelfViewBridge.UsesDcEngine())
      {
        result.Address().BinPath.Attribute = Address;
        if((Address == RowCountAddress) || (Address == CurrentRowAddress) || (Address == MaxRowsAddress) || (Address == MinRowsAddress))
          result.Address().BinPath.Row = -1;
        else
          result.Address().BinPath.Row = VisualCopyOfCurRow;
      }
      return result;
    }

    /// <summary>
    /// The cell control's field number is truncated to 16 bits, matching the X slot of the packed
    /// field number.
    /// </summary>
    internal ushort GetFieldX(int ACol)
    {
      return (ushort)this[ACol].CellDelfCtrl.GetFieldNo();
    }

    /// <summary>
    /// Asks the bridge on every call, which is why painting code copies it into a local once.
    /// Without a bridge the control reports a single row.
    /// </summary>
    internal int GetRowCount()
    {
      int result;

      if(FDelfViewBridge != null)
        result = FDelfViewBridge.EndlessRowCount(GetControlHandle(RowCountAddress));
      else
        result = 1;
      return result;
    }

    /// <summary>
    /// Widens the rectangle by half the row spacing above and below so the row background has no
    /// gaps; a spacing of 4 adds 2 on each side, and a spacing of 3 adds 1 because of integer
    /// division.
    /// </summary>
    internal TRect GetCellFocusRect([In]TRect ARect)
    {
      TRect result;

      result.Left = ARect.Left;
      result.Top = ARect.Top - (RowSpacing / 2);
      result.Right = ARect.Right;
      result.Bottom = ARect.Bottom + (RowSpacing / 2);
      return result;
    }

    /// <summary>
    /// Starts at the focused cell. Forward directions scan right and backward directions scan left
    /// for an enabled column (any column while forced unlock is on), and the tab variants also
    /// require the column's Tab flag. Any other direction returns false with ACol and ARow set to
    /// the focused cell.
    /// </summary>
    internal bool GetNextEditableCell(TNavigateDirection NavigateDirection, ref int ACol, ref int ARow)
    {
      bool result;
      int ColumnNo = 0;
      bool found;

      ACol = FocusedColumn;
      ARow = FocusedRow;
      found = false;
      switch(NavigateDirection)
      {
        case TNavigateDirection.ngNext:
        case TNavigateDirection.ngRight:
        case TNavigateDirection.ngNextTab:
          ColumnNo = ACol + 1;
          while((ColumnNo < ColCount) && !found)
          {
            if((this[ColumnNo].Enabled) || FCtrlSOn)
            {
              if((NavigateDirection != TNavigateDirection.ngNextTab) || this[ColumnNo].Tab)
              {
                ACol = ColumnNo;
                found = true;
              }
            }
            ++ColumnNo;
          }
          // Only ngNext wraps to the next row, onto its first enabled column; the new row may lie
          // past RowCount. ngRight and ngNextTab stop at the last column.
          if((NavigateDirection == TNavigateDirection.ngNext) && !found)
          {
            if(GetFirstEditableCell(ref ACol))
            {
              ARow = FocusedRow + 1;
              found = true;
            }
          }
          break;
        case TNavigateDirection.ngLeft:
        case TNavigateDirection.ngPreviousTab:
          ColumnNo = ACol - 1;
          while((ColumnNo >= 0) && !found)
          {
            if((this[ColumnNo].Enabled) || FCtrlSOn)
            {
              if((NavigateDirection != TNavigateDirection.ngPreviousTab) || this[ColumnNo].Tab)
              {
                ACol = ColumnNo;
                found = true;
              }
            }
            --ColumnNo;
          }
          break;
      }
      result = found;
      return result;
    }

    /// <summary>
    /// Picks the first enabled column; unlike GetNextEditableCell it ignores forced unlock and the
    /// Tab flag.
    /// </summary>
    internal bool GetFirstEditableCell(ref int ACol)
    {
      bool result;
      int ColumnNo = 0;
      bool found;

      ColumnNo = 0;
      found = false;
      while((ColumnNo < ColCount) && !found)
      {
        if(this[ColumnNo].Enabled)
        {
          ACol = ColumnNo;
          found = true;
        }
        ++ColumnNo;
      }
      result = found;
      return result;
    }

     /// <summary>
     /// The test is Enabled, not Hidden. The loop increments past the match, so one is subtracted
     /// afterwards, and 0 is returned when no column is enabled.
     /// </summary>
     internal int GetFirstNoneHiddenCol()
    {
      int result;
      int ColumnNo = 0;
      bool found;

      ColumnNo = 0;
      found = false;
      while((ColumnNo < ColCount) && !found)
      {
        if(this[ColumnNo].Enabled)
        {
          found = true;
        }
        ++ColumnNo;
      }
      //if it's found; ColumnNo is one to great!
      if(found)
        result = (ColumnNo - 1);
      else
        result = 0;
      return result;
    }  


    /// <summary>
    /// Outside the DC engine, a stored row beyond the current row count is reset through
    /// SetFocusedRow(0), which takes the bridge's current row, so reading this property can scroll
    /// the grid.
    /// </summary>
    internal int GetFocusedRow()
    {
      int result;

      if((FDelfViewBridge != null) && FDelfViewBridge.UsesDcEngine())
        result = FFocusedRow;
      else
      {
        if(FFocusedRow > RowCount)
          SetFocusedRow(0);
        result = FFocusedRow;
      }
      return result;
    }

    /// <summary>
    /// Pixel height of the rows that do not fit: for example, 12 rows with 5 visible at 18 px gives
    /// 126. The value is negative when fewer rows exist than are visible.
    /// </summary>
    internal int GetVisibleDiff()
    {
      int result;

      result = (RowCount - VisualRowCount) * RowHeight;
      return result;
    }

    /// <summary>
    /// Column cell rectangles are kept in parent coordinates (MoveToCell adds Left and Top), so
    /// this subtracts the control's own position before drawing on its canvas.
    /// </summary>
    internal TRect OwnerRectToCtrlRect([In]TRect ARect)
    {
      TRect result;

      result = Borland.Vcl.Units.Types.Rect(ARect.Left - Left, ARect.Top - Top, ARect.Right - Left, ARect.Bottom - Top);
      return result;
    }

    /// <summary>
    /// With psNone it paints the screen: first every visible row except the focused one, then the
    /// focused row, so its highlight is drawn last. The table and form print states frame the
    /// control in black, grow it to hold all rows and print them through PrintRows. Other print
    /// states are delegated to each column. Column borders and the scrollbar state are updated in
    /// every case.
    /// </summary>
    internal void PaintEndless(TCanvas ACanvas, TPrintState PrintState)
    {
      int I = 0;
      int Cnt = 0;
      int TopRow = 0;
      int CurRowCount = 0;

      CurRowCount = RowCount;
      if(PrintState != TPrintState.psNone)
      {
        ACanvas.Brush.Color = TColor.clBlack;
        ACanvas.Brush.Style = TBrushStyle.bsSolid;
        switch(PrintState)
        {
          case TPrintState.psPrlInTable:
          case TPrintState.psPrlInForm:
            if(VisualRowCount < CurRowCount)
            {
              // Makes every row fit on paper: for example, header 20, 12 rows of 18 px and zero
              // spacing give 236 plus the horizontal frame.
              Height = FHeaderHeight + (CurRowCount) * (RowHeight + RowSpacing) + RowSpacing + CtlEndl.Units.CtlEndl.frameHorizontal();
            }
            break;
        }
        ACanvas.FrameRect(GetClientRect());
      }
      ACanvas.Pen.Color = TColor.clWindowText;
      ACanvas.Brush.Color = TColor.clWindow;
      if(PrintState == TPrintState.psNone)
      {
        // Visible rows are Position+1 through Position+VisualRowCount; at Position 0 with 5
        // visible rows, that is rows 1 to 5.
        TopRow = Scrollbar.Position + 1;
        Cnt = VisualRowCount + Scrollbar.Position;
        for(I = TopRow; I <= Cnt; I++)
        {
          if(FocusedRow != I)
            DrawRow(ACanvas, I, CurRowCount);
        }
        if(RowInVisibleWindow(FocusedRow))
          DrawRow(ACanvas, FocusedRow, CurRowCount);
      }
      else if((PrintState == TPrintState.psPrlInTable) || (PrintState == TPrintState.psPrlInForm))
      {
        PrintRows(ACanvas);
      }
      else
      {
        for(I = 0; I <= ColCount - 1; I++)
        {
          this[I].Perform(CM_VIPERPRINT, ACanvas.Handle, (IntPtr)(long)PrintState);
        }
      }
      DrawColumnBorder(ACanvas);
      Scrollbar.Enabled = VisualRowCount < CurRowCount;
    }

    /// <summary>
    /// For each row and each visible column, it prints the header at its own position, then moves
    /// the column's cell control to that row, points the bridge at the row, marks it selected in
    /// the cell and prints the cell. SaveDC and RestoreDC undo each window-origin shift so later
    /// drawing is not offset.
    /// </summary>
    internal void PrintRows(TCanvas ACanvas)
    {
      int J;
      int nCol;
      int SavedDC;
      TPoint Dummy;
      int TempVisualCopyOfCurRow;
      int CommenceWith;
      IntPtr HowManyToDo;

      if(ColCount > 0)
      {
        TempVisualCopyOfCurRow = VisualCopyOfCurRow;
        for(J = 1; J <= RowCount; J++)
        {
          for(nCol = 0; nCol <= ColCount - 1; nCol++)
          {
            //handle the headers
            if(!this[nCol].Hidden)
            {
              if(this[nCol].HeaderLabel != null)
              {
                SavedDC = Windows.SaveDC(ACanvas.Handle);
                try
                {
                  Windows.OffsetWindowOrgEx(ACanvas.Handle,
                                -(this[nCol].HeaderLabel.Left),
                                -(this[nCol].HeaderLabel.Top), out Dummy);
                  this[nCol].HeaderLabel.Perform(CM_VIPERPRINT, ACanvas.Handle, (IntPtr)(int)TPrintState.psPrlInTable);
                }
                finally
                {
                  Windows.RestoreDC(ACanvas.Handle, SavedDC);
                }
              }
              //handle the cells
              this[nCol].CellCtrl.Left = this[nCol].Left + ColumnSpacing / 2;
              // Row J sits (J-1) row heights below the column top; for example, J = 3 with an 18
              // px row height lands 36 px down.
              this[nCol].CellCtrl.Top = this[nCol].Top + ((J - 1) * RowHeight);
              //handle the print
              SavedDC = Windows.SaveDC(ACanvas.Handle);
              try
              {
                Windows.OffsetWindowOrgEx(ACanvas.Handle,
                              -this[nCol].CellCtrl.Left,
                              -this[nCol].CellCtrl.Top,
                              out Dummy);
                // The bridge's current row has to match before the cell prints, because the cell
                // reads its data through that row.
                Perform(CM_SETCURRENT, IntPtr.Zero, (IntPtr)(J - 1));
                this[nCol].CellCtrl.Perform(CM_SETSELECTED, IntPtr.Zero, (IntPtr)(J - 1));
                this[nCol].CellCtrl.Perform(CM_VIPERPRINT, ACanvas.Handle, (IntPtr)(int)TPrintState.psPrlInTable);
              }
              finally
              {
                Windows.RestoreDC(ACanvas.Handle, SavedDC);
              }
            }
          }
        }
        // After the loop, CM_SETCURRENT is sent again with the row saved before printing as its
        // argument.
        CommenceWith = CM_SETCURRENT;
        HowManyToDo = IntPtr.Zero;
        object obj = TempVisualCopyOfCurRow;
        IntPtr ii;
        ii = Perform((uint)CommenceWith, HowManyToDo, ref obj); TempVisualCopyOfCurRow = (int)obj;
      }
    }

    /// <summary>
    /// Clamps to 0 through ColCount-1; with no columns the upper bound is -1, so that is what gets
    /// stored.
    /// </summary>
    internal void SetFocusedColumn(int AColumn)
    {
      FFocusedColumn = Math.MinIntValue(new int[]{Math.MaxIntValue(new int[]{0,AColumn}),ColCount - 1});
    }

    /// <summary>
    /// A row of 0 means "use the bridge's current row" (VisualCopyOfCurRow+1). Any other row is
    /// first pushed to the bridge as its current row, then clamped to 0 through RowCount. When the
    /// row falls outside the window, moving down puts it at the bottom and moving up puts it at the
    /// top: with 5 visible rows, moving from row 3 to row 9 sets Position 4 and shows rows 5 to 9.
    /// </summary>
    internal void SetFocusedRow(int ARow)
    {
      int CurRowCount;

      if(ARow == 0)
        ARow = VisualCopyOfCurRow + 1;
      else
        Perform(CM_SETCURRENT, IntPtr.Zero, (IntPtr)(ARow - 1));
      CurRowCount = RowCount;
      int[] tmp = new int[] { 0, ARow };
      ARow = Math.MinIntValue(new int[] { Math.MaxIntValue(tmp), CurRowCount });
      Scrollbar.Max = Math.MaxIntValue(new int[] { 0, CurRowCount - VisualRowCount });
      if(!RowInVisibleWindow(ARow))
      {
        // The comparison has to use the old FFocusedRow, so it must run before the new value is
        // stored below.
        if(ARow > FFocusedRow)
          Scrollbar.Position = Math.MaxIntValue(new int[] { 0, ARow - VisualRowCount });
        else
          Scrollbar.Position = Math.MaxIntValue(new int[] { 0, ARow - 1 });
      }
      FFocusedRow = ARow;
    }

     /// <summary>
     /// Stores the style and applies it to the control's Font at once.
     /// </summary>
     internal void SetTextStyle(TTextStyle ATextStyle)
    {
      FTextStyle = ATextStyle;
      CtlType.Units.CtlType.SetStyleFormat(Font, FTextStyle);
    }

    /// <summary>
    /// Returns true only when the new hint differs under a culture-sensitive comparison; in that
    /// case the shown hint is cancelled so the new text can appear.
    /// </summary>
    internal bool ReplaceHint(string aHint)
    {
      bool Result;
      Result = System.String.Compare(Hint, aHint) != 0;;
      if(System.String.Compare(Hint,aHint) != 0){Hint = aHint; Forms.Application.CancelHint();}
      return Result; 
    }  

    internal void RestoreHint()
    {
      Hint = FSaveHint;
      Forms.Application.CancelHint();
    }  
    
    
    /// <summary>
    /// Routes control commands to the handlers in this class. Commands not listed here go to the
    /// focused column's cell control. Result stays false except for redraw, edit mode, field hint,
    /// enabled state and the forwarded default. Each Param is cast directly, so a parameter of the
    /// wrong type throws.
    /// </summary>
    internal bool DoCommand(TDelfControlCommand aCommand, object Param)
    {
      bool Result = false;
      int I;

      switch(aCommand)
      {
       case TDelfControlCommand.dccSetEndlessHeader: 
         DoSetEndlessHeader((DelfControlCommandParams.TSetEndlessHeaderParam)Param);
         break;

       case TDelfControlCommand.dccFeAddEndlessRow:
         // Adding a row only changes the scroll range here, because the row data lives in the
         // bridge.
         AddRow();
         Paint();
         break;

       case TDelfControlCommand.dccFeEndlessRowDeleted:
         DeleteRow();
         break;

       case TDelfControlCommand.dccFeSelectEndlessRow:
         DoSelectEndlessRow(((TIntegerObject)Param).Value);
         break;

       case TDelfControlCommand.dccGetNumberOfVisualRows:
         ((TIntegerObject)Param).Value = VisualRowCount;
         break;

       case TDelfControlCommand.dccFeInsertEndlessRow:
         InsertRow();
         break;
      
       case TDelfControlCommand.dccRedraw:
         Result = DoRedraw((DelfControlCommandParams.TRedrawParam)Param);
         break;

       case TDelfControlCommand.dccFeRedraw:
         DoFeRedraw((TIntegerObject)Param);
         break;

       case TDelfControlCommand.dccRedrawEndlessField:
         DoRedrawEndlessField((DelfControlCommandParams.TRedrawEndlessFieldParam)Param);
         break;

       case TDelfControlCommand.dccRedrawEndless:
         Scrollbar.Max = Math.MaxIntValue(new int[]{0, RowCount - VisualRowCount});
         Paint();
         break;

       case TDelfControlCommand.dccFeClearEndless:
         Clear();
         Paint();
         break;

       case TDelfControlCommand.dccFeSetTopEndlessRow:
         DoSetTopEndlessRow((TIntegerObject)Param);
         break;

       case TDelfControlCommand.dccFeSetFieldVisible:
         DoSetFieldVisible((DelfControlCommandParams.TSetFieldVisibleParam)Param);
         break;

       case TDelfControlCommand.dccFeSetFieldEnabled:
         DoSetFieldEnabled((DelfControlCommandParams.TSetFieldEnabledParam)Param);
         break;

       case TDelfControlCommand.dccGetEditMode:
         // Edit mode is reported only while this control is active and its focused cell says it is
         // editing.
         Result = (FIsActive && (this[FocusedColumn].CellDelfCtrl.DoCommand(TDelfControlCommand.dccGetEditMode, Param))) ? true : false;
         break;

       case TDelfControlCommand.dccShowFieldInfo:
         for(I = 0; I <= ColCount - 1; I++)
           this[I].CellDelfCtrl.DoCommand(TDelfControlCommand.dccShowFieldInfo, Param);
         Paint();
         break;

       case TDelfControlCommand.dccSetForcedUnlock:
         // Stored locally for navigation and also forwarded to every cell control.
         FCtrlSOn = ((TBooleanObject)(Param)).Value;
         for(I = 0; I <= ColCount - 1; I++)
           this[I].CellDelfCtrl.DoCommand(TDelfControlCommand.dccSetForcedUnlock, Param);
         break;

       case TDelfControlCommand.dccActivateControl:
         DoActivateControl((DelfControlCommandParams.TActivateControlParam)Param);
         break;

       case TDelfControlCommand.dccInitControl:
         DoInitControl((DelfControlCommandParams.TInitControlParam)Param);
         break;

       case TDelfControlCommand.dccNavigateEndless:
         DoNavigateEndless((DelfControlCommandParams.TNavigateEndlessParam)Param);
         break;

       case TDelfControlCommand.dccGetSelectedEndlessRow:
         ((TIntegerObject)Param).Value = VisualCopyOfCurRow;                               
         break;       

       case TDelfControlCommand.dccDeactivateControl:
         DoDeactivateControl();
         break;

       case TDelfControlCommand.dccGetFieldHint:
         Result = this[FocusedColumn].CellDelfCtrl.DoCommand(TDelfControlCommand.dccGetFieldHint, Param);
         break;
       case TDelfControlCommand.dccIsEnabled:
         Result = Enabled;
         break;
       default:
         Result = this[FocusedColumn].CellDelfCtrl.DoCommand(aCommand, Param);
         break;
      }
      return Result;
    }

    /// <summary>
    /// The explicit interface members forward to the internal methods of the same names.
    /// </summary>
    bool IDelfControl.DoCommand(TDelfControlCommand aCommand, object Param)
    {
      return DoCommand(aCommand, Param);
    }

    internal object GetInstance()
    {
      return this;
    }

    object IDelfControl.GetInstance()
    {
      return GetInstance();
    }

    /// <summary>
    /// The packed field number of the focused cell; reading FocusedRow may clamp it first.
    /// </summary>
    internal int GetFieldNo()
    {
      return (int)ColRowToFieldNo(FocusedColumn, FocusedRow);
    }

    int IDelfControl.GetFieldNo()
    {
      return GetFieldNo();
    }

    /// <summary>
    /// Splits the text at CRLF into header lines: "A\r\nB" gives two lines, while "A\r\n" gives
    /// just "A" because the loop stops once the rest is empty. Null or empty text leaves one blank
    /// line. The column needs a header label, and AdjustBounds recomputes the header height
    /// afterwards.
    /// </summary>
    internal void DoSetEndlessHeader(DelfControlCommandParams.TSetEndlessHeaderParam Param)
    {
      int ACol = 0;
      int ARow = 0;

      FieldNoToColRow(Param.FieldNo, ref ACol, ref ARow);
      this[ACol].HeaderLabel.HeaderText.Clear();
      if(!System.String.IsNullOrEmpty(Param.Text))
      {
        string Text = Param.Text;
        do
          this[ACol].HeaderLabel.HeaderText.Add(CutFirstLine(ref Text));
        while(!System.String.IsNullOrEmpty(Text));
      }
      else
        this[ACol].HeaderLabel.HeaderText.Add("");
      AdjustBounds();
    }

    /// <summary>
    /// While active, it asks the owner to move focus to the row; otherwise it only moves the
    /// highlight and repaints.
    /// </summary>
    internal void DoSelectEndlessRow(int aRow)
    {
      int ACol = 0;
      int ARow = 0;

      FieldNoToColRow((uint)(aRow), ref ACol, ref ARow);
      if(FIsActive)
        AskForFocus(ACol, ARow);
      else
      {
        FocusedRow = ARow;
        Paint();
      }
    }

    /// <summary>
    /// Handles bridge change notifications by attribute. A row-count change refreshes the scroll
    /// range while inactive and reassigns FocusedRow to itself so clamping and scrolling run again.
    /// A current-row change stores the new 0-based row and sets FocusedRow to 0, which
    /// SetFocusedRow maps to that row plus one. Returns true when the attribute was handled.
    /// </summary>
    internal bool DoRedraw(DelfControlCommandParams.TRedrawParam Param)
    {
      bool Result = false;

      if(Param.BinMsgArgObj.BinPath.Attribute == FRowCountAddress)
      {
        Invalidate();
        if(!FIsActive)
          Scrollbar.Max = Math.MaxIntValue(new int[]{0,Param.BinMsgArgObj.BinDataList[0].AsInteger - VisualRowCount});
        FocusedRow = FocusedRow;
        Result = true;
      }
      else if(Param.BinMsgArgObj.BinPath.Attribute == FCurrentRowAddress)
      {
        Invalidate();
        VisualCopyOfCurRow = Param.BinMsgArgObj.BinDataList[0].AsInteger;
        FocusedRow = 0;
        Result = true;
      }
      return Result;
    }

    /// <summary>
    /// Refreshes the scroll range, then redraws only the row decoded from the field number.
    /// </summary>
    internal void DoFeRedraw(TIntegerObject Param)
    {
      int ACol = 0;
      int ARow = 0;

      Scrollbar.Max = Math.MaxIntValue(new int[]{0,RowCount - VisualRowCount});
      FieldNoToColRow((uint)Param.Value, ref ACol, ref ARow);
      DrawRow(Canvas, ARow, RowCount);
    }

    /// <summary>
    /// BinPath.Row is 0-based, hence the +1 for the visibility test. The shared row is switched so
    /// the column reads that row's data, only that one cell is drawn, and then the saved row is
    /// restored.
    /// </summary>
    internal void DoRedrawEndlessField(DelfControlCommandParams.TRedrawEndlessFieldParam Param)
    {
      int VisualCopyOfCurRowSave = 0;

      if(RowInVisibleWindow(Param.BinMsgArgObj.BinPath.Row + 1))
      {
        VisualCopyOfCurRowSave = VisualCopyOfCurRow;
        VisualCopyOfCurRow = Param.BinMsgArgObj.BinPath.Row;
        DrawCell(Canvas, Param.Column, Param.BinMsgArgObj.BinPath.Row + 1, RowCount);
        VisualCopyOfCurRow = VisualCopyOfCurRowSave;
      }
    }

    /// <summary>
    /// Scrolls so the decoded row becomes the top row, capped at RowCount; for example, row 7 gives
    /// Position 6 and shows rows 7 onwards. A packed row of 0 means the focused row.
    /// </summary>
    internal void DoSetTopEndlessRow(TIntegerObject Param)
    {
      int ACol = 0;
      int ARow = 0;

      FieldNoToColRow((uint)Param.Value, ref ACol, ref ARow);
      Scrollbar.Position = Math.MinIntValue(new int[]{RowCount, ARow}) - 1;
      Paint();
    }

    /// <summary>
    /// Sets Hidden from the parameter, refreshes the cell's column number, forwards the command to
    /// the cell and relays out the columns.
    /// </summary>
    internal void DoSetFieldVisible(DelfControlCommandParams.TSetFieldVisibleParam Param)
    {
      int ACol = 0;
      int ARow = 0;

      FieldNoToColRow(Param.FieldNo, ref ACol, ref ARow);
      this[ACol].Hidden = !Param.Visible;
      this[ACol].SetCellColumnNo((byte)ACol);
      this[ACol].CellDelfCtrl.DoCommand(TDelfControlCommand.dccFeSetFieldVisible, Param);
      AdjustBounds();
    }

    internal void DoSetFieldEnabled(DelfControlCommandParams.TSetFieldEnabledParam Param)
    {
      int ACol = 0;
      int ARow = 0;

      FieldNoToColRow(Param.FieldNo, ref ACol, ref ARow);
      this[ACol].CellDelfCtrl.DoCommand(TDelfControlCommand.dccFeSetFieldEnabled, Param);
    }

    /// <summary>
    /// Activates the cell named in the parameter. A row of 0 means the bridge's current row. A row
    /// past the end may append one, subject to FIntAdd and MaxRow, and the row is then clamped to
    /// RowCount. After moving focus and the cell control, it activates that cell, returns the
    /// control to focus through Param, and repaints only the rows whose highlight or scroll
    /// position changed.
    /// </summary>
    internal void DoActivateControl(DelfControlCommandParams.TActivateControlParam Param)
    {
      int ACol = 0;
      int ARow = 0;
      int OldRow = 0;
      TControl Ctrl;
      int I = 0;
      bool OutsideWindow;
      bool SameSpot;
      DelfControlCommandParams.TActivateControlParam Act;

      SameSpot = false;
      FIsActive = true;
      FieldNoToColRow(Param.SelectFieldNo, ref ACol, ref ARow);
      if(ARow == 0)
        ARow = VisualCopyOfCurRow + 1;
      if(ARow > RowCount)
      {
        if(FIntAdd > 0)
        {
          // MaxRow 0 means no limit; otherwise, asking for a row past MaxRow only shows an
          // information message and appends nothing.
          if((ARow > MaxRow) && (MaxRow != 0))
            TMEPMessages.ErrMsg(TErrMsgKind.fmkInformation, 3503, DelfModelManagerStrings.Units.DelfModelManagerStrings.LastFormPrintWarningStr, "", "");
          else if(AddNewEndlessRow())
              AddRow();
        }
        // Either the freshly appended last row or, when nothing was added, the existing last row.
        ARow = RowCount;
      }
      OldRow = FocusedRow;
      // Captured before FocusedRow is assigned, because the assignment scrolls and would make the
      // target visible.
      OutsideWindow = !RowInVisibleWindow(ARow);
      FocusedRow = ARow;
      FocusedColumn = ACol;
      Ctrl = MoveToCell(FocusedColumn, FocusedRow);
      Act = new DelfControlCommandParams.TActivateControlParam(GetFieldX(FocusedColumn));
      ((IDelfControl)Ctrl).DoCommand(TDelfControlCommand.dccActivateControl, Act);
      Param.ControlToFocus = Act.ControlToFocus;
      Act.Free();
      // ARow is reused from here on to hold the current row count for the DrawRow calls.
      ARow = RowCount;
      if(OldRow < FocusedRow)
      {
        if(OutsideWindow)
        {
          // After scrolling down, the rows between the new top and the focused row are redrawn;
          // for example, moving from row 3 to row 9 with 5 visible rows redraws rows 5 to 8, and
          // row 9 is drawn below.
          for(I = Scrollbar.Position + 1; I <= FocusedRow - 1; I++)
            DrawRow(Canvas, I, ARow);
        }
        else
          if(!SameSpot)
          DrawRow(Canvas, OldRow, ARow);
      }
      else if(OldRow > FocusedRow)
      {
        if(OutsideWindow)
        {
          for(I = Scrollbar.Position + VisualRowCount; I >= FocusedRow + 1; I--)
            DrawRow(Canvas, I, ARow);
        }
        else
          if(!SameSpot)
          DrawRow(Canvas, OldRow, ARow);
      }
      if(OldRow != FocusedRow)
        DrawRow(Canvas, FocusedRow, ARow);
      Scrollbar.Enabled = VisualRowCount < ARow;
    }

    /// <summary>
    /// Stores the owner, bridge and Enter setting, takes the template data handle from the bridge
    /// using the first enabled column's field number, then reads the bridge's current row and
    /// focuses the matching 1-based row. At least one column must exist, because column 0 is used
    /// even when none is enabled.
    /// </summary>
    internal void DoInitControl(DelfControlCommandParams.TInitControlParam Param)
    {
      FControlOwner = Param.ControlOwner;
      FDelfViewBridge = Param.DelfViewBridge;
      FUseEnter = Param.UseEnter;
      if(FDelfViewBridge != null)
        FControlHandle = FDelfViewBridge.GetControlHandle((ushort)this[GetFirstNoneHiddenCol()].CellDelfCtrl.GetFieldNo());
      if((FDelfViewBridge != null) && !(FControlHandle == null))
      {
        VisualCopyOfCurRow = FDelfViewBridge.GetCurrentEndlessRow(GetControlHandle(CurrentRowAddress));
        FocusedRow = VisualCopyOfCurRow + 1;
      }
      Scrollbar.ControlOwner = FControlOwner;
    }

    /// <summary>
    /// If the focused cell is editing, focus is first re-requested for it. Tab keys move inside the
    /// control and otherwise hand navigation to the owner. Up and Down at the edges become
    /// ngShiftUp and ngShiftDown posted to the owner. Insert and Delete respect FIntAdd and the
    /// MaxRow and MinRow limits. Directions not handled here are posted to the owner.
    /// </summary>
    internal void DoNavigateEndless(DelfControlCommandParams.TNavigateEndlessParam Param)
    {
      int ACol = 0;
      int ARow = 0;
      IDelfControl DelfCtrl;

      DelfCtrl = this[FocusedColumn].CellDelfCtrl;
      if((DelfCtrl != null) && DelfCtrl.DoCommand(TDelfControlCommand.dccGetEditMode, null))
        AskForFocus(FocusedColumn, FocusedRow);
      switch(Param.NavigateDirection)
      {
        case TNavigateDirection.ngNextTab:
        case TNavigateDirection.ngPreviousTab:
          if(GetNextEditableCell(Param.NavigateDirection, ref ACol, ref ARow))
            AskForFocus(ACol, ARow);
          else
            ControlOwnerUnit.TControlOwnerCommandQueue.Post(FControlOwner, TControlOwnerCommand.cocNavigate,
                                new ControlOwnerCommandParams.TNavigateParam(Param.FieldNo,
                                                 Param.NavigateDirection));
          break;
        case TNavigateDirection.ngNext:
        case TNavigateDirection.ngLeft:
        case TNavigateDirection.ngRight:
          if(GetNextEditableCell(Param.NavigateDirection, ref ACol, ref ARow))
            AskForFocus(ACol, ARow);
          break;
        case TNavigateDirection.ngInsert:
          if(FIntAdd > 0)
          {
            // A limit of 0 disables the check; with MaxRow 10 and 10 rows, inserting shows a
            // warning instead.
            if((MaxRow != 0) && (RowCount >= MaxRow))
              TMEPMessages.ErrMsg(TErrMsgKind.fmkWarning, 3501, DelfModelManagerStrings.Units.DelfModelManagerStrings.MaxEndlessCountReachedStr, "", "");
            else if(FDelfViewBridge.InsertEndlessRow(GetControlHandle(EndlessAddress)))
                InsertRow();
          }
          break;
        case TNavigateDirection.ngDelete:
          if(FIntAdd > 0)
          {
            if((MinRow != 0) && (RowCount <= MinRow))
              TMEPMessages.ErrMsg(TErrMsgKind.fmkWarning, 3502, DelfModelManagerStrings.Units.DelfModelManagerStrings.CantDeleteEndlessRowStr, "", "");
            else if(FDelfViewBridge.UsesDcEngine())
            {
              // With the DC engine, the control reacts only when the bridge reports a successful
              // delete. Otherwise the columns drop their data first and the bridge is told with no
              // handle, its result unused.
              if(FDelfViewBridge.DeleteEndlessRow(GetControlHandle(EndlessAddress), ColRowToFieldNo(FocusedColumn, FocusedRow)))
                DeleteRow();
            }
            else
            {
              DelEndlessRow();
              FDelfViewBridge.DeleteEndlessRow(null, ColRowToFieldNo(FocusedColumn, FocusedRow));
            }
          }
          break;
        case TNavigateDirection.ngUp:
          if(FocusedRow > 1)
            AskForFocus(FocusedColumn, FocusedRow - 1);
          else
            ControlOwnerUnit.TControlOwnerCommandQueue.Post(FControlOwner, TControlOwnerCommand.cocNavigate,
                                new ControlOwnerCommandParams.TNavigateParam(Param.FieldNo,
                                                 TNavigateDirection.ngShiftUp));
          break;
        case TNavigateDirection.ngDown:
          // With FUseEnter, Down on the last row asks for row RowCount+1; DoActivateControl can
          // append a row when it gets such a request.
          if((FocusedRow < RowCount) || FUseEnter)
            AskForFocus(FocusedColumn, FocusedRow + 1);
          else
            ControlOwnerUnit.TControlOwnerCommandQueue.Post(FControlOwner, TControlOwnerCommand.cocNavigate,
                                new ControlOwnerCommandParams.TNavigateParam(Param.FieldNo,
                                                 TNavigateDirection.ngShiftDown));
          break;
        case TNavigateDirection.ngHome:
          if(FocusedRow != 1)
            AskForFocus(FocusedColumn, 1);
          break;
        case TNavigateDirection.ngEnd:
          if(FocusedRow != RowCount)
            AskForFocus(FocusedColumn, RowCount);
          break;
        case TNavigateDirection.ngPageDown:
          if(FocusedRow < RowCount)
          {
            // Target row = min(RowCount, Position + LargeChange + min(VisualRowCount, RowCount));
            // for example, Position 0, LargeChange 5, 5 visible rows and 20 rows give row 10.
            int[] tmp = new int []{RowCount, Scrollbar.Position + Scrollbar.LargeChange + Math.MinIntValue(new int[]{VisualRowCount,RowCount})};
            AskForFocus(FocusedColumn, Math.MinIntValue(tmp));
          }
          break;
        case TNavigateDirection.ngPageUp:
          if(FocusedRow > 1)
            AskForFocus(FocusedColumn, Math.MaxIntValue(new int[] {1, Scrollbar.Position - Scrollbar.LargeChange + 1}));
          break;
        default:
          ControlOwnerUnit.TControlOwnerCommandQueue.Post(FControlOwner, TControlOwnerCommand.cocNavigate,
                                new ControlOwnerCommandParams.TNavigateParam(Param.FieldNo,
                                                 Param.NavigateDirection));
          break;
      }
    }

    /// <summary>
    /// Moves the cell control to the focused cell so the right cell receives the deactivate
    /// command, then marks the control inactive.
    /// </summary>
    internal void DoDeactivateControl()
    {
      TControl Ctrl = null;

      Ctrl = MoveToCell(FocusedColumn, FocusedRow);
      ((IDelfControl)Ctrl).DoCommand(TDelfControlCommand.dccDeactivateControl, null);
      FIsActive = false;
    }

    

    /// <summary>
    /// Only the scroll range is refreshed: for example, 12 rows with 5 visible gives Max 7, so
    /// positions 0 to 7 cover rows 1 to 12.
    /// </summary>
    protected internal void AddRow()
    {
      Scrollbar.Max = Math.MaxIntValue(new int[]{0,RowCount - VisualRowCount});
    }

    /// <summary>
    /// Stores M as the percentage used by ColumnSpacing and AdjustBounds, resets the scrollbar to
    /// the system thumb width and relays out.
    /// </summary>
    protected internal override void ChangeScale(int M, int D)
    {
      FScaleFactor = M;
      base.ChangeScale(M,D);
      Scrollbar.Width = Windows.GetSystemMetrics(Windows.SM_CXHTHUMB);
      AdjustBounds();
    }

    /// <summary>
    /// While active, focus is re-requested on the bridge's current row, capped at RowCount. While
    /// inactive, the scroll range is updated and the focused row is pulled back if it now lies past
    /// the end.
    /// </summary>
    protected internal void DeleteRow()
    {
      int CurRowCount;

      if(FIsActive)
      {
        AskForFocus(FocusedColumn, Math.MinIntValue(new int[]{RowCount,VisualCopyOfCurRow + 1}));
      }
      else
      {
        CurRowCount = RowCount;
        Scrollbar.Max = Math.MaxIntValue(new int[]{0,CurRowCount - VisualRowCount});
        if(FocusedRow > CurRowCount)
          FocusedRow = CurRowCount;
      }
      Paint();
    }

    /// <summary>
    /// Streamed children belong to the parent form, not to this control.
    /// </summary>
    protected internal override System.ComponentModel.Component GetChildOwner()
    {
      return Forms.GetParentForm(this, true);
    }

    /// <summary>
    /// The name is changed only when the lowest component-state flag is clear or the control has no
    /// name yet.
    /// </summary>
    protected internal override void SetName([In][TComponentName] string Value)
    {
      if(((int)TComponentHelper.get_ComponentState(this) & 1) == 0 || System.String.Compare(Name, "") == 0)
        base.SetName(Value);
    }

    /// <summary>
    /// While active, focus is requested on the bridge's current row; otherwise only the scroll
    /// range is refreshed.
    /// </summary>
    protected internal void InsertRow()
    {
      if(FIsActive)
        AskForFocus(FocusedColumn, VisualCopyOfCurRow + 1);
      else
      {
        Scrollbar.Max = Math.MaxIntValue(new int[]{0,RowCount - VisualRowCount});
      }
      Paint();
    }

    protected internal override void Paint()
    {
      base.Paint();
      PaintEndless(Canvas, TPrintState.psNone);
    }

    /// <summary>
    /// After loading, it collects the TColumnCtrl children into FColumnList in child order and
    /// numbers them 0, 1, 2 and so on; other children take no number. Header labels are reparented
    /// and share this control's font, then the layout is recomputed.
    /// </summary>
    protected internal override void ReadState(TReader Reader)
    {
      int I = 0;
      TColumnCtrl AHandle;
      byte Attr;

      base.ReadState(Reader);
      Attr = 0;
      for(I = 0; I <= ControlCount - 1; I++)
      {
        if(get_Controls(I) is TColumnCtrl)
        {
          FColumnList.Add(get_Controls(I));
          (get_Controls(I) as TColumnCtrl).SetCellColumnNo(Attr);
          ++Attr;
        }
      }
      for(I = 0; I <= ColCount - 1; I++)
      {
        AHandle = this[I];
        if(AHandle.HeaderLabel != null)
        {
          AHandle.HeaderLabel.Parent = this;
          AHandle.HeaderLabel.Font = Font;
        }
      }
      AdjustBounds();
    }

    /// <summary>
    /// Mouse moves over a cell fetch that cell's hint with the shared row briefly set to the
    /// hovered row. Left clicks on a cell up to one row past the end request focus and fire the
    /// column's OnClick, and default handling is skipped. Right clicks go to the bridge when one
    /// exists.
    /// </summary>
    protected internal override void WndProc(ref TMessage Message)
    {
      int ACol = 0;
      int ARow = 0;
      int CurrentRowSave;
      IDelfControl DelfCtrl;
      TStringObject StringObject;

      switch(Message.Msg)
      {
        case Messages.WM_MOUSEMOVE:
        {
          TControl CtrlMove;
          // The low word of LParam is the X position and the high word is the Y position.
          if(MouseToCell((ushort)Message.LParam.ToInt32(), Windows.HiWord((uint)Message.LParam.ToInt32()), ref ACol, ref ARow) && (ARow <= RowCount))
          {
            CtrlMove = MoveToCell(ACol, ARow);
            CurrentRowSave = VisualCopyOfCurRow;
            VisualCopyOfCurRow = ARow - 1;
            DelfCtrl = (IDelfControl)CtrlMove;
            StringObject = new TStringObject(""); 
            if(DelfCtrl.DoCommand(TDelfControlCommand.dccSetParentHint, StringObject))
              ReplaceHint(StringObject.Value);
            else
              RestoreHint();
            StringObject.Free();
            VisualCopyOfCurRow=CurrentRowSave;
          }
          else
            RestoreHint();
          base.WndProc(ref Message);
          break;
        }
        case Messages.WM_LBUTTONDOWN:
        {
          if(MouseToCell((ushort)Message.LParam.ToInt32(), Windows.HiWord((uint)Message.LParam.ToInt32()), ref ACol, ref ARow))
          {
            // One row past the end is accepted, so a click just below the last row can also
            // request focus.
            if(ARow <= RowCount + 1)
            {
              AskForFocus(ACol, ARow);
              this[ACol].OnClick();
            }
          }
          else
            base.WndProc(ref Message);
          break;
        }
        case Messages.WM_RBUTTONDOWN:
        {
          if(FDelfViewBridge != null)
            FDelfViewBridge.RightButtonClicked(0);
          else
            base.WndProc(ref Message);
          break;
        }
        default:
          base.WndProc(ref Message);
          break;
      }
    }

    /// <summary>
    /// Sets defaults: 5 visible rows, spacing 4, no bridge and inactive. With no bridge RowCount is
    /// 1, so the scrollbar gets Max 0 and starts disabled. The column list is created with false,
    /// so it does not free the columns it holds.
    /// </summary>
    public TEndlessCtrl(System.ComponentModel.Component AnOwner) : base(AnOwner)
    {
      FUniqueEndlessIdCounter = FUniqueEndlessIdCounter + 1;
      FUniqueEndlessId = FUniqueEndlessIdCounter;
      FDelfViewBridge = null;
      FIsActive = false;
      ColumnSpacing = 4;
      RowSpacing = 0;
      VisualRowCount = 5;
      FHeaderHeight = 0;
      TabStop = true;
      BorderStyle = TBorderStyle.bsNone;
      ParentColor = false;
      ControlStyle = (TControlStyle)160;
      MaxRow = 0;
      MinRow = 0;
      FIntAdd = 1;
      Scrollbar = new TEndlessScrollBar(this);
      Scrollbar.Min = 0;
      Scrollbar.Position = 0;
      Scrollbar.Max = Math.MaxIntValue(new int[]{0,RowCount - VisualRowCount});
      Scrollbar.LargeChange = VisualRowCount;
      Scrollbar.Enabled = VisualRowCount < RowCount;
      Scrollbar.OnScroll = ScrollbarOnScroll;
      Scrollbar.OnChange = ScrollbarOnChange;
      TextStyle = TTextStyle.tsNormal;
      FColumnList = new TObjectList(false);
      FFocusedColumn = 0;
      FFocusedRow = 1;
      Tag = 6;
      FEndlessAddress = 0;
      FRowCountAddress = 0;
      FCurrentRowAddress = 0;
      FMaxRowsAddress = 0;
      FMinRowsAddress = 0;
      ParentShowHint = false;
      ShowHint = true;
      FSaveHint = "";
    }

    /// <summary>
    /// Guarded by Disposed_, so repeated calls do nothing; freeing the column list does not free
    /// the column controls themselves.
    /// </summary>
    public override void Destroy()
    {
      if(!(Disposed_))
      {
        Scrollbar.Free();
        FColumnList.Free();
        FControlHandle = null;
        base.Destroy();
        Disposed_=true;
      }
    }

    /// <summary>
    /// Only the column controls are streamed, in list order, which is the order ReadState collects
    /// them back.
    /// </summary>
    protected internal override void GetChildren(TGetChildProc Proc, System.ComponentModel.Component Root)
    {
      int I = 0;

      for(I = 0; I <= ColCount - 1; I++)
        Proc(this[I]);
    }

    /// <summary>
    /// The tallest cell control among all columns, hidden ones included; for example, heights 18
    /// and 22 give 22, and no columns give 0.
    /// </summary>
    public int GetRowHeight()
    {
      int Result;
      int I = 0;
      int Diff = 0;

      Diff = 0;
      for(I = 0; I <= ColCount - 1; I++)
      {
        if(this[I].CellCtrl.Height > Diff)
          Diff = this[I].CellCtrl.Height;
      }
      Result = Diff;
      return Result;
    }

    /// <summary>
    /// Gives the header the control's font and size, wraps the cell and header in a TColumnCtrl
    /// owned by this control's owner, appends it as the last column and relays out.
    /// </summary>
    public void AddColumn(Borland.Vcl.TControl AControl, CtlBtn.TEndlessHeaderCtrl AHeaderLabel)
    {
      TColumnCtrl AColumnCtrl;

      if(AHeaderLabel != null)
      {
        AHeaderLabel.Font = Font;
        AHeaderLabel.Adjustbounds();
      }
      AColumnCtrl = new TColumnCtrl(TComponentHelper.get_Owner(this), AControl, AHeaderLabel, 0);
      FColumnList.Add(AColumnCtrl);
      InsertControl(AColumnCtrl);
      AdjustBounds();
    }

    /// <summary>
    /// Recomputes every size: spacing goes back to 4, the header height becomes the tallest visible
    /// header, and visible columns are laid left to right from half the vertical frame while hidden
    /// columns collapse to zero. It then sets the total width, the visible row count when scaled,
    /// the height from the visible rows, and the scrollbar placement at the right below the
    /// headers.
    /// </summary>
    public void AdjustBounds()
    {
      int I = 0;
      int Border = 0;
      int MaxHeaderHeight = 0;
      int FirstActiveColumn = 0;
      int LastActiveColumn = 0;
      int LeftBorder = 0;

      ColumnSpacing = 4;
      if(TVifStyleManager.GetInstance(TVifStyleManager.ay.jg).FieldLook == BelvaLin.TVifFieldLook.vfl3D)
        Border = 1;
      else
        Border = 0;
      MaxHeaderHeight = 0;
      LastActiveColumn = -1;
      FirstActiveColumn = -1;
      //Check headerheight
      for(I = 0; I <= ColCount - 1; I++)
      {
        if(!this[I].Hidden)
        {
          if(this[I].HeaderLabel != null)
            this[I].HeaderLabel.Adjustbounds();
          if(this[I].HeaderHeight > MaxHeaderHeight)
          {
            MaxHeaderHeight = this[I].HeaderHeight;
          }
          LastActiveColumn = I;
          if(FirstActiveColumn == -1)
            FirstActiveColumn = I;
        }
      }
      FHeaderHeight = MaxHeaderHeight;
      // Reads Height before it is recomputed below, so the unscaled height of the previous layout
      // becomes the base for scaling.
      if(FScaleFactor == 100)
      {
        FDefHeight = Height;
      }
      LeftBorder = CtlEndl.Units.CtlEndl.frameVertical() / 2;
      for(I = 0; I <= ColCount - 1; I++)
      {
        if(this[I].Hidden)
        {
          this[I].Left = 0;
          this[I].CellCtrl.Left = 0;
          this[I].HeaderLeft = 0;
          this[I].Top = 0;
          this[I].CellCtrl.Top = 0;
          this[I].HeaderTop = 0;
          this[I].HeaderHeight = 0;
          this[I].HeaderWidth = 0;
        }
        else
        {

          this[I].HeaderLeft = LeftBorder - 1;
          this[I].Left = LeftBorder;
          this[I].Top = CtlEndl.Units.CtlEndl.frameHorizontal() / 2 + FHeaderHeight;
          this[I].CellCtrl.Top = this[I].Top;
          this[I].HeaderTop = CtlEndl.Units.CtlEndl.frameHorizontal() / 2 - 1;
          this[I].Height = GetRowHeight();
          this[I].CellCtrl.Height = this[I].Height;
          this[I].HeaderHeight = FHeaderHeight;
          // The cell control is placed in parent coordinates, which is why this control's Left is
          // added here.
          this[I].CellCtrl.Left = this[I].Left + (ColumnSpacing / 2) + Left;
          // Unscaled, the column width follows the cell width plus spacing; scaled, the column
          // keeps its width and the cell shrinks to fit.
          if(FScaleFactor == 100)
            this[I].Width = this[I].CellCtrl.Width + ColumnSpacing;
          else if(this[I].Width - ColumnSpacing < (this[I].CellCtrl.Width))
                 this[I].CellCtrl.Width = this[I].Width - ColumnSpacing;
          //The last visible column header is widened so that it also covers the scrollbar
          if(I == LastActiveColumn) 
            this[I].HeaderWidth = this[I].Width + Scrollbar.Width + Border + 1; 
          else
            this[I].HeaderWidth = this[I].Width + Border;

          this[I].LeftMostColumn = (I == FirstActiveColumn);
          LeftBorder = LeftBorder + this[I].Width;
        }
      }
      Width = LeftBorder + Scrollbar.Width + CtlEndl.Units.CtlEndl.frameVertical() / 2;
      if(FScaleFactor != 100)
        VisualRowCount = ((Windows.MulDiv(FDefHeight, FScaleFactor, 100) - FHeaderHeight - RowSpacing - CtlEndl.Units.CtlEndl.frameHorizontal()) / (RowHeight + RowSpacing));
      // For example, header 20, 5 rows of 18 px, zero spacing and a 4 px frame give 114.
      Height = FHeaderHeight + ((VisualRowCount) * (RowHeight + RowSpacing)) + RowSpacing + CtlEndl.Units.CtlEndl.frameHorizontal();
      Scrollbar.Left = Width - Scrollbar.Width - CtlEndl.Units.CtlEndl.frameVertical() / 2;
      Scrollbar.Top = CtlEndl.Units.CtlEndl.frameHorizontal() / 2 + FHeaderHeight;
      Scrollbar.Height = Height - FHeaderHeight - CtlEndl.Units.CtlEndl.frameHorizontal();
      Scrollbar.LargeChange = VisualRowCount;
      // In the flat look the scrollbar is moved up one pixel and made one pixel taller.
      if(TVifStyleManager.GetInstance(TVifStyleManager.ay.jg).FieldLook == BelvaLin.TVifFieldLook.vflFlat)
      {
        Scrollbar.Top = Scrollbar.Top - 1;
        Scrollbar.Height = Scrollbar.Height + 1;
      }
      Invalidate();
    }

    /// <summary>
    /// Copies layout and behaviour settings from another endless control; its columns and bridge
    /// binding are not copied. Any other source goes to the base class.
    /// </summary>
    public override void Assign(System.MarshalByRefObject Source)
    {
      TEndlessCtrl TempEndlessCtrl;

      if(Source is TEndlessCtrl)
      {
        CtlType.Units.CtlType.AssignControl(this, Source as TControl);
        TempEndlessCtrl = Source as TEndlessCtrl;
        HelpContext = TempEndlessCtrl.HelpContext;
        TabOrder = TempEndlessCtrl.TabOrder;
        TabStop = TempEndlessCtrl.TabStop;
        BorderStyle = TempEndlessCtrl.BorderStyle;
        ColumnSpacing = TempEndlessCtrl.ColumnSpacing;
        MaxRow = TempEndlessCtrl.MaxRow;
        MinRow = TempEndlessCtrl.MinRow;
        RowSpacing = TempEndlessCtrl.RowSpacing;
        ShowHeaders = TempEndlessCtrl.ShowHeaders;
        TextStyle = TempEndlessCtrl.TextStyle;
        VisualRowCount = TempEndlessCtrl.VisualRowCount;
      }
      else
      {
         base.Assign(Source);
      }
    }

    /// <summary>
    /// Resets only scrolling and focus to the first cell; the row data in the bridge is untouched.
    /// </summary>
    public void Clear()
    {
      Scrollbar.Position = 0;
      Scrollbar.Max = 0;
      FocusedColumn = 0;
      FocusedRow = 1;
    }

    /// <summary>
    /// Indexes at or past ColCount are ignored. Going from the end backwards, each later column
    /// takes its predecessor's Left and EnterOrder, then the column and its header are removed and
    /// freed, and AdjustBounds recomputes the positions.
    /// </summary>
    public void DeleteColumn(int Index)
    {
      int I = 0;
      TColumnCtrl AControl;

      if(Index < ColCount)
      {
        for(I = ColCount - 1; I >= Index + 1; I--)
        {
          this[I].Left = this[I - 1].Left;
          this[I].CellCtrl.Left = this[I].Left;
          this[I].EnterOrder = this[I - 1].EnterOrder;
        }
        AControl = this[Index];
        if(AControl != null)
        {
          AControl.HeaderLabel.Free();
          AControl.HeaderLabel = null;
          this.RemoveControl(AControl);
          FColumnList.Remove(AControl);
          AControl.Free();
        }
        AdjustBounds();
      }
    }

    /// <summary>
    /// Moves the column's cell control onto the row, fills the background (widened by half the row
    /// spacing) in the focused or normal row colours, then lets the column draw the content. A row
    /// past the count is drawn empty with row -1, and only under the DC engine.
    /// </summary>
    public void DrawCell(TCanvas ACanvas, int AColNo, int ARowNumber, int ARowCount)
    {
      TRect Temprect;

      if(!this[AColNo].Hidden)
      {
        MoveToCell(AColNo, ARowNumber);
        ACanvas.Font = this[AColNo].CellFont;
        Temprect = (OwnerRectToCtrlRect(this[AColNo].CellRect));
        if(ARowNumber == FocusedRow)
        {
          ACanvas.Brush.Color = TVifStyleManager.GetInstance(TVifStyleManager.ay.jg).ColorMap.EndlessFocusedRow;
          ACanvas.Font.Color = TVifStyleManager.GetInstance(TVifStyleManager.ay.jg).ColorMap.EndlessFocusedRowText;
          ACanvas.Pen.Color = TVifStyleManager.GetInstance(TVifStyleManager.ay.jg).ColorMap.EndlessFocusedRowText;
          ACanvas.FillRect(GetCellFocusRect(Temprect));
        }
        else
        {
          ACanvas.Brush.Color = TVifStyleManager.GetInstance(TVifStyleManager.ay.jg).ColorMap.EndlessRow;
          ACanvas.Pen.Color = TVifStyleManager.GetInstance(TVifStyleManager.ay.jg).ColorMap.EndlessRowText;
          ACanvas.Font.Color = TVifStyleManager.GetInstance(TVifStyleManager.ay.jg).ColorMap.EndlessRowText;
          ACanvas.FillRect(GetCellFocusRect(Temprect));
  
         }

        if(ARowNumber <= ARowCount)
          this[AColNo].DrawCell(ACanvas, OwnerRectToCtrlRect(this[AColNo].CellRect), ARowNumber);
        else if((FDelfViewBridge != null) && FDelfViewBridge.UsesDcEngine())
            this[AColNo].DrawCell(ACanvas, OwnerRectToCtrlRect(this[AColNo].CellRect), -1);
      }
    }

    /// <summary>
    /// Has no body; the focused-row highlight is drawn in DrawCell.
    /// </summary>
    public void DrawFocusRow(TCanvas ACanvas, int ARowNumber)
    {
    }

    /// <summary>
    /// Draws only with columns, a bridge and a visible row. The bridge is pointed at the row being
    /// drawn, every cell is drawn, and then the current row is set to the focused row rather than
    /// back to its earlier value.
    /// </summary>
    public void DrawRow(TCanvas ACanvas, int ARowNumber, int ARowCount)
    {
      int I = 0;

      if((ColCount > 0) && (FDelfViewBridge != null) && RowInVisibleWindow(ARowNumber))
      {
        if(FDelfViewBridge.UsesDcEngine())
          VisualCopyOfCurRow = ARowNumber - 1;
        else
          if(ARowNumber <= ARowCount)
          Perform(CM_SETCURRENT, IntPtr.Zero, (IntPtr)(ARowNumber - 1));
        for(I = 0; I <= ColCount - 1; I++)
          DrawCell(ACanvas, I, ARowNumber, ARowCount);
        if(FDelfViewBridge.UsesDcEngine())
          VisualCopyOfCurRow = FocusedRow - 1;
        else
          Perform(CM_SETCURRENT, IntPtr.Zero, (IntPtr)(FocusedRow - 1));
      }
    }

    /// <summary>
    /// Draws a one-pixel delimiter just left of each visible column except the first, from below
    /// the header (at least half the frame) down to the bottom minus half the frame.
    /// </summary>
    public void DrawColumnBorder(TCanvas ACanvas)
    {
      int I = 0;
      bool First;
      int VerticalStart;
      int VerticalEnd;

      VerticalStart = Math.MaxIntValue(new int[]{FHeaderHeight,CtlEndl.Units.CtlEndl.frameHorizontal() / 2});
      VerticalEnd = Height - CtlEndl.Units.CtlEndl.frameHorizontal() / 2;
      ACanvas.Pen.Width = 1;
      ACanvas.Pen.Color = TVifStyleManager.GetInstance(TVifStyleManager.ay.jg).ColorMap.EndlessColumnDelimiter;
      First = true;
      for(I = 0; I <= ColCount - 1; I++)
      {
        if(!this[I].Hidden)
        {
          if(!First)
          {
            ACanvas.MoveTo(this[I].Left - 1, VerticalStart);
            ACanvas.LineTo(this[I].Left - 1, VerticalEnd);
          }
          else
            First = false;
        }
      }
    }

    /// <summary>
    /// Clears the list and adds nothing.
    /// </summary>
    public void GetDelfProperties(TStringList DelfPropList)
    {
      DelfPropList.Clear();
    }

    /// <summary>
    /// The window covers rows Position+1 through Position+VisualRowCount; at Position 4 with 5
    /// visible rows, rows 5 to 9 are true, while rows 4, 10 and 0 are false.
    /// </summary>
    public bool RowInVisibleWindow(int ARow)
    {
      bool Result;

      if((ARow <= Scrollbar.Position) || (ARow > Scrollbar.Position + VisualRowCount))
        Result = false;
      else
        Result = true;
      return Result;
    }

    /// <summary>
    /// Turns the row into a window-relative slot and places the column's cell rectangle there in
    /// parent coordinates. For example, column top 20, zero spacing, 18 px rows, Position 4 and row
    /// 7 give slot 3 and a top of 56 before this control's Top is added. Returns the cell control,
    /// or null for a column out of range.
    /// </summary>
    public TControl MoveToCell(int ACol, int ARow)
    {
      TControl Result;
      int CellTop = 0;
      int HorsBorder = 0;

      Result = null;
      ARow = ARow - Scrollbar.Position;
      CellTop = this[ACol].Top + RowSpacing + (this[ACol].Height + RowSpacing) * (ARow - 1);
      if((ACol < ColCount) && (ACol >= 0))
      {
        HorsBorder = ColumnSpacing / 2 + Left;
        this[ACol].MoveCellRect(this[ACol].Left + HorsBorder, CellTop + Top);
        Result = this[ACol].CellCtrl;
      }
      return Result;
    }

    /// <summary>
    /// Ignores the scrollbar strip and the header area. The column is the first visible one whose
    /// right edge lies past X, and the row is found by stepping through visible slots using the
    /// first enabled column's geometry: with top 20, 18 px rows, zero spacing, Y = 50 and Position
    /// 4, slot 2 matches, giving row 6. Both searches must succeed.
    /// </summary>
    public bool MouseToCell(int X, int Y, ref int ACol, ref int ARow)
    {
      bool Result;
      int I = 0;
      int Row = 0;
      bool found_the_column;
      bool found;
      int FirstNoneHiddenColumnCount;

      if((X < Width - Scrollbar.Width) && (Y > FHeaderHeight))
      {
        I = 0;
        found_the_column = false;
        while((I < ColCount) && !found_the_column)
        {
          if(!this[I].Hidden)
          {
            if(X < this[I].Left + this[I].Width)
            {
              found_the_column = true;
              ACol = I;
            }
          }
          ++I;
        }
        Row = 1;
        found = false;
        FirstNoneHiddenColumnCount = GetFirstNoneHiddenCol();
        while((Row <= VisualRowCount) && !found)
        {
          if(Y > this[FirstNoneHiddenColumnCount].Top)
          {
            if(this[FirstNoneHiddenColumnCount].Top + RowSpacing + (this[FirstNoneHiddenColumnCount].Height + RowSpacing) * Row > Y)
            {
              found = true;
              ARow = Row + Scrollbar.Position;
            }
          }
          ++Row;
        }
        Result = found_the_column && found;
      }
      else
        Result = false;
      return Result;
    }

    /// <summary>
    /// Frees every header label and relays out, so the header height drops to 0.
    /// </summary>
    public void RemoveHeaderOnAllColumns()
    {
      int I = 0;

      for(I = 0; I <= ColCount - 1; I++)
      {
        if(this[I].HeaderLabel != null)
        {
          this[I].HeaderLabel.Free();
          this[I].HeaderLabel = null;
        }
      }
      AdjustBounds();
    }

    /// <summary>
    /// A scroll repaints only when the scrollbar lacks focus, and a change repaints only when it
    /// has focus, so each scroll is painted through just one of the two handlers.
    /// </summary>
    public void ScrollbarOnScroll(object Sender, TScrollCode ScrollCode, ref int ScrollPos)
    {
      if(!Scrollbar.Focused)
        Paint();
    }

    public void ScrollbarOnChange(object Sender)
    {
      if(Scrollbar.Focused)
        Paint();
    }

    /// <summary>
    /// Gives every column without a header a new left and top aligned label reading "Header", then
    /// relays out.
    /// </summary>
    public void SetHeaderOnAllColumns()
    {
      int I = 0;
      TEndlessHeaderCtrl AHeaderCtrl;

      for(I = 0; I <= ColCount - 1; I++)
      {
        if(this[I].HeaderLabel == null)
        {
          AHeaderCtrl = new TEndlessHeaderCtrl(this);
          AHeaderCtrl.Parent = this;
          AHeaderCtrl.HeaderText.Add("Header");
          AHeaderCtrl.TextHorisontalAlignIndex = THorisontalAlignIndex.ehHorisontalLeft;
          AHeaderCtrl.TextVerticalAlignIndex = TVerticalAlignIndex.ehVerticalTop;
          this[I].HeaderLabel = AHeaderCtrl;
        }
      }
      AdjustBounds();
    }


    [Browsable(false)]
    public int ColCount
    {
      get
      {
        return GetColCount();
      }
    }

    /// <summary>
    /// Casts the list entry; an index out of range fails in the list lookup.
    /// </summary>
    [Browsable(false)]
    [IndexerName("Column")]
    public TColumnCtrl this[int Index]
    {
      get
      {
        return GetColumnCtrl(Index);
      }
    }

    [Browsable(false)]
    public System.ComponentModel.Component Group
    {
      get
      {
        return FGroup;
      }
      set
      {
        FGroup = value;
      }
    }

    /// <summary>
    /// Queries the bridge on every read.
    /// </summary>
    [Browsable(false)]
    public int RowCount
    {
      get
      {
        return GetRowCount();
      }
    }

    [Browsable(false)]
    public int RowHeight
    {
      get
      {
        return GetRowHeight();
      }
    }

    [Browsable(false)]
    public TEndlessScrollBar Scrollbar
    {
      get
      {
        return FScrollbar;
      }
      set
      {
        FScrollbar = value;
      }
    }

    [Browsable(false)]
    public int UniqueEndlessId
    {
      get
      {
        return FUniqueEndlessId;
      }
      set
      {
        FUniqueEndlessId = value;
      }
    }

    public string GetIdent()
    {
      return FIdent;
    }

    public void SetGroup(System.ComponentModel.Component AGroup)
    {
      FGroup = AGroup;
    }

    [DefaultValue((short)0)]
    [Browsable(true)]
    public TBorderStyle BorderStyle
    {
      get
      {
        return FBorderStyle;
      }
      set
      {
        FBorderStyle = value;
      }
    }

    /// <summary>
    /// The getter returns the scaled value while the setter stores the raw one, so at a scale other
    /// than 100 a value read back differs from the value assigned.
    /// </summary>
    [Browsable(true)]
    [DefaultValue(4)]
    public int ColumnSpacing
    {
      get
      {
        return GetColumnSpacing();
      }
      set
      {
        FColumnSpacing = value;
      }
    }

    [DefaultValue(0)]
    [Browsable(true)]
    public int EndlessAddress
    {
      get
      {
        return FEndlessAddress;
      }
      set
      {
        FEndlessAddress = value;
      }
    }

    [Browsable(true)]
    [DefaultValue(0)]
    public int RowCountAddress
    {
      get
      {
        return FRowCountAddress;
      }
      set
      {
        FRowCountAddress = value;
      }
    }

    [DefaultValue(0)]
    [Browsable(true)]
    public int CurrentRowAddress
    {
      get
      {
        return FCurrentRowAddress;
      }
      set
      {
        FCurrentRowAddress = value;
      }
    }

    [DefaultValue(0)]
    [Browsable(true)]
    public int MaxRowsAddress
    {
      get
      {
        return FMaxRowsAddress;
      }
      set
      {
        FMaxRowsAddress = value;
      }
    }

    [DefaultValue(0)]
    [Browsable(true)]
    public int MinRowsAddress
    {
      get
      {
        return FMinRowsAddress;
      }
      set
      {
        FMinRowsAddress = value;
      }
    }

    [Browsable(true)]
    public string Ident
    {
      get
      {
        return FIdent;
      }
      set
      {
        FIdent = value;
      }
    }

    [Browsable(true)]
    [DefaultValue((short)1)]
    public byte IntAdd
    {
      get
      {
        return FIntAdd;
      }
      set
      {
        FIntAdd = value;
      }
    }

    [DefaultValue(0)]
    [Browsable(true)]
    public int MaxRow
    {
      get
      {
        return FMaxRow;
      }
      set
      {
        FMaxRow = value;
      }
    }

    [Browsable(true)]
    [DefaultValue(0)]
    public int MinRow
    {
      get
      {
        return FMinRow;
      }
      set
      {
        FMinRow = value;
      }
    }

    [DefaultValue(0)]
    [Browsable(true)]
    public int RowSpacing
    {
      get
      {
        return FRowSpacing;
      }
      set
      {
        FRowSpacing = value;
      }
    }

    [DefaultValue((short)0)]
    [Browsable(true)]
    public bool ShowHeaders
    {
      get
      {
        return FShowHeaders;
      }
      set
      {
        FShowHeaders = value;
      }
    }

    [DefaultValue((short)(-1))]
    [Browsable(true)]
    public bool TabStop
    {
      get
      {
        return base.TabStop;
      }
      set
      {
        base.TabStop = value;
      }
    }

    /// <summary>
    /// Assigned values are converted to an integer before being stored.
    /// </summary>
    [Variant]
    [Browsable(true)]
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

    [DefaultValue((short)6)]
    [Browsable(true)]
    public TTextStyle TextStyle
    {
      get
      {
        return FTextStyle;
      }
      set
      {
        SetTextStyle(value);
      }
    }

    [Browsable(true)]
    public int VisibleDiff
    {
      get
      {
        return GetVisibleDiff();
      }
    }

    /// <summary>
    /// Only stores the value; sizes and scroll range change at the next AdjustBounds or
    /// scroll-range update.
    /// </summary>
    [DefaultValue(5)]
    [Browsable(true)]
    public int VisualRowCount
    {
      get
      {
        return FVisualRowCount;
      }
      set
      {
        FVisualRowCount = value;
      }
    }

    /// <summary>
    /// Makes sure the CtlEndl unit's static initialisation has run before any instance uses its
    /// helpers such as frameHorizontal and frameVertical.
    /// </summary>
    static TEndlessCtrl()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
        typeof(CtlEndl.Units.CtlEndl).TypeHandle
      );
    }

    /// <summary>
    /// Splits at the first CRLF, so "A\r\nB" returns "A" and leaves "B"; a lone LF does not split.
    /// Without a CRLF the whole string is returned and S becomes empty.
    /// </summary>
    private static string CutFirstLine(ref string S)
    {
      string Result;
      int LineEnd;

      LineEnd = S.IndexOf("\r\n", System.StringComparison.Ordinal);
      if(LineEnd >= 0)
      {
        Result = S.Substring(0, LineEnd);
        S = S.Substring(LineEnd + 2);
      }
      else
      {
        Result = S;
        S = "";
      }
      return Result;
    }

    /// <summary>
    /// Forwards to IntersectRect, which fills DestRect and reports whether the two rectangles
    /// overlap.
    /// </summary>
    private static bool IntersectRectangles(ref TRect DestRect, [In]TRect Src1Rect, [In]TRect Src2Rect)
    {
      return Borland.Vcl.Units.Types.IntersectRect(out DestRect, Src1Rect, Src2Rect);
    }
  } // class TEndlessCtrl

}
