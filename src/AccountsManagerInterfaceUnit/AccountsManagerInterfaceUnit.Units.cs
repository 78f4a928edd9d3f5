// The unit class of 020's AccountsManagerInterfaceUnit (interfaces and enums only: nothing to initialise) that the
// units using it (069) run at start-up.
namespace AccountsManagerInterfaceUnit.Units
{
    public static class AccountsManagerInterfaceUnit { static AccountsManagerInterfaceUnit() { } }
// AccountsManagerInterfaceUnit: the unit class that 020's unit initialisers name (typeof, __NamespaceInitializer__) and the
// first commit does not declare; the unit holds only interfaces and types.
namespace AccountsManagerInterfaceUnit.Units
{
  public static class AccountsManagerInterfaceUnit { public static void __NamespaceInitializer__() { } }
}
