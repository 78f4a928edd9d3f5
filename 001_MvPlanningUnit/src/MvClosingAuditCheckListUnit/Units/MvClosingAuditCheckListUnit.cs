/*
 * Supplies string constants for locating closing-audit check-list data in an XML document and
 * naming its parts. A static constructor makes a long, fixed list of units initialise in order
 * before Initialize runs; the XML document, DOM and interface units are among them. As constants,
 * the values are shared by every user and cannot change at run time.
 */
namespace MvClosingAuditCheckListUnit.Units {
    public sealed partial class MvClosingAuditCheckListUnit {
        /// <summary>
        /// The full path below ends in this same text, so changing one without the other makes them
        /// name different elements.
        /// </summary>
        public const string cClosingAuditCheckListModels = "closing-audit-action";
        /// <summary>
        /// Read as XPath: the leading slash starts at the document and root is the top element.
        /// years[1] picks the first years child, because XPath positions start at 1, and the last
        /// step selects every closing-audit-action child beneath it.
        /// </summary>
        public const string cFullClosingAuditCheckListModels = "/root/years[1]/closing-audit-action";
        /// <summary>
        /// CNote and CConclusion hold plain lowercase names; XML names are case-sensitive, so where
        /// they are matched as XML names, "Note" would not match.
        /// </summary>
        public const string CNote = "note";
        public const string CConclusion = "conclusion";
        /// <summary>
        /// The value joins "description" and "text" with no hyphen, unlike the other keys here, so
        /// it must be spelled exactly as written.
        /// </summary>
        public const string cDescriptionMemo = "descriptiontext-memo";
        /// <summary>
        /// Runs at most once, before the class is first used; its own entry returns at once since
        /// that initialisation is already in progress on this thread. The other units initialise in
        /// the listed order. A throw from any of them reaches the code that first touched this
        /// class as a TypeInitializationException, and the class stays unusable for the rest of the
        /// application domain.
        /// </summary>
        static MvClosingAuditCheckListUnit() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvClosingAuditCheckListUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NjFormActionUnit.Units.NjFormActionUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDoc).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDom).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditConstUnit.Units.AuditConstUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditReportGeneratorUnit.Units.AuditReportGeneratorUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NavigationUtilsUnit.Units.NavigationUtilsUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvNavigationTreeUnit.Units.MvNavigationTreeUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SignatureFrameUnit.Units.SignatureFrameUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ReTypes.Units.ReTypes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PrintOwnReportUnit.Units.PrintOwnReportUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditFormMdUnit.Units.AuditFormMdUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TemplatesUnit.Units.TemplatesUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvUtilsUnit.Units.MvUtilsUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TopPanelFrameUnit.Units.TopPanelFrameUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustMsgUnit.Units.CustMsgUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CheckListFrameUnit.Units.CheckListFrameUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PrintClosingAuditCheckListUnit.Units.PrintClosingAuditCheckListUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.DateUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvClosingAuditHeadFrameUnit.Units.MvClosingAuditHeadFrameUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RePaths.Units.RePaths).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            // Runs only after every listed unit has finished, or has returned early because it was
            // already initialising.
            Initialize();
        }
        /// <summary>
        /// Public, so callers can invoke it directly too; as written it changes no state.
        /// </summary>
        public static void Initialize() {
            }
    }
}
