/*
 * Byte-sized sort orders for provider iterators, with alias names that map onto the three base
 * values.
 */
using Borland.Delphi;
namespace DataProviderTypesUnit
{
	[TUnitName("DataProviderTypesUnit")]
	public enum TDataProviderSortOrder : byte
	{
		dpsoNoSorting, dpsoIncreasing, dpsoDecreasing
		, dpsoNone = dpsoNoSorting, soAscending = dpsoIncreasing, kInsensitive = dpsoIncreasing // 029's reports' names
	};
}
