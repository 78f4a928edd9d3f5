namespace SieLastFinancialYearDatesFormUnit
{
    using Borland.Delphi;
    using Borland.Delphi.Classes;
    using Borland.Delphi.System;
    using Borland.Delphi.System.Variant;
    using Borland.Vcl;
    using SieLastFinancialYearDatesFormUnit;


    [Borland.Delphi.TUnitName("SieLastFinancialYearDatesFormUnit")]
    public partial class TSieLastFinancialYearDatesForm : Borland.Vcl.TForm
    {
    }
}
