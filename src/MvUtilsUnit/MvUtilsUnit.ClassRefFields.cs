// MvUtilsUnit: the metaclass singletons that the class constructors set and callers read (the fields were not declared).
namespace MvUtilsUnit
{
  partial class TMvUtil { partial class gi { public static gi bno = new gi(); } }
}
