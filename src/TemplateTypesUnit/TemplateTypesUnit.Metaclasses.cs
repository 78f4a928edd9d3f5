// TemplateTypesUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace TemplateTypesUnit
{
  partial class TTemplateColumn
  {
    public enum afd { None }
  }
  partial class TTemplateDataList
  {
    public class yv : Borland.Delphi.__na21253d601aa31a4612b438b { public yv() { FInstanceTypeHandle = typeof(TTemplateDataList).TypeHandle; } }
  }
  partial class TTemplateData
  {
    public enum afc { Load, None }
  }
}
namespace TemplateTypesUnit
{
  partial class TTemplateColumn
  {
    public class MetaTTemplateColumn : Borland.Delphi.__na21253d601aa31a4612b438b { public MetaTTemplateColumn() { FInstanceTypeHandle = typeof(TTemplateColumn).TypeHandle; } }
  }
}
namespace TemplateTypesUnit
{
  partial class TTemplateColumn { partial class vp { public static vp ccn; } }
  partial class TTemplateData { partial class vo { public static vo ccm; } }
}
