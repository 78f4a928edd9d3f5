// MideTec (001): the ISA materiality dialog (TAptaISAForm in the materiality frame): its class reference ly.bta and ShowDlg, in the
// form of ZalteVan.TAptaForm.ShowDlg over the form's "apta-isa" model, with the overall material error as the third value.
using MvModelUnit;

namespace MideTec
{
  partial class TTellanexISAForm
  {
    public class ly : Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3 { public ly() { FInstanceTypeHandle = typeof(TTellanexISAForm).TypeHandle; } public static readonly ly bta = new ly(); }

    public static bool ShowDlg(ly Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, TMd aParentMd, double aInValue, out double EssentialIncomeError,
      double aInValue2, out double EssentialPost, double aInValue3, out double OverallMaterialError)
    {
      EssentialIncomeError = EssentialPost = OverallMaterialError = 0;
      TMd IsaMd = aParentMd.FindModel(Units.MideTec.CAptaIsa, false);
      if (IsaMd == null)
      {
        IsaMd = aParentMd.AddModel(new TMd(Units.MideTec.CAptaIsa), true);
        foreach (string Name in new[] { "essential-income-error", "essential-post", "overall-material-error-ew" }) IsaMd.AddModel(new TFloatMd(Name, 0.0), true);
      }
      TTellanexISAForm Form = new TTellanexISAForm(null);
      try
      {
        Form.View1.ModelManager = ((AuditStorageUnit.TAuditStorageUnit)AppStorageUnit).ModelManager;
        Form.View1.BaseAddress = IsaMd.GetAddress().GetAsString();
        // As in the APTA dialog: values differing from the caller's (non-zero) ones are replaced only when the user confirms.
        if (1 != Form.ShowModal() || !((aInValue == Form.EssentialIncomeError().Value || aInValue == 0) && (aInValue2 == Form.EssentialPost().Value || aInValue2 == 0)
          && (aInValue3 == Form.OverallMaterialErrorEw().Value || aInValue3 == 0) || CYVEVIAMessagesUnit.TMEPMessages.AskMsg(1479, "Vill du överföra beräknade värden för övergripande väsentlighet, arbetsväsentlighet och gräns för väsentlig post? Existerande värden kommer att ersättas.", CYVEVIAMessagesUnit.TAskMsgBtn.np) == CYVEVIAMessagesUnit.TAskMsgResult.yes))
          return false;
        EssentialIncomeError = Form.EssentialIncomeError().Value;
        EssentialPost = Form.EssentialPost().Value;
        OverallMaterialError = Form.OverallMaterialErrorEw().Value;
        return true;
      }
      finally { Form.Free(); }
    }
  }
}
