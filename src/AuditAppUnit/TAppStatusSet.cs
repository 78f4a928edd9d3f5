// AuditAppUnit (001): the shell's (073) test of one state in the application's state set (Delphi's "in").
namespace AuditAppUnit
{
  public static class TAppStatusSetHelper
  {
    public static bool Contains(this TAppStatusSet Set, TAppStatus Status) => ((int)Set & (1 << (int)Status)) != 0;
  }
}
