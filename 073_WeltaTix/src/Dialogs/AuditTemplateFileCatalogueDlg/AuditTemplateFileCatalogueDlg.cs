using System.Windows;

namespace WeltaTix.Dialogs.AuditTemplateFileCatalogueDlg
{
    public class AuditTemplateFileCatalogueDlg
    {
        #region Static functions
        /// <summary>
        /// Path and fileName are read back from the view model even on cancel, so callers must
        /// check the return value.
        /// </summary>
        public static bool Execute(out string path, out string fileName)
        {
            AuditTemplateFileCatalogue l_dlg = new AuditTemplateFileCatalogue();
            l_dlg.DataContext = new AuditTemplateFileCatalogueViewModel();

            // Show as modal with the application's main window as its parent.
            l_dlg.Owner = Application.Current.MainWindow;

            // Set the position of the popup to be centered on its parent.
            l_dlg.WindowStartupLocation = WindowStartupLocation.CenterOwner;

            // ShowDialog returns a nullable bool; the cast assumes a value is always set.
            bool dialogResult = (bool)l_dlg.ShowDialog();

            path = (l_dlg.DataContext as AuditTemplateFileCatalogueViewModel).Path;
            fileName = (l_dlg.DataContext as AuditTemplateFileCatalogueViewModel).FileName;
            return dialogResult;
        }
        #endregion
    }
}
