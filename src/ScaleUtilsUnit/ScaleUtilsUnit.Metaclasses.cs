// ScaleUtilsUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace ScaleUtilsUnit
{
  partial class TScaleUtils
  {
    public class he : Borland.Delphi.__na21253d601aa31a4612b438b { public he() { FInstanceTypeHandle = typeof(TScaleUtils).TypeHandle; } public static readonly he bok = new he(); }
  }
}
