namespace SieImportDlgUnit
{
    using System;
    using Borland.Delphi;
    using Borland.Delphi.Classes;
    using Borland.Delphi.System;
    using Borland.Delphi.System.Variant;
    using Borland.Vcl;
    using SieImportDlgUnit;
    using SieModelUnit;


    [Borland.Delphi.TUnitName("SieImportDlgUnit")]
    public partial class TFileInfo
    {
    }


    [Borland.Delphi.TUnitName("SieImportDlgUnit")]
    public partial class TSieImportOptions : IDisposable
    {
    }


    [Borland.Delphi.TUnitName("SieImportDlgUnit")]
    public partial class TSieImportForm : Borland.Vcl.TForm
    {
    }
}
