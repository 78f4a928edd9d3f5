// KeyOnPlanDlg2 (001): the dialog's class reference under the name the materiality frame passes as Self (lt.bsv).
namespace KeyOnPlanDlg2
{
  partial class TKeyOnPlanDlgForm2 { public static class lt { public static MetaTKeyOnPlanDlgForm2 bsv => MetaTKeyOnPlanDlgForm2.Instance; } }
}
