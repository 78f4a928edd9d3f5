/*
 * Execute shows QualifiedOptionsWindow modally and returns nothing to its caller after the window
 * closes.
 */
namespace WeltaTix.Dialogs.QualifiedOptionsDlg
{
    public class QualifiedOptionsDlg
    {
        #region Static functions
        public static void Execute()
        {
            QualifiedOptionsWindow dlg = new QualifiedOptionsWindow();

            bool? dialogResult = dlg.ShowDialog();

            var ok = (dialogResult.HasValue && dialogResult.Value);
        }
        #endregion
    }
}
