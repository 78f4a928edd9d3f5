/*
 * Holds, as one value type, the settings a template guide works with: the storage unit, how the
 * guide was opened, chart-of-accounts and accounts-manager choices, three TAuditStepOptions
 * values, selection-query flags, old and new template data, and a document selection list. Copying
 * the struct copies every field, but reference-type fields such as AppStorageUnit and DocSelect
 * still point at the same objects.
 */
namespace TemplateGuideTypeUnit
{
    using Borland.Delphi;
    using System.Runtime;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using System.Xml.Serialization;

    /// <summary>
    /// With LayoutKind.Auto the runtime may reorder fields, so this struct cannot be marshalled to
    /// unmanaged code as a fixed layout.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
    [Borland.Delphi.TUnitName("TemplateGuideTypeUnit")]
    public struct TTemplateGuideRec
    {
        public BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit;
        public bool CalledFromNewYear;
        public bool CalledFromNew;
        public bool LockToNewestChartOfAccount;
        public string NewChartOfAccounts;
        public string NewChartOfAccountsFilter;
        public string NewAccountsManagerTemplateName;
        public string NewAccountsManagerFilePath;
        public string NewAccountsManagerDescription;
        public bool KeepIntervals;
        public TAuditStepOptions AuditStepTemplate;
        public TAuditStepOptions AuditStepStatus;
        public TAuditStepOptions AuditStepOptions;
        public string NewAuditStepTemplateFilePath;
        public bool UseSelectionQueries;
        public bool UseSelectionQueriesVisible;
        public bool OldWpTemplateExist;
        public VersionUnit.TBuildVersion OldWpVersion;
        public string NewWpMallName;
        public string NewWpFilePath;
        public WpSelectionListUnit.TWpSelectionList DocSelect;
        public bool OldAuditFileType;
        public bool LeaveWpTemplate;

        /// <summary>
        /// Makes sure the TemplateGuideTypeUnit.Units.TemplateGuideTypeUnit class constructor has
        /// run before this struct's static initialization finishes.
        /// </summary>
        static TTemplateGuideRec() => System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TemplateGuideTypeUnit.Units.TemplateGuideTypeUnit).TypeHandle);
    }
}
