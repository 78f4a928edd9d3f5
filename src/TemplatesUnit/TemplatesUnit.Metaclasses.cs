// TemplatesUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace TemplatesUnit
{
  partial class TTemplateHandler
  {
    public class hj : Borland.Delphi.__na21253d601aa31a4612b438b { public hj() { FInstanceTypeHandle = typeof(TTemplateHandler).TypeHandle; } public static readonly hj bop = new hj(); }
  }
}
namespace TemplatesUnit
{
  partial class TTemplateFile
  {
    public class TTemplateFileClass : Borland.Delphi.__na21253d601aa31a4612b438b { public TTemplateFileClass() { FInstanceTypeHandle = typeof(TTemplateFile).TypeHandle; } }
  }
}
