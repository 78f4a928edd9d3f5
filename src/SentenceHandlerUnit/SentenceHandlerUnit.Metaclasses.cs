// SentenceHandlerUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace SentenceHandlerUnit
{
  partial class TSentenceList
  {
    public class nt : Borland.Delphi.__na21253d601aa31a4612b438b { public nt() { FInstanceTypeHandle = typeof(TSentenceList).TypeHandle; } }
  }
  partial class TSentence
  {
    public class nu : Borland.Delphi.__na21253d601aa31a4612b438b { public nu() { FInstanceTypeHandle = typeof(TSentence).TypeHandle; } }
  }
}
