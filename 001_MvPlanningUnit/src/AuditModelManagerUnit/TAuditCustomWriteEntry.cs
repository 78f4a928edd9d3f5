/*
 * Base class for audit archive entries. It stores the manager, entry type and description given at
 * construction, and forwards each explicit IStorageWriteEntry method to a protected counterpart.
 * Subclasses override WriteFirst and optionally WriteNext, WriteChildren or WriteToIndex; the
 * defaults return null or do nothing. GetDescription, GetEntryType and OkToWrite are not virtual,
 * so interface calls always reach these versions, and OkToWrite always returns true.
 */
using StorageTypes;
using Borland.Vcl;
using Borland.Delphi;

namespace AuditModelManagerUnit {
    internal class TAuditCustomWriteEntry: IStorageWriteEntry {
        /// <summary>
        /// Subclasses read this to reach the manager's access data and import history.
        /// </summary>
        internal TAuditModelManager FAuditModelManager;
        internal string FType;
        internal string FDescription;

        public TAuditCustomWriteEntry(TAuditModelManager AuditModelManager, string aType, string aDescription) {
            FAuditModelManager = AuditModelManager;
            FType = aType;
            FDescription = aDescription;
        }


        protected internal string GetDescription() {
            return FDescription;
        }

        string IStorageWriteEntry.GetDescription() {
            return GetDescription();
        }

        protected internal string GetEntryType() {
            return FType;
        }

        string IStorageWriteEntry.GetEntryType() {
            return GetEntryType();
        }

        protected internal bool OkToWrite() {
            return true;
        }

        bool IStorageWriteEntry.OkToWrite() {
            return OkToWrite();
        }

        protected internal virtual void WriteChildren(IWriteManager aWriteManager, StorageXmlIndexUnit.IXMLEntryType  aParentEntry, TWriteSettings aSettings) {}

        void IStorageWriteEntry.WriteChildren(IWriteManager aWriteManager, StorageXmlIndexUnit.IXMLEntryType aParentEntry, TWriteSettings aSettings) {
            WriteChildren(aWriteManager, aParentEntry, aSettings);
        }

        /// <summary>
        /// Returns null when a subclass does not override it, so the entry supplies no stream.
        /// </summary>
        protected internal virtual TStream WriteFirst(TWriteSettings aSettings) {
            return null;
        }

        TStream IStorageWriteEntry.WriteFirst(TWriteSettings aSettings) {
            return WriteFirst(aSettings);
        }

        /// <summary>
        /// Returns null by default; none of the subclasses here override it.
        /// </summary>
        protected internal virtual TStream WriteNext(TWriteSettings aSettings) {
            return null;
        }

        TStream IStorageWriteEntry.WriteNext(TWriteSettings aSettings) {
            return WriteNext(aSettings);
        }

        protected internal virtual void WriteToIndex(IXMLNode aNode, TWriteSettings aSettings) {}

        void IStorageWriteEntry.WriteToIndex(IXMLNode aNode, TWriteSettings aSettings) {
            WriteToIndex(aNode, aSettings);
        }
    }
}
