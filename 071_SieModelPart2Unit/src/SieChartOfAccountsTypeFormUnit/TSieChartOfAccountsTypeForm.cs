namespace SieChartOfAccountsTypeFormUnit
{
    using Borland.Delphi;
    using Borland.Delphi.Classes;
    using Borland.Delphi.System;
    using Borland.Delphi.System.Variant;
    using Borland.Vcl;
    using SieChartOfAccountsTypeFormUnit;


    [Borland.Delphi.TUnitName("SieChartOfAccountsTypeFormUnit")]
    public partial class TSieChartOfAccountsTypeForm : Borland.Vcl.TForm
    {
    }
}
