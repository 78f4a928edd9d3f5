// AttachedFileExtenderUnit: the class references (X.Meta.Instance) that the registrations and callers name, each the class's own metaclass.
namespace AttachedFileExtenderUnit
{
  partial class TAttachedFilesExtender { public new class Meta : global::AttachedFileExtenderUnit.TAttachedFilesExtender.gj { public static readonly new Meta Instance = new Meta(); } }
}
