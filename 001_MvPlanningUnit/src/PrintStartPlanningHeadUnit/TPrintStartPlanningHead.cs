/*
 * Start-planning printout. It reads headings from StartPlanningHead.txt, prints a checklist under
 * the first heading and the description text under the second, then the attachment list.
 * PrintBodyContent forwards to the static method.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;

namespace PrintStartPlanningHeadUnit
{
	[TUnitNameAttribute("PrintStartPlanningHeadUnit")]
	public partial class TPrintStartPlanningHead : AuditPrint.TAuditMvPrintout
	{
		[TMethodAttribute(4u)]
		internal static void PrintBodyContentToReport(TPrintStartPlanningHead.Meta Self, string BasicAddress, MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd, AuditPrint.TAuditMvPrintout Report)
		{
			TStringList strings = new TStringList();
			try
			{
				// At least two lines are required, so strings[1] exists for the memo heading.
				if (AuditPrint.Units.AuditPrint.FillStringListFromFile(strings, "StartPlanningHead.txt") && strings.Count > 1)
				{
					if (strings.Count > 0)
						Report.PrintCheckList(strings[0], MvFormItemMd);
					// The model at this address is cast directly to TStrMd; an empty value skips
					// the memo.
					string s = ((MvModelUnit.TStrMd) Report.MM.GetModelWithAddress(BasicAddress + "/" + "descriptiontext-memo")).Value;
					if (!string.IsNullOrEmpty(s))
						Report.PrintMemo(strings[1], s);
				}
			}
			finally
			{
				strings.Free();
			}
			// Attachments are printed whether or not the headings file loaded, as long as nothing
			// above threw.
			Report.PrintAttachmentList(MvFormItemMd);
		}
		
		public override void PrintBodyContent(string BasicAddress, MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd, AuditPrint.TAuditMvPrintout Report)
		{
			PrintBodyContentToReport(TPrintStartPlanningHead.Meta.Instance, BasicAddress, MvFormItemMd, Report);
		}
		
		static TPrintStartPlanningHead()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Units.PrintStartPlanningHeadUnit).TypeHandle);
		}
		
		public TPrintStartPlanningHead(string ReportName, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd, string FormAddress) : base(ReportName, AppStorageUnit, MvFormItemMd, FormAddress)
		{
		}
	}
}
