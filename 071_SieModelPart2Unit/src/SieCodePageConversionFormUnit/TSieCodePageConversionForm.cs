namespace SieCodePageConversionFormUnit
{
    using Borland.Delphi;
    using Borland.Delphi.Classes;
    using Borland.Delphi.System;
    using Borland.Delphi.System.Variant;
    using Borland.Vcl;
    using SieCodePageConversionFormUnit;


    [Borland.Delphi.TUnitName("SieCodePageConversionFormUnit")]
    public partial class TSieCodePageConversionForm : Borland.Vcl.TForm
    {
    }
}
