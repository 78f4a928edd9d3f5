namespace SieFileInformationUnit
{
    using Borland.Delphi;
    using Borland.Delphi.Classes;
    using Borland.Delphi.System;
    using Borland.Delphi.System.Variant;
    using SieFileInformationUnit;


    [Borland.Delphi.TUnitName("SieFileInformationUnit")]
    public partial class TSieFileInformationResult
    {
    }
}
