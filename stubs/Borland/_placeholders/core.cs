// placeholder, replaced at merge: the least of the vcl helper's names that core's callers (part 066) need.
namespace Borland.Vcl
{
  public class TImage { }
}
namespace Borland.Vcl.Units
{
  public static class Graphics { }
  public static class Controls { }
  public static class ExtCtrls { }
}
namespace Borland.Vcl
{
  public interface IDesignerNotify { }
}
namespace Borland.Vcl.Units
{
  public static class Messages { }
  public static class WinUtils { }
}
