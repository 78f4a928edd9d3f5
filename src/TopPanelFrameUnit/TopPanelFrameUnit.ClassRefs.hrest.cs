// TopPanelFrameUnit: the class references in the other names callers give them (X.MetaTX, X.TMetaClass, X.MetaClass), each the class's own metaclass.
namespace TopPanelFrameUnit
{
  partial class TTopPanel_Frame { public new class MetaClass : global::TopPanelFrameUnit.TTopPanel_Frame.hb { public static readonly new MetaClass Instance = new MetaClass(); } }
}
