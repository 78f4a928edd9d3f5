// TAttachedFilesExtender.AddFileReference without its year (Year's default, 0), as 073's navigation view calls it.
namespace AttachedFileExtenderUnit
{
    public partial class TAttachedFilesExtender
    {
        public void AddFileReference(string FileName, string Description) => AddFileReference(FileName, Description, 0);
    }
}
