/*
 * Shows the SIE import control window over the given errors and reports whether the user accepted
 * it.
 */
using System.Collections.Generic;
using System.Windows;
using Cyvevia;

namespace WeltaTix.Modules.Imports.Sie
{
    public class SieImportControlDlg
    {
        public static bool ShowDlg(List<ISieImportControlServiceUnit.TSieImportError> errorList, BaseAppStorageUnit.TBaseAppStorageUnit appStorageUnit, string fileName, bool cancelWhenError, ISieImportControlServiceUnit.TSieImportControlTabIndex startTab)
        {
            Window dlg = new SieImportControlView();
            dlg.DataContext = new SieImportControlViewModel(appStorageUnit, errorList, fileName, cancelWhenError, startTab);
            bool? dlgResult = dlg.ShowDialog();
            // ShowDialog gives a nullable result, and only an explicit true counts, so a null or
            // false result returns false.
            return true == dlgResult;
        }
    }
}
