/*
 * Read entry type that adds nothing to TStorageReadEntry; both constructor arguments go straight
 * to the base class.
 */
using Borland.Vcl;
using StorageTypes;
using StorageXmlIndexUnit;
namespace AccountRows {
	public class TOldDataRowManagerReadEntry : TStorageReadEntry {
		public TOldDataRowManagerReadEntry(IXMLEntryType aIndexNode, TStorageMetaData MetaData) : base(aIndexNode, MetaData) {
		}
	} /* TOldDataRowManagerReadEntry */

} /* AccountRows */
