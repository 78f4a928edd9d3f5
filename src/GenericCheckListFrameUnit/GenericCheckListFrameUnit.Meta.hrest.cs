// GenericCheckListFrameUnit: the class references (X.Meta.Instance) that the registrations and callers name, each the class's own metaclass.
namespace GenericCheckListFrameUnit
{
  partial class TGenericCheckListFrame { public new class Meta : global::GenericCheckListFrameUnit.TGenericCheckListFrame.MetaClass { public static readonly new Meta Instance = new Meta(); } }
}
