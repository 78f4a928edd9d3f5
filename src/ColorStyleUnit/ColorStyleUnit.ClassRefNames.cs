// ColorStyleUnit (001): TColorStyle's class reference (hg.bom) under the names that 001 units pass it as Self to the class methods.
namespace ColorStyleUnit
{
  partial class TColorStyle
  {
   
    public static class TColorContext { public static hg ccDialog => hg.bom; }
    public static class TStyleKind { public static hg skDefault => hg.bom; }
    public static class ColorStyleId { public static hg Default => hg.bom; public static hg bom => hg.bom; }
    public static class THandlingGroup { public static hg hgError => hg.bom; }
  }
}
