// MvAuditStepModelsUnit: the metaclass singletons that the class constructors set and callers read (the fields were not declared).
namespace MvAuditStepModelsUnit
{
}
