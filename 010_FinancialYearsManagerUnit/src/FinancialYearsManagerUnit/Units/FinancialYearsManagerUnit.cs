/*
 * Registers the financial-years manager type with the model manager factory, together with its
 * creator, and registers the "FinancialYears" storage entry. Finalization removes both
 * registrations again.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using System.Runtime.CompilerServices;
using System.Runtime;
using System.Security;
using System.Security.Permissions;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace FinancialYearsManagerUnit.Units
{
  public sealed class FinancialYearsManagerUnit
  {
    /// <summary>
    /// The static constructor runs Initialization once and queues Finalization with the shutdown
    /// handlers, so the registrations last until the application shuts down.
    /// </summary>
    static FinancialYearsManagerUnit() { Initialization(); Borland.Delphi.Units.System.AddFinalizeHandler(Finalization); }
    #region Methods
    public static void Finalization()
    {
      // Uses the same key that Initialization registers.
      StorageEntryFactoryUnit.TStorageEntryFactory.UnregisterEntry("FinancialYears");
      NorteTo.TMEPModelManagerFactory.UnregisterModelManager(TFinancialYearsManager.MetaClass.Instance);
    }//Finalization

    public static void Initialization()
    {
      NorteTo.TMEPModelManagerFactory.RegisterModelManager(new TFinancialYearsManager.MetaClass(), new TFinancialYearsManagerCreator());
      StorageEntryFactoryUnit.TStorageEntryFactory.RegisterEntry("FinancialYears", new TFinancialYearReadEntry.MetaClass());
    }//Initialization
    #endregion
  }
}
