// PreserveBKJournalInfoUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace PreserveBKJournalInfoUnit
{
  partial class TPreserveInfo
  {
    public class up : Borland.Delphi.__na21253d601aa31a4612b438b { public up() { FInstanceTypeHandle = typeof(TPreserveInfo).TypeHandle; } public static readonly up cbn = new up(); }
  }
}
