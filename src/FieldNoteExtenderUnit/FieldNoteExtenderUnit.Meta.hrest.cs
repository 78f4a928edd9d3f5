// FieldNoteExtenderUnit: the class references (X.Meta.Instance) that the registrations and callers name, each the class's own metaclass.
namespace FieldNoteExtenderUnit
{
  partial class TFieldNoteExtender { public new class Meta : global::FieldNoteExtenderUnit.TFieldNoteExtender.ClassRef { public static readonly new Meta Instance = new Meta(); } }
}
