namespace CustomRuntimeRows
{
  // The storage entry type (IStorageWriteEntry) is the manager's protected GetEntryType.
  partial class TCustomRuntimeDataRowManager { string StorageTypes.IStorageWriteEntry.GetEntryType() { return GetEntryType(); } }
}
namespace CustomRuntimeVisualRows
{
  partial class TCustomRuntimeVisualRowManager { string StorageTypes.IStorageWriteEntry.GetEntryType() { return GetEntryType(); } }
}
