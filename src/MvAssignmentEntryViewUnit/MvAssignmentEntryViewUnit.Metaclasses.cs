// MvAssignmentEntryViewUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace MvAssignmentEntryViewUnit
{
  partial class TMergeFiles
  {
    public class ws : Borland.Delphi.__na21253d601aa31a4612b438b { public ws() { FInstanceTypeHandle = typeof(TMergeFiles).TypeHandle; } }
  }
  partial class TMergeFile
  {
    public class wt : Borland.Delphi.__na21253d601aa31a4612b438b { public wt() { FInstanceTypeHandle = typeof(TMergeFile).TypeHandle; } }
  }
}
