// PrintJobDialogUnit.TPrintJobDialogFactory: the IDialogFactory that TPrinterDevice uses for the "printing..."
// dialog during a print job (the first commit declares the class without its members).
using Borland.Vcl;

namespace PrintJobDialogUnit
{
  public partial class TPrintJobDialogFactory
  {
    public TForm CreateAndShowDialog(bool ShowDialog = true)
    {
      TForm dlg = new TPrintJobDialog(null);
      if (ShowDialog) dlg.Show();
      return dlg;
    }
    public void CloseDialog(ref TForm aDlg)
    {
      if (aDlg != null) { aDlg.Close(); aDlg.Free(); }
      aDlg = null;
    }
  }
}
