// 017: TJournalEntryStatementReportTypeForm's class method that TTaQueryManager.GetJournalEntryStatementTypeInfo calls;
// the first commit lacks it (the form's comment: the caller reads the controls).
using Borland.Vcl;
using TransactionAnalysisTypes;

namespace JournalEntryStatementReportTypeFormUnit
{
  public partial class TJournalEntryStatementReportTypeForm
  {
    public static bool ShowDialog(TaQueryManagerUnit.TTaQueryManager TaQueryManager, ref TReportContentsType ReportContentsType, ref TReportLayoutType ReportLayoutType, ref bool DebitAndCreditSeparated)
    {
      TJournalEntryStatementReportTypeForm Form = new TJournalEntryStatementReportTypeForm(null);
      try
      {
        Form.FullReportRadioButton.Checked = ReportContentsType == TReportContentsType.jesrctWholeJournalEntries;
        Form.RowOnlyRadioButton.Checked = !Form.FullReportRadioButton.Checked;
        Form.DebitAndCreditSeparatedCheckBox.Checked = DebitAndCreditSeparated;
        bool Result = Form.ShowModal() == Borland.Vcl.Units.Controls.mrOk;
        if (Result)
        {
          ReportContentsType = Form.FullReportRadioButton.Checked ? TReportContentsType.jesrctWholeJournalEntries : TReportContentsType.jesrctOnlySearchedLedgerEntries;
          DebitAndCreditSeparated = Form.DebitAndCreditSeparatedCheckBox.Checked;
        }
        return Result;
      }
      finally { Form.Free(); }
    }
  }
}
