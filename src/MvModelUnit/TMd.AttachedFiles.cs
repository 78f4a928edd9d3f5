// The attached-files extender of a model item, as 073's info and document list views ask the item itself for it
// (the routines are TMvUtil's).
namespace MvModelUnit
{
    public partial class TMd
    {
        public AttachedFileExtenderUnit.TAttachedFilesExtender GetAttachedFilesExtender() => MvUtilsUnit.TMvUtil.GetAttachedFilesExtender(this);
        public AttachedFileExtenderUnit.TAttachedFilesExtender GetOrCreateAttachedFilesExtender() => MvUtilsUnit.TMvUtil.GetOrCreateAttachedFilesExtender(this);
    }
}
