/*
 * Read entry for the account row model manager; its constructor hands the XML index node and
 * storage metadata unchanged to TStorageReadEntry.
 */
using Borland.Vcl;
using DataModelTypes;
using StorageTypes;
using StorageXmlIndexUnit;
namespace AccountRowModelManagerUnit {
	public class TAccountRowModelManagerReadEntry : TStorageReadEntry {
		public TAccountRowModelManagerReadEntry(IXMLEntryType aIndexNode, TStorageMetaData MetaData) : base(aIndexNode, MetaData) {
		}
	} /* TAccountRowModelManagerReadEntry */

} /* AccountRowModelManagerUnit */
