// ColorStyleUnit (001): TColorStyle's class reference under the name that the frames use (TColorStyle.MetaTColorStyle.Instance).
namespace ColorStyleUnit
{
  partial class TColorStyle
  {
    public static class MetaTColorStyle { public static readonly hg Instance = hg.bom; }
  }
}
