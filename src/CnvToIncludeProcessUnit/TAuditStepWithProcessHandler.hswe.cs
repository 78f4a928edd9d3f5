// CnvToIncludeProcessUnit (001): AddProcessStructure in the class-method form (Self first) that the audit step handler calls.
namespace CnvToIncludeProcessUnit
{
  partial class TAuditStepWithProcessHandler
  {
    public static void AddProcessStructure(ot Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit) => AddProcessStructure(AppStorageUnit);
  }
}
