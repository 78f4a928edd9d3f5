/*
 * Shows the deleted-query picker modally and returns, through result, the query of every listed
 * question the user ticked.
 */
using AptaTestTypesUnit;
using BaseAppStorageUnit;
using System.Collections.Generic;

namespace WeltaTix.Dialogs.SelectDeletedAptaTestQueriesDlg
{
    public static class SelectDeletedAptaTestQueriesDlg
    {
        public static bool Execute(TBaseAppStorageUnit appStorageUnit, out List<TAptaTestQuery> result)
        {
            result = new List<TAptaTestQuery>();
            SelectDeletedAptaTestQueriesView dlgView = new SelectDeletedAptaTestQueriesView();
            dlgView.DataContext = new SelectDeletedAptaTestQueriesViewModel(appStorageUnit);
            // True is returned only on OK with at least one ticked question; confirming with
            // nothing ticked gives false. The result list is non-null even then.
            if (dlgView.ShowDialog().Value)
            {
                foreach (var testQuestion in (dlgView.DataContext as SelectDeletedAptaTestQueriesViewModel).RemovedTestQuestions)
                {
                    if (testQuestion.IsSelected)
                    {
                        result.Add(testQuestion.Query);
                    }
                }
                return result.Count > 0;
            }
            else
            {
                return false;
            }
        }
    }
}
