/*
 * Connects Excel workbooks to the external document handling. TExcelHandler implements
 * ISpecialExtensionHandler: it reports the Excel file extensions and forwards Open to a data
 * module. It creates that data module in its constructor and frees it in Dispose. The data module
 * holds the Excel application object and reacts to workbook events. Before a save it marks the
 * external document as changed through FExternalDocument, and before a close it only writes a
 * debug trace. Both classes force the unit class's initialization in their static constructors.
 */
namespace ExcelHandlerUnit {
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using ExternalDocumentInterfaceUnit;
    
    /// <remarks>
    ///  Das Modul zum Anzeigen und Editieren mit Excel
    /// </remarks>
    [TUnitName("ExcelHandlerUnit")]
    public class TExcelHandlerDataModule : TDataModule {
        public object ExcelApplication;
        // Lokale Variablen.................................................................
        internal IExternalDocument FExternalDocument;
        
        /// <summary>
        /// Saving a workbook counts as a change to the external document. Cancel is left untouched,
        /// so the save goes ahead, and SaveAsUI plays no part.
        /// </summary>
        public void ExcelApplicationWorkbookBeforeSave(object ASender, [Variant] object Wb, 
                WordBool SaveAsUI, ref WordBool Cancel) {
            Windows.OutputDebugString("TExcelHandlerDataModule: ExcelApplicationWorkbookBeforeSave");
            // Daten im externen Dokument als geändert kennzeichnen
            FExternalDocument.SetAnythingChanged();
        }

        /// <summary>
        /// Creation handler: the menu items are hidden as soon as the module exists.
        /// </summary>
        public void DataModuleCreate(object Sender) {
            HideMenuItems();
        }
        
        /// <summary>
        /// Only traces the close; Cancel stays unchanged, so closing is never blocked here.
        /// </summary>
        public void ExcelApplicationWorkbookBeforeClose(object ASender, [Variant] object Wb, ref WordBool Cancel) {
            Windows.OutputDebugString("TExcelHandlerDataModule: ExcelApplicationWorkbookBeforeClose");
        }
        
        internal void HideMenuItems() {
        }
        
        internal void Open(IExternalDocument ExternalDocument) {
        }

        /// <summary>
        /// RunClassConstructor runs the unit class's static constructor first, so its
        /// initialization happens before any member of this class is used.
        /// </summary>
        static TExcelHandlerDataModule() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ExcelHandlerUnit.Units.ExcelHandlerUnit).TypeHandle);
        }
        
        public TExcelHandlerDataModule(Component AOwner) : 
                base(AOwner) {
        }
        
        [TIdentifierAttribute("CreateNew")]
        public TExcelHandlerDataModule(Component AOwner, [DefaultParameterValue(0)] int Dummy, [DefaultParameterValue(default(Borland.Vcl.TDataModule.__nd1a772a4158d8e747f033a34))] Borland.Vcl.TDataModule.__nd1a772a4158d8e747f033a34 Mode) : 
                base(AOwner, Dummy, Mode) {
        }
    }
    
    /// <summary>
    /// Handler für z.B. Excel-Dokumente
    /// </summary>
    /// <remarks>
    ///   Bei Änderungen in diesem Modul ist die Version dieser Bibliothek hochzusetzen<br></br>
    ///   Es werden folgende Excel-Files unterstützt:<br></br>
    ///   .xls<br></br>
    ///   .xlsb<br></br>
    ///   .xlsm<br></br>
    /// .xlsx<br></br>
    /// </remarks>
    [TUnitName("ExcelHandlerUnit")]
    public partial class TExcelHandler : ISpecialExtensionHandler, IDisposable {
        // Lokale Variablen.................................................................
        internal TExcelHandlerDataModule ExcelHandlerDataModule;
        
        protected internal bool Disposed_;
        
        /// <summary>
        /// The data module is created without an owner, so no owner frees it; this handler owns it
        /// and releases it in Dispose.
        /// </summary>
        public TExcelHandler() {
            this.ExcelHandlerDataModule = new TExcelHandlerDataModule(null);
        }
        
        /// <summary>
        /// Disposed_ turns a second call into a no-op, so the data module is freed exactly once.
        /// </summary>
        public virtual void Dispose() {
            if (!Disposed_) {
                this.ExcelHandlerDataModule.Free();
                Disposed_ = true;
            }
        }
        
        /// <summary>
        /// All extensions sit in one string with a bar between them, and the leading and trailing
        /// bars give even the first and last entry a bar on both sides.
        /// </summary>
        public string GetExtension() {
            return "|.xls|.xlsb|.xlsm|.xlsx|";
        }
        
        /// <summary>
        /// Delegates to the data module, which does the Excel-side work.
        /// </summary>
        public void Open(IExternalDocument ExternalDocument) {
            ExcelHandlerDataModule.Open(ExternalDocument);
        }
        
        /// <summary>
        /// Free and the metaclass helpers below each forward to TObjectHelper, passing this
        /// instance or Self.
        /// </summary>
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

        /// <summary>
        /// Same forced initialization of the unit class as in the data module's static constructor.
        /// </summary>
        static TExcelHandler() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ExcelHandlerUnit.Units.ExcelHandlerUnit).TypeHandle);
        }
    }
}
