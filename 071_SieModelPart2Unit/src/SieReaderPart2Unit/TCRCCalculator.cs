namespace SieReaderPart2Unit
{
    using Borland.Delphi;
    using Borland.Delphi.Classes;
    using Borland.Delphi.System;
    using Borland.Delphi.System.Variant;
    using SieFileInformationUnit;
    using SieReaderPart2Unit;


    [Borland.Delphi.TUnitName("SieReaderPart2Unit")]
    public partial class TCRCCalculator
    {
    }
}
