/*
 * Prints a range of list-view items to the current printer, starting each page with a caption and
 * column header. Print reads the page metrics in device pixels and sets one-inch margins. It then
 * prints the header once and prints each row, and a row starts a new page with a repeated header
 * when Y has passed the bottom margin. Column widths are taken from the screen and converted to
 * printer pixels by Scale. The document is always closed in a finally block.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;


namespace StructuredInfoListviewPrintUnit
{
    [Borland.Delphi.TUnitName("StructuredInfoListviewPrintUnit")]
    public  class TStructuredInfoListviewPrint
    {
        /// <summary>
        /// Page metrics in printer device pixels, filled by GetPageinfo.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 8)]
        internal struct TPageInfo
        {
            public int width;
            public int height;
            public int marginX;
            public int marginY;
            public int resX;
            public int resY;
        }
        
        /// <summary>
        /// Selects the printer first when index is not -1, then reads its resolution, its
        /// unprintable offsets and the physical paper size.
        /// </summary>
        internal static void GetPageinfo(ref TPageInfo info, [DefaultParameterValue(-1)] int index /* = -1 */)
        {
            if (index > -1)
                Borland.Vcl.Units.Printers.Printer().PrinterIndex = index;
            Borland.Vcl.TPrinter Printer;
            Printer = Borland.Vcl.Units.Printers.Printer();
            info.resX = Borland.Vcl.Units.Windows.GetDeviceCaps(Printer.Handle,Borland.Vcl.Units.Windows.LOGPIXELSX);
            info.resY = Borland.Vcl.Units.Windows.GetDeviceCaps(Printer.Handle,Borland.Vcl.Units.Windows.LOGPIXELSY);
            info.marginX = Borland.Vcl.Units.Windows.GetDeviceCaps(Printer.Handle,Borland.Vcl.Units.Windows.PHYSICALOFFSETX);
            info.marginY = Borland.Vcl.Units.Windows.GetDeviceCaps(Printer.Handle,Borland.Vcl.Units.Windows.PHYSICALOFFSETY);
            info.width = Borland.Vcl.Units.Windows.GetDeviceCaps(Printer.Handle,Borland.Vcl.Units.Windows.PHYSICALWIDTH);
            info.height = Borland.Vcl.Units.Windows.GetDeviceCaps(Printer.Handle,Borland.Vcl.Units.Windows.PHYSICALHEIGHT);
        }


        /// <summary>
        /// Turns screen pixels into printer pixels using only the horizontal resolution, even for
        /// heights and pen widths. Example: 100 at 96 ppi on a 600 dpi printer gives 625.
        /// </summary>
        private static int Scale(ref TStructuredInfoListviewPrint.TPageInfo info, int screenres, int dim)
        {
            return dim * info.resX / screenres;
        }

                /// <summary>
                /// Prints the bold main caption and subcaption, then the column captions in the
                /// list view's font, each cell as wide as its scaled column plus a 12-pixel gap. It
                /// draws a rule under the captions and leaves Y below it for the first row.
                /// </summary>
                private static void PrintHeader(ref TPageInfo info, [In] ref int screenres, ref int X, ref int Y, [In] string MainCaption, [In] string SubCaption, Borland.Vcl.TListView ListView)
		        {
			        Borland.Vcl.Units.Printers.Printer().Canvas.Font.Size = 10;
			        Borland.Vcl.Units.Printers.Printer().Canvas.Font.Style = Borland.Vcl.TFontStyles.fsBold;
			        Borland.Vcl.Units.Printers.Printer().Canvas.TextOut(X,Y,MainCaption);
			        // The measured string holds an accented capital and a descender, so the height
			        // covers the full line.
			        Y = Y + Borland.Vcl.Units.Printers.Printer().Canvas.TextHeight("Äy") + 24;
			        Borland.Vcl.Units.Printers.Printer().Canvas.TextOut(X,Y,SubCaption);
			        Borland.Vcl.TRect R = new Borland.Vcl.TRect();
			        int I = 0;
			        R.Left = X;
			        R.Top = Y + Borland.Vcl.Units.Printers.Printer().Canvas.TextHeight("Äy") + 48;
			        R.Bottom = R.Top + Borland.Vcl.Units.Printers.Printer().Canvas.TextHeight("Äy");
			        Borland.Vcl.Units.Printers.Printer().Canvas.Font = ListView.Font;
			        Borland.Vcl.Units.Printers.Printer().Canvas.Font.Style = Borland.Vcl.TFontStyles.fsBold;
			        int _expr1__3 = ListView.Columns.Count - 1;
			        for (I = 0; I <= _expr1__3; I++)
			        {
				        R.Right = R.Left + Scale(ref info, screenres, ListView.get_Column(I).Width);
				        Borland.Vcl.Units.Printers.Printer().Canvas.TextRect(R,R.Left,R.Top,ListView.get_Column(I).Caption);
				        R.Left = R.Right + 12;
			        }

			        Borland.Vcl.Units.Printers.Printer().Canvas.Font.Style = new Borland.Vcl.TFontStyles();
			        // The rule is 2 screen pixels thick after scaling.
			        Borland.Vcl.Units.Printers.Printer().Canvas.Pen.Width = Scale(ref info, screenres, 2);
			        Borland.Vcl.Units.Printers.Printer().Canvas.MoveTo(X,R.Bottom);
			        Borland.Vcl.Units.Printers.Printer().Canvas.LineTo(R.Right,R.Bottom);
			        Y = R.Bottom + 12 + 12;
		        }

		        /// <summary>
		        /// Prints one item as a single line. The page check runs before drawing, so a row
		        /// starts whenever Y is still above BottomMargin.
		        /// </summary>
		        private static void PrintRow(ref TPageInfo info, [In] ref int screenres, ref int X, ref int Y, Borland.Vcl.TListView ListView, ref int CurrentRow, int TopMargin, int BottomMargin, [In] string MainCaption, [In] string SubCaption)
		        {
			        int I = 0;
			        string Text = "";
			        if (Y >= BottomMargin)
			        {
				        Borland.Vcl.Units.Printers.Printer().NewPage();
				        Y = TopMargin;
				        PrintHeader(ref info, ref screenres, ref X, ref Y, MainCaption, SubCaption, ListView);
			        }

			        Borland.Vcl.TRect R = new Borland.Vcl.TRect();
			        R.Left = X;
			        R.Top = Y;
			        R.Bottom = R.Top + Borland.Vcl.Units.Printers.Printer().Canvas.TextHeight("Äy");
			        int _expr1__6 = ListView.Columns.Count - 1;
			        for (I = 0; I <= _expr1__6; I++)
			        {
				        R.Right = R.Left + Scale(ref info, screenres, ListView.Columns.get_Items(I).Width);
				        if (I == 0)
					        Text = ListView.Items[CurrentRow].Caption;
				        else
					        Text = (I - 1 < ListView.Items[CurrentRow].SubItems.Count) ? ListView.Items[CurrentRow].SubItems.get_Strings(I - 1) : "";
				        Borland.Vcl.Units.Printers.Printer().Canvas.TextRect(R,R.Left,R.Top,Text);
				        R.Left = R.Right + 12;
			        }

			        Y = R.Bottom + 6;
		        }

		        /// <summary>
		        /// Prints items StartIndex to StopIndex inclusive, and both must be valid item
		        /// indices. Nothing happens when the list is empty.
		        /// </summary>
		        public static void Print(Borland.Vcl.TListView ListView, int StartIndex, int StopIndex, [DefaultParameterValue("")] string MainCaption /* = "" */, [DefaultParameterValue("")] string SubCaption /* = "" */)
		        {
			        if (ListView.Items.Count > 0)
			        {
				        TStructuredInfoListviewPrint.TPageInfo info = new TStructuredInfoListviewPrint.TPageInfo();
				        int screenres = 0;
				        GetPageinfo(ref info, -1);
				        screenres = Borland.Vcl.Units.Forms.Screen.PixelsPerInch;
				        try
				        {
					        Borland.Vcl.Units.Printers.Printer().Title = MainCaption;
					        Borland.Vcl.Units.Printers.Printer().BeginDoc();
					        Borland.Vcl.Units.Printers.Printer().Canvas.Font = ListView.Font;
					        int TopMargin = 0;
					        int BottomMargin = 0;
					        int X = 0;
					        int Y = 0;
					        int Index = 0;
					        // Device coordinates start at the printable origin, so taking away the
					        // physical offset puts the margin one inch from the paper edge.
					        // Example: resY 600 and marginY 100 give 500.
					        TopMargin = info.resY - info.marginY;
					        // Rows are not started once Y is within one inch of the bottom of the
					        // paper.
					        BottomMargin = info.height - info.resY - info.marginY;
					        X = info.resX - info.marginX;
					        Y = TopMargin;
					        PrintHeader(ref info, ref screenres, ref X, ref Y, MainCaption, SubCaption, ListView);
					        int _expr1__9 = StopIndex;
					        for (Index = StartIndex; Index <= _expr1__9; Index++)
						        PrintRow(ref info, ref screenres, ref X, ref Y, ListView, ref Index, TopMargin, BottomMargin, MainCaption, SubCaption);
				        }
				        finally
				        {
					        Borland.Vcl.Units.Printers.Printer().EndDoc();
				        }

			        }
		        }
	
    }
}
