using System;
using Borland.Vcl;
using Borland.Delphi;
using ExternalDocumentInterfaceUnit;

namespace ExcelHandlerUnit
{
    public partial class TExcelHandler : ISpecialExtensionHandler, IDisposable
    {
    }
}
