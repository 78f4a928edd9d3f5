using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Classes;
using Borland.Delphi.SysUtils;
using DataModelTypes;
using CYVEVIAModelUnit;

namespace MvEmptyDocUnit
{
    #region TEmptyModel
    /// <summary>
    /// Tom modell som kan användas av andra produkter som basmodell för vyramverket.
    /// </summary>
    [TUnitName("MvEmptyDocUnit")]
    public partial class TEmptyModel : TMEPModel
    {
        /// <summary>
        /// Runs the unit's class constructor so unit-level initialisation is done before the model
        /// is used.
        /// </summary>
        static TEmptyModel() => RuntimeHelpers.RunClassConstructor(typeof(Units.MvEmptyDocUnit).TypeHandle);
        public TEmptyModel(IMEPModelManager aModelManager) : base(aModelManager) { }
    }
    #endregion
}
