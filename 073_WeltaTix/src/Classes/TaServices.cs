/*
 * Implements ITaServices by passing the storage unit to the SelectDeletedAptaTestQueriesDlg
 * dialog's static Execute and returning its result and out list unchanged.
 */
using System.Collections.Generic;

namespace WeltaTix.Classes
{
    public class TaServices : ServiceProviderUnit.ITaServices
    {
        public bool SelectDeletedAptaTestQueriesDlg(BaseAppStorageUnit.TBaseAppStorageUnit appStorageUnit, out List<AptaTestTypesUnit.TAptaTestQuery> result)
            => WeltaTix.Dialogs.SelectDeletedAptaTestQueriesDlg.SelectDeletedAptaTestQueriesDlg.Execute(appStorageUnit, out result);
    }
}
