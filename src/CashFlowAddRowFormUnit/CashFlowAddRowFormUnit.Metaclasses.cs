// CashFlowAddRowFormUnit: the class references (metaclasses) that the Delphi compiler generated and the first commit names
// without declaring: each stands for its class; a singleton field holds the instance that the code passes.
namespace CashFlowAddRowFormUnit
{
  partial class TCashFlowAddRowForm {
    partial class TCashFlowAddRowFormMeta { public static TCashFlowAddRowFormMeta sj; } }
}
