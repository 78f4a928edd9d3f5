// ColorStyleUnit: the class references (X.Meta.Instance) that the registrations and callers name, each the class's own metaclass.
namespace ColorStyleUnit
{
  partial class TColorStyle { public new class Meta : global::ColorStyleUnit.TColorStyle.hg { public static readonly new Meta Instance = new Meta(); } }
}
