// FileListFormUnit (001): the records that the Delphi compiler made for the nested routines of TFileInfo.ScanFilesInDir and
// TFileListFormReport.Body (the locals they share), which the first commit names without declaring.
namespace FileListFormUnit
{
  internal struct TScanFilesInDirFrame { public TOnInsertFileInfo OnInsertFileInfo; public TOnItemScand OnFileScand; public SortedObjectListUnit.TSortedObjectList FileInfoList; public string SearchPath; public Borland.Vcl.TSearchRec SearchRec; }
  internal struct TBodyFrame { public string CurrentPath; public int I; }
}
