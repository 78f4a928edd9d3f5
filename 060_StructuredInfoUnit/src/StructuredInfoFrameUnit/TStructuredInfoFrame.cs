/*
 * Shows a structured-info model in a string grid and lets the user sort and search it. Row 0 is
 * the header and grid row N shows model row N-1. Only the model's visible columns become grid
 * columns, so each grid column index goes through FindRealColumn before the model is read. The
 * model is given to the constructor and released by CloseModel, after which any handler that reads
 * it would fail on the null reference.
 */
using System;
using System.ComponentModel;
using System.Drawing;


namespace StructuredInfoFrameUnit
{
    [Borland.Delphi.TUnitName("StructuredInfoFrameUnit")]
    public  class TStructuredInfoFrame : Borland.Vcl.TFrame
    {
        public Borland.Vcl.TStringGrid Grid;
        public Borland.Vcl.TPanel TopPanel;
        public Borland.Vcl.TEdit SearchEdit;
        public Borland.Vcl.TLabel SearchLabel;
        internal StructuredInfoUnit.TStructuredInfo FSI;
	     /// <summary>
	     /// Paints one cell with a 2-pixel inset. The header row shows the column caption, drawn
	     /// blue when it is the sort column. Right and centre alignment fall back to left alignment
	     /// when the text is wider than the cell. Example: a centred cell with CW=100 and TH=40
	     /// gives TL=Left+30.
	     /// </summary>
	     public void GridDrawCell(object Sender,int ACol,int ARow,Borland.Vcl.TRect Rect,Borland.Vcl.TGridDrawState State)
	     {
		     int TH;
		     int CW;
		     int TL;
		     StructuredInfoUnit.TStructuredInfoRow StructuredInfoRow;
		     string S;
		     Grid.Canvas.FillRect(Rect);
		     ACol = FindRealColumn(ACol);
		     if (ARow == 0)
		     {
			     S = FSI.get_Columns(ACol).Caption;
			     if (FSI.SortOnColumnIndex == ACol)
				     Grid.Canvas.Font.Color = Borland.Vcl.TColor.clBlue;
		     }
		     else
		     {
			     StructuredInfoRow = FSI[ARow - 1];
			     S = StructuredInfoRow.GetFormatedValue(ACol);
		     }

		     Rect.Left += 2;
		     Rect.Top += 2;
		     Rect.Right -= 2;
		     TH = Grid.Canvas.TextWidth(S);
		     CW = Rect.Right - Rect.Left;
		     switch (FSI.get_Columns(ACol).Alignment)
		     {
			     case Borland.Vcl.TAlignment.taRightJustify :
				     if (TH > CW)
					     TL = Rect.Left;
				     else
					     TL = Rect.Right - TH;
				     break;
			     case Borland.Vcl.TAlignment.taCenter :
				     if (TH > CW)
					     TL = Rect.Left;
				     else
					     TL = Rect.Left + (CW - TH) / 2;
				     break;
			     default :
				     TL = Rect.Left;
				     break;
		     }

		     Grid.Canvas.TextRect(Rect,TL,Rect.Top,S);
	     }

		
	     /// <summary>
	     /// FindRow returns a zero-based model row, and the +1 skips the header row.
	     /// </summary>
	     public void SearchEditChange(object Sender)
	     {
		     int Index = -1;
		     FSI.FindRow(SearchEdit.Text,out Index);
		     Grid.Row = Index + 1;
	     }
		
	     /// <summary>
	     /// Sorting only changes when the click lands in the header row and that column's sort type
	     /// is not stNo.
	     /// </summary>
	     public void GridMouseDown(object Sender,Borland.Vcl.TMouseButton Button,Borland.Vcl.TShiftState Shift,int X,int Y)
	     {
		     int ACol = 0;
		     int ARow = 0;
		     Grid.MouseToCell(X,Y,ref ACol,ref ARow);
		     ACol = FindRealColumn(ACol);
		     if (!(ARow != 0))
			     if (FSI.get_Columns(ACol).Sort != StructuredInfoMisc.TSortType.stNo)
			     {
				     FSI.SortOnColumnIndex = ACol;
				     Grid.Refresh();
			     }
	     }

	     public void FrameResize(object Sender)
	     {
		     SetupWidths();
	     }

	     /// <summary>
	     /// Sets one grid width per visible column, and CalcCol counts only those. A percentage
	     /// width of 25 with ClientWidth 800 gives 200-1=199. Any other unit is read as
	     /// millimetres: 50 at 96 ppi gives round(188.98)-1=188.
	     /// </summary>
	     internal void SetupWidths()
	     {
		     int J = 0;
		     int CalcCol = 0;
		     for (J = 0; J <= FSI.ColumnCount - 1; J++)
		     {
			     if (!(FSI.get_Columns(J).Visible))
				     continue;
			     if (FSI.WidthUnit == StructuredInfoMisc.TWidthUnit.wuPercentage)
			     {
				     Grid.set_ColWidths(CalcCol, (int) ((long) Math.Round((double) (FSI.get_Columns(J).Width * Grid.ClientWidth)) / 100L - 1L));
			     }
			     else
			     {
				     Grid.set_ColWidths(CalcCol, (int) ((long) Math.Round(FSI.get_Columns(J).Width / 25.4 * Borland.Vcl.Units.Forms.Screen.PixelsPerInch) - 1L));
			     }

			     ++CalcCol;
		     }
			

	     }

	     /// <summary>
	     /// Turns a visible-column index into a model column index by stepping through the columns
	     /// and counting only the visible ones. With visibility [yes,no,yes], index 1 gives 2. An
	     /// index of -1 returns -1. The index must be lower than the number of visible columns.
	     /// </summary>
	     internal int FindRealColumn(int Index)
	     {
		     int Result = -1;
		     if (Index > -1)
			     do
			     {
				     ++Result;
				     if (FSI.get_Columns(Result).Visible)
					     --Index;
			     }
			     while (!(Index == -1));
		     return Result;
	     }


        
	     /// <summary>
	     /// Sizes the grid with one extra row for the header and selects StartRow. Near the end of
	     /// the data the top row is clamped so the last page is full instead of showing the chosen
	     /// row at the top.
	     /// </summary>
	     public TStructuredInfoFrame(StructuredInfoUnit.TStructuredInfo SI,int StartRow)
		     : base(null)
	     {
		     FSI = SI;
		     Grid.ColCount = FSI.GetVisibleColumns();
		     Grid.RowCount = FSI.RowCount + 1;
		     Grid.Row = StartRow + 1;
		     if (Grid.Row < Grid.RowCount - Grid.VisibleRowCount + 1)
			     Grid.TopRow = Grid.Row;
		     else
			     Grid.TopRow = Grid.RowCount - Grid.VisibleRowCount + 2;
	     }


	     /// <summary>
	     /// Gives the model back to the manager and drops the reference.
	     /// </summary>
	     public void CloseModel()
	     {
		     StructuredInfoUnit.TStructuredInfoManager.GetInstance().CloseModel(FSI,false);
		     FSI = null;
	     }
        
	     public StructuredInfoUnit.TStructuredInfoRow GetActiveRow()
	     {
		     return FSI[Grid.Row - 1];
	     }

	     public void InitWidth()
	     {
		     SetupWidths();
	     }
    }
}
