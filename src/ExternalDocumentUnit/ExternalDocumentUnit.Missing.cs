// ExternalDocumentUnit: what the first commit's method halves of the external-document classes name and do not
// declare: the fields of TExternalDocumentManager and TExternalDocument, their class references, the manager's
// Print and the document's IsOpen.
using System;
using System.IO;
using Borland.Delphi;
using Borland.Vcl.Units;

namespace ExternalDocumentUnit
{
    public partial class TExternalDocumentManager
    {
        internal TExternalDocumentList DocumentList;
        internal PelviZo.TMEPStorageUnit FMEPStorageUnit;
        internal DataModelTypes.TModelManagerState FState;
        internal bool FIsTemporary, FAnythingChanged, FCheckForFileChangesInIdle;
        internal Borland.Vcl.TApplicationEvents FApplicationEvents;
        internal TExternalDocumentEventObserver fExternalDocumentEventObserver;
        internal TOnAnythingChanged FOnAnythingChanged;
        internal string FTempFilePath;
        protected internal bool Disposed_;

        public partial class f { public static f au; }
        public class MetaClass { public static f Instance => f.au ?? new f(); }
        internal partial class TExternalDocumentEventObserver { public partial class w { public static w bl; } }

        /// <summary>Prints the document with the program its type is associated with (the shell's "print" verb);
        /// an embedded document prints from its temp copy, a link only while its file exists; URLs are not printed.</summary>
        public void Print(TExternalDocument Document)
        {
            string file;
            if (Document.DocumentType == TExternalDocumentType.edtEmbedded) file = Document.TempFile;
            else if (Document.DocumentType == TExternalDocumentType.edtLinkToFile && Document.IsLinkValid()) file = Document.FilePath;
            else return;
            int result = (int)(long)ShellAPI.ShellExecute(IntPtr.Zero, "print", file, IntPtr.Zero, SysUtils.ExtractFilePath(file), 0);
            if (result <= 32)
                CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.emkError, 2801, SysUtils.Format(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(ExternalDocumentResourceStringsUnit.Units.ExternalDocumentResourceStringsUnit), "ExternalDocumentResourceStringsUnit:rsUnknownErrorWhenOpeningFile"), new object[] { file, SysUtils.IntToStr(result) }), "", "");
        }
    }

    public partial class TExternalDocument
    {
        internal TExternalDocumentManager FExternalDocumentManager;

        /// <summary>True while another program holds the document's file open (it cannot be opened exclusively).</summary>
        public bool IsOpen()
        {
            string file = FDocumentType == TExternalDocumentType.edtEmbedded ? FTempFile : FDocumentType == TExternalDocumentType.edtLinkToFile ? FFilePath : "";
            if (file == "" || !File.Exists(file)) return false;
            try { using (new FileStream(file, FileMode.Open, FileAccess.ReadWrite, FileShare.None)) return false; }
            catch (IOException) { return true; }
            catch (UnauthorizedAccessException) { return false; }
        }

        public void Free() { TObjectHelper.Free(this); }
    }

    public partial class TExternalDocumentManagerStorageReadEntry
    {
        public class MetaClass : StorageTypes.TStorageReadEntry.__n7c7a6a82ae39d148cbf8c363
        {
            public static new readonly MetaClass Instance = new MetaClass();
            public MetaClass() { FInstanceTypeHandle = typeof(TExternalDocumentManagerStorageReadEntry).TypeHandle; }
        }
    }

    partial class TExternalDocumentStorageReadEntry
    {
        public class MetaClass : StorageTypes.TStorageReadEntry.__n7c7a6a82ae39d148cbf8c363
        {
            public static new readonly MetaClass Instance = new MetaClass();
            public MetaClass() { FInstanceTypeHandle = typeof(TExternalDocumentStorageReadEntry).TypeHandle; }
        }
    }
}

namespace ExternalDocumentSnapshotXml
{
    public partial class TXMLED_SnapshotType
    {
        public class MetaClass : __na21253d601aa31a4612b438b { public static new readonly MetaClass Instance = new MetaClass(); public MetaClass() : base(typeof(TXMLED_SnapshotType)) { } }
    }
}
