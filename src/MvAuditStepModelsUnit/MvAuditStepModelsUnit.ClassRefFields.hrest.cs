// MvAuditStepModelsUnit: the metaclass singletons that the class constructors set and callers read (the fields were not declared).
namespace MvAuditStepModelsUnit
{
  partial class TStepMd { partial class fp { public static fp bmv = new fp(); } }
  partial class TWhen { partial class fo { public static fo bmu = new fo(); } }
}
