// SplitRowFrameUnit: the class references (metaclasses) that the Delphi compiler generated and the unit initialisers name
// without declaring: each stands for its class; a singleton field holds the instance that the code passes.
namespace SplitRowFrameUnit
{
  partial class TSplitRowFrame {
    public class gc : Borland.Vcl.TCustomFrame.__nff18e4c0f1c56ea513fc06a7 { public static gc ul = new gc(); public gc() { FInstanceTypeHandle = typeof(TSplitRowFrame).TypeHandle; } } }
}
