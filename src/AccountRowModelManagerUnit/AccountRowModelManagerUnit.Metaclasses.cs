// AccountRowModelManagerUnit: the class references (metaclasses) that the Delphi compiler generated and the first commit names
// without declaring: each stands for its class; a singleton field holds the instance that the code passes.
namespace AccountRowModelManagerUnit
{
  partial class TAccountRowModelManagerCreator {
    public class MetaClass : Borland.Delphi.__na21253d601aa31a4612b438b { public MetaClass() { FInstanceTypeHandle = typeof(TAccountRowModelManagerCreator).TypeHandle; } } }
  partial class TAccountRowModelManager {
    public class bx : Borland.Delphi.__na21253d601aa31a4612b438b { public static bx qj = new bx(); public bx() { FInstanceTypeHandle = typeof(TAccountRowModelManager).TypeHandle; } }
    public class MetaTAccountRowModelManager : bx { public static new MetaTAccountRowModelManager Instance = new MetaTAccountRowModelManager(); } }
}
namespace AccountRowModelManagerUnit
{
  partial class TAccountRowModelManagerReadEntry {
    public class ez : StorageTypes.TStorageReadEntry.__n7c7a6a82ae39d148cbf8c363 { public static ez ti = new ez(); public ez() { FInstanceTypeHandle = typeof(TAccountRowModelManagerReadEntry).TypeHandle; } } }
}
