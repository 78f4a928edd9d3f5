// RegisterNeededDelphiClassesUnit (001): the shared class reference that the metaclass' class constructor assigns.
namespace RegisterNeededDelphiClassesUnit
{
  partial class TRegisterNeededDelphiClasses { partial class wc { public static wc cda; } }
}
