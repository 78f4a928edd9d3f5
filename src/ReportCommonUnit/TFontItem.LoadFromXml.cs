// ReportCommonUnit.TFontItem.LoadFromXml: reads back the <font> element that SaveToXml writes (TFontList calls it;
// the first commit lacks it).
using Borland.Vcl;

namespace ReportCommonUnit
{
  public partial class TFontItem
  {
    public void LoadFromXml(IXMLNode F)
    {
      FId = System.Convert.ToString(F.GetAttribute("id")) ?? "";
      FDefaultFontRef = TXml.ChildTextValue(F, "default-font-ref", "");
      FName = TXml.ChildTextValue(F, "name", "");
      FSize = TXml.ChildIntegerValue(F, "size", -1);
      FStyle = 0;
      var styles = ("," + TXml.ChildTextValue(F, "style", "") + ",");
      for (int I = 0; I < 4; I++)
        if (styles.Contains("," + Units.ReportCommonUnit.StyleStrings[I] + ","))
          FStyle = (TFontStyles)((int)FStyle | (1 << (int)Units.ReportCommonUnit.Styles[I]));
      FColor = TXml.ChildColorValue(F, "color", TColor.clBlack);
    }
  }
}
