// MvOtherInformationTopUnit: the metaclass singletons that the class constructors set and callers read (the fields were not declared).
namespace MvOtherInformationTopUnit
{
  partial class TMvOtherInformationTopModel { partial class MetaClass { public static MetaClass byy; } }
}
