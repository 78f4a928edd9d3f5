// ClosingAccImpDlgUnit (001): the dialog's class reference (qj) under the name that ReSrBImp keeps in a local and passes
// as ShowDlg's Self (TBokImportStyle.bisBoth).
namespace ClosingAccImpDlgUnit
{
  partial class TClosingAccImportDlg { public class TBokImportStyle : qj { public static readonly TBokImportStyle bisBoth = new TBokImportStyle(); } }
}
