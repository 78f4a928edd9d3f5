// ColorStyleUnit (001): TColorStyle's class reference under the names that the frames use (MetaTColorStyle.Instance, ScopeSelector).
namespace ColorStyleUnit
{
  partial class TColorStyle
  {
    public static class MetaTColorStyle { public static readonly hg Instance = hg.bom; }
    public static hg ScopeSelector => hg.bom;
  }
}
