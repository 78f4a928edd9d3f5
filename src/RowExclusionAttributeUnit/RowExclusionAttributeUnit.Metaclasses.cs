// RowExclusionAttributeUnit: the class references (metaclasses) that the Delphi compiler generated and the first commit names
// without declaring: each stands for its class; a singleton field holds the instance that the code passes.
namespace RowExclusionAttributeUnit
{
  partial class TRowExclusionAttributeConstructor {
    public class ar : Borland.Delphi.__na21253d601aa31a4612b438b { public ar() { FInstanceTypeHandle = typeof(TRowExclusionAttributeConstructor).TypeHandle; } } }
  partial class TRowExclusionAttributeMetaData {
    public class at : Borland.Delphi.__na21253d601aa31a4612b438b { public static at pf = new at(); public at() { FInstanceTypeHandle = typeof(TRowExclusionAttributeMetaData).TypeHandle; } } }
}
namespace RowExclusionAttributeUnit
{
  /// <summary>The class methods as their callers call them (without the class reference).</summary>
  partial class TRowExclusionAttributeConstructor { public static TRowExclusionAttributeConstructor GetInstance() => GetInstance(null); }
  partial class TRowExclusionAttributeMetaData { public static TRowExclusionAttributeMetaData GetInstance(CustomDataRows.TCustomDataRowManager aRowManager, bool AutoCreate) => GetInstance(at.pf, aRowManager, AutoCreate); }
}
