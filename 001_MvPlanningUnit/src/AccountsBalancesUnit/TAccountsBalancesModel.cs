/*
 * Model for the trial balance view. It adds nothing to TMEPModel beyond passing the model manager
 * to the base constructor and forcing its unit's class initialization.
 */
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Classes;
using Borland.Delphi.SysUtils;
using Borland.Vcl;
using DataModelTypes;
using CYVEVIAModelUnit;

namespace AccountsBalancesUnit
{
    #region TAccountsBalancesModel
    /// <summary>
    /// Modell för Saldobalansvyn
    /// </summary>
    [TUnitName("AccountsBalancesUnit")]
    public class TAccountsBalancesModel : TMEPModel
    {
        public TAccountsBalancesModel(IMEPModelManager ModelManager) : base(ModelManager)
        {
        }

        /// <summary>
        /// Makes sure the static constructor of Units.AccountsBalancesUnit has run before this
        /// class is first used.
        /// </summary>
        static TAccountsBalancesModel() => RuntimeHelpers.RunClassConstructor(typeof(Units.AccountsBalancesUnit).TypeHandle);
    }
    #endregion
}
