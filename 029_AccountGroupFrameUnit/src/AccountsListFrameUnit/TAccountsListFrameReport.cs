/*
 * Prints the rows of a list view as a paged report, breaking columns that are too wide for the
 * page over several passes of the same rows. Each pass prints the first column, then the columns
 * from FLastColOnPreviousPage + 1 to FLastColOnThisPage, starting a new page for the next range.
 * Body sets these two fields and Header reads them to print the matching column captions. Each
 * list view column's Tag indexes Columns, which supplies the caption and print width.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl.Units;
using AlreVia;
using ReportTypesUnit;
using IxreVo;
using NaNorteRen;
using AccountsListFrameUnit;
using SelvoLia;
using DataProviderInterfaceUnit;
using FormatListUnit;
using CyveviaFormattingUnit;
using CYVEVIADateUnit;
using VelriVo;

namespace AccountsListFrameUnit
{
	internal class TAccountsListFrameReport : TCyveviaReport
	{
		
		
		internal /* string[32] */ string Caption;
		
		internal TALFColumns Columns;
		
		internal Borland.Vcl.TListView ListView;
		
		// Index of first column that didn't fit on previous page
		internal int FLastColOnPreviousPage;
		
		// Index of last column that fit on this page
		internal int FLastColOnThisPage;
		
		/// <summary>
		/// Returns false and prints nothing when the column would cross the right margin, leaving
		/// CurrPos unchanged; for example CurrPos 100 plus PrintWidth 50 against a margin of 140
		/// fails. Otherwise it prints Txt and moves CurrPos past the column.
		/// </summary>
		internal bool PrintCol([In] /* string[64] */ string Txt, [In] /* string[64] */ string Font, Borland.Vcl.TAlignment Alignment, ref int CurrPos, int ColumnIndex)
		{
			bool Result;
			if ((CurrPos + Columns[ColumnIndex].PrintWidth) > GlueToRightMargin())
			{
				Result = false;
			}
			else
			{
				Result = true;
				// Right-aligned text is printed ending at the column's right edge, so CurrPos is
				// advanced before printing. Left-aligned text is printed first and advanced after.
				if (Alignment == Borland.Vcl.TAlignment.taRightJustify)
				{
					TFormatFloat XFormat = new TFormatFloat(TShowZero.szEmpty, TShowThousandOptions.stoDefault, "", false, TDecimalSeparator.dsDot, 2, 2);
					CurrPos = CurrPos + Columns[ColumnIndex].PrintWidth;
					double N;
					// Non-breaking spaces are removed so that grouped numbers still parse. A value
					// that parses is printed with two decimals and a dot separator, and anything
					// else is printed as plain text.
					string IntermediateString = StrUtils.ReplaceStr(Txt, "\u00A0", "");
					if (SysUtils.TryStrToFloat(IntermediateString, out N))
					{
						NumberPrint(N, CurrPos, Font, TTabAlignment.taRight, XFormat);
					}
					else
					{
						TextPrint(Txt, CurrPos, Font, TTabAlignment.taRight);
					}
					XFormat.Free();
				}
				else
				{
					TextPrint(Txt, CurrPos, Font, TTabAlignment.taLeft);
					CurrPos = CurrPos + Columns[ColumnIndex].PrintWidth;
				}
			}
			return Result;
		}

		public TAccountsListFrameReport(IDataProvider DataProvider, [In] /* string[32] */ string aCaption, TALFColumns aColumns, Borland.Vcl.TListView aListView) : base(DataProvider, "")
		{
			
			Caption = aCaption;
			Columns = aColumns;
			ListView = aListView;
			FLastColOnPreviousPage = 0;
			// Starts with every column in range, so the first pass tries to fit them all.
			FLastColOnThisPage = ListView.Columns.Count - 1;
			
		}
		
		public override void Header(int aPage)
		{
			base.Header(aPage);
			TextPrint(Caption, 0, "H2", TTabAlignment.taLeft);
			NewRow();
			TextFieldPrint(new TNaCyveviaAddress("name"), 0, "BM", TTabAlignment.taLeft, false, -1, null);
			TCyveviaDate CyveviaToday = new TCyveviaDate();
			try
			{
				CyveviaToday.CurrentDate();
				TextPrint(TDateRules.GetInstance().ConvertDateToMask(CyveviaToday, 2), GlueToRightMargin(), "NM", TTabAlignment.taRight);
			}
			finally
			{
				CyveviaToday.Free();
			}
			NewRow();
			TextFieldPrint(new TNaCyveviaAddress("ssn"), 0, "BM", TTabAlignment.taLeft, false, -1, null);
			PageNumberPrint("%P (%T)", GlueToRightMargin(), "NM", TTabAlignment.taRight, null);
			NewRow();
			NewRow();
			// The first column is printed on every page, followed by the caption of each column in
			// the current range.
			int CurrPos = 0;
			Borland.Vcl.TListColumn Col = ListView.Columns.get_Items(0);
			PrintCol(Columns[Col.Tag].Caption, "BM", Col.Alignment, ref CurrPos, Col.Tag);
			for (int I = FLastColOnPreviousPage + 1; I <= FLastColOnThisPage; I++)
			{
				Col = ListView.Columns.get_Items(I);
				PrintCol(Columns[Col.Tag].Caption, "BM", Col.Alignment, ref CurrPos, Col.Tag);
			}
			TCyveviaRowFrame Line = new TCyveviaRowFrame();
			try
			{
				// Gives the row under the captions a gray background to separate it from the body.
				Line[0].GrayBackground = 10;
				NewRow(Line);
			}
			finally
			{
				Line.Free();
			}
		}
		
		public override void Body()
		{
			bool AllColumnsPrinted = false, Fit;
			FLastColOnPreviousPage = 0;
			while (!AllColumnsPrinted)
			{
				for (int Row = 0; Row <= (ListView.Items.Count - 1); Row++)
				{
					int CurrPos = 0;
					Borland.Vcl.TListColumn Col = ListView.Columns.get_Items(0);
					PrintCol(ListView.Items[Row].Caption, "NM", Col.Alignment, ref CurrPos, Col.Tag);
					for (int I = FLastColOnPreviousPage + 1; I <= FLastColOnThisPage; I++)
					{
						Col = ListView.Columns.get_Items(I);
						Fit = PrintCol(ListView.Items[Row].SubItems.get_Strings(I - 1), "NM", Col.Alignment, ref CurrPos, Col.Tag);
						// Only the first row decides where the page's columns end; later rows use
						// the narrowed range.
						if (!Fit && (Row == 0))
						{
							// Max keeps at least one column past the previous range, so each pass
							// moves forward and the loop ends. For example, with previous 2 and
							// column 3 not fitting, Max(2, 3) gives 3.
							FLastColOnThisPage = System.Math.Max(I - 1, FLastColOnPreviousPage + 1);
							break;
						}
					}
					NewRow();
				}
				FLastColOnPreviousPage = FLastColOnThisPage;
				// Printing stops once the range reached the last column. Otherwise the end of the
				// range is reset so the next pass again tries all remaining columns.
				AllColumnsPrinted = (FLastColOnThisPage == (ListView.Columns.Count - 1));
				FLastColOnThisPage = ListView.Columns.Count - 1;
				if (!AllColumnsPrinted)
				{
					NewPage();
				}
			}
		}
		
		public override void Footer(int aPage)
		{
			base.Footer(aPage);
		}
		
		/// <summary>
		/// Adds up the print widths of visible columns only; hidden ones count as zero.
		/// </summary>
		public int GetWidth()
		{
			int Result = 0, Index = 0;
			for (int I = Index; I <= (Columns.Count - 1); I++)
			{
				if (Columns[I].Visible)
				{
					Result += Columns[I].PrintWidth;
				}
			}
			return Result;
		}
		
		static TAccountsListFrameReport()
		{
			// Assure that the unit "AccountsListFrameUnit" is initialized
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountsListFrameUnit.Units.AccountsListFrameUnit).TypeHandle);
		}
	}
}
