// MvAccountReferenceModelUnit: the class references (X.Meta.Instance) that the registrations and callers name, each the class's own metaclass.
namespace MvAccountReferenceModelUnit
{
  partial class TMvAccountReferenceModel { public new class Meta : global::MvAccountReferenceModelUnit.TMvAccountReferenceModel.hy { public static readonly new Meta Instance = new Meta(); } }
}
