/*
 * Prints two audit form bodies that follow one pattern: a checklist table from a grid under the
 * form address, memos titled from a caption file, and then the attachment list. Each override
 * delegates to a static method that reads models through the report's audit storage unit and frees
 * its caption list in a finally.
 */
namespace PrintReviewAccountsUnit
{
	using Borland.Delphi;
	using Borland.Vcl;
	using BaseAppStorageUnit;
	using MvNavigationTreeUnit;
	using MvModelUnit;
	using AuditPrint;
	using PrintReviewAccountsUnit.Units;
	using AuditStorageUnit;
	
	public partial class TPrintReviewAccountsHead : TAuditMvPrintout
	{
		/// <summary>
		/// Reads the grid at "checklisten" and prints a question table, followed by a conclusion
		/// memo titled by caption 0.
		/// </summary>
		[TMethod(0x4)]
		internal static void PrintBodyContentToReport(TPrintReviewAccountsHead.MetaClass Self, string BasicAddress, TMvFormItemMd MvFormItemMd, TAuditMvPrintout Report)
		{
			TStringList LocalStringList = new TStringList();
			try
			{
				AuditPrint.Units.AuditPrint.FillStringListFromFile(LocalStringList, "ReviewAccountsHead.txt");
				TGridMd ListModel = (TGridMd)((TAuditStorageUnit)(Report.AppStorageUnit)).ModelManager.GetModelWithAddress(BasicAddress + "/" + "checklisten");
				TColMd Col1 = (TColMd)ListModel.GetModelWithAddress("caption");
				TColMd Col2 = (TColMd)ListModel.GetModelWithAddress("answer");
				TColMd Col3 = (TColMd)ListModel.GetModelWithAddress("col-note");
				// The table is skipped when neither the answer column nor the note column has
				// content.
				if (!Col2.IsEmptyColumn() || !Col3.IsEmptyColumn())
					Report.PrintQuestionYesNoCommentTable(Col1, Col2, Col3, ListModel.RowCount());
				string LocalString = ((TStrMd)((TAuditStorageUnit)(Report.AppStorageUnit)).ModelManager.GetModelWithAddress(BasicAddress + "/" + "conclusion")).Value;
				if (LocalStringList.Count > 0 && !string.IsNullOrEmpty(LocalString))
					Report.PrintMemo(LocalStringList[(0)], LocalString);
			}
			finally
			{
				LocalStringList.Free();
			}
			// Placed outside the try, so it runs only when table and memo printing did not throw.
			Report.PrintAttachmentList(MvFormItemMd);
		}
		
		public override void PrintBodyContent(string BasicAddress, TMvFormItemMd MvFormItemMd, TAuditMvPrintout Report)
		{
			TPrintReviewAccountsHead.PrintBodyContentToReport(TPrintReviewAccountsHead.MetaClass.Instance, BasicAddress, MvFormItemMd, Report);
		}
		
		public TPrintReviewAccountsHead(string ReportName, TBaseAppStorageUnit AppStorageUnit, TMvFormItemMd MvFormItemMd, string FormAddress) : base(ReportName, AppStorageUnit, MvFormItemMd, FormAddress)
		{
		}
	}
	
	public partial class TPrintReviewAccounts : TAuditMvPrintout
	{
		/// <summary>
		/// Uses the "checklist" grid and the audit-action table, then prints up to two memos: the
		/// note under caption 0 and the conclusion under caption 1.
		/// </summary>
		[TMethod(0x4)]
		internal static void PrintBodyContentToReport(TPrintReviewAccounts.MetaClass Self, string BasicAddress, TMvFormItemMd MvFormItemMd, TAuditMvPrintout Report)
		{
			TStringList LocalStringList = new TStringList();
			try
			{
				AuditPrint.Units.AuditPrint.FillStringListFromFile(LocalStringList, "ReviewAccounts.txt");
				TGridMd ListModel = (TGridMd)((TAuditStorageUnit)(Report.AppStorageUnit)).ModelManager.GetModelWithAddress(BasicAddress + "/" + "checklist");
				TColMd Col1 = (TColMd)ListModel.GetModelWithAddress("caption");
				TColMd Col2 = (TColMd)ListModel.GetModelWithAddress("answer");
				TColMd Col3 = (TColMd)ListModel.GetModelWithAddress("col-note");
				if (!Col2.IsEmptyColumn() || !Col3.IsEmptyColumn())
					Report.PrintAuditActionControlledByNoteTable(Col1, Col2, Col3, ListModel.RowCount());
				string LocalString = ((TStrMd)((TAuditStorageUnit)(Report.AppStorageUnit)).ModelManager.GetModelWithAddress(BasicAddress + "/" + "note")).Value;
				// Each memo needs its caption line to exist and its text to be non-empty; a
				// caption file with only one line drops just the conclusion memo.
				if (LocalStringList.Count > 0 && !string.IsNullOrEmpty(LocalString))
					Report.PrintMemo(LocalStringList[(0)], LocalString);
				// The same local is reused, since the note value is no longer needed once its memo
				// has been printed.
				LocalString = ((TStrMd)((TAuditStorageUnit)(Report.AppStorageUnit)).ModelManager.GetModelWithAddress(BasicAddress + "/" + "conclusion")).Value;
				if (LocalStringList.Count > 1 && !string.IsNullOrEmpty(LocalString))
					Report.PrintMemo(LocalStringList[(1)], LocalString);
			}
			finally
			{
				LocalStringList.Free();
			}
			Report.PrintAttachmentList(MvFormItemMd);
		}
		
		public override void PrintBodyContent(string BasicAddress, TMvFormItemMd MvFormItemMd, TAuditMvPrintout Report)
		{
			TPrintReviewAccounts.PrintBodyContentToReport(TPrintReviewAccounts.MetaClass.Instance, BasicAddress, MvFormItemMd, Report);
		}
		
		public TPrintReviewAccounts(string ReportName, TBaseAppStorageUnit AppStorageUnit, TMvFormItemMd MvFormItemMd, string FormAddress) : base(ReportName, AppStorageUnit, MvFormItemMd, FormAddress)
		{
		}
	}
	
}
