// TFormLayout's class methods as the page field layer calls them (without the class reference).
namespace FormLayoutUnit
{
  partial class TFormLayout
  {
    public static string DoGetExtFuncDataEvent(string FunctionName, IxreVo.ICyveviaAddress CyveviaAddress, FormatListUnit.TFormatString Format, DataProviderInterfaceUnit.IDataProvider DataProvider, string Default = "") => DoGetExtFuncDataEvent(MetaTFormLayout.Instance, FunctionName, CyveviaAddress, Format, DataProvider, Default);
    public static bool DoDrawLayerFieldEvent(object Field, PageLayerUnit.TPageLayer PageLayer, Borland.Vcl.TCanvas Canvas, int Dpi, string Text, int AddToTop) => DoDrawLayerFieldEvent(MetaTFormLayout.Instance, Field, PageLayer, Canvas, Dpi, Text, AddToTop);
    public static void DrawText(int Left, int Top, int Width, int AddToTop, ReportCommonUnit.TFontItem Font, Borland.Vcl.TAlignment Alignment, Borland.Vcl.TCanvas Canvas, int Dpi, string Text) => DrawText(MetaTFormLayout.Instance, Left, Top, Width, AddToTop, Font, Alignment, Canvas, Dpi, Text);
  }
}
