/*
 * Renders report fields whose text comes from an evaluated expression, and creates, loads and
 * saves the page layer that holds them. TDrawExprItem keeps an expression string that round-trips
 * through an "expr" XML child. It compiles that string into an evaluator on its first Draw and
 * formats the result with the layer's format list before passing the text to the inherited
 * DrawText. TDrawObject supplies empty virtual hooks for load, save, draw and offset.
 * TPageFieldLayerFactory recognises TPageFieldLayer by class handle or by the "type" text in layer
 * metadata, and when loading it reads metadata before stream content.
 */
using System;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;
using CyveviaExprEvalUnit;
using PsEval;
using FormatListUnit;
using ReportCommonUnit;
using IxreVo;
using PageLayerUnit;
using PageLayerFactoryInterface;
using FileArchiveInterface;


namespace PageFieldLayerUnit
{
  [Borland.Delphi.TUnitNameAttribute("PageFieldLayerUnit")]
  public class TDrawExprItem : TDrawDataItem
  {
    /// <summary>
    /// Expression source, empty by default; loading passes an empty string as the fallback when the
    /// "expr" child gives nothing.
    /// </summary>
    internal string FExpr;
    /// <summary>
    /// Evaluator built from FExpr on the first Draw and reused afterwards; it stays null until
    /// then.
    /// </summary>
    internal TCyveviaExprEval FTmpExprEval;
    #region Methods
    public  TDrawExprItem()
    {
      this.FExpr = "";
      this.FTmpExprEval = null;
    }
  
    public override void  LoadFromXml(IXMLNode DrawElement)
    {
      base.LoadFromXml(DrawElement);
      this.FExpr = TXml.ChildTextValue(DrawElement, "expr", "");
    }
  
    public override void  SaveToXml(IXMLNode DrawElement)
    {
      base.SaveToXml(DrawElement);
      TXml.AddStringChild(DrawElement, "expr", this.FExpr);
    }
  
    public override void  Draw(TPageFieldLayer PageLayer, TCanvas Canvas, int Dpi, bool UpdateExpressions, int AddToTop)
    {
      string Text;
      TFormatFieldData FormatObj;
      // The evaluator is created only once, and its data callbacks stay bound to the layer passed
      // on that first call; setting Expr later does not rebuild it. On later calls it is
      // recomputed only when UpdateExpressions is true, otherwise the cached value is drawn again.
      if (this.FTmpExprEval == null)
      {
        this.FTmpExprEval = new TCyveviaExprEval(this.FExpr);
        this.FTmpExprEval.OnGetStringDataEvent = new TGetStringDataEvent(PageLayer.GetStringData);
        this.FTmpExprEval.OnGetIntegerDataEvent = new TGetIntegerDataEvent(PageLayer.GetIntegerData);
        this.FTmpExprEval.OnGetFloatDataEvent = new TGetFloatDataEvent(PageLayer.GetFloatData);
        this.FTmpExprEval.OnGetBooleanDataEvent = new TGetBooleanDataEvent(PageLayer.GetBooleanData);
      }
      else if (UpdateExpressions)
        this.FTmpExprEval.ForceUpdate();
      Text = "";
      // Looks up the item's own format. When that format is missing or its class does not fit the
      // result type, each case below uses the layer's default format for that type instead.
      FormatObj = PageLayer.FormatList.Find(this.FFormatRef);
      // An etEmpty result is rendered through a string format. A type not listed here leaves Text
      // empty, so an empty string is drawn.
      switch (this.FTmpExprEval.ExprType)
      {
        case TExprType.etEmpty:
          if (FormatObj is TFormatString)
            Text = ((TFormatString)FormatObj).ToString(this.FTmpExprEval.StringValue);
          else
            Text = ((TFormatString)PageLayer.GetDefaultFormat(TAddressType.atString)).ToString(this.FTmpExprEval.StringValue);
          break;
        case TExprType.etInteger:
          if (FormatObj is TFormatInteger)
            Text = ((TFormatInteger)FormatObj).ToString(this.FTmpExprEval.IntegerValue, true);
          else
            Text = ((TFormatInteger)PageLayer.GetDefaultFormat(TAddressType.atInteger)).ToString(this.FTmpExprEval.IntegerValue, true);
          break;
        case TExprType.etFloat:
          if (FormatObj is TFormatFloat)
            Text = ((TFormatFloat)FormatObj).ToString(this.FTmpExprEval.FloatValue, true);
          else
            Text = ((TFormatFloat)PageLayer.GetDefaultFormat(TAddressType.atFloat)).ToString(this.FTmpExprEval.FloatValue, true);
          break;
        case TExprType.etBoolean:
          if (FormatObj is TFormatBoolean)
            Text = ((TFormatBoolean)FormatObj).ToString(this.FTmpExprEval.BooleanValue);
          else
            Text = ((TFormatBoolean)PageLayer.GetDefaultFormat(TAddressType.atBoolean)).ToString(this.FTmpExprEval.BooleanValue);
          break;
      }
      DrawText(PageLayer, Canvas, Dpi, Text, AddToTop);
    }
    #endregion
  
    #region Properties
    [Browsable(false)]
    public string Expr
    {
      get
      {
        return this.FExpr;
      }
      set
      {
        this.FExpr = value;
      }
    }
    #endregion
  }

  [Borland.Delphi.TUnitNameAttribute("PageFieldLayerUnit")]
  public class TDrawObject
  {
    #region Methods
    public virtual void  LoadFromXml(IXMLNode DrawElement)
    {
    }
  
    public virtual void  SaveToXml(IXMLNode DrawElement)
    {
    }
  
    public virtual void  Draw(TPageFieldLayer PageLayer, TCanvas Canvas, int Dpi, bool UpdateExpressions, int AddToTop)
    {
    }
  
    public virtual void  Adjust(int x, int y)
    {
    }
    #endregion
  }

  [Borland.Delphi.TUnitNameAttribute("PageFieldLayerUnit")]
  public partial class TPageFieldLayerFactory : IPageLayerFactory
  {
    internal IFileArchive FInputArchive;
    internal IFileArchive FOutputArchive;
    #region Methods
    public  TPageFieldLayerFactory(IFileArchive InputArchive, IFileArchive OutputArchive)
    {
      this.FInputArchive = InputArchive;
      this.FOutputArchive = OutputArchive;
    }
  
    public  object GetAsObject()
    {
      return this;
    }
  
    public TPageLayer CreateLayer()
    {
      return new TPageFieldLayer();
    }
  
    public TPageLayer CreateLayer(TClass LayerType)
    {
      TPageLayer result = default(TPageLayer);
      // Only the exact TPageFieldLayer class handle is accepted; any other class handle yields
      // null.
      if (LayerType == typeof(TPageFieldLayer).TypeHandle)
        result = new TPageFieldLayer();
      else
        result = null;
      return result;
    }
  
    public TPageLayer LoadLayer(string FormId, IXMLNode RootElement)
    {
      TPageLayer result = default(TPageLayer);
      result = null;
      // The "type" text must equal the TPageFieldLayer class name under a case-sensitive compare;
      // any other layer type returns null without touching the archive.
      if (System.String.Compare(RootElement.GetChildNodes().FindNode("type").GetText(), TPageLayer.ClassName(typeof(TPageFieldLayer).TypeHandle)) == 0)
      {
        // A field layer cannot be loaded without an input archive, and this check runs before any
        // layer object is created.
        if (this.FInputArchive == null)
          throw ExceptionHelper.CreateFmt(typeof(Exception).TypeHandle, Borland.Delphi.Units.System.LoadResourceString(typeof(ReportGeneratorStrings.Units.ReportGeneratorStrings), "ReportGeneratorStrings:LoadLayer_ErrMsg"), new object[]{"", (byte) (0)});
        // Metadata is applied first, then Form is set, and only after both is content read from
        // the stream.
        result = CreateLayer();
        result.LoadFromMetadata(RootElement);
        result.Form = FormId;
        result.LoadContentFromStream();
      }
      return result;
    }
  
    public IXMLNode SaveLayer(IXMLNode ParentElement, TPageLayer Layer)
    {
      IXMLNode result = default(IXMLNode);
      // Metadata is written under ParentElement before the content is saved; the node returned is
      // the one SaveToMetadata created.
      result = Layer.SaveToMetadata(ParentElement);
      Layer.SaveContentToStream();
      return result;
    }
  
    public bool HandlesLayer(TClass LayerType)
    {
      return LayerType == typeof(TPageFieldLayer).TypeHandle;
    }
    #endregion
  
    #region Properties
    public IFileArchive InputArchive
    {
      get
      {
        return this.FInputArchive;
      }
      set
      {
        this.FInputArchive = value;
      }
    }
  
    public IFileArchive OutputArchive
    {
      get
      {
        return this.FOutputArchive;
      }
      set
      {
        this.FOutputArchive = value;
      }
    }
    #endregion
  }
}
