// MvOtherInformationTopFrameUnit: the class references (X.Meta.Instance) that the registrations and callers name, each the class's own metaclass.
namespace MvOtherInformationTopFrameUnit
{
  partial class TMvOtherInformationTopFrame { public new class Meta : global::MvOtherInformationTopFrameUnit.TMvOtherInformationTopFrame.MetaClass { public static readonly new Meta Instance = new Meta(); } }
}
