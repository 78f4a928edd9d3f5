namespace SieFileSelectionFormUnit
{
    using Borland.Delphi;
    using Borland.Delphi.Classes;
    using Borland.Delphi.System;
    using Borland.Delphi.System.Variant;
    using Borland.Vcl;
    using SieFileSelectionFormUnit;


    [Borland.Delphi.TUnitName("SieFileSelectionFormUnit")]
    public partial class TSieFileSelectionForm : Borland.Vcl.TForm
    {
    }
}
