/*
 * Restores an accounts database from a stored stream into the accounts manager of a storage unit.
 * ReadData first obtains the manager, registering the unit in a static list for the duration of
 * that call so IsReading can report it. With observers paused, it then settles the locale, closes,
 * frees and deletes any existing database file, and reinitialises the manager on the file behind
 * the incoming stream. GetInputStream supplies that stream as a new temporary file, and ReadData
 * depends on it being a TFileStream.
 */
using Borland.Vcl;
using Borland.Vcl.Units;
using AccountsDbUnit;
using PelviZo;
using CyveviaSystemUtils;
using StorageTypes;
using StorageXmlIndexUnit;

namespace AccountsManagerUnit
{
    public partial class TAMStorageReadEntry : TStorageReadEntry
    {
        /// <summary>
        /// Created on first use; false makes the list not own the units it holds, so removing one
        /// does not free it.
        /// </summary>
        internal static TObjectList FCurrentlyReadingStorageUnit;

        /// <summary>
        /// 0 means unknown; it comes from the index LCID node or from the fallbacks in ReadData.
        /// </summary>
        internal uint FLocaleId;

        internal static void AddStorageUnit(object aStorageUnit)
        {
            if (FCurrentlyReadingStorageUnit == null)
            {
                FCurrentlyReadingStorageUnit = new TObjectList(false);
            }
            FCurrentlyReadingStorageUnit.Add(aStorageUnit);
        }

        internal static void RemoveStorageUnit(object aStorageUnit)
        {
            if (FCurrentlyReadingStorageUnit != null)
            {
                FCurrentlyReadingStorageUnit.Remove(aStorageUnit);
            }
        }

        protected internal override void ReadFromIndex(IXMLNode aNode)
        {
            base.ReadFromIndex(aNode);
            IXMLNode LCIDNode = aNode.GetChildNodes().FindNode("LCID");
            if (LCIDNode != null)
            {
                // Text that is not a number yields 0, which ReadData then treats as missing.
                FLocaleId = (uint)SysUtils.StrToIntDef(LCIDNode.GetText(), 0);
            }
        }

        /// <summary>
        /// True only while ReadData is inside InsertModelManager for this unit.
        /// </summary>
        public static bool IsReading(object aStorageUnit)
        {
            return FCurrentlyReadingStorageUnit != null && FCurrentlyReadingStorageUnit.IndexOf(aStorageUnit) != -1;
        }

        public override void ReadData(ref TStream aStream, int aIndex, object aInfo)
        {
            string AccountsDatabaseFullName;
            string AccountsDatabasePassword = null;
            TAccountsManager FAccountsManager;

            // Registration covers only InsertModelManager, and the finally block removes it even
            // if that call throws.
            AddStorageUnit(aInfo);
            try
            {
                FAccountsManager = (TAccountsManager)((TMEPStorageUnit)aInfo).InsertModelManager(TAccountsManager.MetaClass.Instance);
            }
            finally
            {
                RemoveStorageUnit(aInfo);
            }

            // Observers stay stopped while the database is swapped, and the finally block restarts
            // them even on failure.
            FAccountsManager.StopObservers();
            try
            {
                // The locale falls back in order: index LCID, then the current database's locale,
                // then the user default.
                if (FLocaleId == 0)
                {
                    if (FAccountsManager.FAccountsDatabase != null)
                        FLocaleId = FAccountsManager.FAccountsDatabase.LocaleID;
                    else
                    {
                        FLocaleId = Windows.GetUserDefaultLCID();
                    }
                }

                if (FAccountsManager.FAccountsDatabase != null && FAccountsManager.FAccountsDatabase.IsOpen())
                    FAccountsManager.FAccountsDatabase.CloseDatabase();

                if (FAccountsManager.FAccountsDatabase != null)
                {
                    AccountsDatabaseFullName = FAccountsManager.GetDatabaseFilename();
                    // Captured from the old database before it is freed and passed to Init; it
                    // stays null when no database existed.
                    AccountsDatabasePassword = FAccountsManager.FAccountsDatabase.GetExtendedFileName;
                    object DatabaseObject = FAccountsManager.FAccountsDatabase;
                    // FreeAndNil clears the local copy, and the assignment back then sets the
                    // manager's field to null.
                    SysUtils.FreeAndNil(ref DatabaseObject);
                    FAccountsManager.FAccountsDatabase = DatabaseObject as TAccountsDatabase;
                    // The old file is deleted only after the database object has been freed.
                    SysUtils.DeleteFile(AccountsDatabaseFullName);
                }
                // The file name must be read before the stream is freed; the cast assumes the
                // stream came from GetInputStream.
                AccountsDatabaseFullName = ((TFileStream)aStream).FileName;

                object StreamObject = aStream;
                // Freeing the stream releases the file before Init opens it, and because aStream
                // is by ref, the caller's reference becomes null.
                SysUtils.FreeAndNil(ref StreamObject);
                aStream = StreamObject as TStream;

                FAccountsManager.Init(AccountsDatabaseFullName, false, FLocaleId, AccountsDatabasePassword, false);
                // Marks the manager as changed after the reload.
                FAccountsManager.FAMNotifier.SetIsDirty();
            }
            finally
            {
                FAccountsManager.StartObservers();
            }
        }

        public override TStream GetInputStream(int aIndex, object aInfo)
        {
            // Each call creates a new temporary file, whose name ReadData later uses as the
            // database file.
            return new TFileStream(TFileUtils.GetTempFileName(true, ""), 65535);
        }

        public TAMStorageReadEntry(IXMLEntryType aIndexNode, TStorageMetaData MetaData)
            : base(aIndexNode, MetaData)
        {
        }
    }
}
