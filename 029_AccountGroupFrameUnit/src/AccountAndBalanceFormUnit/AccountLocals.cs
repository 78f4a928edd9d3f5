/*
 * An auto-laid-out struct whose only field holds an account reference, IA.
 */
using System.Runtime.InteropServices;
using AccountAndBalanceFormUnit;
using AccountsManagerInterfaceUnit;

namespace AccountAndBalanceFormUnit
{

    [StructLayout(LayoutKind.Auto)]
    internal struct AccountLocals
    {
        public IAccount IA;
    }
}
