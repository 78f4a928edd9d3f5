// MvOtherInformationTopFrameUnit (001): the class references (metaclasses) that the conversion and class-registration units name and the
// first commit does not declare: the shared instances their class constructors assign, and Meta/MetaT* names for them.
namespace MvOtherInformationTopFrameUnit
{
  partial class TMvOtherInformationTopFrame { public static new class Meta { public static TMvOtherInformationTopFrame.MetaClass Instance => TMvOtherInformationTopFrame.MetaClass.byz; } partial class MetaClass { public static MetaClass byz; } }
}
