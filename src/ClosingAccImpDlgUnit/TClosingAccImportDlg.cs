// ClosingAccImpDlgUnit (001): TClosingAccImportDlg's class reference under the name the fundamental data frame gives it.
namespace ClosingAccImpDlgUnit
{
  partial class TClosingAccImportDlg { public class MetaTClosingAccImportDlg : qj { public static readonly MetaTClosingAccImportDlg Instance = new MetaTClosingAccImportDlg(); } }
}
