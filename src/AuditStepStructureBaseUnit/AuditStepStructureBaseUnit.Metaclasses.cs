// AuditStepStructureBaseUnit (001): the class reference's instance field (set by its class constructor) and AddAuditStepStructure
// in the class-method form (Self first) that the audit step handler calls.
namespace AuditStepStructureBaseUnit
{
  partial class TAuditStepStructureHandler
  {
    partial class ou { public static ou bvs; }
    public static void AddAuditStepStructure(ou Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit) => AddAuditStepStructure(AppStorageUnit);
  }
}
