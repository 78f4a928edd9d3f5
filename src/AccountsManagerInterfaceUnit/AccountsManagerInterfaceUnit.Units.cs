// The unit class of 020's AccountsManagerInterfaceUnit (interfaces and enums only: nothing to initialise) that the
// units using it (069) run at start-up.
namespace AccountsManagerInterfaceUnit.Units
{
    public static class AccountsManagerInterfaceUnit { static AccountsManagerInterfaceUnit() { } }
}
