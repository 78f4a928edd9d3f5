// MvModelUnit (001 conversion caller): a new column Id, filled with DefaultValue on every existing row, put at Index.
namespace MvModelUnit
{
  public partial class TGridMd
  {
    public void InsertColInExistingGrid(int Index, string Id, TFldMd DefaultValue) => InsertColumn(Index, new TColMd(Id, DefaultValue));
  }
}
