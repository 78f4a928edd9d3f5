/*
 * Coordinates saving and loading of zip-based storage archives and exposes a few static storage
 * settings. Before a save, the existing file's status is checked and its creation date and chosen
 * old metadata values are carried into the new metadata. A load maps archive status to exceptions,
 * validates the metadata, then runs three phases over the archive's entries: PreRead on each
 * entry, ReadEntry for each index, then PostRead. Writing follows the same bracket: PreWrite
 * notifications, each writer adds entries or writes itself, then PostWrite notifications. Errors
 * from post notifications are gathered and thrown as one exception, and a failed pre phase calls
 * the post notification only on the items it already reached.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using StorageTypes;

namespace StorageManagerUnit
{
    [Borland.Delphi.TUnitName("StorageManagerUnit")]
    public partial class TStorageManager
    {
        /// <summary>
        /// Static settings shared by every caller of TStorageManager; they are read and written
        /// only through the properties at the end of the class.
        /// </summary>
        internal static bool FCreateBackup;
        internal static string FBackupPath;
        internal static bool FUsePasswordInArchive;

        /// <summary>
        /// Runs the type initializer of the StorageManagerUnit unit class before TStorageManager is
        /// first used, so static state there, such as LockedFiles, is set up.
        /// </summary>
        static TStorageManager()
        {
            RuntimeHelpers.RunClassConstructor(typeof(global::StorageManagerUnit.Units.StorageManagerUnit).TypeHandle);
        }

        /// <summary>
        /// Prepares aMetaData for saving over aFileName by opening the file that is there now and
        /// checking its status. An unreadable, wrongly formatted or missing file lets the save go
        /// ahead as a new file. Locked, write-denied and read-only files stop the save with an
        /// exception. The reader is closed in every case.
        /// </summary>
        internal static void InitSave([In] string aFileName,
                            TStorageMetaData aMetaData, [In] IMetaDataUtils aMetaDataUtils)
        {
            IReadManager readManager = new global::ZipStorageUnit.TZipReadManager(aFileName);
            try
            {
                TArchiveStatus status = readManager.GetArchiveStatus();
                switch (status)
                {
                    // For an existing good archive, the old metadata is validated, its Created
                    // value is copied so a resave keeps the first creation time, and KeepOldValues
                    // can copy more fields. aMetaData must not be null on this path.
                    case TArchiveStatus.asOk:
                        {
                            if (aMetaDataUtils != null)
                            {
                                aMetaDataUtils.Validate(readManager.GetMetaData(), false);
                            }
                            aMetaData.Created = readManager.GetMetaData().Created;
                            if (aMetaDataUtils != null)
                            {
                                aMetaDataUtils.KeepOldValues(readManager.GetMetaData(), aMetaData);
                            }
                            break;
                        }
                    // These statuses are treated as having no usable old file, so nothing is
                    // carried over.
                    case TArchiveStatus.asUnknownError:
                    case TArchiveStatus.asWrongFormat:
                    case TArchiveStatus.asDontExist:
                        {
                            break;
                        }
                    case TArchiveStatus.asWriteDenied:
                    case TArchiveStatus.asLocked:
                        {
                            throw new EStorageException(global::Borland.Vcl.Units.SysUtils.Format(
                                global::StorageStrings.Units.StorageStrings.AccessDeniedMsg, new object[] { aFileName }));
                        }
                    case TArchiveStatus.asReadOnly:
                        {
                            throw new EStorageException(global::StorageStrings.Units.StorageStrings.ReadOnlyMsg);
                        }
                    // The status is read again for the message; the number shown is the enum's
                    // integer value.
                    default:
                        {
                            throw new EStorageException(global::Borland.Vcl.Units.SysUtils.Format(
                                global::StorageStrings.Units.StorageStrings.UnknownErrorMsg, new object[] { (int)readManager.GetArchiveStatus() }));
                        }
                }
            }
            finally
            {
                readManager.Close();
                readManager = null;
            }
        }

        /// <summary>
        /// Checks the status of an already opened reader before a load. asReadOnly is accepted
        /// along with asOk because loading only reads. Every other status throws, and a wrong
        /// format uses its own exception type so callers can tell it apart. The reader is not
        /// closed here; the caller owns it, as LoadFile does.
        /// </summary>
        internal static void InitLoad(IReadManager aReadManager, string aFileName,
                            IMetaDataUtils aMetaDataUtils)
        {
            TArchiveStatus status = aReadManager.GetArchiveStatus();
            switch (status)
            {
                case TArchiveStatus.asOk:
                case TArchiveStatus.asReadOnly:
                    {
                        if (aMetaDataUtils != null)
                        {
                            // The second argument is true here and false in InitSave, so
                            // validation is told whether the metadata comes from a load or from an
                            // old file being replaced.
                            aMetaDataUtils.Validate(aReadManager.GetMetaData(), true);
                        }
                        break;
                    }
                case TArchiveStatus.asUnknownError:
                    {
                        throw new EStorageException(global::Borland.Vcl.Units.SysUtils.Format(
                            global::StorageStrings.Units.StorageStrings.UnknownErrorReadMsg, new object[] { aFileName }));
                    }
                case TArchiveStatus.asWrongFormat:
                    {
                        throw new EStorageWrongFileFormat(global::Borland.Vcl.Units.SysUtils.Format(
                            global::StorageStrings.Units.StorageStrings.WrongFileFormatMsg, new object[] { aFileName }));
                    }
                case TArchiveStatus.asDontExist:
                    {
                        throw new EStorageException(global::Borland.Vcl.Units.SysUtils.Format(
                            global::StorageStrings.Units.StorageStrings.FileDontExistsMsg, new object[] { aFileName }));
                    }
                case TArchiveStatus.asWriteDenied:
                case TArchiveStatus.asLocked:
                    {
                        throw new EStorageException(global::Borland.Vcl.Units.SysUtils.Format(
                            global::StorageStrings.Units.StorageStrings.AccessDeniedMsg, new object[] { aFileName }));
                    }
                default:
                    {
                        throw new EStorageException(global::Borland.Vcl.Units.SysUtils.Format(
                            global::StorageStrings.Units.StorageStrings.UnknownErrorMsg, new object[] { (int)aReadManager.GetArchiveStatus() }));
                    }
            }
        }

        /// <summary>
        /// Calls PreRead on each entry in order. If entry k throws, PostRead is called on entries 0
        /// to k-1 only, and then the original exception is rethrown. For example, with three
        /// entries where entry 2 fails, PostRead runs on entries 0 and 1.
        /// </summary>
        internal static void PreReadNotification(IReadManager aReadManager, object aInfo)
        {
            int index = 0;
            try
            {
                for (; index < aReadManager.GetEntriesCount(); ++index)
                {
                    aReadManager.GetEntry(index).PreRead(aInfo);
                }
            }
            catch (Exception)
            {
                // The guard is needed because index - 1 would be -1 when entry 0 fails, and -1
                // tells PostReadNotification to notify every entry, including ones that never got
                // PreRead.
                if (index > 0)
                {
                    try
                    {
                        PostReadNotification(aReadManager, aInfo, index - 1);
                    }
                    catch (Exception)
                    {
                    }
                }
                throw;
            }
        }

        /// <summary>
        /// Calls PostRead on entries 0 to LastEntryCalled; -1 means all entries. A failing entry
        /// does not stop the loop. All messages are gathered and raised at the end as one
        /// EStorageException whose text is the list's comma-separated form. With no entries the
        /// bound becomes -1, nothing runs and nothing is thrown.
        /// </summary>
        internal static void PostReadNotification(IReadManager aReadManager, object aInfo, int LastEntryCalled = -1)
        {
            global::Borland.Vcl.TStringList errors = new global::Borland.Vcl.TStringList();
            try
            {
                if (LastEntryCalled == -1)
                {
                    LastEntryCalled = aReadManager.GetEntriesCount() - 1;
                }
                for (int index = 0; index <= LastEntryCalled; ++index)
                {
                    try
                    {
                        aReadManager.GetEntry(index).PostRead(aInfo);
                    }
                    catch (Exception E)
                    {
                        errors.Add(E.Message);
                    }
                }
                if (errors.Count > 0)
                {
                    throw new EStorageException(errors.CommaText);
                }
            }
            finally
            {
                errors.Free();
            }
        }

        /// <summary>
        /// Writes every object in aWriters through aWriteManager, bracketed by write notifications.
        /// Each object is checked against two interfaces separately. An object that is an
        /// IStorageWriteEntry is added as an entry, and one that is an IStorageWriter writes
        /// itself, so an object with both does both. An object with neither throws.
        /// </summary>
        internal static void Write([In] global::Borland.Vcl.IInterfaceList aWriters, IWriteManager aWriteManager)
        {
            // This call is outside the try because PreWriteNotification does its own rollback; if
            // it throws, the finally below must not send PostWrite a second time.
            PreWriteNotification(aWriters, aWriteManager);
            try
            {
                int lastIndex = aWriters.GetCount() - 1;
                for (int index = 0; index <= lastIndex; ++index)
                {
                    bool recognized = false;
                    object writeEntry;
                    if (global::Borland.Vcl.Units.SysUtils.Supports(aWriters.Get(index), typeof(IStorageWriteEntry).TypeHandle, out writeEntry))
                    {
                        aWriteManager.AddEntry(writeEntry as IStorageWriteEntry, null);
                        recognized = true;
                    }
                    object writer;
                    if (global::Borland.Vcl.Units.SysUtils.Supports(aWriters.Get(index), typeof(IStorageWriter).TypeHandle, out writer))
                    {
                        (writer as IStorageWriter).Write(aWriteManager, null);
                        recognized = true;
                    }
                    if (!recognized)
                    {
                        throw new EStorageException("Unrecognized interface in TStorageManager.Save");
                    }
                }
            }
            finally
            {
                // This runs after every write, failed or not, and sends PostWrite to all objects
                // in the list, including any after the one that threw.
                PostWriteNotification(aWriters, aWriteManager, -1);
            }
        }

        /// <summary>
        /// Reads all entries of an opened archive, wrapped in two layers of notification.
        /// aMetaDataUtils.PreRead runs first; if it throws, nothing else runs, including its
        /// PostRead. Once it has passed, its PostRead always runs and is told whether the whole
        /// read succeeded.
        /// </summary>
        internal static void Read([In] IReadManager aReadManager, object aInfo,
                            IMetaDataUtils aMetaDataUtils)
        {
            bool succeeded = false;
            if (aMetaDataUtils != null)
            {
                aMetaDataUtils.PreRead(aReadManager, aInfo);
            }
            try
            {
                // If this throws, the inner finally is never reached, so entry PostRead is not
                // sent twice; PreReadNotification has already rolled back the entries it reached.
                PreReadNotification(aReadManager, aInfo);
                try
                {
                    int lastIndex = aReadManager.GetEntriesCount() - 1;
                    for (int index = 0; index <= lastIndex; ++index)
                    {
                        aReadManager.ReadEntry(index, aInfo);
                    }
                }
                finally
                {
                    PostReadNotification(aReadManager, aInfo, -1);
                }
                // This is only reached when the reads and PostReadNotification all completed, so
                // an error in any entry's PostRead also reports failure to the metadata PostRead.
                succeeded = true;
            }
            finally
            {
                if (aMetaDataUtils != null)
                {
                    aMetaDataUtils.PostRead(aReadManager, aInfo, succeeded);
                }
            }
        }

        /// <summary>
        /// The reader is closed in every case, including when the status check or the read throws.
        /// </summary>
        public static void LoadFile(string aFileName, IMetaDataUtils aMetaDataUtils,
                            object aInfo)
        {
            IReadManager readManager = GetReadManager(aFileName);
            try
            {
                // InitLoad must come first so Read only sees archives whose status is asOk or
                // asReadOnly.
                InitLoad(readManager, aFileName, aMetaDataUtils);
                Read(readManager, aInfo, aMetaDataUtils);
            }
            finally
            {
                readManager.Close();
            }
        }

        /// <summary>
        /// The same rollback rule as PreReadNotification applies, over the objects that implement
        /// IWriteNotification. If the object at index k throws in PreWrite, PostWrite goes to
        /// objects 0 to k-1, and only those that implement the interface get it. Objects without
        /// IWriteNotification are skipped silently.
        /// </summary>
        public static void PreWriteNotification(global::Borland.Vcl.IInterfaceList aWriters,
                                                IWriteManager aWriteManager)
        {
            int index = 0;
            try
            {
                for (; index < aWriters.GetCount(); ++index)
                {
                    object notification;
                    if (global::Borland.Vcl.Units.SysUtils.Supports(aWriters.Get(index), typeof(IWriteNotification).TypeHandle, out notification))
                    {
                        (notification as IWriteNotification).PreWrite(aWriteManager);
                    }
                }
            }
            catch (Exception)
            {
                // index - 1 would be -1, the all-items sentinel, if the first object failed, so
                // that case is left out.
                if (index > 0)
                {
                    try
                    {
                        PostWriteNotification(aWriters, aWriteManager, index - 1);
                    }
                    catch (Exception)
                    {
                    }
                }
                throw;
            }
        }

        /// <summary>
        /// Sends PostWrite to each object from 0 to LastEntryCalled (-1 means all) that implements
        /// IWriteNotification. Failures are collected and thrown together after the loop, so one
        /// failing object does not keep the rest from being notified.
        /// </summary>
        public static void PostWriteNotification(global::Borland.Vcl.IInterfaceList aWriters,
                                IWriteManager aWriteManager, int LastEntryCalled = -1)
        {
            global::Borland.Vcl.TStringList errors = new global::Borland.Vcl.TStringList();
            try
            {
                if (LastEntryCalled == -1)
                {
                    LastEntryCalled = aWriters.GetCount() - 1;
                }
                for (int index = 0; index <= LastEntryCalled; ++index)
                {
                    object notification;
                    if (global::Borland.Vcl.Units.SysUtils.Supports(aWriters.Get(index), typeof(IWriteNotification).TypeHandle, out notification))
                    {
                        try
                        {
                            (notification as IWriteNotification).PostWrite(aWriteManager);
                        }
                        catch (Exception E)
                        {
                            errors.Add(E.Message);
                        }
                    }
                }
                if (errors.Count > 0)
                {
                    throw new EStorageException(errors.CommaText);
                }
            }
            finally
            {
                errors.Free();
            }
        }

        /// <summary>
        /// Every reader in this class comes from here or from direct TZipReadManager construction,
        /// so the zip format is fixed for both load and save.
        /// </summary>
        public static IReadManager GetReadManager(string aFileName)
        {
            return new global::ZipStorageUnit.TZipReadManager(aFileName);
        }

        /// <summary>
        /// LockFile and UnlockFile hand the name on to the shared LockedFiles object in the unit
        /// class.
        /// </summary>
        public static void LockFile(string aFileName)
        {
            global::StorageManagerUnit.Units.StorageManagerUnit.LockedFiles.LockFile(aFileName);
        }

        public static void UnlockFile(string aFileName)
        {
            global::StorageManagerUnit.Units.StorageManagerUnit.LockedFiles.UnlockFile(aFileName);
        }

        /// <summary>
        /// Reads the metadata of a file without a full load. Validation runs only for asOk,
        /// asWriteDenied and asReadOnly, and only when both MetaData and MetaDataUtils are given.
        /// For any other status the result is returned and MetaData is left as the zip reader
        /// filled it.
        /// </summary>
        public static TArchiveStatus GetFileMetaData(string FileName, TStorageMetaData MetaData, IMetaDataUtils MetaDataUtils)
        {
            TArchiveStatus Result = global::ZipStorageUnit.TZipReadManager.GetFileMetaData(FileName, MetaData, MetaDataUtils);
            switch (Result)
            {
                case TArchiveStatus.asOk:
                case TArchiveStatus.asWriteDenied:
                case TArchiveStatus.asReadOnly:
                    {
                        if (MetaData != null && MetaDataUtils != null)
                        {
                            MetaDataUtils.Validate(MetaData, true);
                        }
                        break;
                    }
            }
            return Result;
        }

        /// <summary>
        /// Sets a new description on an archive and returns whether that worked. The outer catch
        /// takes in every exception, so a read-only archive, a missing file or a failing reader all
        /// give false instead of throwing.
        /// </summary>
        public static bool ChangeFileDescription([In] string FileName, [In] string Description)
        {
            bool changed = false;
            try
            {
                IReadManager readManager = GetReadManager(FileName);
                try
                {
                    // This exception is thrown inside the outer try, so its only effect is that
                    // false is returned.
                    if (readManager.GetArchiveStatus() == TArchiveStatus.asReadOnly)
                    {
                        throw new EStorageException(global::Borland.Vcl.Units.SysUtils.Format(
                            global::StorageStrings.Units.StorageStrings.ReadOnlyMsg, new object[] { FileName }));
                    }
                    // The description is set on the reader's metadata; releasing the reader writes it.
                    readManager.GetMetaData().Description = Description;
                    changed = true;
                }
                finally
                {
                    ((IDisposable)readManager).Dispose(); // the interface's release: the metadata is written
                    readManager = null;
                }
            }
            catch (Exception)
            {
            }
            return changed;
        }

        /// <summary>
        /// Browsable(false) keeps these static settings out of design-time property grids. The
        /// getters and setters only read and write the F fields and check nothing.
        /// </summary>
        [Browsable(false)]
        public static bool CreateBackup
        {
            get
            {
                return FCreateBackup;
            }
            set
            {
                FCreateBackup = value;
            }
        }

        [Browsable(false)]
        public static string BackupPath
        {
            get
            {
                return FBackupPath;
            }
            set
            {
                FBackupPath = value;
            }
        }

        [Browsable(false)]
        public static bool UsePasswordInArchive
        {
            get
            {
                return FUsePasswordInArchive;
            }
            set
            {
                FUsePasswordInArchive = value;
            }
        }
    }
}

namespace ZipStorageUnit
{
    [Borland.Delphi.TUnitName("ZipStorageUnit")]
    public partial class TZipReadManager : TZipStorage, IReadManager
    {
        /// <summary>
        /// Carries the parameters that stay the same for the whole recursion of AddEntriesOfClass,
        /// passed by ref so each level shares one copy.
        /// </summary>
        internal struct TEntryClassFrame
        {
            internal global::Borland.Vcl.TObjectList NewEntries;
            internal System.Type EntryClass;
            internal string EntryId;
        }

        /// <summary>
        /// Bundles the entry being read and the caller's info object for ReadEntryData.
        /// </summary>
        internal struct TReadEntryFrame
        {
            internal TStorageReadEntry aEntry;
            internal object aInfo;
        }

        /// <summary>
        /// Built on first use by InitEntryList and freed in Dispose; null means the index has not
        /// been parsed yet.
        /// </summary>
        internal global::Borland.Vcl.TObjectList FEntryList;
        internal string FIndexFile;

        /// <summary>
        /// Counting and fetching entries both trigger the lazy index parse, so the first call of
        /// either unzips and parses index.xml. The explicit IReadManager members below forward to
        /// these internal ones.
        /// </summary>
        internal int GetEntriesCount()
        {
            InitEntryList();
            return FEntryList.Count;
        }

        int IReadManager.GetEntriesCount()
        {
            return GetEntriesCount();
        }

        internal TStorageReadEntry GetEntry(int Index)
        {
            InitEntryList();
            return (TStorageReadEntry)FEntryList[Index];
        }

        TStorageReadEntry IReadManager.GetEntry(int Index)
        {
            return GetEntry(Index);
        }

        /// <summary>
        /// Resolves the index to its entry, starting the lazy parse if needed, and reads that entry
        /// through the entry-based overload.
        /// </summary>
        internal void ReadEntry(int aIndex, object aInfo)
        {
            ReadEntry(GetEntry(aIndex), aInfo);
        }

        void IReadManager.ReadEntry(int aIndex, object aInfo)
        {
            ReadEntry(aIndex, aInfo);
        }

        /// <summary>
        /// Finds every index node, at any depth, whose type equals EntryId and creates an
        /// EntryClass instance for each, appending them to the caller's NewEntries list. index.xml
        /// is unzipped and parsed again on each call, separate from FEntryList and FIndexDocument,
        /// and the parsed document is handed back through aIndexDocument.
        /// </summary>
        internal void CreateEntriesWithClass(string EntryId, System.Type EntryClass,
                            global::Borland.Vcl.TObjectList NewEntries, out global::StorageXmlIndexUnit.IXMLFileType aIndexDocument)
        {
            TEntryClassFrame frame;
            frame.NewEntries = NewEntries;
            frame.EntryClass = EntryClass;
            frame.EntryId = EntryId;
            global::Borland.Vcl.TMemoryStream indexStream = new global::Borland.Vcl.TMemoryStream();
            byte lastByte = 0;
            try
            {
                FZip.UnZip(indexStream, "index.xml");
                // A single trailing zero byte is cut off before parsing. For example, a 120-byte
                // index ending in 0 is parsed as 119 bytes; one ending in another value is parsed
                // as it is.
                indexStream.Position = indexStream.Size - 1L;
                indexStream.Read(ref lastByte, 1);
                if (lastByte == 0)
                {
                    indexStream.Size = indexStream.Size - 1L;
                }
                indexStream.Position = 0L;
                try
                {
                    aIndexDocument = global::StorageXmlIndexUnit.Units.StorageXmlIndexUnit.Loadstream(indexStream);
                }
                catch (Exception E)
                {
                    throw new EStorageException(global::Borland.Vcl.Units.SysUtils.Format(
                        global::StorageStrings.Units.StorageStrings.ErrorParseIndexMsg, new object[] { E.Message }));
                }
                int lastIndex = aIndexDocument.GetCount() - 1;
                for (int index = 0; index <= lastIndex; ++index)
                {
                    AddEntriesOfClass(this, ref frame, aIndexDocument[index]);
                }
            }
            finally
            {
                indexStream.Free();
            }
        }

        void IReadManager.CreateEntriesWithClass(string EntryId, System.Type EntryClass, global::Borland.Vcl.TObjectList NewEntries, out global::StorageXmlIndexUnit.IXMLFileType aIndexDocument)
        {
            CreateEntriesWithClass(EntryId, EntryClass, NewEntries, out aIndexDocument);
        }

        /// <summary>
        /// Builds FEntryList once from the top-level nodes of index.xml and keeps the parsed
        /// document in FIndexDocument. The factory makes one read entry per node from the node and
        /// the archive metadata. When it returns null, that node gets no entry, so the entry count
        /// can be lower than the node count.
        /// </summary>
        internal void InitEntryList()
        {
            TStorageReadEntry entry;
            global::Borland.Vcl.TMemoryStream indexStream;
            byte lastByte = 0;
            if (FEntryList == null)
            {
                indexStream = new global::Borland.Vcl.TMemoryStream();
                try
                {
                    FZip.UnZip(indexStream, "index.xml");
                    indexStream.Position = indexStream.Size - 1L;
                    indexStream.Read(ref lastByte, 1);
                    if (lastByte == 0)
                    {
                        indexStream.Size = indexStream.Size - 1L;
                    }
                    indexStream.Position = 0L;
                    FEntryList = new global::Borland.Vcl.TObjectList();
                    try
                    {
                        FIndexDocument = global::StorageXmlIndexUnit.Units.StorageXmlIndexUnit.Loadstream(indexStream);
                    }
                    catch (Exception E)
                    {
                        throw new EStorageException(global::Borland.Vcl.Units.SysUtils.Format(
                            global::StorageStrings.Units.StorageStrings.ErrorParseIndexMsg, new object[] { E.Message }));
                    }
                    int lastIndex = FIndexDocument.GetCount() - 1;
                    for (int index = 0; index <= lastIndex; ++index)
                    {
                        entry = global::StorageEntryFactoryUnit.TStorageEntryFactory.CreateStorageEntry(FIndexDocument[index], MetaData);
                        if (entry != null)
                        {
                            FEntryList.Add(entry);
                        }
                    }
                }
                finally
                {
                    indexStream.Free();
                }
            }
        }

        /// <summary>
        /// InitFile opens the archive named by aFileName.
        /// </summary>
        public TZipReadManager(string aFileName)
        {
            InitFile(aFileName);
        }

        /// <summary>
        /// Disposed_ makes repeated calls do nothing. The entry list is freed first, then the base
        /// is disposed, and then the index file named in FIndexFile is deleted if one is on disk.
        /// </summary>
        public override void Dispose()
        {
            if (!Disposed_)
            {
                if (FEntryList != null)
                {
                    FEntryList.Free();
                }
                base.Dispose();
                if (global::Borland.Vcl.Units.SysUtils.FileExists(FIndexFile))
                {
                    global::Borland.Vcl.Units.SysUtils.DeleteFile(FIndexFile);
                }
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Close closes only the zip; the parsed entries stay in memory until Dispose.
        /// </summary>
        public void Close()
        {
            FZip.Close();
        }

        /// <summary>
        /// Forces the ZipStorageUnit unit class's type initializer to run before TZipReadManager is
        /// first used.
        /// </summary>
        static TZipReadManager()
        {
            RuntimeHelpers.RunClassConstructor(typeof(global::ZipStorageUnit.Units.ZipStorageUnit).TypeHandle);
        }

        /// <summary>
        /// GetArchiveStatus and GetMetaData forward to the base class so the explicit IReadManager
        /// members can use them.
        /// </summary>
        internal TArchiveStatus GetArchiveStatus()
        {
            return base.GetArchiveStatus();
        }

        TArchiveStatus IReadManager.GetArchiveStatus()
        {
            return GetArchiveStatus();
        }

        internal TStorageMetaData GetMetaData()
        {
            return base.GetMetaData();
        }

        TStorageMetaData IReadManager.GetMetaData()
        {
            return GetMetaData();
        }

        /// <summary>
        /// Walks an index node and all its descendants depth first, parent before children. The
        /// ordinal comparison treats a null type or id as empty, so a null type matches an empty
        /// EntryId. EntryClass needs a constructor taking the node and the metadata and must derive
        /// from TStorageReadEntry, or the creation or the cast throws. For example, with EntryId
        /// "A", a node of type A with child B and grandchild A gives two instances, outer one
        /// first.
        /// </summary>
        private static void AddEntriesOfClass([In] TZipReadManager Self, [In] ref TEntryClassFrame aFrame,
                            global::StorageXmlIndexUnit.IXMLEntryType aEntry)
        {
            if (string.CompareOrdinal(aEntry.Type_ ?? string.Empty, aFrame.EntryId ?? string.Empty) == 0)
            {
                object[] args = new object[2];
                args[0] = aEntry;
                args[1] = Self.MetaData;
                TStorageReadEntry newEntry = (TStorageReadEntry)Activator.CreateInstance(aFrame.EntryClass, args);
                aFrame.NewEntries.Add(newEntry);
            }
            int lastIndex = aEntry.ChildEntries.GetCount() - 1;
            for (int index = 0; index <= lastIndex; ++index)
            {
                AddEntriesOfClass(Self, ref aFrame, aEntry.ChildEntries[index]);
            }
        }

        /// <summary>
        /// Returns the first position where the four bytes appear in order, or -1. For example, in
        /// {1,2,3,4,5} the signature 2,3,4,5 is found at 1. A null buffer or one shorter than four
        /// bytes gives a negative bound, so the loop never runs and the result is -1.
        /// </summary>
        private static int FindSignature([In] byte[] buffer, byte first, byte second, byte third, byte fourth)
        {
            int Result = -1;
            int lastIndex = (buffer != null ? buffer.Length : 0) - 4;
            for (int index = 0; index <= lastIndex; ++index)
            {
                if (buffer[index] == first && buffer[index + 1] == second && buffer[index + 2] == third && buffer[index + 3] == fourth)
                {
                    Result = index;
                    break;
                }
            }
            return Result;
        }

        /// <summary>
        /// Fills one data slot of an entry. With a name, the entry supplies a target stream, the
        /// zip member of that name is unzipped into it if present, the position is rewound, and the
        /// entry reads from it. Whatever stream ReadData leaves in the ref variable is freed
        /// afterwards. With no name, ReadData gets a null stream.
        /// </summary>
        private static void ReadEntryData([In] TZipReadManager Self, [In] ref TReadEntryFrame aFrame,
                            string Name, int Index)
        {
            global::Borland.Vcl.TStream stream;
            if (!string.IsNullOrEmpty(Name))
            {
                stream = aFrame.aEntry.GetInputStream(Index, aFrame.aInfo);
                try
                {
                    if (stream != null)
                    {
                        // A missing member is not an error; the entry then reads its own stream as
                        // it was supplied, rewound to the start.
                        if (Self.FZip.EntryExists(Name))
                        {
                            try
                            {
                                Self.FZip.UnZip(stream, Name);
                            }
                            catch (Exception)
                            {
                                // Any unzip failure is reported as a corrupt archive, naming the
                                // zip file.
                                throw new ECorruptFileException(global::Borland.Vcl.Units.SysUtils.Format(
                                    global::StorageStrings.Units.StorageStrings.CorruptFileErrorStr, new object[] { Self.FZip.Name }));
                            }
                        }
                        stream.Position = 0L;
                    }
                    aFrame.aEntry.ReadData(ref stream, Index, aFrame.aInfo);
                }
                finally
                {
                    if (stream != null)
                    {
                        stream.Free();
                    }
                }
            }
            else
            {
                stream = null;
                try
                {
                    aFrame.aEntry.ReadData(ref stream, Index, aFrame.aInfo);
                }
                catch (Exception E)
                {
                    // The placeholders use the Delphi Format %s style, not .NET {0}. The failure
                    // is logged with the exception type, its message and the entry class, and then
                    // rethrown.
                    string logFormat = "TZipReadManager.ReadEntry [ClassName=%s] [Msg=%s] [ReadEntry=%s]";
                    object[] args = new object[3];
                    args[0] = E.GetType().Name;
                    args[1] = E.Message;
                    args[2] = aFrame.aEntry.GetType().Name;
                    CYVEVIALogUnit.TMEPLog.Log(global::Borland.Vcl.Units.SysUtils.Format(logFormat, args));
                    throw;
                }
            }
        }
    }
}
