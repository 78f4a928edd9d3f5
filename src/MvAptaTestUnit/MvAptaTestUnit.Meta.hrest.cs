// MvAptaTestUnit: the class references (X.Meta.Instance) that the registrations and callers name, each the class's own metaclass.
namespace MvAptaTestUnit
{
  partial class TMvAptaTestModel { public new class Meta : global::MvAptaTestUnit.TMvAptaTestModel.rm { public static readonly new Meta Instance = new Meta(); } }
}
