// MvAuditStepModelsUnit (001): TAuditStepHandler's class methods in the forms other units call them: without the Self
// marker, and with the class reference named ModuleClass.Instance (the marker hk.boq either way).
using BaseAppStorageUnit;

namespace MvAuditStepModelsUnit
{
  partial class TAuditStepHandler
  {
    public static class ModuleClass { public static hk Instance => hk.boq; }
    public static bool ExistInList(string Ref, string CommaList) => ExistInList(hk.boq, Ref, CommaList);
    public static bool SelectionQueriesExists(TBaseAppStorageUnit AppStorageUnit) => SelectionQueriesExists(hk.boq, AppStorageUnit);
    public static void RemoveAllSelectionQueries(TBaseAppStorageUnit AppStorageUnit) => RemoveAllSelectionQueries(hk.boq, AppStorageUnit);
  }
}
