// VisualSumRowFrameUnit: the class reference (metaclass) of the sum row's frame, under the name CustomVisualRows'
// initialiser registers it with.
namespace VisualSumRowFrameUnit
{
  partial class TVisualSumRowFrame {
    public class MetaTVisualSumRowFrame : Borland.Vcl.TCustomFrame.__nff18e4c0f1c56ea513fc06a7 { public MetaTVisualSumRowFrame() { FInstanceTypeHandle = typeof(TVisualSumRowFrame).TypeHandle; } }
    public static readonly MetaTVisualSumRowFrame VisualSumRowFrameInstance = new MetaTVisualSumRowFrame(); }
}
