// MvAuditStepModelsUnit: the class references (X.Meta.Instance) that the registrations and callers name, each the class's own metaclass.
namespace MvAuditStepModelsUnit
{
}
