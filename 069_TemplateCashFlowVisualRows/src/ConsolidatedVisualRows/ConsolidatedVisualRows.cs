/*
 * Visual counterpart of the consolidated rows. The visual manager can be built only from a
 * TConsolidatedRowManager. Its nested internal data entry takes an XML index node with storage
 * metadata, and each visual row wraps one data row for a visual row manager.
 */
using Borland.Vcl;
using CustomDataRows;
using CustomRuntimeVisualRows;
using CustomVisualRows;
using DataModelTypes;
using StorageTypes;
using StorageXmlIndexUnit;
using System.Collections.TGenericCollection;
using System.Runtime.InteropServices;
namespace ConsolidatedVisualRows {
	public class TConsolidatedVisualRowManager : TCustomRuntimeVisualRowManager {
		public TConsolidatedVisualRowManager([In] ConsolidatedRows.TConsolidatedRowManager aDataRowManager) : base(aDataRowManager) {
		}

		internal class TDataEntry : TCustomRuntimeVisualRowManager.TCustomDataEntry {
			public TDataEntry(IXMLEntryType aIndexNode, TStorageMetaData MetaData) : base(aIndexNode, MetaData) {
			}
		} /* TDataEntry */
	} /* TConsolidatedVisualRowManager */

	public class TConsolidatedVisualRow : TCustomRuntimeVisualDataRow {
		/// <summary>
		/// aVisible is marked with a default of true through DefaultParameterValue; the value is
		/// handed unchanged to TCustomRuntimeVisualDataRow.
		/// </summary>
		public TConsolidatedVisualRow([In] TCustomVisualRowManager aRowmanager, [In] TCustomDataRow aRow, [In, DefaultParameterValue(true)] bool aVisible) : base(aRowmanager, aRow, aVisible) {
		}
	} /* TConsolidatedVisualRow */

} /* ConsolidatedVisualRows */
