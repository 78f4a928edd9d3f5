// FileListFormUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace FileListFormUnit
{
  partial class TFilterList
  {
    public class TFilterListClass : Borland.Delphi.__na21253d601aa31a4612b438b { public TFilterListClass() { FInstanceTypeHandle = typeof(TFilterList).TypeHandle; } }
  }
}
namespace FileListFormUnit
{
  partial class TFileInfo
  {
    public class TFileInfoClass : Borland.Delphi.__na21253d601aa31a4612b438b { public TFileInfoClass() { FInstanceTypeHandle = typeof(TFileInfo).TypeHandle; } }
  }
}
