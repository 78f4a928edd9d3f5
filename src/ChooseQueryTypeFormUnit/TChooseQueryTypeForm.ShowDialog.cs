// 017: TChooseQueryTypeForm's class method that TTaQueryManager.CreateQuery calls; the first commit lacks it.
using Borland.Vcl;

namespace ChooseQueryTypeFormUnit
{
  public partial class TChooseQueryTypeForm
  {
    /// <summary>Shows the choice with QueryType preselected; on OK QueryType takes the chosen type.</summary>
    public static bool ShowDialog(TaQueryManagerUnit.TTaQueryManager TaQueryManager, ref TransactionAnalysisTypes.TQueryType QueryType)
    {
      TChooseQueryTypeForm Form = new TChooseQueryTypeForm(null);
      try
      {
        Form.AccountQueryRadioButton.Checked = QueryType == TransactionAnalysisTypes.TQueryType.qtAccount;
        Form.JournalEntryQueryRadioButton.Checked = !Form.AccountQueryRadioButton.Checked;
        Form.FChosenQueryType = QueryType;
        bool Result = Form.ShowModal() == Borland.Vcl.Units.Controls.mrOk;
        if (Result) QueryType = Form.FChosenQueryType; // the OK button (mrOk, its .dfm) stored the choice
        return Result;
      }
      finally { Form.Free(); }
    }
  }
}
