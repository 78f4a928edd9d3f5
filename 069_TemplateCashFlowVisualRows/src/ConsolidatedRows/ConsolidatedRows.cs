/*
 * Data row manager and row type for consolidated rows, built on the runtime row base classes. The
 * manager is created from a model manager interface. It nests internal helpers for reading
 * entries, for saving attributes from one data row, and for importing, each kept to its
 * constructor. The row itself takes only its row manager.
 */
using Borland.Vcl;
using CustomDataRows;
using CustomRuntimeRows;
using DataModelTypes;
using RowUnit;
using StorageTypes;
using StorageXmlIndexUnit;
using System.Collections.TGenericCollection;
using System.Runtime.InteropServices;
namespace ConsolidatedRows {
	public class TConsolidatedRowManager : TCustomRuntimeDataRowManager {
		public TConsolidatedRowManager([In] IMEPModelManager aModelManager) : base(aModelManager) {
		}
		/// <summary>
		/// Returns a fixed kind string, so every TConsolidatedRowManager reports "consolidated"
		/// whatever model manager it was built with.
		/// </summary>
		public override string GetRMKind() {
			return "consolidated";
		}

		internal class TReadEntry : TCustomRuntimeDataRowManager.TCustomReadEntry {
			public TReadEntry(IXMLEntryType aIndexNode, TStorageMetaData MetaData) : base(aIndexNode, MetaData) {
			}
		} /* TReadEntry */

		internal class TSaveAttributeItem {
			public TSaveAttributeItem(TCustomDataRow aRow) {
			}
		} /* TSaveAttributeItem */

		internal class TImport : CustomConsolidatedImportUnit.TCustomConsolidatedImport {
			public TImport() {
			}
		} /* TImport */
	} /* TConsolidatedRowManager */

	public class TConsolidatedRow : TCustomRuntimeDataRow {
		public TConsolidatedRow(TRowManager aRowManager) : base(aRowManager) {
		}
	} /* TConsolidatedRow */

} /* ConsolidatedRows */
