// VisualAccountRowFrameUnit: the class references (metaclasses) that the Delphi compiler generated and the unit initialisers name
// without declaring: each stands for its class; a singleton field holds the instance that the code passes.
namespace VisualAccountRowFrameUnit
{
  partial class TVisualAccountRowFrame {
    public class fm : Borland.Vcl.TCustomFrame.__nff18e4c0f1c56ea513fc06a7 { public static fm tv = new fm(); public fm() { FInstanceTypeHandle = typeof(TVisualAccountRowFrame).TypeHandle; } } }
}
