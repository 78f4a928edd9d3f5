/*
 * Holds one page layer whose content is an enhanced metafile in FMeta, plus a scale and an offset
 * that are kept as XML metadata apart from the metafile bytes. LoadContentFromStream reads the
 * metafile, derives Dpi from it when none is set, and rebuilds Bounds from the metafile size when
 * the stored bounds have no width or no height. Reading Bounds returns FBounds shifted by Offset,
 * and GetPageMargins turns those shifted bounds into millimetre margins on a chosen paper size.
 * RenderPage draws the metafile scaled by FScale, converting from the layer's Dpi to the target
 * Dpi, and uses FBounds without the offset.
 */
using System;
using ReportTypesUnit;
using Borland.Delphi;
using Borland.Vcl;

namespace EmfPageLayerUnit
{
  [global::Borland.Delphi.TUnitNameAttribute("EmfPageLayerUnit")]
  public partial class TEmfPageLayer : global::PageLayerUnit.TPageLayer
  {
    /// <summary>
    /// Owned by the layer: created in the constructor and freed in Dispose, so it is never null
    /// between those two calls.
    /// </summary>
    internal TMetafile FMeta;
    /// <summary>
    /// Multiplies the metafile width and height in RenderPage; stored in metadata as integer
    /// thousandths.
    /// </summary>
    internal TScale FScale;
    /// <summary>
    /// Added to FBounds whenever Bounds is read; stored in metadata as whole numbers.
    /// </summary>
    internal TPoint FOffset;
    /// <summary>
    /// A null stream raises a formatted error built from Href and the value 2, and nothing is
    /// loaded.
    /// </summary>
    protected internal override void LoadContentFromStream(TStream InputStream)
    {
      TRect calculatedBounds;
      TScale
        savedScale;
      TPoint
        savedOffset;
      TRect
        leftRect,
        rightRect,
        topRect,
        bottomRect;
      if (InputStream == null)
      {
        Borland.Delphi.__na21253d601aa31a4612b438b
          exceptionClass
          = Borland.Delphi.Units.System.__nd4cd7ea24a2e75b168225417(typeof(global::System.Exception).TypeHandle);
        string
          message
          = Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(global::ReportGeneratorStrings.Units.ReportGeneratorStrings), "ReportGeneratorStrings:LoadLayer_ErrMsg");
        object[] args = new object[2];
        args[0] = Href;
        args[1] = (byte) 2;
        throw global::Borland.Vcl.ExceptionHelper.CreateFmt(exceptionClass, message, args);
      }
      FMeta.LoadFromStream(InputStream);
      // Treats MMWidth as hundredths of a millimetre, so pixels per inch = Width * 2540 / MMWidth;
      // for example 2100 pixels over 21000 gives 254.
      if (Dpi <= 0)
      {
        Dpi = (int) Math.Round(FMeta.Width
                               * 25.4 * 100d / FMeta.MMWidth);
      }
      // Bounds with equal left and right edges, or equal top and bottom edges, counts as empty;
      // the offset shifts both edges alike, so it does not affect the test.
      leftRect = Bounds;
      int
        left
        = leftRect.Left;
      rightRect = Bounds;
      bool recalculate = left == rightRect.Right;
      if (!recalculate)
      {
        topRect = Bounds;
        int
          top
          = topRect.Top;
        bottomRect = Bounds;
        recalculate = top == bottomRect.Bottom;
      }
      if (recalculate)
      {
        // CalculateBounds runs while the default scale and offset are in place, and the layer's
        // own values are put back afterwards.
        savedScale = FScale;
        savedOffset = FOffset;
        FScale = global::ReportTypesUnit.Units.ReportTypesUnit.cDefaultScale;
        FOffset = global::ReportTypesUnit.Units.ReportTypesUnit.cDefaultOffset;
        calculatedBounds = CalculateBounds(OriginalBounds, global::Borland.Vcl.Units.Graphics.clNone);
        Bounds = calculatedBounds;
        FScale = savedScale;
        FOffset = savedOffset;
      }
    }
    /// <summary>
    /// Only the metafile bytes are written here; scale and offset travel through SaveToMetadata.
    /// </summary>
    protected internal override void SaveContentToStream(TStream OutputStream)
    {
      if (OutputStream == null)
      {
        Borland.Delphi.__na21253d601aa31a4612b438b
          exceptionClass
          = Borland.Delphi.Units.System.__nd4cd7ea24a2e75b168225417(typeof(global::System.Exception).TypeHandle);
        string
          message
          = Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(global::ReportGeneratorStrings.Units.ReportGeneratorStrings), "ReportGeneratorStrings:SaveLayer_ErrMsg");
        object[] args = new object[1];
        args[0] = Href;
        throw global::Borland.Vcl.ExceptionHelper.CreateFmt(exceptionClass, message, args);
      }
      FMeta.SaveToStream(OutputStream);
    }

    /// <summary>
    /// Forces the unit class's static initialization to run before this type is first used.
    /// </summary>
    static TEmfPageLayer()
    {
      global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EmfPageLayerUnit.Units.EmfPageLayerUnit).TypeHandle);
    }
    
    
    public TEmfPageLayer()
    {
      FScale = global::ReportTypesUnit.Units.ReportTypesUnit.cDefaultScale;
      FOffset = global::ReportTypesUnit.Units.ReportTypesUnit.cDefaultOffset;
      FMeta = new Borland.Vcl.TMetafile();
      FFileExtension = "emf";
    }
    /// <summary>
    /// The Disposed_ flag turns later calls into no-ops, so FMeta is freed once.
    /// </summary>
    public override void Dispose()
    {
      if (!Disposed_)
      {
        FMeta.Free();
        base.Dispose();
        Disposed_ = true;
      }
    }
    /// <summary>
    /// For example, FBounds (10, 20, 110, 220) with Offset (5, -3) reads as (15, 17, 115, 217); the
    /// setter stores its value unshifted.
    /// </summary>
    public override TRect Bounds { set { base.Bounds = value; } get
    {
      TRect
        result = FBounds;
      TPoint
        offset = Offset;
      global::Borland.Vcl.Units.Windows.OffsetRect(ref result, offset.X, Offset.Y);
      return result;
    } }
    /// <summary>
    /// The metafile's own size at the origin, with neither scale nor offset applied.
    /// </summary>
    [global::System.ComponentModel.Browsable(false)]
    public TRect OriginalBounds
    {
      get
      {
        TRect
          result;
        result.Left = 0;
        result.Top = 0;
        result.Right = FMeta.Width;
        result.Bottom = FMeta.Height;
        return result;
      }
    }
    public override void LoadFromMetadata(IXMLNode RootElement)
    {
      base.LoadFromMetadata(RootElement);
      // Scales are read as thousandths, so an xscale of 1250 becomes 1.25; a missing element falls
      // back to the default scale rounded to three decimals.
      FScale.X = ReportCommonUnit.TXml.ChildIntegerValue(
                   RootElement, 
                   "xscale", 
                   (int) Math.Round(ReportTypesUnit.Units
                     .ReportTypesUnit.cDefaultScale.X * 1000d)) / 1000d;
      FScale.Y = ReportCommonUnit.TXml.ChildIntegerValue(
                   RootElement, 
                   "yscale", 
                   (int) Math.Round(
                     ReportTypesUnit.Units.ReportTypesUnit.cDefaultScale.Y
                     * 1000d)) / 1000d;
      FOffset.X = ReportCommonUnit.TXml.ChildIntegerValue(
                    RootElement, 
                    "xoffset", 
                    ReportTypesUnit.Units.ReportTypesUnit.cDefaultOffset.X);
      FOffset.Y = ReportCommonUnit.TXml.ChildIntegerValue(
                    RootElement, 
                    "yoffset", 
                    ReportTypesUnit.Units.ReportTypesUnit.cDefaultOffset.Y);
    }
    public override IXMLNode SaveToMetadata(IXMLNode ParentElement)
    {
      IXMLNode
        element = base.SaveToMetadata(ParentElement);
      // Scale and offset elements are written only when they differ from the defaults, and both
      // axes go together once either differs; 1.2345 is saved as 1235 and reloads as 1.235.
      if (FScale.X != global::ReportTypesUnit.Units.ReportTypesUnit.cDefaultScale.X || FScale.Y != global::ReportTypesUnit.Units.ReportTypesUnit.cDefaultScale.Y)
      {
        ReportCommonUnit.TXml.AddIntegerChild(element, "xscale", 
                                     (int) Math.Round(FScale.X * 1000d));
        ReportCommonUnit.TXml.AddIntegerChild(element, "yscale", 
                                     (int) Math.Round(FScale.Y * 1000d));
      }
      if (FOffset.X != global::ReportTypesUnit.Units.ReportTypesUnit.cDefaultOffset.X || FOffset.Y != global::ReportTypesUnit.Units.ReportTypesUnit.cDefaultOffset.Y)
      {
        ReportCommonUnit.TXml.AddIntegerChild(element, "xoffset", FOffset.X);
        ReportCommonUnit.TXml.AddIntegerChild(element, "yoffset", FOffset.Y);
      }
      return element;
    }
    /// <summary>
    /// Page width and height come from the PageSize row, swapped for landscape, and the shifted
    /// bounds are converted with 25.4 / Dpi; at Dpi 254, a Left of 100 gives 10 mm, and a Right of
    /// 2000 on a 210 mm page gives 210 - 200 = 10 mm. A Dpi of 0 yields an infinite or NaN value,
    /// which raises OverflowException.
    /// </summary>
    public override TPageMarginsMM GetPageMargins(TPaperSize PageSize, 
      TPrinterOrientation Orientation)
    {
     
      double pageWidth, pageHeight;

      if (Orientation == TPrinterOrientation.poPortrait)
      {
        pageWidth = global::ReportTypesUnit.Units.ReportTypesUnit.cPageSizeMetricsArray[(int) PageSize, 
          0];
        pageHeight = global::ReportTypesUnit.Units.ReportTypesUnit.cPageSizeMetricsArray[(int) PageSize, 
          1];
      }
      else
      {
        pageHeight = global::ReportTypesUnit.Units.ReportTypesUnit.cPageSizeMetricsArray[(int) PageSize, 
          0];
        pageWidth = global::ReportTypesUnit.Units.ReportTypesUnit.cPageSizeMetricsArray[(int) PageSize, 
          1];
      }
      double mmPerInch = 2.54E1;
      TPageMarginsMM
        margins;
      TRect
        leftRect = Bounds;
      double
        left = mmPerInch * leftRect.Left / Dpi;
      if (double.IsInfinity(left) || double.IsNaN(left))
      {
        throw new global::System.OverflowException();
      }
      margins.Left = left;
      TRect
        topRect = Bounds;
      double
        top
        = mmPerInch * topRect.Top / Dpi;
      if (double.IsInfinity(top) || double.IsNaN(top))
      {
        throw new global::System.OverflowException();
      }
      margins.Top = top;
      TRect
        rightRect = Bounds;
      double
        right
        = pageWidth - mmPerInch * rightRect.Right / Dpi;
      if (double.IsInfinity(right) || double.IsNaN(right))
      {
        throw new global::System.OverflowException();
      }
      margins.Right = right;
      TRect
        bottomRect = Bounds;
      double
        bottom
        = pageHeight - mmPerInch * bottomRect.Bottom / Dpi;
      if (double.IsInfinity(bottom) || double.IsNaN(bottom))
      {
        throw new global::System.OverflowException();
      }
      margins.Bottom = bottom;
     
      
      return margins;
    }
    /// <summary>
    /// Takes any values; they affect RenderPage and metadata but not Bounds.
    /// </summary>
    public void SetScale(double X, double Y)
    {
      FScale.X = X;
      FScale.Y = Y;
    }
    public void SetOffset(int X, int Y)
    {
      FOffset.X = X;
      FOffset.Y = Y;
    }

    /// <summary>
    /// The Dpi parameter hides the property, which this.Dpi reads; the target rectangle starts at
    /// minus the bounds origin so the bounds corner lands at the canvas origin. For example,
    /// FBounds.Left 50, layer Dpi 100 and target 200 give Left -100, and with Scale.X 1 and Width
    /// 1000, Right = (1000 - 50) * 2 = 1900.
    /// </summary>
    public override void RenderPage(TCanvas Canvas, int Dpi)
    {
      TRect pageRect;
      pageRect.Left = (int) Math.Round((-FBounds.Left * Dpi) / (double) this.Dpi);
      pageRect.Top = (int) Math.Round((-FBounds.Top * Dpi) / (double) this.Dpi);
      pageRect.Right = (int) Math.Round((FScale.X * FMeta.Width 
                                         - FBounds.Left) * Dpi / this.Dpi);
      pageRect.Bottom = (int) Math.Round((FScale.Y * FMeta.Height 
                                          - FBounds.Top) * Dpi / this.Dpi);
      global::Borland.Vcl.Units.Windows.PlayEnhMetaFile(Canvas.Handle, FMeta.Handle, ref pageRect);
    }

    [global::System.ComponentModel.Browsable(false)]
    public TScale Scale
    {
      get{
        return FScale;
      }
    }

    [global::System.ComponentModel.Browsable(false)]
    public TPoint Offset
    {
      get{
        return FOffset;
      }
    }
  }
}
