// MvOtherInformationTopFrameUnit: the metaclass singletons that the class constructors set and callers read (the fields were not declared).
namespace MvOtherInformationTopFrameUnit
{
  partial class TMvOtherInformationTopFrame { partial class MetaClass { public static MetaClass byz; } }
}
