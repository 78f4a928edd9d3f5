/*
 * Wraps a single TAccountsDatabase field in an internal struct with Auto layout, so the runtime
 * picks its memory layout.
 */
using System.Data.OleDb;
using System.Runtime.InteropServices;
using Borland.Vcl;

using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Delphi.Data;


namespace AMPeriodUnit
{
    [StructLayout(LayoutKind.Auto)]
    internal struct TPeriodDatabaseHolder 
    {
        public AccountsDbUnit.TAccountsDatabase DB;
    }
}
