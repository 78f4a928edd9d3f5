/*
 * Adapts the storage metadata interface to the audit application. Validation and the pre-read and
 * post-read hooks pass straight to the matching AuditApp routines. The constructor only records
 * the storage unit and the pre-read flag.
 */
using Borland.Vcl;
using Borland.Delphi;
using StorageTypes;
using BaseAppStorageUnit;
using static AuditAppUnit.Units.AuditAppUnit;
namespace AuditAppUnit
{
    public partial class TAuditMetaDataUtils : IMetaDataUtils
    {
        internal TBaseAppStorageUnit FAppStorageUnit;
        internal bool FDoPreReadData;
        public TAuditMetaDataUtils(TBaseAppStorageUnit AppStorageUnit, bool aDoPreReadData = false)
        {
            FAppStorageUnit = AppStorageUnit;
            FDoPreReadData = aDoPreReadData;
        }
        /// <summary>
        /// Leaves both metadata objects untouched, so nothing is carried over from the old metadata
        /// to the new.
        /// </summary>
        public void KeepOldValues(TStorageMetaData OldMetaData, TStorageMetaData NewMetaData)
        {
        }

        public void Validate(TStorageMetaData MetaData, bool Reading) => AuditApp.FS_ValidateMetadata(MetaData, Reading);

        public void PreRead(IReadManager aReadManager, object aInfo) => AuditApp.FS_PreRead(aReadManager, aInfo);

        public void PostRead(IReadManager aReadManager, object aInfo, bool ReadingOk) => AuditApp.FS_PostRead(aReadManager, aInfo, ReadingOk);
    }
}
