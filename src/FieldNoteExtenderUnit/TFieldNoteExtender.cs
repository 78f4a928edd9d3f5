// FieldNoteExtenderUnit: GetUniqueExtenderId for the class reference the registrations pass (TFieldNoteExtender.Meta.Instance, a we).
namespace FieldNoteExtenderUnit
{
  partial class TFieldNoteExtender
  {
    public static string GetUniqueExtenderId(we Self) => GetUniqueExtenderId(ClassRef.Instance);
  }
}
