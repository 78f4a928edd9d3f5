// TemplateGuideFormDanUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace TemplateGuideFormDanUnit
{
  partial class TConvObj
  {
    public class acg : Borland.Delphi.__na21253d601aa31a4612b438b { public acg() { FInstanceTypeHandle = typeof(TConvObj).TypeHandle; } }
  }
}
