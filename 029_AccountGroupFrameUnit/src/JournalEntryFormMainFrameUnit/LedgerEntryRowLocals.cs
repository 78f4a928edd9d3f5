/*
 * Pairs a ledger entries grid model with a row index so one grid row can be passed around as a
 * single value.
 */
using System.Runtime.InteropServices;
using JournalEntryFormMainFrameUnit;
using AccountsManagerInterfaceUnit;
using Borland.Vcl;
using MvModelUnit;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Controls;
using Borland.Vcl.Dialogs;
using Borland.Vcl.StdCtrls;
using Borland.Vcl.TypesUnit;

namespace JournalEntryFormMainFrameUnit
{
    [StructLayout(LayoutKind.Auto)]
    internal struct LedgerEntryRowLocals
    {
        public MvModelUnit.TGridMd LedgerEntries;
        public int Row;
    }
}
