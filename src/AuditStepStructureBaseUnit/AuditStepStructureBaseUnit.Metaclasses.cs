// AuditStepStructureBaseUnit (001): AddAuditStepStructure in the class-method form (Self first) that the audit step handler calls.
namespace AuditStepStructureBaseUnit
{
  partial class TAuditStepStructureHandler
  {
    public static void AddAuditStepStructure(ou Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit) => AddAuditStepStructure(AppStorageUnit);
  }
}
