// PostConnectionUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace PostConnectionUnit
{
  partial class TPostConnection
  {
    public class ik : Borland.Delphi.__na21253d601aa31a4612b438b { public ik() { FInstanceTypeHandle = typeof(TPostConnection).TypeHandle; } }
  }
  partial class TPostConnections
  {
    public class il : Borland.Delphi.__na21253d601aa31a4612b438b { public il() { FInstanceTypeHandle = typeof(TPostConnections).TypeHandle; } }
  }
  partial class TSortedFormMdGroupList
  {
    public class im : Borland.Delphi.__na21253d601aa31a4612b438b { public im() { FInstanceTypeHandle = typeof(TSortedFormMdGroupList).TypeHandle; } }
  }
}
namespace PostConnectionUnit
{
  /// <summary>A list of form models grouped and sorted by post: its count and its forms by index (callers read only these).</summary>
  public interface ISortedFormMdGroupList
  {
    int FormCount { get; }
    AuditFormMdUnit.TAuditFormMd this[int I] { get; }
  }
  partial class TSortedFormMdGroupList
  {
    int ISortedFormMdGroupList.FormCount => get_FormCount();
    public AuditFormMdUnit.TAuditFormMd this[int I] => get_Forms(I);
  }
}
