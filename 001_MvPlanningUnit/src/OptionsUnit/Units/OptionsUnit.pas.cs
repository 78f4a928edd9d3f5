/*
 * Collects, as string constants, the section and value names under which application options are
 * stored, plus a byte default beside the sequence names. Because they are const, callers get the
 * text compiled in. Renaming a stored key here only takes effect once callers are rebuilt, and
 * values already saved under the old text are then no longer found. The static constructor runs
 * the listed units' class constructors in order and then the empty InitializeUnit.
 */
namespace OptionsUnit.Units
{
    using System;
    using System.Runtime.CompilerServices;

    public sealed class OptionsUnit
    {
        public const string SCitrixSection = "Citrix";

        public const string STimer = "Timer";

        public const string SCheckSIEFile = "CheckSIEFile";

        public const string SPathTreeExp = "TreeExpanded";

        /// <summary>
        /// Unlike the other names, this is a nested key path rather than a single name. Each
        /// doubled backslash in the literal yields one separator.
        /// </summary>
        public const string SPathsCommonSection = "Software\\Renbenor Juridik\\Common settings\\Paths";

        public const string SApplicationSection = "Application";

        public const string SAutoSave = "AutoSaveMinutes";

        /// <summary>
        /// The stored text is BkExport, not the constant's name, so search for that text when
        /// tracing where this value is written or read.
        /// </summary>
        public const string SPathCommonBokslutImport = "BkExport";

        public const string SPathBokslutImport = "BokslutImport";

        public const string SPathCompactImport = "CompactImport";

        public const string SPathsSection = "Paths";

        public const string SPathSave = "Save";

        public const string SPathSIE = "SIE";

        public const string SPathBalanceImport = "BalanceImport";

        public const string SPathTemplates = "Templates";

        public const string SPathExternalTemplates = "ExternalTemplates";

        public const string SPathPDFExport = "PDFExport";

        public const string SPathBackup = "BackupFilePath";

        public const string SPathBackup2 = "BackupShareFilePath";

        public const string sPathTextImport = "TextImport";

        public const string sPathAttachment = "AttachmentPath";

        public const string SKlientRegisterSection = "KlientRegister";

        public const string SUseKlientRegister = "UseKlientRegister";

        /// <summary>
        /// The section and the value name share the text UseBackupFile, so both parts of a lookup
        /// use the same string. The ChangeFont pair below does the same.
        /// </summary>
        public const string SUseBackupFileSection = "UseBackupFile";

        public const string SUseBackupFile = "UseBackupFile";

        public const string SFileNameComposerSection = "FileNameComposerSection";

        public const string SFileNameComposer = "FileNameComposer";

        /// <summary>
        /// In this pair and the later pairs whose texts end in Yes and No, the Section constant
        /// holds the text ending in Yes (here with a lower-case y) and the value constant holds the
        /// text ending in No. Existing stored settings are found under exactly these strings, so
        /// keep them unchanged when renaming constants.
        /// </summary>
        public const string SUseNameYearFileNameSection = "UseNameYearFileNameyes";

        public const string SUseNameYearFileName = "UseNameYearFileNameNo";

        public const string SUseNumYearFileNameSection = "UseNumYearFileNameYes";

        public const string SUseNumYearFileName = "UseNumYearFileNameNo";

        public const string SUseNameNumYearFileNameSection = "UseNameNumYearFileNameYes";

        public const string SUseNameNumYearFileName = "UseNameNumYearFileNameNo";

        public const string SChangeFontSection = "ChangeFont";

        public const string SChangeFont = "ChangeFont";

        public const string STreeVSection = "TreeView";

        public const string SUserDefinedNoOfFile = "UserDefinedNoOfFile";

        public const string RevControlRegValue = "EnRevContrl";

        public const string VRevCntrl = "VRevCtrl";

        public const string SUseHelpTextSection = "UseHelpTextYes";

        public const string SUseHelpText = "UseHelpTextNo";

        public const string SUseGraphsSection = "UseGraphsYes";

        public const string SUseGraphs = "UseGraphsNo";

        public const string SAccountSpecSection = "UseAccountSpecYes";

        public const string SAccountSpec = "UseAccountSpecNo";

        public const string SUsePageBreakSection = "UsePageBreakYes";

        public const string SUsePageBreak = "UsePageBreakNo";

        public const string SUsePrintFooterSection = "UsePrintFooterYes";

        public const string SUsePrintFooter = "UsePrintFooterNo";

        /// <summary>
        /// From here on, the section text has no Yes suffix while the value text still ends in No.
        /// SUseReference holds UseBasisReferenceNo rather than UseReferenceNo.
        /// </summary>
        public const string SUseBasisSignSection = "UseBasisSign";

        public const string SUseBasisSign = "UseBasisSignNo";

        public const string SUsePlanningSignSection = "UsePlanningSign";

        public const string SUsePlanningSign = "UsePlanningSignNo";

        public const string SUseProcessSignSection = "UseProcessSign";

        public const string SUseProcessSign = "UseProcessSignNo";

        public const string SUseConclusionSignSection = "UseConclusionSign";

        public const string SUseConclusionSign = "UseConclusionSignNo";

        public const string SUseReferenceSection = "UseReference";

        public const string SUseReference = "UseBasisReferenceNo";

        public const string SHelpTextWorkpaperSection = "HelpTextWorkpaperSection";

        public const string SIncludeHelpTextWorkpaper = "IncludeHelpTextWorkpaper";

        public const string SUseLargeIkonsSection = "LargeIkons";

        public const string SUseLargeIkons = "UseLargeIkons";

        public const string SMultYearTransferSection = "MultYearTransfer";

        public const string SMultYearTransfer = "UseMultYearTransfer";

        public const string INISequenceSection = "SequenceSection";

        public const string INISequenceMode = "SequenceMode";

        /// <summary>
        /// Declared beside the sequence section and mode names, this is a byte zero that converts
        /// implicitly to wider integer types at the call site.
        /// </summary>
        public const byte Default_Sequence = 0;

        public const string sRenbenorUpdateSection = "Update";

        public const string spShowUpdates = "Show updates";

        public const string SYearConvSection = "YearConvSection";

        public const string STopFrameSection = "Top Frame";

        public const string SMaxTopFrame = "Max TopFrame";

        public const string SSaveBackupfileSection = "SaveBackupfileSection";

        public const string SSaveBackupfileWithClient = "UseSaveBackupfileWithClient";

        public const string SAutoStoreSubPath = "AutoStoreFiles";

        /// <summary>
        /// The list mixes VCL units (registry, shell objects) with application units, and each is
        /// initialized in array order. The class itself comes first, where RunClassConstructor
        /// returns at once because its constructor is already running.
        /// </summary>
        static OptionsUnit()
        {
            Type[] usedUnits =
            {
                typeof(OptionsUnit),
                typeof(Borland.Delphi.Units.System),
                typeof(FileNameComposerUnit.Units.FileNameComposerUnit),
                typeof(Borland.Vcl.Units.Windows),
                typeof(Borland.Vcl.Units.SysUtils),
                typeof(CYVEVIASettingsUnit.Units.CYVEVIASettingsUnit),
                typeof(CyveviaSystemUtils.Units.CyveviaSystemUtils),
                typeof(CyveviaSystemTypes.Units.CyveviaSystemTypes),
                typeof(AuditAppUnit.Units.AuditAppUnit),
                typeof(TigerConnectionUnit.Units.TigerConnectionUnit),
                typeof(tiTigerConnectionUnit.Units.tiTigerConnectionUnit),
                typeof(SimpleCheckoutTypesUnit.Units.SimpleCheckoutTypesUnit),
                typeof(Borland.Vcl.Units.ShlObj),
                typeof(AuditBasicUnit.Units.AuditBasicUnit),
                typeof(Borland.Vcl.Units.Registry),
                typeof(FileStorageUnit.Units.FileStorageUnit),
                typeof(DelphiMruListUnit.Units.DelphiMruListUnit),
                typeof(CountryAppSpecificBaseUnit.Units.CountryAppSpecificBaseUnit)
            };
            foreach (Type usedUnit in usedUnits)
                RuntimeHelpers.RunClassConstructor(usedUnit.TypeHandle);
            InitializeUnit();
        }
        static public void InitializeUnit()
        {
        }

        /// <summary>
        /// These are private fields typed as the conversion, folder-path callback and options
        /// types, and they hold no state used by this class.
        /// </summary>
        private sealed class __Module
        {
            private TConvType TConvType;
            private TConvTypes TConvTypes;
            private TGetFolderPathCallBack TGetFolderPathCallBack;
            private TOptions TOptions;
        }
    }
}
