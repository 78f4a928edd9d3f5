/*
 * Analysis-form printout. It reads headings from AnalysisHead.txt and prints a checklist, a
 * description memo, a double-spaced row and a conclusion memo, then the form's attachment list.
 * PrintBodyContent forwards to the static PrintBodyContentToReport.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;

namespace PrintAnalysisHeadUnit
{
	[TUnitNameAttribute("PrintAnalysisHeadUnit")]
	public partial class TPrintAnalysisHead : AuditPrint.TAuditMvPrintout
	{
		[TMethodAttribute(4u)]
		internal static void PrintBodyContentToReport(TPrintAnalysisHead.Meta Self, string BasicAddress, MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd, AuditPrint.TAuditMvPrintout Report)
		{
			TStringList strings = new TStringList();
			string s;
			try
			{
				// The body is printed only when the file loads and has at least three lines, so
				// strings[0] to strings[2] all exist.
				if (AuditPrint.Units.AuditPrint.FillStringListFromFile(strings, "AnalysisHead.txt") && strings.Count >= 3)
				{
					if (strings.Count > 0)
						Report.PrintCheckList(strings[0], MvFormItemMd);
					// Each memo is read from the model at BasicAddress plus a fixed suffix, cast
					// directly to TStrMd. An empty value skips that memo, but the spacing row is
					// still printed.
					s = ((MvModelUnit.TStrMd) Report.MM.GetModelWithAddress(BasicAddress + "/" + "description-memo")).Value;
					if (!string.IsNullOrEmpty(s))
						Report.PrintMemo(strings[1], s);
					Report.NewRow(ReportTypesUnit.TRowSpacing.rsDouble, 14, null);
					s = ((MvModelUnit.TStrMd) Report.MM.GetModelWithAddress(BasicAddress + "/" + "conclusion-memo")).Value;
					if (strings.Count >= 2 && !string.IsNullOrEmpty(s))
						Report.PrintMemo(strings[2], s);
				}
			}
			finally
			{
				strings.Free();
			}
			// Attachments are printed after the string list is freed, even when the heading file
			// is missing or too short.
			Report.PrintAttachmentList(MvFormItemMd);
		}
		
		public override void PrintBodyContent(string BasicAddress, MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd, AuditPrint.TAuditMvPrintout Report)
		{
			PrintBodyContentToReport(TPrintAnalysisHead.Meta.Instance, BasicAddress, MvFormItemMd, Report);
		}
		
		static TPrintAnalysisHead()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Units.PrintAnalysisHeadUnit).TypeHandle);
		}
		
		public TPrintAnalysisHead(string ReportName, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd, string FormAddress) : base(ReportName, AppStorageUnit, MvFormItemMd, FormAddress)
		{
		}
	}
}
