namespace SieFileSelectionUnit
{
    using System;
    using Borland.Delphi;
    using Borland.Delphi.Classes;
    using Borland.Delphi.System;
    using Borland.Delphi.System.Variant;
    using SieFileSelectionUnit;


    [Borland.Delphi.TUnitName("SieFileSelectionUnit")]
    public partial class TSieFileSelection : IDisposable
    {
    }
}
