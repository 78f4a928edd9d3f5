// 051's style manager (NjXMLStyleManagerUnit): what its classes call and the first commit lacks, written from the
// callers: the full paragraph style constructor (the manager's default "Normal"), the tab stops of a paragraph
// style (inherited as a whole list, read from <style:tab-stops>), the paragraph properties' writer (the inverse of
// ReadXMLProperties; the font style's writer is all the first commit has), its RTF stylesheet entry, and the
// manager's WriteXML that its WriteXMLToStream calls (the inverse of ReadXML: default style names, one element a style).
using Borland.Vcl;
using Borland.Vcl.Units;

namespace NjXMLStyleManagerUnit
{
  public partial class TXMLParagraphStyle
  {
    public TXMLParagraphStyle(string aStyle, string aFontName, int aFontSize, byte aFontBold, byte aFontItalic, byte aFontUnderLine,
      byte aFontStrikethru, byte aFontUnderLineStyle, TColor aForeColor, int aTextBkColor, int aBaseLine, int aStyleAlignment,
      int aIndentFirstLine, int aIndentLeft, int aIndentTop, int aIndentRight, int aIndentBottom, TLineSpacing aLineSpacing,
      int aLineSpace, TTabType[] aTabTypes, int[] aTabPos)
      : base(aStyle, (TXMLFontStylesUsed)0xFFFF, aFontName, aFontSize, aFontBold, aFontItalic, aFontUnderLine, aFontStrikethru,
        aFontUnderLineStyle, aForeColor, aTextBkColor, aBaseLine)
    {
      FParagraphStylesUsed = (TXMLParagraphStylesUsed)0xFFFF;
      FStyleAlignment = aStyleAlignment; FIndentFirstLine = aIndentFirstLine; FIndentLeft = aIndentLeft; FIndentTop = aIndentTop;
      FIndentRight = aIndentRight; FIndentBottom = aIndentBottom; FLineSpacing = aLineSpacing; FLineSpace = aLineSpace;
      SetNrOfTabs(aTabTypes.Length);
      for (int i = 0; i < aTabTypes.Length; i++) { SetTabType(i, aTabTypes[i]); SetTabPos(i, aTabPos[i]); }
    }

    internal TTabType GetTabType(int index)
    {
      if ((FParagraphStylesUsed & TXMLParagraphStylesUsed.xpTabs) != 0) return ((TXMLTabInfo)FTabList[index]).TabType;
      return ((TXMLParagraphStyle)FParentStyle)[index];
    }

    /// <summary>Each style:tab-stop of the properties' style:tab-stops: position in cm kept in tenths, type left/right/center/char.</summary>
    static void ReadTabStops(ref TXMLParagraphStyle_readxmlproperties_Vars _vars, TXMLParagraphStyle Self, IXMLNodeList Nodes)
    {
      for (int i = 0; i < Nodes.GetCount(); i++)
      {
        IXMLNode TabStops = Nodes.GetNode(i);
        if (TabStops.GetNodeName() != "style:tab-stops") continue;
        for (int j = 0; j < TabStops.GetChildNodes().GetCount(); j++)
        {
          IXMLNode Tab = TabStops.GetChildNodes().GetNode(j);
          if (Tab.GetNodeName() != "style:tab-stop") continue;
          string Kind = System.Convert.ToString(Tab.GetAttribute("style:type"));
          int n = Self.FTabList == null ? 0 : Self.FTabList.Count;
          Self.SetNrOfTabs(n + 1);
          Self.SetTabPos(n, (int)System.Math.Round(Units.NjXMLStyleManagerUnit.StrInCmToFloat(System.Convert.ToString(Tab.GetAttribute("style:position"))) * 10));
          Self.SetTabType(n, Kind == "right" ? TTabType.ttRight : Kind == "center" ? TTabType.ttCenter : Kind == "char" ? TTabType.ttDecimal : TTabType.ttLeft);
        }
      }
    }

    /// <summary>The properties this style sets itself (all of them with UseDefaults), as ReadXMLProperties reads them.</summary>
    protected internal override void WriteXMLProperties(IXMLNode P, bool UseDefaults)
    {
      base.WriteXMLProperties(P, UseDefaults);
      const string Fo = "http://www.w3.org/1999/XSL/Format", St = "http://openoffice.org/2000/style";
      System.Func<TXMLParagraphStyleUsed, bool> Own = u => UseDefaults || (FParagraphStylesUsed & (TXMLParagraphStylesUsed)(1 << (int)u)) != 0;
      System.Func<int, string> Cm = v => Units.NjXMLStyleManagerUnit.FloatToStrWithPoint(v / 10.0, 2) + "cm";
      if (Own(TXMLParagraphStyleUsed.xpAlignment)) P.SetAttributeNS("fo:text-align", Fo, new[] { "start", "end", "center", "justify" }[System.Math.Max(0, System.Math.Min(3, FStyleAlignment))]);
      if (Own(TXMLParagraphStyleUsed.xpIndentFirstLine)) P.SetAttributeNS("fo:text-indent", Fo, Cm(FIndentFirstLine));
      if (Own(TXMLParagraphStyleUsed.xpIndentLeft)) P.SetAttributeNS("fo:margin-left", Fo, Cm(FIndentLeft));
      if (Own(TXMLParagraphStyleUsed.xpIndentRight)) P.SetAttributeNS("fo:margin-right", Fo, Cm(FIndentRight));
      if (Own(TXMLParagraphStyleUsed.xpIndentTop)) P.SetAttributeNS("fo:margin-top", Fo, Cm(FIndentTop));
      if (Own(TXMLParagraphStyleUsed.xpIndentBottom)) P.SetAttributeNS("fo:margin-bottom", Fo, Cm(FIndentBottom));
      if (FLineSpacing == TLineSpacing.lsFree ? Own(TXMLParagraphStyleUsed.xpLineSpace) : Own(TXMLParagraphStyleUsed.xpLineSpacing))
        P.SetAttributeNS("fo:line-height", Fo, FLineSpacing == TLineSpacing.lsFree ? Cm(FLineSpace) : FLineSpacing == TLineSpacing.lsDouble ? "200%" : FLineSpacing == TLineSpacing.lsOneAndHalf ? "150%" : "100%");
      if (FBreakBefore) P.SetAttributeNS("fo:break-before", Fo, "page");
      if (FKeepWithNext) P.SetAttributeNS("fo:keep-with-next", Fo, "always");
      if (FKeepTogether) P.SetAttributeNS("fo:break-inside", Fo, "avoid");
      if (Own(TXMLParagraphStyleUsed.xpTabs) && FTabList != null && FTabList.Count > 0)
      {
        IXMLNode Tabs = P.AddChild("style:tab-stops", St);
        foreach (TXMLTabInfo t in FTabList.List)
        {
          IXMLNode Tab = Tabs.AddChild("style:tab-stop", St);
          Tab.SetAttributeNS("style:position", St, Cm(t.TabPos));
          Tab.SetAttributeNS("style:type", St, t.TabType == TTabType.ttRight ? "right" : t.TabType == TTabType.ttCenter ? "center" : t.TabType == TTabType.ttDecimal ? "char" : "left");
        }
      }
    }

    /// <summary>Adds this style's font to the RTF font table and its entry (style number Index) to the stylesheet.</summary>
    public void GetAsRTF(ref string Table, ref string Stylesheet, int Index)
    {
      Table += "{\\f" + Index + "\\fnil " + FontName + ";}";
      string Align = StyleAlignment == 1 ? "\\qr" : StyleAlignment == 2 ? "\\qc" : StyleAlignment == 3 ? "\\qj" : "\\ql";
      Stylesheet += "{\\s" + Index + Align + "\\f" + Index + "\\fs" + (FontSize * 2) + (FontBold != 0 ? "\\b" : "") + (FontItalic != 0 ? "\\i" : "")
        + (FontUnderLine != 0 ? "\\ul" : "") + (FontStrikethru != 0 ? "\\strike" : "") + " " + Style + ";}";
    }
  }

  public partial class TNjXMLStyleManager
  {
    /// <summary>The styles as children of StylesNode; AutoStylesOnly keeps to the generated ("___") styles; WriteDefaults names the default styles.</summary>
    public void WriteXML(IXMLNode StylesNode, bool UseDefaults, bool AutoStylesOnly, bool WriteDefaults)
    {
      if (WriteDefaults)
      {
        if (!string.IsNullOrEmpty(FDefaultParagraphStyle)) StylesNode.SetAttribute("dordarex:defaultstyle", FDefaultParagraphStyle);
        if (!string.IsNullOrEmpty(FDefaultCellStyle)) StylesNode.SetAttribute("dordarex:defaultcellstyle", FDefaultCellStyle);
      }
      for (int i = 0; i < FList.Count; i++)
      {
        var S = (TXMLStyle)FList[i];
        if (!AutoStylesOnly || S.Style.StartsWith("___" + FAutoStyleChar)) S.WriteXML(StylesNode, UseDefaults);
      }
    }
  }
}
