/*
 * Archive write entry whose WriteFirst returns a new, empty memory stream, so the entry is written
 * with no content. The static constructor runs the unit class's static initialization first.
 */
using Borland.Delphi;
using Borland.Vcl;
using StorageTypes;
using System.Runtime.CompilerServices;

namespace AuditModelManagerUnit {
    internal class TClientInfoArchiveWriteEntry: TAuditCustomWriteEntry {
        public TClientInfoArchiveWriteEntry(TAuditModelManager AuditModelManager, string aType, string aDescription): base(AuditModelManager, aType, aDescription) {}

        protected internal override TStream WriteFirst(TWriteSettings aSettings) {
            return new TMemoryStream();
        }
        static TClientInfoArchiveWriteEntry() {
            RuntimeHelpers.RunClassConstructor(typeof(AuditModelManagerUnit.Units.AuditModelManagerUnit).TypeHandle);
        }
    }
}
