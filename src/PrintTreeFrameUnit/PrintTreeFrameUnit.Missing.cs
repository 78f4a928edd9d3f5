// PrintTreeFrameUnit members its callers name and no file declares: the metaclass singletons and the component's
// column-sizing setter (the counterpart of its GetColumnSizing).
namespace PrintTreeFrameUnit
{
  partial class TPrintTreeFrame { partial class gx { public static gx ui; } }
  partial class TPrintTreeFrameComponent
  {
    partial class gy { public static gy uj; public static gy Value => uj; }
    internal void SetColumnSizing(TPrintTreeFrameColumn aCol, bool Value) { FFrame[aCol] = Value; }
  }
}
