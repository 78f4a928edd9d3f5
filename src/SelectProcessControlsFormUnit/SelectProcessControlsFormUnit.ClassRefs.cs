// SelectProcessControlsFormUnit: the class references in the other names callers give them (X.MetaTX, X.TMetaClass, X.MetaClass), each the class's own metaclass.
namespace SelectProcessControlsFormUnit
{
  partial class TSelectProcessControlsForm { public new class MetaTSelectProcessControlsForm : global::SelectProcessControlsFormUnit.TSelectProcessControlsForm._Class { public static readonly new MetaTSelectProcessControlsForm Instance = new MetaTSelectProcessControlsForm(); } }
}
