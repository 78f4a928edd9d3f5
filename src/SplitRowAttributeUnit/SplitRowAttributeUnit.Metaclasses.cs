// SplitRowAttributeUnit: the class references (metaclasses) that the Delphi compiler generated and the first commit names
// without declaring: each stands for its class; a singleton field holds the instance that the code passes.
namespace SplitRowAttributeUnit
{
  partial class TSplitRowAttribute {
    public class fx : RowAttributeUnit.TCustomRowAttribute.MetaTCustomRowAttribute { public static fx ug = new fx(); public fx() { FInstanceTypeHandle = typeof(TSplitRowAttribute).TypeHandle; } } }
  partial class TSplitRowAttribute {
    public class TMetaClass : TSplitRowAttribute.fx { public static TMetaClass Instance = new TMetaClass(); public TMetaClass() { FInstanceTypeHandle = typeof(TSplitRowAttribute).TypeHandle; } } }
}
