// FieldNoteExtenderUnit (001): the class references (metaclasses) that the conversion and class-registration units name and the
// first commit does not declare: the shared instances their class constructors assign, and Meta/MetaT* names for them.
namespace FieldNoteExtenderUnit
{
  partial class TFieldNoteExtender { public static new class Meta { public static ClassRef Instance => ClassRef.Instance; } }
}
