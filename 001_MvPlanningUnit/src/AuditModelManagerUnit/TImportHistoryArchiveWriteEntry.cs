/*
 * Archive write entry that stores the manager's import history. WriteFirst creates a memory
 * stream, has FImportHistory write itself into it in one call, and returns that stream. The static
 * constructor runs the unit's static initialization first.
 */
using Borland.Delphi;
using System.Runtime.CompilerServices;
using StorageTypes;
using Borland.Vcl;

namespace AuditModelManagerUnit {
    internal class TImportHistoryArchiveWriteEntry: TAuditCustomWriteEntry {
        public TImportHistoryArchiveWriteEntry(TAuditModelManager AuditModelManager, string aType, string aDescription): base(AuditModelManager, aType, aDescription) {}

        protected internal override TStream WriteFirst(TWriteSettings aSettings) {
            TStream result = null;
            result = new TMemoryStream();
            FAuditModelManager.FImportHistory.Write(result);
            return result;
        }
        static TImportHistoryArchiveWriteEntry() {
            RuntimeHelpers.RunClassConstructor(typeof(AuditModelManagerUnit.Units.AuditModelManagerUnit).TypeHandle);
        }
    }
}
