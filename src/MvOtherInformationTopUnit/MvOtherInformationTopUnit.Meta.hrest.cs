// MvOtherInformationTopUnit: the class references (X.Meta.Instance) that the registrations and callers name, each the class's own metaclass.
namespace MvOtherInformationTopUnit
{
  partial class TMvOtherInformationTopModel { public new class Meta : global::MvOtherInformationTopUnit.TMvOtherInformationTopModel.sa { public static readonly new Meta Instance = new Meta(); } }
}
