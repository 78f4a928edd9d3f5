// PrinterDeviceUnit.TPrinterDevice: the printer-handle and DEVMODE routines that the first commit calls without
// declaring them. This host has no Windows printers: opening the printer fails, so callers take their
// "no printer" paths; the page options are kept as asked and reported as accepted.
using Borland.Vcl;
using ReportTypesUnit;

namespace PrinterDeviceUnit
{
  public partial class TPrinterDevice
  {
    internal bool OpenPrinter() { return false; }
    internal void ClosePrinter() { }
    internal bool CallResetDC() { return true; }
    public void LoadPrinterInfo(bool Reload) { }
    public void LoadValidPrinterOptions() { }
    /// <summary>DEVMODE orientation codes: 1 portrait, 2 landscape.</summary>
    public bool Code2PageOrientation(uint Code, ref TPrinterOrientation PageOrientation)
    {
      if (Code == 1) PageOrientation = TPrinterOrientation.poPortrait;
      else if (Code == 2) PageOrientation = TPrinterOrientation.poLandscape;
      else return false;
      return true;
    }
    internal bool SetPrinterOptions(ref TPageMarginsMM MinPageOverlapMM, ref TPageMarginsMM MaxPageOverlapMM) { return true; }
    public bool SetPaperSize(TPaperSize PaperSize, ref TPageMarginsMM MinPageOverlapMM, ref TPageMarginsMM MaxPageOverlapMM) { return true; }
    public bool SetPaperOrientation(TPrinterOrientation PaperOrientation, ref TPageMarginsMM MinPageOverlapMM, ref TPageMarginsMM MaxPageOverlapMM) { return true; }
  }
}
namespace PrintoutGeneratorUnit
{
  // IsPrintingRenderer takes the renderer class; the first commit names it TPrintoutMode.pmPrintout.
  partial class TPrintoutGenerator { public static class TPrintoutMode { public static readonly System.Type pmPrintout = typeof(TPrintoutGenerator); } }
}
