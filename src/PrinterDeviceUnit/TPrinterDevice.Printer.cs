// PrinterDeviceUnit.TPrinterDevice: the printer-handle and device-context routines that the first commit calls without
// declaring them: the chosen printer is opened (winspool) with its device context (gdi32), and its page facts (resolution,
// paper, printable area and margins) are read from the device context. The page options are kept as asked and reported
// as accepted (no DEVMODE is written).
using Borland.Vcl;
using Borland.Vcl.Units;
using ReportTypesUnit;

namespace PrinterDeviceUnit
{
  public partial class TPrinterDevice
  {
    internal bool OpenPrinter()
    {
      ClosePrinter();
      TPrinterDeviceData Data = null;
      if (!GetPrinter(ref Data) || !WinSpool.OpenPrinter(Data.Device, out FPrinterHandle, System.IntPtr.Zero))
        return false;
      FDC = Windows.CreateDC(Data.Driver, Data.Device, System.IntPtr.Zero, System.IntPtr.Zero);
      LoadPrinterInfo(true);
      return FDC != System.IntPtr.Zero;
    }
    internal void ClosePrinter()
    {
      if (FDC != System.IntPtr.Zero) Windows.DeleteDC(FDC);
      if (FPrinterHandle != System.IntPtr.Zero) WinSpool.ClosePrinter(FPrinterHandle);
      FDC = System.IntPtr.Zero;
      FPrinterHandle = System.IntPtr.Zero;
    }
    internal bool CallResetDC() { return true; }
    /// <summary>The page facts of the open printer's device context (GetDeviceCaps); none without a printer.</summary>
    public void LoadPrinterInfo(bool Reload)
    {
      ResetPrinterInfo();
      if (FDC == System.IntPtr.Zero || FPrinting) return;
      FResolution = new TPoint(Windows.GetDeviceCaps(FDC, 88), Windows.GetDeviceCaps(FDC, 90)); // LOGPIXELSX/Y
      if (FResolution.X <= 0 || FResolution.Y <= 0) return;
      FPrinterPaperSizePixels = new TPoint(Windows.GetDeviceCaps(FDC, 110), Windows.GetDeviceCaps(FDC, 111)); // PHYSICALWIDTH/HEIGHT
      FPrinterWritableAreaPixels = new TPoint(Windows.GetDeviceCaps(FDC, 8), Windows.GetDeviceCaps(FDC, 10)); // HORZRES/VERTRES
      FPrinterMarginsPixels.Left = Windows.GetDeviceCaps(FDC, 112); // PHYSICALOFFSETX/Y
      FPrinterMarginsPixels.Top = Windows.GetDeviceCaps(FDC, 113);
      FPrinterMarginsPixels.Right = FPrinterPaperSizePixels.X - FPrinterWritableAreaPixels.X - FPrinterMarginsPixels.Left;
      FPrinterMarginsPixels.Bottom = FPrinterPaperSizePixels.Y - FPrinterWritableAreaPixels.Y - FPrinterMarginsPixels.Top;
      FPrinterPaperSizeMM.X = FPrinterPaperSizePixels.X * 25.4 / FResolution.X;
      FPrinterPaperSizeMM.Y = FPrinterPaperSizePixels.Y * 25.4 / FResolution.Y;
      FPrinterMarginsMM.Left = FPrinterMarginsPixels.Left * 25.4 / FResolution.X;
      FPrinterMarginsMM.Top = FPrinterMarginsPixels.Top * 25.4 / FResolution.Y;
      FPrinterMarginsMM.Right = FPrinterMarginsPixels.Right * 25.4 / FResolution.X;
      FPrinterMarginsMM.Bottom = FPrinterMarginsPixels.Bottom * 25.4 / FResolution.Y;
      LoadPrinterMarginsMM();
    }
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
