/*
 * Reads external documents back from XML-indexed storage and supplies managers for them. A manager
 * entry resolves its TExternalDocumentManager from the read info and reads each child entry with
 * it. A document entry takes the original file name from its index node and gives the reader a
 * temp-file stream for the content at index 0. It then turns that file into a TExternalDocument
 * added to the manager, and loads the document's metadata from stream index 1. The creator yields
 * new managers. Each class forces the unit class's initialization in its static constructor.
 */
namespace ExternalDocumentUnit {
    using System;
    using Borland.Delphi;
    using Borland.Vcl.Units;
    using StorageTypes;
    using NorteTo;
    using DataModelTypes;
    using StorageXmlIndexUnit;
    using PelviZo;
    using Borland.Vcl;
    
    /// <remarks>
    ///  Klasse für Fehler im Zusammenhang mit Dokumenten<br></br>
    /// </remarks>
    class EExternalDocumentStorageException : EStorageException {
        static EExternalDocumentStorageException() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ExternalDocumentUnit.Units.ExternalDocumentUnit).TypeHandle);
        }
        
        public EExternalDocumentStorageException() {
        
        }
        
        public EExternalDocumentStorageException(string message) : 
                base(message) {
        }
        
        public EExternalDocumentStorageException(string message, Exception innerException) : 
                base(message, innerException) {
        }
    }
    
    /// <summary>
    /// Zur Erzeugung von Instanzen für Manager von externen Dokumenten
    /// </summary>
    internal partial class TExternalDocumentManagerCreator : IMEPModelManagerCreator {
        
        /// <summary>
        /// Each call returns a fresh manager constructed with false; the caller owns it.
        /// </summary>
        public IMEPModelManager CreateModelManager() {
            return new TExternalDocumentManager(false);
        }
        
        public void Free() {
            TObjectHelper.Free(this);
        }
        
        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public __na21253d601aa31a4612b438b ClassType() {
            return TObjectHelper.ClassType(this);
        }
        
        [TMethod(4)]
        public static string ClassName(MetaClass Self) {
            return TObjectHelper.ClassName(Self);
        }
        
        [TMethod(4)]
        public static bool ClassNameIs(MetaClass Self, string Name) {
            return TObjectHelper.ClassNameIs(Self, Name);
        }
        
        [TMethod(4)]
        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(MetaClass Self) {
            return TObjectHelper.ClassParent(Self);
        }
        
        [TMethod(4)]
        public static Type ClassInfo(MetaClass Self) {
            return TObjectHelper.ClassInfo(Self);
        }
        
        [TMethod(4)]
        public static bool InheritsFrom(MetaClass Self, __na21253d601aa31a4612b438b AClass) {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }
        
        [TMethod(4)]
        public static System.Reflection.MemberInfo MethodAddress(MetaClass Self, string AName) {
            return TObjectHelper.MethodAddress(Self, AName);
        }
        
        [TMethod(4)]
        public static string MethodName(MetaClass Self, System.Reflection.MemberInfo ACode) {
            return TObjectHelper.MethodName(Self, ACode);
        }
        
        public object FieldAddress(string AName) {
            return TObjectHelper.FieldAddress(this, AName);
        }
        
        public void Dispatch(ref object Message) {
            TObjectHelper.Dispatch(this, ref Message);
        }
        
        static TExternalDocumentManagerCreator() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ExternalDocumentUnit.Units.ExternalDocumentUnit).TypeHandle);
        }
    }
    
    [TUnitName("ExternalDocumentUnit")]
    public partial class TExternalDocumentManagerStorageReadEntry : TStorageReadEntry {
        /// <summary>
        /// aInfo is either a storage unit, from which the manager is obtained through
        /// InsertModelManager, or already the manager itself; any other type fails the cast. Each
        /// child entry is then read with that manager as its info, and true is returned whatever
        /// the children do.
        /// </summary>
        public override bool ReadChildren(IReadManager aReadManager, object aInfo) {
            TExternalDocumentManager ExternalDocumentManager;
            if ((aInfo is TMEPStorageUnit)) {
                ExternalDocumentManager = ((TExternalDocumentManager)(((TMEPStorageUnit)(aInfo)).InsertModelManager(TExternalDocumentManager.MetaClass.Instance)));
            }
            else     {
                ExternalDocumentManager = ((TExternalDocumentManager)(aInfo));
            }
            int Count = this.ChildCount;
            for (int i = 0; i < Count; i++) {
                aReadManager.ReadEntry(this[i], ExternalDocumentManager);
            }
            return true;
        }

        static TExternalDocumentManagerStorageReadEntry() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ExternalDocumentUnit.Units.ExternalDocumentUnit).TypeHandle);
        }
        
        public TExternalDocumentManagerStorageReadEntry(IXMLEntryType aIndexNode, TStorageMetaData MetaData) : 
                base(aIndexNode, MetaData) {
        }
    }
    
    partial class TExternalDocumentStorageReadEntry : TStorageReadEntry {
        // Lokale Variablen.................................................................
        internal string FOriginalFileName;
        internal IXMLNode FEntryElement;
        internal string FTempFile;
        internal TExternalDocument FDocument;
        
        protected internal override void ReadFromIndex(IXMLNode aNode) {
            // The text of the originalfilename child decides in GetInputStream whether the content
            // goes to a temp file; the node itself is kept so ReadData can build the document from
            // it.
            FOriginalFileName = aNode.GetChildNodes().FindNode("originalfilename").GetText();
            FEntryElement = aNode;
        }

        /// <summary>
        /// Called per stream index after GetInputStream. Index 0 has to come before index 1,
        /// because index 1 writes into the FDocument created at index 0. Other indexes are ignored.
        /// </summary>
        public override void ReadData(ref TStream aStream, int aIndex,
            object aInfo) {
            TExternalDocumentManager ExternalDocumentManager;
            // Same resolution of aInfo into the manager as in ReadChildren.
            if ((aInfo is TMEPStorageUnit)) {
                ExternalDocumentManager = ((TExternalDocumentManager)(((TMEPStorageUnit)(aInfo)).InsertModelManager(TExternalDocumentManager.MetaClass.Instance)));
            }
            else {
                ExternalDocumentManager = ((TExternalDocumentManager)(aInfo));
            }
            if ((aIndex == 0)) {
                // The stream goes through an object local because FreeAndNil takes an object
                // reference. Freeing the file stream closes the temp file before the document is
                // built on it, and the caller's aStream ends up null.
                object Stream = aStream;
                SysUtils.FreeAndNil(ref Stream);
                aStream = Stream as TStream;
                // With no original file name, GetInputStream never set FTempFile, and the memory
                // stream's content is discarded by the free above.
                FDocument = new TExternalDocument(FTempFile, ExternalDocumentManager, FEntryElement);
                ExternalDocumentManager.Add(FDocument);
            }
            else if ((aIndex == 1)) {
                // Index 1 carries the document's metadata, loaded with xetUnknown as the encoding.
                FDocument.MetaData.LoadFromStream(aStream, TXMLEncodingType.xetUnknown);
            }
        }

        public override TStream GetInputStream(int aIndex, object aInfo) {
            TStream result;
            // Index 0 is the document content. It goes to a file stream on a new temp path named
            // after the original file when one is recorded, otherwise to an in-memory stream.
            // Other indexes use the base stream.
            if ((aIndex == 0)) {
                if (!string.IsNullOrEmpty(FOriginalFileName)) {
                    TExternalDocumentManager ExternalDocumentManager;
                    if ((aInfo is TMEPStorageUnit)) {
                        ExternalDocumentManager = ((TExternalDocumentManager)(((TMEPStorageUnit)(aInfo)).InsertModelManager(
                                            TExternalDocumentManager.MetaClass.Instance)));
                    }
                    else {
                        ExternalDocumentManager = ((TExternalDocumentManager)(aInfo));
                    }
                    // The path is built from the manager's TempFilePath and the original name
                    // without folders; ForceDirectories creates any missing folders so the file
                    // stream can be opened there.
                    FTempFile = TExternalDocumentManager.GetTempFile(TExternalDocumentManager.MetaClass.Instance, ExternalDocumentManager.TempFilePath, SysUtils.ExtractFileName(FOriginalFileName));
                    SysUtils.ForceDirectories(SysUtils.ExtractFilePath(FTempFile));
                    result = new TFileStream(FTempFile, 0xFFFF);
                }
                else {
                    result = new TMemoryStream();
                }
            }
            else {
                result = base.GetInputStream(aIndex, aInfo);
            }
            return result;
        }

        static TExternalDocumentStorageReadEntry() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ExternalDocumentUnit.Units.ExternalDocumentUnit).TypeHandle);
        }
        
        public TExternalDocumentStorageReadEntry(IXMLEntryType aIndexNode, TStorageMetaData MetaData) : 
                base(aIndexNode, MetaData) {
        }
    }
}
