// 001: the form's class reference under the name the signing utilities pass to ShowDlg.
namespace UpdateSignAndDateFormUnit
{
  partial class TUpdateSignAndDateForm { public static new class Meta { public static readonly xc Instance = new xc(); } }
}
