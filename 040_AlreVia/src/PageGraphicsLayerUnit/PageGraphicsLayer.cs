/*
 * Describes vector drawing objects for a graphics page layer, with XML persistence and drawing on
 * a VCL canvas. TPglObject checks that an element carries the expected name and maps its
 * lowercased "type" attribute to a TPglObjectType through a string table. It writes that attribute
 * back when saving and sets a transparent background before any drawing. TLinePglObject adds a
 * line defined by two points held in a TRect, plus pen color, style and width. It reads these from
 * child elements in any order, writes them back as children, strokes them on the canvas and shifts
 * both points on Adjust.
 */
using System;
using System.ComponentModel;
using Borland.Vcl;
using Borland.Vcl.Units;
using ReportCommonUnit;


namespace PageGraphicsLayerUnit
{
  [Borland.Delphi.TUnitNameAttribute("PageGraphicsLayerUnit")]
  public class TPglObject
  {
    /// <summary>
    /// Element name that each subclass sets in its constructor. LoadFromXml rejects nodes with any
    /// other name, and AddPglObjectChild uses it for the new child.
    /// </summary>
    protected internal string FXmlElementName;
    protected internal TPglObjectType FObjectType;
    #region Methods
    public virtual void  LoadFromXml(IXMLNode RootElement)
    {
      TPglObjectType I = default(TPglObjectType);
      string st = default(string);
      if (System.String.Compare(RootElement.GetNodeName(), this.FXmlElementName) != 0)
        throw ExceptionHelper.CreateFmt(typeof(Exception).TypeHandle, Borland.Delphi.Units.System.LoadResourceString(typeof(ReportGeneratorStrings.Units.ReportGeneratorStrings), "ReportGeneratorStrings:LoadLayer_PglObject_ErrMsg"), new object[]{""});
      // The attribute is lowercased before a case-sensitive compare, so only lowercase table
      // entries can match. An empty attribute leaves FObjectType as the constructor set it.
      st = SysUtils.LowerCase(OleVariantHelper.op_Implicit(RootElement.GetAttribute("type")));
      if (System.String.Compare(st, "") != 0)
      {
        // Scans otLine through otText in order and stops at the first matching string. A non-empty
        // value with no match raises the load error with that value.
        for (I = TPglObjectType.otLine; I <= TPglObjectType.otText; ++I)
        {
          if (System.String.Compare(st, PageGraphicsLayerUnit.Units.PageGraphicsLayerUnit.PglObjectTypeStrings[(int)I]) == 0)
          {
            FObjectType = I;
            return;
          }
        }
        throw ExceptionHelper.CreateFmt(typeof(Exception).TypeHandle, Borland.Delphi.Units.System.LoadResourceString(typeof(ReportGeneratorStrings.Units.ReportGeneratorStrings), "ReportGeneratorStrings:LoadLayer_PglObject_ErrMsg"), new object[]{st});
      }
    }
  
    public virtual void  SaveToXml(IXMLNode ParentElement)
    {
    }
  
    public IXMLNode AddPglObjectChild(IXMLNode ParentElement)
    {
      IXMLNode result = default(IXMLNode);
      TPglObjectType I = default(TPglObjectType);
      result = ParentElement.AddChild(this.FXmlElementName, -1);
      // Writes the type attribute only when FObjectType lies in the otLine..otText range; the
      // child element is added whether or not a match is found.
      for (I = TPglObjectType.otLine; I <= TPglObjectType.otText; ++I)
      {
        if (this.FObjectType == I)
        {
          result.SetAttributeNS("type", "", OleVariantHelper.op_Implicit(PageGraphicsLayerUnit.Units.PageGraphicsLayerUnit.PglObjectTypeStrings[(int)I]));
          break;
        }
      }
      return result;
    }
  
    public virtual void  Draw(TCanvas Canvas, int Dpi)
    {
      // Mode 1 is the Win32 TRANSPARENT background mode, so gaps in styled pens and text
      // backgrounds are not filled. TLinePglObject calls this before it sets its pen.
      Windows.SetBkMode(Canvas.Handle, 1);
    }
  
    public virtual void  Adjust(int x, int y)
    {
    }
    #endregion
  
    #region Properties
    [Browsable(false)]
    public TPglObjectType ObjectType
    {
      get
      {
        return this.FObjectType;
      }
      set
      {
        this.FObjectType = value;
      }
    }
    #endregion
  }

  [Borland.Delphi.TUnitNameAttribute("PageGraphicsLayerUnit")]
  public class TLinePglObject : TPglObject
  {
    /// <summary>
    /// Holds the two end points, with Left/Top as the start and Right/Bottom as the end. The
    /// rectangle is not normalised, so Right may be less than Left.
    /// </summary>
    internal TRect FBounds;
    internal TColor FPenColor;
    internal TPenStyle FPenStyle;
    internal byte FPenWidth;
    #region Methods
    public  TLinePglObject()
    {
      // Defaults are color 0, a solid pen and width 1. These stay in effect for any value the XML
      // omits.
      this.FXmlElementName = "line";
      this.FObjectType = TPglObjectType.otLine;
      this.FPenColor = 0x0;
      this.FPenStyle = TPenStyle.psSolid;
      this.FPenWidth = 0x1;
    }
  
    public override void  LoadFromXml(IXMLNode RootElement)
    {
      int I = default(int);
      IXMLNode ChildElement = default(IXMLNode);
      string st = default(string);
      int i = default(int);
      base.LoadFromXml(RootElement);
      // Children are matched by local name in any order. Non-element nodes and unknown names are
      // skipped, and a repeated name overwrites the earlier value.
      for (I = 0; I <= RootElement.GetChildNodes().GetCount() - 1; ++I)
      {
        ChildElement = RootElement.GetChildNodes().GetNode(OleVariantHelper.op_Implicit(I));
        if (ChildElement.GetNodeType() == TNodeType.ntElement)
        {
          if (System.String.Compare(ChildElement.GetLocalName(), "left") == 0)
            FBounds.Left = TXml.IntegerValue(ChildElement, -1);
          else
            if (System.String.Compare(ChildElement.GetLocalName(), "top") == 0)
              FBounds.Top = TXml.IntegerValue(ChildElement, -1);
            else
              if (System.String.Compare(ChildElement.GetLocalName(), "right") == 0)
                FBounds.Right = TXml.IntegerValue(ChildElement, -1);
              else
                if (System.String.Compare(ChildElement.GetLocalName(), "bottom") == 0)
                  FBounds.Bottom = TXml.IntegerValue(ChildElement, -1);
                else
                  if (System.String.Compare(ChildElement.GetLocalName(), "pencolor") == 0)
                    FPenColor = TXml.ColorValue(ChildElement, 0x0);
                  else
                    if (System.String.Compare(ChildElement.GetLocalName(), "penstyle") == 0)
                    {
                      // Checks the four entries of PenStyleStrings. An unrecognised string keeps
                      // the current style, which is psSolid unless it was set before.
                      st = TXml.TextValue(ChildElement, "");
                      for (i = 0; i <= 3; ++i)
                      {
                        if (System.String.Compare(st, PageGraphicsLayerUnit.Units.PageGraphicsLayerUnit.PenStyleStrings[i]) == 0)
                          FPenStyle = PageGraphicsLayerUnit.Units.PageGraphicsLayerUnit.PenStyles[i];
                      }
                    }
                    else
                      if (System.String.Compare(ChildElement.GetLocalName(), "penwidth") == 0)
                        FPenWidth = ((byte)(TXml.IntegerValue(ChildElement, -1)));
        }
      }
    }
  
    public override void  SaveToXml(IXMLNode ParentElement)
    {
      IXMLNode ObjectElement = default(IXMLNode);
      int i = default(int);
      // Saving does not call the base SaveToXml; instead the base helper creates the element and
      // writes its type attribute.
      ObjectElement = base.AddPglObjectChild(ParentElement);
      TXml.AddIntegerChild(ObjectElement, "left", Bounds.Left);
      TXml.AddIntegerChild(ObjectElement, "top", Bounds.Top);
      TXml.AddIntegerChild(ObjectElement, "right", Bounds.Right);
      TXml.AddIntegerChild(ObjectElement, "bottom", Bounds.Bottom);
      TXml.AddColorChild(ObjectElement, "pencolor", PenColor);
      // A style outside the four table entries writes no penstyle child, so reloading that element
      // yields psSolid.
      for (i = 0; i <= 3; ++i)
      {
        if (this.FPenStyle == PageGraphicsLayerUnit.Units.PageGraphicsLayerUnit.PenStyles[i])
          TXml.AddStringChild(ObjectElement, "penstyle", PageGraphicsLayerUnit.Units.PageGraphicsLayerUnit.PenStyleStrings[i]);
      }
      TXml.AddIntegerChild(ObjectElement, "penwidth", PenWidth);
    }
  
    public override void  Draw(TCanvas Canvas, int Dpi)
    {
      base.Draw(Canvas, Dpi);
      Canvas.Pen.Color = this.FPenColor;
      Canvas.Pen.Style = this.FPenStyle;
      Canvas.Pen.Width = this.FPenWidth;
      // Draws one segment from the start point to the end point. Dpi is not applied here, so the
      // stored coordinates are used as canvas units.
      Canvas.MoveTo(this.FBounds.Left, this.FBounds.Top);
      Canvas.LineTo(this.FBounds.Right, this.FBounds.Bottom);
    }
  
    public override void  Adjust(int x, int y)
    {
      base.Adjust(x, y);
      // Moves both end points by the same offset; for example, (10,20)-(50,20) shifted by (5,-3)
      // becomes (15,17)-(55,17).
      Windows.OffsetRect(ref this.FBounds, x, y);
    }
    #endregion
  
    #region Properties
    [Browsable(false)]
    public TRect Bounds
    {
      get
      {
        TRect result = new TRect();
        result = this.FBounds;
        return result;
      }
      set
      {
        this.FBounds = value;
      }
    }
  
    [Browsable(false)]
    public TColor PenColor
    {
      get
      {
        return this.FPenColor;
      }
      set
      {
        this.FPenColor = value;
      }
    }
  
    [Browsable(false)]
    public TPenStyle PenStyle
    {
      get
      {
        return this.FPenStyle;
      }
      set
      {
        this.FPenStyle = value;
      }
    }
  
    [Browsable(false)]
    public byte PenWidth
    {
      get
      {
        return this.FPenWidth;
      }
      set
      {
        this.FPenWidth = value;
      }
    }
    #endregion
  }
}
