/*
 * Declares cell-drawing and column-index holders, the column choices of an account group frame,
 * and a change callback that passes the frame as Sender.
 */
using System.Runtime.InteropServices;
using Borland.Vcl;
using AccountGroupFrameUnit;
using Borland.Vcl.Types;
using Borland.Vcl.Units;
using Borland.Delphi;
using Borland.Delphi.Units;

namespace AccountGroupFrameUnit
{
    [StructLayout(LayoutKind.Auto)]
    internal struct DrawCellLocals
    {
        public TCanvas C;
        public Borland.Vcl.TRect Rect;
        public string ColText;
    }

    [StructLayout(LayoutKind.Auto)]
    internal struct ColumnLocals
    {
        public int ACol;
    }

    [Borland.Delphi.TUnitNameAttribute("AccountGroupFrameUnit")]
    public enum TAccountGroupColumns : byte
    {
        /// <summary>
        /// Members take 0, 1 and 2 in order; Details and agcPeriodData reuse 0 and 1, so a switch
        /// cannot list an alias beside its original.
        /// </summary>
        agcFinancialYearDebitCredit,
        agcPeriodChange,
        agcPeriodClosing,
        Details = agcFinancialYearDebitCredit, // the sort's name for the debit/credit/closing columns
        agcPeriodData = agcPeriodChange // 001's accounts-balances frame's name for the per-period figures
    }

    [Borland.Delphi.TUnitNameAttribute("AccountGroupFrameUnit")]
    public delegate void TAccountGroupChange(TAccountGroupFrame Sender);
}
