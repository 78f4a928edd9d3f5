// ReRowManagerViewUnit (001): the class references that the row-manager view passes as Self to the colour, scaling and
// printout class methods, under the names it gives them (each the class's own metaclass; Self is not used).
namespace ColorStyleUnit
{
  partial class TColorStyle { public static class TColorStyleEnum { public static hg csMainPanel => hg.bom; } }
}
namespace ScaleUtilsUnit
{
  partial class TScaleUtils { public static class TMinMaxHands { public static he mhMiddle => he.bok; } }
}
namespace RowManagerPrintoutUnit
{
  partial class TRowManagerPrintout { public static class PrintoutTypeEnum { public static readonly MetaClass ptNormalPrintout = new MetaClass(); } }
}
namespace ReSRegnskap
{
  partial class TSRegnskapReport { public static class PrintoutTypeEnum { public static readonly TSRegnskapReportClass ptSRegnskapReport = new TSRegnskapReportClass(); } }
}
