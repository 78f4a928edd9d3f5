// RowFrameFactoryUnit: the class references (metaclasses) that the Delphi compiler generated and the first commit names
// without declaring: each stands for its class; a singleton field holds the instance that the code passes.
namespace RowFrameFactoryUnit
{
  partial class TRowFrameFactory {
    public class MetaClass : Borland.Delphi.__na21253d601aa31a4612b438b { public MetaClass() { FInstanceTypeHandle = typeof(TRowFrameFactory).TypeHandle; } }
    public class r : MetaClass { public static r oc = new r(); } }
}
namespace RowFrameFactoryUnit
{
  /// <summary>The factory's class reference under the name CustomVisualRows' initialiser gives it.</summary>
  partial class TRowFrameFactory { public static readonly r CalculationSumRow = r.oc; }
}
namespace RowFrameFactoryUnit
{
  /// <summary>The pair the factory registers: a row class and the frame class that edits its rows.</summary>
  partial class TRowFrameInfo
  {
    internal CustomVisualRows.TCustomVisualRow.MetaClass RowClass; internal Borland.Vcl.TCustomFrame.__nff18e4c0f1c56ea513fc06a7 FrameClass;
    public TRowFrameInfo(CustomVisualRows.TCustomVisualRow.MetaClass aRowClass, Borland.Vcl.TCustomFrame.__nff18e4c0f1c56ea513fc06a7 aFrameClass) { RowClass = aRowClass; FrameClass = aFrameClass; }
  }
}
