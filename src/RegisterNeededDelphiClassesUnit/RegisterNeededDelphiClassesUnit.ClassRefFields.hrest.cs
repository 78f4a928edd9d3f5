// RegisterNeededDelphiClassesUnit: the metaclass singletons that the class constructors set and callers read (the fields were not declared).
namespace RegisterNeededDelphiClassesUnit
{
  partial class TRegisterNeededDelphiClasses { partial class wc { public static wc cda; } }
}
