namespace SieModelPart2Unit
{
    using Borland.Delphi;
    using Borland.Delphi.Classes;
    using Borland.Delphi.System;
    using Borland.Delphi.System.Variant;
    using Borland.Vcl;
    using SieModelSortedListUnit;
    using SieModelPart2Unit;


    [Borland.Delphi.TUnitName("SieModelPart2Unit")]
    public partial class TFinancialYearCollection : TSieModelSortedList
    {
    }


    [Borland.Delphi.TUnitName("SieModelPart2Unit")]
    public partial class TLedgerEntryObjectAssociationCollection : TSieModelSortedList
    {
    }


    [Borland.Delphi.TUnitName("SieModelPart2Unit")]
    public partial class TBalanceObjectAssociationCollection : TSieModelSortedList
    {
    }


    [Borland.Delphi.TUnitName("SieModelPart2Unit")]
    public partial class TObjectOpeningBalanceObjectAssociationCollection : TSieModelSortedList
    {
    }


    [Borland.Delphi.TUnitName("SieModelPart2Unit")]
    public partial class TObjectClosingBalanceObjectAssociationCollection : TSieModelSortedList
    {
    }
}
