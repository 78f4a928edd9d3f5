// MvCompanyDescriptionViewUnit: the class references (X.Meta.Instance) that the registrations and callers name, each the class's own metaclass.
namespace MvCompanyDescriptionViewUnit
{
  partial class TMvCompanyDescriptionFrame { public new class Meta : global::MvCompanyDescriptionViewUnit.TMvCompanyDescriptionFrame.iu { public static readonly new Meta Instance = new Meta(); } }
}
