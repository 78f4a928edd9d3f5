/*
 * Internal structs that each pair two references, such as a database with a query, so the two can
 * be carried as one value.
 */
namespace AMAccountUnit
{
    using System;
    using System.Runtime.InteropServices;
    using AccountsManagerInterfaceUnit;
    using AccountsDbUnit;

    /// <summary>
    /// Auto layout lets the runtime order the fields, so these structs cannot be marshalled to
    /// unmanaged code.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    internal struct AccountQueryFrame
    {
        public TAccountsDatabase DB;
        public TAccountQuery QueryObject;
    }

    [StructLayout(LayoutKind.Auto)]
    internal struct BinarySearchFrame
    {
        public Object SearchKey;
        public Object CurrentItem;
    }

    [StructLayout(LayoutKind.Auto)]
    internal struct NewAccountWithDetailsFrame
    {
        public IAccount Account;
        public TAccountsDatabase DB;
    }
}
