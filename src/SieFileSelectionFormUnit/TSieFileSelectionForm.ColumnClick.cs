// TSieFileSelectionForm.FileListViewColumnClick (SieFileSelectionFormUnit): the form calls it to sort the file list and
// no file declares it; written from FileListViewCompare, which sorts by FColumnToSortBy in the FSortNormalWay direction.
namespace SieFileSelectionFormUnit
{
  partial class TSieFileSelectionForm
  {
    /// <summary>Sorts the list by the clicked column; a second click on the same column reverses the order.</summary>
    public void FileListViewColumnClick(object Sender, Borland.Vcl.TListColumn Column)
    {
      FSortNormalWay = Column.Index != FColumnToSortBy || !FSortNormalWay;
      FColumnToSortBy = Column.Index;
      FileListView.CustomSort((a, b) => { int c = 0; FileListViewCompare(Sender, a, b, 0, ref c); return c; }, 0);
    }
  }
}
