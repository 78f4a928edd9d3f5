// ColorStyleUnit: TColorStyle's colours called without the class reference (001's report frames and template guide).
namespace ColorStyleUnit
{
	partial class TColorStyle
	{
		public static Borland.Vcl.TColor GetMainPanelColor() => GetMainPanelColor(null);
		public static Borland.Vcl.TColor GetDisabledColor() => GetDisabledColor(null);
	}
}
