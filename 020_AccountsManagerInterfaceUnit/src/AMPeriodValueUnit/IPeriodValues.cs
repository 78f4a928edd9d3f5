/*
 * Contract for a counted collection of IPeriodValue items read by position and grown through Add,
 * which stores each Currency amount with its own Defined flag that DefinedValuesExists checks.
 */
using System;
using System.Runtime.InteropServices;

using Borland.Vcl;

using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Delphi.Data;



namespace AMPeriodValueUnit
{
    [Borland.Delphi.TUnitName("AMPeriodValueUnit")]
    [Guid("4BE0DB30-BF81-4DAD-84F7-B281170FD695")]
    public partial interface IPeriodValues
    {
        [System.ComponentModel.Browsable(false)]
        int Count { get; }
        [System.Runtime.CompilerServices.IndexerName("Items")]
        [System.ComponentModel.Browsable(false)]
        IPeriodValue this[int I] { get; }
        void Add(Borland.Delphi.Currency Value, bool Defined);
        bool DefinedValuesExists();
    }
}
