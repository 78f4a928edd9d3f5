// 048: the class references (metaclasses) that KeyRatioRowAttributeUnit names without declaring, under the names
// their callers use; a singleton field holds the instance that the code passes.
namespace KeyRatioRowAttributeUnit
{
  using Borland.Delphi;
  partial class TKeyRatioRowAttributeConstructor {
    public class ConstructorFactory : __na21253d601aa31a4612b438b { public static readonly ConstructorFactory Instance = new ConstructorFactory(); public ConstructorFactory() { FInstanceTypeHandle = typeof(TKeyRatioRowAttributeConstructor).TypeHandle; } } }
  partial class TKeyRatioItem {
    public class ItemFactory : __na21253d601aa31a4612b438b { public ItemFactory() { FInstanceTypeHandle = typeof(TKeyRatioItem).TypeHandle; } } }
  partial class TKeyRatioRowAttributeSetting {
    public class KeyRatioSettingHandle : __na21253d601aa31a4612b438b { public static readonly KeyRatioSettingHandle Instance = new KeyRatioSettingHandle(); public KeyRatioSettingHandle() { FInstanceTypeHandle = typeof(TKeyRatioRowAttributeSetting).TypeHandle; } } }
  partial class TKeyRatioValue {
    public class KeyRatioValueHandle : __na21253d601aa31a4612b438b { public KeyRatioValueHandle() { FInstanceTypeHandle = typeof(TKeyRatioValue).TypeHandle; } } }
}
