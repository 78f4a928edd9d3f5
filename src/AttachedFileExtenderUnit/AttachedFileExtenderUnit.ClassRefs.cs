// AttachedFileExtenderUnit (001): the class references (metaclasses) that the conversion and class-registration units name and the
// first commit does not declare: the shared instances their class constructors assign, and Meta/MetaT* names for them.
namespace AttachedFileExtenderUnit
{
  partial class TAttachedFilesExtender { public static new class Meta { public static TAttachedFilesExtender.gj Instance => TAttachedFilesExtender.gj.bnp; } partial class gj { public static gj bnp; } public static string GetUniqueExtenderId(gj Self) => GetUniqueExtenderId(); }
}
