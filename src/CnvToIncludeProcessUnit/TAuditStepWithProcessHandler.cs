// CnvToIncludeProcessUnit (001): the class reference's instance field (set by its class constructor) and AddProcessStructure
// in the class-method form (Self first) that the audit step handler calls.
namespace CnvToIncludeProcessUnit
{
  partial class TAuditStepWithProcessHandler
  {
    public static void AddProcessStructure(ot Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit) => AddProcessStructure(AppStorageUnit);
  }
}
