// CashFlowVisualHeaderSumRowFrameUnit: the class references (metaclasses) that the Delphi compiler generated and the unit initialisers name
// without declaring: each stands for its class; a singleton field holds the instance that the code passes.
namespace CashFlowVisualHeaderSumRowFrameUnit
{
  partial class TCashFlowVisualHeaderSumRowFrame {
    public class ek : Borland.Vcl.TCustomFrame.__nff18e4c0f1c56ea513fc06a7 { public static ek st = new ek(); public ek() { FInstanceTypeHandle = typeof(TCashFlowVisualHeaderSumRowFrame).TypeHandle; } } }
}
