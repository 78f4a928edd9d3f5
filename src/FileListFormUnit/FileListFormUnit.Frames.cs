// FileListFormUnit (001): the records that the Delphi compiler made for the nested routines of TFileInfo.ScanFilesInDir and
// TFileListFormReport.Body (the locals they share), which the first commit names without declaring.
namespace FileListFormUnit
{
  internal struct TScanFilesInDirFrame { public TOnInsertFileInfo OnInsertFileInfo; public TOnItemScand OnFileScand; public SortedObjectListUnit.TSortedObjectList FileInfoList; public string SearchPath; public Borland.Vcl.TSearchRec SearchRec; }
  internal struct TBodyFrame { public string CurrentPath; public int I; }
}
namespace FileListFormUnit
{
  // TFileInfo's class reference as the file list form passes it (Self) to GetDirs and ScanFilesInDir
  partial class TFileInfo { public static class TScanMode { public static readonly TFileInfoClass Default = new TFileInfoClass(); } }
}
