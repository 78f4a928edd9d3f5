// WeltaTix.Classes.FileAttach (InfoViewModel's alias File names it; a class File in WeltaTix.Classes would hide
// System.IO.File from Log and the support dialog): attaching dropped files to the active item asks,
// in the attach dialog of 001, for the file's name and whether it is stored in the archive or referenced.
namespace WeltaTix.Classes
{
    public static class FileAttach
    {
        public static bool AttachExternalFile(string fileName, ref string name, ref bool addFile, ref bool addRef) =>
            AttachExternalFileFormUnit.TAttachExternalFileForm.ShowDlg(fileName, ref name, ref addFile, ref addRef);
    }
}
