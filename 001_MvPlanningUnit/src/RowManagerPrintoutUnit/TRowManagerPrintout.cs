/*
 * Prints a tree of visual rows as an audit report. Print wraps a row manager in a printout and
 * either previews it once or prints it NoOfPrintOuts times. Body walks the root's children, and
 * PrintRow recurses through each subtree with growing indent, printing a wrapped caption and, for
 * rows that carry amounts, two right-aligned values. A hidden row hides its whole subtree.
 */
using Borland.Delphi;
using AuditPrint;
using AuditStorageUnit;
using BaseAppStorageUnit;
using AccountVisualRows;
using CustomVisualRows;
using FormatListUnit;
using MemoTextSplitUnit;
using CyveviaFormattingUnit;
using CyveviaSystemTypes;
using ReportGeneratorManagerUnit;
using ReportTypesUnit;
using RowUnit;
namespace RowManagerPrintoutUnit
{
	[TUnitName("RowManagerPrintoutUnit")]
	public partial class TRowManagerPrintout : TAuditPrintout
	{
		internal TVisualRowManager FRowManager;
		public override void Body()
		{
			int FORLIM;
			base.Body();
			FORLIM = FRowManager.Root.ChildCount - 1;
			// Top-level rows start at indent 0.
			for (int I = 0; I <= FORLIM; I++) PrintRow(this, (TCustomVisualRow)FRowManager.Root.get_Children(I), 0);
		}
		[TMethod(4u)]
		public static void Print(TRowManagerPrintout.MetaClass Self, TBaseAppStorageUnit AppStorageUnit, TVisualRowManager RowManager, [System.Runtime.InteropServices.DefaultParameterValue(TReportBehaviour.rbPrint)] TReportBehaviour ReportBehaviour, [System.Runtime.InteropServices.DefaultParameterValue(1)] int NoOfPrintOuts)
		{
			int FORLIM1;
			TAuditStorageUnit au = (TAuditStorageUnit)AppStorageUnit;
			IRendableReportData Printout = new TRowManagerPrintout(au,RowManager);
			if (ReportBehaviour == TReportBehaviour.rbPreview) TReportGeneratorManager.GetInstance().Preview(Printout); else
			{
				FORLIM1 = NoOfPrintOuts - 1;
				// The same printout object is printed for every copy; a count of zero or less
				// prints nothing.
				for (int CopyCounter = 0; CopyCounter <= FORLIM1; CopyCounter++) TReportGeneratorManager.GetInstance().Print(Printout, null);
			}
		}
		private static void PrintRow(TRowManagerPrintout Self, TCustomVisualRow Row, int xPos)
		{
			int FORLIM;
			if (Row.Visible)
			{
				// A new format is built for every visible row and freed in the finally block, even
				// if printing throws.
				TFormatFloat Format = new TFormatFloat(TShowZero.szNo, TShowThousandOptions.stoSpace, "", false, TDecimalSeparator.dsComma, 2, 2, TFormatFloat.TNegativeFormat.nfMinus);
				try
				{
					TMemoLines Lines;
					string FontName;
					// Bold marks TVisualRow rows whose data row disallows accounts; all other rows
					// use the normal font.
					if (Row is TVisualRow && !((TVisualRow)Row).DataRow.AccountsAllowed()) FontName = AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afBold); else FontName = AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afNormal);
					if (!string.IsNullOrEmpty(Row.Caption))
					{
						// The caption wraps to width 115 from xPos; the first line stays on the
						// current row and each further line starts a new row.
						Lines = Self.LongTextSplit(Row.Caption, xPos, 115, FontName, false);
						Self.TextPrint(Lines[0].JustGetText(), xPos, FontName, TTabAlignment.taLeft);
						if (Lines.Count > 1)
						{
							FORLIM = Lines.Count - 1;
							for (int I = 1; I <= FORLIM; I++)
							{
								Self.NewRow(TRowSpacing.rsNormal);
								Self.TextPrint(Lines[I].JustGetText(), xPos, FontName, TTabAlignment.taLeft);
							}
						}
					}
					// The values go on the caption's last line.
					if (Row is TVisualRow && ((TVisualRow)Row).DataRow.AccountsAllowed() || (Row is TVisualAccountRow || Row is TVisualSumRow))
					{
						Self.NumberPrint((double)Row.VisualValues[0], 135, FontName, TTabAlignment.taRight, Format, null);
						Self.NumberPrint((double)Row.VisualValues[1], 170, FontName, TTabAlignment.taRight, Format, null);
					}
					Self.NewRow(TRowSpacing.rsNormal);
					FORLIM = Row.ChildCount - 1;
					// Each level indents by 3, so a grandchild of a top-level row prints at xPos
					// 6.
					for (int I = 0; I <= FORLIM; I++) PrintRow(Self, (TCustomVisualRow)Row.get_Children(I), xPos + 3);
				}
				finally
				{
					Format.Free();
				}
			}
		}
	}
}
