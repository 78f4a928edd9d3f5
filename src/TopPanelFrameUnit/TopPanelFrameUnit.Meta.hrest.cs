// TopPanelFrameUnit: the class references (X.Meta.Instance) that the registrations and callers name, each the class's own metaclass.
namespace TopPanelFrameUnit
{
  partial class TTopPanel_Frame { public new class Meta : global::TopPanelFrameUnit.TTopPanel_Frame.hb { public static readonly new Meta Instance = new Meta(); } }
}
