// StdDialogUnit: TStdDialog's class reference under the name 001's SIE export passes to FileSaveDlg (TDialogPathKind.dpkDefault).
namespace StdDialogUnit
{
  partial class TStdDialog { public static class TDialogPathKind { public static v dpkDefault => v.Instance; } }
}
