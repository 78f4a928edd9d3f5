// PrintAssessmentUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace PrintAssessmentUnit
{
  partial class TPrintBaseAssessment
  {
    public class TMetaClass : Borland.Delphi.__na21253d601aa31a4612b438b { public TMetaClass() { FInstanceTypeHandle = typeof(TPrintBaseAssessment).TypeHandle; } }
  }
  partial class TPrintAssessmentHead
  {
    public class TMetaClass : Borland.Delphi.__na21253d601aa31a4612b438b { public TMetaClass() { FInstanceTypeHandle = typeof(TPrintAssessmentHead).TypeHandle; } public static readonly TMetaClass Instance = new TMetaClass(); }
  }
}
