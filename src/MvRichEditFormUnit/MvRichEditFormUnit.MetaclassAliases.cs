// MvRichEditFormUnit: the class references in the other names callers give them (X.MetaTX, X.TMetaClass, X.MetaClass), each the class's own metaclass.
namespace MvRichEditFormUnit
{
  partial class TMvRichEditForm { public new class TMetaClass : global::MvRichEditFormUnit.TMvRichEditForm.Meta { public static readonly new TMetaClass Instance = new TMetaClass(); } }
}
