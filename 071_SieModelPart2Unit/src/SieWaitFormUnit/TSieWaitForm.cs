namespace SieWaitFormUnit
{
    using Borland.Delphi;
    using Borland.Delphi.Classes;
    using Borland.Delphi.System;
    using Borland.Delphi.System.Variant;
    using Borland.Vcl;
    using SieWaitFormUnit;


    [Borland.Delphi.TUnitName("SieWaitFormUnit")]
    public partial class TSieWaitForm : Borland.Vcl.TForm
    {
    }
}
