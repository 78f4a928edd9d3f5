// AccountsManagerInterfaceUnit: the unit class that 020's unit initialisers name (typeof, __NamespaceInitializer__) and the
// first commit does not declare; the unit holds only interfaces and types.
namespace AccountsManagerInterfaceUnit.Units
{
  public static class AccountsManagerInterfaceUnit { public static void __NamespaceInitializer__() { } }
}
