/*
 * Provides a page layer that holds a bitmap and draws it into its bounds, and a factory that
 * creates, loads and saves such layers. Loading goes through the factory's LoadLayer: the
 * element's type text must equal the layer class name, and then the layer reads its metadata, gets
 * its form id and reads its bitmap content, in that order. Saving writes the metadata before the
 * content. While the layer is in memory it keeps the originalsize setting in its own field, and
 * puts it into Properties only while a save runs.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using Borland.Delphi;
using Borland.Vcl;
using PageLayerFactoryInterface;
using PageLayerUnit;
using FileArchiveInterface;


// Generated from Delphi unit 'BmpPageLayerUnit'

namespace BmpPageLayerUnit
{
  #region Types

  /// <summary>
  /// Delphi type name: <see cref="TBmpPageLayer"/>
  /// </summary>
  [TUnitName(@"BmpPageLayerUnit")]
  public partial class TBmpPageLayer : TPageLayer
  {
    internal TImage FImage;
    /// <summary>
    /// When true, RenderPage copies pixels without scaling; when false, the bitmap is stretched to
    /// fill Bounds.
    /// </summary>
    internal bool FOriginalSize;
    public TBmpPageLayer() : base()
    {
      FFileExtension = @"bmp";
      // The image is created with no owner, so Dispose frees it itself.
      FImage = new TImage(null);
    }
    
    public override void Dispose()
    {
      if (!Disposed_) {
        if (FImage != null) FImage.Free();
        base.Dispose();
        Disposed_ = true;
      }
    }
    
    public override void LoadFromMetadata(IXMLNode RootElement)
    {
      base.LoadFromMetadata(RootElement);
      // Moves the originalsize flag out of Properties into FOriginalSize and clears the property,
      // so the flag is held in only one place while the layer is in use.
      if (Properties.IsSet(@"originalsize", true)) {
        FOriginalSize = true;
        Properties.SetProperty(@"originalsize", false);
      }
    }
    
    public override IXMLNode SaveToMetadata(IXMLNode ParentElement)
    {
      IXMLNode _Result = default(IXMLNode);
      // The flag is written into Properties only for base.SaveToMetadata to record, then cleared
      // again, so Properties is left as LoadFromMetadata left it.
      if (FOriginalSize) Properties.SetProperty(@"originalsize", true);
      _Result = base.SaveToMetadata(ParentElement);
      if (FOriginalSize) Properties.SetProperty(@"originalsize", false);
      return _Result;
    }
    
    protected internal override void LoadContentFromStream(TStream InputStream)
    {
      TRect R = default(TRect);
      // A null stream is reported with the layer's Href in the message.
      if (InputStream == null) throw new System.Exception(Borland.Vcl.Units.SysUtils.Format(ReportGeneratorStrings.Units.ReportGeneratorStrings.LoadLayer_ErrMsg, new object[] { Href, 2 }));
      FImage.Picture.Bitmap.LoadFromStream(InputStream);
      // Bounds with zero width and zero height are replaced by the picture's size at the origin.
      // For example, bounds (30, 40, 30, 40) with a 200 x 100 bitmap become (0, 0, 200, 100). Any
      // other bounds are kept, even if they differ from the image size.
      if (Bounds.Left == Bounds.Right && Bounds.Top == Bounds.Bottom) {
        (R.Left) = 0;
        (R.Top) = 0;
        (R.Right) = FImage.Picture.Width;
        (R.Bottom) = FImage.Picture.Height;
        Bounds = R;
      }
    }
    
    protected internal override void SaveContentToStream(TStream OutputStream)
    {
      if (OutputStream == null) throw new System.Exception(Borland.Vcl.Units.SysUtils.Format(ReportGeneratorStrings.Units.ReportGeneratorStrings.SaveLayer_ErrMsg, new object[] { Href }));
      FImage.Picture.Bitmap.SaveToStream(OutputStream);
    }
    
    public override void RenderPage(TCanvas Canvas, int Dpi)
    {
      // At original size, only the top-left part of the bitmap that is as large as Bounds is
      // copied, without scaling. For example, bounds (50, 50, 250, 150) take the source rectangle
      // (0, 0, 200, 100), and the rest of the bitmap is not drawn. Otherwise the whole bitmap is
      // scaled to Bounds.
      if (FOriginalSize) Canvas.CopyRect(Bounds, FImage.Picture.Bitmap.Canvas, Borland.Vcl.Units.Types.Rect(0, 0, Bounds.Right - Bounds.Left, Bounds.Bottom - Bounds.Top));
      else Canvas.StretchDraw(Bounds, FImage.Picture.Bitmap);
    }
    
    [Browsable(false)]
    public bool OriginalSize
    {
      get
      {
        return FOriginalSize;
      }
      set
      {
        FOriginalSize = value;
      }
    }
    
    [Browsable(false)]
    public TImage Image
    {
      get
      {
        return FImage;
      }
    }
    
    static TBmpPageLayer()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BmpPageLayerUnit.Units.BmpPageLayerUnit).TypeHandle);
    }
  }
  
  /// <summary>
  /// Delphi type name: <see cref="TBmpPageLayerFactory"/>
  /// </summary>
  [TUnitName(@"BmpPageLayerUnit")]
  public partial class TBmpPageLayerFactory : IPageLayerFactory
  {
    internal IFileArchive FInputArchive;
    internal IFileArchive FOutputArchive;
    /// <summary>
    /// The archives are stored as given; LoadLayer throws while the input archive is null.
    /// </summary>
    public TBmpPageLayerFactory(IFileArchive InputArchive, IFileArchive OutputArchive) : base()
    {
      FInputArchive = InputArchive;
      FOutputArchive = OutputArchive;
    }
    
    public object GetAsObject()
    {
      return this;
    }
    
    /// <returns><see cref="TPageLayer"/></returns>
    public TPageLayer CreateLayer()
    {
      return new TBmpPageLayer();
    }
    
    /// <returns><see cref="TPageLayer"/></returns>
    public TPageLayer CreateLayer(TClass LayerType)
    {
      TPageLayer _Result = default(TPageLayer);
      // Only the TBmpPageLayer class itself is matched; for any other class the result is null.
      if (object.Equals(LayerType, TBmpPageLayer.MetaClass.Instance)) _Result = new TBmpPageLayer();
      else _Result = null;
      return _Result;
    }
    
    /// <returns><see cref="TPageLayer"/></returns>
    public TPageLayer LoadLayer(string FormId, IXMLNode RootElement)
    {
      TPageLayer _Result = default(TPageLayer);
      TPageLayer Layer = null;
      _Result = null;
      // Compares the text of the element's type child, ordinally and so case-sensitively, with the
      // layer class name. For any other text the method returns null without creating a layer or
      // reading content.
      if (string.CompareOrdinal(RootElement.GetChildNodes().FindNode(@"type").GetText(), TPageLayer.ClassName(TBmpPageLayer.MetaClass.Instance)) == 0) {
        // The check comes before the layer is created, so a missing input archive throws before
        // any layer exists.
        if (FInputArchive == null) throw new System.Exception(Borland.Vcl.Units.SysUtils.Format(ReportGeneratorStrings.Units.ReportGeneratorStrings.LoadLayer_ErrMsg, new object[] { "", 0 }));
        Layer = CreateLayer();
        // Metadata is loaded first, so the layer's properties, including the originalsize flag,
        // are in place before its form id is set and its bitmap content is read.
        Layer.LoadFromMetadata(RootElement);
        Layer.Form = FormId;
        Layer.LoadContentFromStream();
        _Result = Layer;
        Layer = null;
      }
      return _Result;
    }
    
    public IXMLNode SaveLayer(IXMLNode ParentElement, TPageLayer Layer)
    {
      IXMLNode _Result = default(IXMLNode);
      // The metadata element is produced before the content is written, and it is returned to the
      // caller.
      _Result = Layer.SaveToMetadata(ParentElement);
      Layer.SaveContentToStream();
      return _Result;
    }
    
    public bool HandlesLayer(TClass LayerType)
    {
      // Uses the same exact-class test as CreateLayer(TClass).
      return object.Equals(LayerType, TBmpPageLayer.MetaClass.Instance);
    }
    
    public IFileArchive get_InputArchive()
    {
      return FInputArchive;
    }
    
    public IFileArchive get_OutputArchive()
    {
      return FOutputArchive;
    }
    
    /// <summary>
    /// The archive set here is the one LoadLayer later checks; setting null makes LoadLayer throw.
    /// </summary>
    public void set_InputArchive(IFileArchive Value)
    {
      FInputArchive = Value;
    }
    
    public void set_OutputArchive(IFileArchive Value)
    {
      FOutputArchive = Value;
    }
    
    static TBmpPageLayerFactory()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BmpPageLayerUnit.Units.BmpPageLayerUnit).TypeHandle);
    }
    
    public void Free()
    {
      TObjectHelper.Free(this);
    }
    
    /// <returns><see cref="TClass"/></returns>
    public TClass ClassType()
    {
      return TObjectHelper.ClassType(this);
    }
    
    [TMethod(TMethodKind.mkClassFunction)]
    public static string ClassName(MetaClass Self)
    {
      return TObjectHelper.ClassName(Self);
    }
    
    [TMethod(TMethodKind.mkClassFunction)]
    public static bool ClassNameIs(MetaClass Self, string Name)
    {
      return TObjectHelper.ClassNameIs(Self, Name);
    }
    
    /// <returns><see cref="TClass"/></returns>
    [TMethod(TMethodKind.mkClassFunction)]
    public static TClass ClassParent(MetaClass Self)
    {
      return TObjectHelper.ClassParent(Self);
    }
    
    [TMethod(TMethodKind.mkClassFunction)]
    public static System.Type ClassInfo(MetaClass Self)
    {
      return TObjectHelper.ClassInfo(Self);
    }
    
    [TMethod(TMethodKind.mkClassFunction)]
    public static bool InheritsFrom(MetaClass Self, TClass AClass)
    {
      return TObjectHelper.InheritsFrom(Self, AClass);
    }
    
    [TMethod(TMethodKind.mkClassFunction)]
    public static MemberInfo MethodAddress(MetaClass Self, string AName)
    {
      return TObjectHelper.MethodAddress(Self, AName);
    }
    
    [TMethod(TMethodKind.mkClassFunction)]
    public static string MethodName(MetaClass Self, MemberInfo ACode)
    {
      return TObjectHelper.MethodName(Self, ACode);
    }
    
    public object FieldAddress(string AName)
    {
      return TObjectHelper.FieldAddress(this, AName);
    }
    
    public void Dispatch(ref object Message)
    {
      TObjectHelper.Dispatch(this, ref Message);
    }
  }
  
  #endregion
}
