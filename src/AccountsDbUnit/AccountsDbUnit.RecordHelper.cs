// AccountsDbUnit: TDataRecordExtensions was a class helper for the data records; the callers call ColumnIndex on the
// record itself (reader.ColumnIndex(name)): this gives that form.
namespace AccountsDbUnit
{
  public static class TDataRecordHelper
  {
    public static int ColumnIndex(this System.Data.IDataRecord dr, string columnName) => TDataRecordExtensions.ColumnIndex(dr, columnName);
  }
}
