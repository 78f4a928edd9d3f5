// SplitAccountRowFrameUnit: the class references (metaclasses) that the Delphi compiler generated and the unit initialisers name
// without declaring: each stands for its class; a singleton field holds the instance that the code passes.
namespace SplitAccountRowFrameUnit
{
  partial class TSplitAccountRowFrame {
    public class gj : Borland.Vcl.TCustomFrame.__nff18e4c0f1c56ea513fc06a7 { public static gj us = new gj(); public gj() { FInstanceTypeHandle = typeof(TSplitAccountRowFrame).TypeHandle; } } }
}
