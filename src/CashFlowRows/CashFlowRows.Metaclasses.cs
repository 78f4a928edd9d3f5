// CashFlowRows: the class references (metaclasses) that the Delphi compiler generated and the first commit names
// without declaring: each stands for its class; a singleton field holds the instance that the code passes.
namespace CashFlowRows
{
  partial class TCFData {
    public class cr : Borland.Delphi.__na21253d601aa31a4612b438b { public static cr rc = new cr(); public cr() { FInstanceTypeHandle = typeof(TCFData).TypeHandle; } } }
  partial class TCFChangeData {
    public class dg : TCFData.cr { public static dg rr = new dg(); public dg() { FInstanceTypeHandle = typeof(TCFChangeData).TypeHandle; } } }
  partial class TAdditionalRows {
    partial class TAdditionalRowsMeta { public static TAdditionalRowsMeta ru; } }
  partial class TAdditionalRows {
    partial class TData {
      partial class TDataMeta { public static TDataMeta ws; } } }
  partial class TCFAccountsData {
    partial class TCFAccountsDataMeta { public static TCFAccountsDataMeta rz; } }
  partial class TCFAdditionalData {
    partial class TCFAdditionalDataMeta { public static TCFAdditionalDataMeta rv; } }
  partial class TCashFlowGroupIntervalInfo {
    partial class TCashFlowGroupIntervalInfoMeta { public static TCashFlowGroupIntervalInfoMeta sb; } }
  partial class TCashFlowRowManager {
    partial class TCashFlowRowManagerMeta { public static TCashFlowRowManagerMeta rt; } }
  partial class TCashFlowRowManager {
    partial class TReadEntry {
      partial class TReadEntryMeta { public static TReadEntryMeta wr; } } }
}
namespace CashFlowRows
{
  partial class TCashFlowRowManager { partial class TReadEntry { public class ij : TReadEntryMeta { } } }
}
