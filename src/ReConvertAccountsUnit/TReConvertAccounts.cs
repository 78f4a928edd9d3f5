// ReConvertAccountsUnit (001): the shared class reference that the metaclass' class constructor assigns.
namespace ReConvertAccountsUnit
{
  partial class TReConvertAccounts { partial class pv { public static pv bwt; } }
}
