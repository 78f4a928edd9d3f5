// MvFundamentalDataUnit: the class references (X.Meta.Instance) that the registrations and callers name, each the class's own metaclass.
namespace MvFundamentalDataUnit
{
  partial class TMvFundamentalDataModel { public new class Meta : global::MvFundamentalDataUnit.TMvFundamentalDataModel.ga { public static readonly new Meta Instance = new Meta(); } }
}
