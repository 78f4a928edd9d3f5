// 051's table styles (NjXMLStyleManagerUnit) that its callers name and no file declares: a cell side's padding and
// border (TXMLCellInfo), the cell style (family "table-cell"), the table style (family "table") and the column style's
// reading; written as OpenOffice 2000 style elements like the unit's other styles (lengths held in tenths of a cm).
using System;
using Borland.Delphi;
using Borland.Vcl;
using static NjXMLStyleManagerUnit.Units.NjXMLStyleManagerUnit;

namespace NjXMLStyleManagerUnit
{
  public struct TXMLCellInfo
  {
    public TXMLCellStyle.TExcelCellStyleKind Kind; public double Pad; public TCellBorderKind Border; public double Width, Spacing, InnerWidth, OuterWidth;
  }
  /// <summary>The cell defaults: no padding and no border.</summary>
  public static class g { public static TXMLCellInfo DefaultCellInfo => TXMLCellStyle.MakeCellInfo(TXMLCellStyle.TExcelCellStyleKind.ecsExcelDefault, 0, TCellBorderKind.cbNone, 0, 0, 0, 0); }

  public class TXMLCellStyle : TXMLStyle
  {
    public enum TExcelCellStyleKind : byte { ecsExcelDefault }
    public class MetaTXMLCellStyle : af { public static new readonly MetaTXMLCellStyle Instance = new MetaTXMLCellStyle(); public MetaTXMLCellStyle() { FInstanceTypeHandle = typeof(TXMLCellStyle).TypeHandle; } }
    static readonly string[] Sides = { "top", "bottom", "left", "right" };
    readonly TXMLCellInfo[] FInfo = new TXMLCellInfo[4];
    public TXMLCellInfo TopXMLCellInfo { get => FInfo[0]; set => FInfo[0] = value; }
    public TXMLCellInfo BottomXMLCellInfo { get => FInfo[1]; set => FInfo[1] = value; }
    public TXMLCellInfo LeftXMLCellInfo { get => FInfo[2]; set => FInfo[2] = value; }
    public TXMLCellInfo RightXMLCellInfo { get => FInfo[3]; set => FInfo[3] = value; }
    public TVerticalAlign VerticalAlign;
    static readonly string[] VAligns = { "top", "middle", "bottom" };
    public TXMLCellStyle(string aStyle, string aBaseStyle) : base(aStyle, aBaseStyle) { for (int i = 0; i < 4; i++) FInfo[i] = g.DefaultCellInfo; }
    public TXMLCellStyle(string aStyle, TXMLCellInfo aCellInfo) : base(aStyle, "") { for (int i = 0; i < 4; i++) FInfo[i] = aCellInfo; }
    public static TXMLCellInfo MakeCellInfo(TExcelCellStyleKind aKind, double aPad, TCellBorderKind aBorder, double aWidth, double aSpacing, double aInnerWidth, double aOuterWidth)
      => new TXMLCellInfo { Kind = aKind, Pad = aPad, Border = aBorder, Width = aWidth, Spacing = aSpacing, InnerWidth = aInnerWidth, OuterWidth = aOuterWidth };
    protected internal override void UpdateInheritance(TXMLStyle OldParentStyle, bool InheritAllFromBaseStyle) { }
    public override TXMLStyle CreateCopy(TXMLStyle NewCopy = null) { var c = NewCopy ?? new TXMLCellStyle(FStyle, FBaseStyle); base.CreateCopy(c); return c; }
    public override void Assign(TXMLStyle Source) { base.Assign(Source); Array.Copy(((TXMLCellStyle)Source).FInfo, FInfo, 4); VerticalAlign = ((TXMLCellStyle)Source).VerticalAlign; }
    public override bool Equal(TXMLStyle aXMLStyle) { if (!(aXMLStyle is TXMLCellStyle s) || s.VerticalAlign != VerticalAlign) return false; for (int i = 0; i < 4; i++) if (!s.FInfo[i].Equals(FInfo[i])) return false; return true; }
    public override void ReadXML(IXMLNode StylePropertiesElement, string TagName)
    {
      int va = Array.IndexOf(VAligns, Convert.ToString(StylePropertiesElement.GetAttribute("fo:vertical-align")));
      if (va >= 0) VerticalAlign = (TVerticalAlign)va;
      for (int i = 0; i < 4; i++)
      {
        string pad = Convert.ToString(StylePropertiesElement.GetAttribute("fo:padding-" + Sides[i])), border = Convert.ToString(StylePropertiesElement.GetAttribute("fo:border-" + Sides[i]));
        if (pad != "") FInfo[i].Pad = StrInCmToFloat(pad) * 10;
        if (border == "none") { FInfo[i].Border = TCellBorderKind.cbNone; FInfo[i].Width = 0; }
        else if (border != "") { var p = border.Split(' '); FInfo[i].Width = StrInCmToFloat(p[0]) * 10; FInfo[i].Border = p.Length > 1 && p[1] == "double" ? TCellBorderKind.cbDouble : TCellBorderKind.cbSolid; }
      }
    }
    public override void WriteXML(IXMLNode StylesNode, bool UseDefaults)
    {
      IXMLNode e = StylesNode.AddChild("style:style", "http://openoffice.org/2000/style", false, -1);
      e.SetAttributeNS("style:name", "http://openoffice.org/2000/style", FStyle);
      e.SetAttributeNS("style:family", "http://openoffice.org/2000/style", "table-cell");
      IXMLNode p = e.AddChild("style:properties", "http://openoffice.org/2000/style", false, -1);
      p.SetAttributeNS("fo:vertical-align", "http://www.w3.org/1999/XSL/Format", VAligns[(int)VerticalAlign]);
      for (int i = 0; i < 4; i++)
      {
        p.SetAttributeNS("fo:padding-" + Sides[i], "http://www.w3.org/1999/XSL/Format", FloatToStrWithPoint(FInfo[i].Pad / 10, 2) + "cm");
        p.SetAttributeNS("fo:border-" + Sides[i], "http://www.w3.org/1999/XSL/Format", FInfo[i].Border == TCellBorderKind.cbNone ? "none"
          : FloatToStrWithPoint(FInfo[i].Width / 10, 3) + "cm " + (FInfo[i].Border == TCellBorderKind.cbDouble ? "double" : "solid") + " #000000");
      }
    }
  }

  public class TXMLTableStyle : TXMLStyle
  {
    public double Width;
    public TXMLTableStyle(string aStyle, string aBaseStyle) : base(aStyle, aBaseStyle) { }
    protected internal override void UpdateInheritance(TXMLStyle OldParentStyle, bool InheritAllFromBaseStyle) { }
    public override TXMLStyle CreateCopy(TXMLStyle NewCopy = null) { var c = NewCopy ?? new TXMLTableStyle(FStyle, FBaseStyle); base.CreateCopy(c); return c; }
    public override void Assign(TXMLStyle Source) { base.Assign(Source); Width = ((TXMLTableStyle)Source).Width; }
    public override bool Equal(TXMLStyle aXMLStyle) => aXMLStyle is TXMLTableStyle s && s.Width == Width;
    public override void ReadXML(IXMLNode StylePropertiesElement, string TagName) { string w = Convert.ToString(StylePropertiesElement.GetAttribute("style:width")); if (w != "") Width = StrInCmToFloat(w) * 10; }
    public override void WriteXML(IXMLNode StylesNode, bool UseDefaults)
    {
      IXMLNode e = StylesNode.AddChild("style:style", "http://openoffice.org/2000/style", false, -1);
      e.SetAttributeNS("style:name", "http://openoffice.org/2000/style", FStyle);
      e.SetAttributeNS("style:family", "http://openoffice.org/2000/style", "table");
      e.AddChild("style:properties", "http://openoffice.org/2000/style", false, -1).SetAttributeNS("style:width", "http://openoffice.org/2000/style", FloatToStrWithPoint(Width / 10, 2) + "cm");
    }
  }

  /// <summary>One tab stop of a paragraph style (position in tenths of a mm as the style holds it, and kind).</summary>
  public class TXMLTabInfo
  {
    public int TabPos; public TTabType TabType;
    public TXMLTabInfo(int aTabPos, TTabType aTabType) { TabPos = aTabPos; TabType = aTabType; }
    public bool Equal(TXMLTabInfo a) => a != null && a.TabPos == TabPos && a.TabType == TabType;
  }

  public partial class TXMLColumnStyle
  {
    /// <summary>Reads what WriteXML writes: the width (cm, held in tenths) and the program's own adjust mark.</summary>
    public override void ReadXML(IXMLNode StylePropertiesElement, string TagName)
    {
      string w = Convert.ToString(StylePropertiesElement.GetAttribute("style:column-width"));
      if (w != "") FWidth = StrInCmToFloat(w) * 10;
      FAdjustWidthState = Convert.ToString(StylePropertiesElement.GetAttribute("dordarex:aws")) == "add-to" ? TAdjustWidthState.aws_AddTo : TAdjustWidthState.aws_Nothing;
    }
  }
}
