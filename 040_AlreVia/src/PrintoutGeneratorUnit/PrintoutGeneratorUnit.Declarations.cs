using System;
using Borland.Delphi;
using ReportTypesUnit;

namespace PrintoutGeneratorUnit
{
    public partial class TPrintoutGenerator : IPageRenderer, IDisposable
    {
    }

    /// <summary>
    /// Visible only inside this assembly.
    /// </summary>
    partial class TReportData
    {
    }
}
