/*
 * Prints an audit form's body: a question table from its checklist grid, a conclusion memo titled
 * from a caption file, then the form's attachments. The override hands off to a static method that
 * reads every model through the report's audit storage unit.
 */
namespace PrintEvaluationOfAchievedAuditUnit
{
	using Borland.Delphi;
	using Borland.Vcl;
	using BaseAppStorageUnit;
	using MvNavigationTreeUnit;
	using MvModelUnit;
	using AuditPrint;
	using PrintEvaluationOfAchievedAuditUnit.Units;
	using AuditStorageUnit;
	
	public partial class TPrintEvaluationOfAchievedAudit : TAuditMvPrintout
	{
		[TMethod(0x4)]
		internal static void PrintBodyContentToReport(TPrintEvaluationOfAchievedAudit.MetaClass Self, string BasicAddress, TMvFormItemMd MvFormItemMd, TAuditMvPrintout Report)
		{
			Borland.Vcl.TStringList LocalStringList = new TStringList();
			try
			{
				AuditPrint.Units.AuditPrint.FillStringListFromFile(LocalStringList, "EvaluationOfAchievedAudit.txt");
				TGridMd ListModel = (TGridMd)((TAuditStorageUnit)(Report.AppStorageUnit)).ModelManager.GetModelWithAddress(BasicAddress + "/" + "checklist");
				TColMd Col1 = (TColMd)ListModel.GetModelWithAddress("caption");
				TColMd Col2 = (TColMd)ListModel.GetModelWithAddress("answer");
				TColMd Col3 = (TColMd)ListModel.GetModelWithAddress("col-note");
				// The table is skipped when both the answer and note columns are empty, so a
				// checklist holding only captions prints nothing.
				if (!Col2.IsEmptyColumn() || !Col3.IsEmptyColumn())
					Report.PrintQuestionYesNoCommentTable(Col1, Col2, Col3, ListModel.RowCount());
				string LocalString = ((TStrMd)((TAuditStorageUnit)(Report.AppStorageUnit)).ModelManager.GetModelWithAddress(BasicAddress + "/" + "conclusion")).Value;
				// Needs at least one caption line and a non-empty conclusion; if either is
				// missing, the memo is skipped.
				if (LocalStringList.Count > 0 && !string.IsNullOrEmpty(LocalString))
					Report.PrintMemo(LocalStringList[(0)], LocalString);
			}
			finally
			{
				LocalStringList.Free();
			}
			// Runs after the finally, so attachments print only if the steps above did not throw.
			Report.PrintAttachmentList(MvFormItemMd);
		}
		
		public override void PrintBodyContent(string BasicAddress, TMvFormItemMd MvFormItemMd, TAuditMvPrintout Report)
		{
			TPrintEvaluationOfAchievedAudit.PrintBodyContentToReport(TPrintEvaluationOfAchievedAudit.MetaClass.Instance, BasicAddress, MvFormItemMd, Report);
		}
		
		public TPrintEvaluationOfAchievedAudit(string ReportName, TBaseAppStorageUnit AppStorageUnit, TMvFormItemMd MvFormItemMd, string FormAddress) : base(ReportName, AppStorageUnit, MvFormItemMd, FormAddress)
		{
		}
	}
	
}
