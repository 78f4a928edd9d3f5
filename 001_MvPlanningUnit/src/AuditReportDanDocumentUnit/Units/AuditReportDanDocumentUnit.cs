/*
 * Declares nine GUID strings in braced form and a static constructor. When the type is first used,
 * the constructor forces other unit classes to run their static constructors, in the order listed.
 * It then calls an empty InitializeUnit hook. Because the GUIDs are const, reading one from
 * elsewhere does not run this constructor. The constructor runs only when a static method such as
 * InitializeUnit is first called, or when another unit calls RunClassConstructor on this type.
 */
namespace AuditReportDanDocumentUnit.Units
{
    using System.Runtime.CompilerServices;

    public sealed class AuditReportDanDocumentUnit
    {
        /// <summary>
        /// Const strings are copied into each calling assembly at build time, so a changed GUID
        /// reaches other assemblies only after they are rebuilt.
        /// </summary>
        public const string cDanRbGuid_AnnualRevision = "{F943DD0F-56A7-4DCF-B852-A82C156D7C09}";
        public const string cDanRbGuid_AnnualReview = "{CB797B25-4CAD-4D8B-966A-C77C6C4BF082}";
        public const string cDanRbGuid_AccountingReview = "{884FC5D0-1480-4F5D-A1B7-A0B2A4A60028}";
        public const string cDanRbGuid_BudgetReview = "{4697C90A-9BD0-444D-9895-EE8892BCA329}";
        public const string cDanRbGuid_ccountingAssist = "{D8B53BFD-0626-4B96-B867-8FC4ADF19565}";
        public const string cDanRbGuid_TaxAssist = "{1C12B9F7-A3E5-4D5B-A063-4B5AF967003C}";
        public const string cDanRbGuid_TaxReview = "{647F0C37-9222-4C3C-B540-B0EF0987E7FC}";
        public const string cDanRbGuid_ExtendedReview = "{F91CA4E7-BF4E-4728-A2BC-44DC00144578}";
        public const string cDanRbGuid_VatTaxAssist = "{81A9BDB8-9DC2-46D3-A15F-25DA4C95DE18}";

        static AuditReportDanDocumentUnit()
        {
            // Asking for this type's own constructor while it is already running on this thread
            // returns at once, so this call neither recurses nor blocks.
            RuntimeHelpers.RunClassConstructor(typeof(AuditReportDanDocumentUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(NavigationUtilsUnit.Units.NavigationUtilsUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvNavigationTreeUnit.Units.MvNavigationTreeUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditFormMdUnit.Units.AuditFormMdUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(HelpSystemUnit.Units.HelpSystemUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvUtilsUnit.Units.MvUtilsUnit).TypeHandle);
            // AuditReportDanFrameUnit's constructor also asks for this type. If this constructor
            // starts first, that inner request returns at once, and the frame unit finishes before
            // this one has.
            RuntimeHelpers.RunClassConstructor(typeof(AuditReportDanFrameUnit.Units.AuditReportDanFrameUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TopPanelFrameUnit.Units.TopPanelFrameUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CompDataUnit.Units.CompDataUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CustMsgUnit.Units.CustMsgUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CYVEVIADateUnit.Units.CYVEVIADateUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditBasicUnit.Units.AuditBasicUnit).TypeHandle);
            InitializeUnit();
        }

        /// <summary>
        /// The hook is empty, and no static fields need setting, because every member here is a
        /// compile-time constant.
        /// </summary>
        public static void InitializeUnit()
        {
        }
    }
}
