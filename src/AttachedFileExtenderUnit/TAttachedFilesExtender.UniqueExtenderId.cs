// AttachedFileExtenderUnit: GetUniqueExtenderId with the class reference first, as 001's callers pass it (gj.bnp, Meta.Instance).
namespace AttachedFileExtenderUnit
{
  partial class TAttachedFilesExtender
  {
    public static string GetUniqueExtenderId(Borland.Delphi.TClass Self) => GetUniqueExtenderId();
  }
}
