/*
 * Keeps user preferences behind a singleton that is created on first use. Nearly every getter
 * reads one section/key pair from the shared TMEPSettings store with a hard-coded default, and the
 * matching setter writes the same pair back, so the two strings must match exactly for a value to
 * round-trip. The path getters fall back to directories that exist on disk and can expand
 * environment variables. The backup and attachment paths take their default from GetSavePath,
 * which chooses among several folders depending on server connection and checkout state. A few
 * values also go through a TRegistry object, and the auto-save interval is cached in a field after
 * its first read.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

// Obvious conflicts
using Registry = Borland.Vcl.TRegistry;

namespace OptionsUnit
{
    /// <summary>
    /// Callers reach the shared object through GetInstance. The public constructor can still build
    /// separate instances, and each one keeps its own auto-save cache.
    /// </summary>
    [TUnitName("OptionsUnit")]
    public class TOptions
    {
        // Singleton
        internal static TOptions FInstance;

        /// <summary>
        /// Holds the auto-save interval in minutes, where -1 means the store has not been read yet.
        /// The constructor replaces the initial 0 with -1, so a new instance reads the store on its
        /// first GetAutoStoreMin call.
        /// </summary>
        internal int FAutoSaveIni = 0;

        /// <summary>
        /// Gives each year-conversion task the key name it uses under YearConvSection.
        /// GetYearConvTask and SetYearConvTask both go through this method, so changing a label
        /// here leaves values already stored under the old key unread.
        /// </summary>
        internal string ConversionIDRegistryLabel(TConvType ConvType)
        {
            switch (ConvType)
            {
                case TConvType.ctEmptSign:
                    return "CnvEmptSign";
                case TConvType.ctEmptAccRef:
                    return "CnvEmptAccRef";
                case TConvType.ctEmptCheckL:
                    return "CnvEmptCheckL";
                case TConvType.ctUpdCheckL:
                    return "CnvUpdCheckL";
                case TConvType.ctUpdAudStep:
                    return "CnvUpdAudStep";
                case TConvType.ctUpdTempl:
                    return "CnvUpdTempl";
                case TConvType.ctEmptPL5:
                    return "CnvEmptPL5";
                case TConvType.ctEmptIRisc:
                    return "CnvEmptIRisc";
                case TConvType.ctRinseExtDoc:
                    return "CnvRinseExtDoc";
                case TConvType.ctCreatePDF:
                    return "CnvCreatePDF";
                case TConvType.ctLockFile:
                    return "CnvLockFile";
                case TConvType.ctRinseLYExtDoc:
                    return "CnvRinseLYExtDoc";
                default:
                    // An enum value with no case throws here. A new TConvType member therefore
                    // needs a case before the year-conversion getter and setter can be used with
                    // it. The sbyte cast puts the raw numeric value into the message.
                    throw new Exception("Internal error: ConversionIDRegistryLabel called with unknown parameter " + SysUtils.IntToStr((sbyte)ConvType));
            }
        }

        /// <summary>
        /// Reads no stored value. It takes the application's default file name format, persists it
        /// through SetFileNameComposer and returns it. After that the stored string is no longer
        /// empty, so later GetFileNameComposer calls parse it instead of coming back here.
        /// </summary>
        internal FileNameComposerUnit.TFileNameFormat ReadOldComposerRegistryPropertiesIfExists()
        {
            var Result = AuditAppUnit.Units.AuditAppUnit.AuditApp.AppUtils.DefaultFileNameComposer();

            SetFileNameComposer(Result);
            return Result;
        }



        public TOptions() : base()
        {
            // Marks the cache as unread so the first GetAutoStoreMin goes to the store.
            FAutoSaveIni = -1;
        }

        public static TOptions GetInstance()
        {
            // The null check alone decides creation, so the first caller creates the instance and
            // every later call returns that same object.
            if (FInstance == null)
                FInstance = new TOptions();
            return FInstance;
        }

        public void SetAutoStoreMin(uint Value)
        {
            // Keeps a copy of VersionNr before the two writes and puts it back afterwards, so
            // whatever those writes do to that property does not outlast this call.
            string tempStr = CYVEVIASettingsUnit.TMEPSettings.GetInstance().VersionNr;
            CYVEVIASettingsUnit.TMEPSettings.GetInstance().WriteVersionNr("Application", false);
            CYVEVIASettingsUnit.TMEPSettings.GetInstance().WriteInteger("Application", "AutoSaveMinutes", (int)Value, false);
            CYVEVIASettingsUnit.TMEPSettings.GetInstance().VersionNr = tempStr;
            // The cache is set last, so the next GetAutoStoreMin returns Value directly without
            // reading the store.
            FAutoSaveIni = (int)Value;
        }

        public uint GetAutoStoreMin()
        {
            uint Result = 0;
            // Only the unread marker triggers a read, with 15 minutes as the default. Later calls
            // return the cached number even if the stored value changes elsewhere.
            if (FAutoSaveIni == -1)
            {
                FAutoSaveIni = CYVEVIASettingsUnit.TMEPSettings.GetInstance().ReadInteger("Application", "AutoSaveMinutes", 15, false);
            }
            // The uint cast reinterprets a negative int, so a stored -2 comes back as 4294967294.
            Result = (uint)FAutoSaveIni;
            return Result;
        }

        // heter: Spara bokslut i klientregistret
        public bool GetUseKlientRegister()
        {
            // Defaults to false, so the option stays off until the user turns it on.
            return CYVEVIASettingsUnit.TMEPSettings.GetInstance().ReadBool("KlientRegister", "UseKlientRegister", false, false);
        }

        public void SetUseKlientRegister(bool Checkbox)
        {
            // Unlike the other boolean setters in this class, this one stamps the section's
            // version number before writing the flag.
            CYVEVIASettingsUnit.TMEPSettings.GetInstance().WriteVersionNr("KlientRegister", false);
            CYVEVIASettingsUnit.TMEPSettings.GetInstance().WriteBool("KlientRegister", "UseKlientRegister", Checkbox, false);
        }

        public bool GetUseBackupFile()
        {
            // The section and key share one name. The default of true keeps backups on until the
            // user turns them off.
            return CYVEVIASettingsUnit.TMEPSettings.GetInstance().ReadBool("UseBackupFile", "UseBackupFile", true, false);
        }

        public void SetUseBackupFile(bool Checkbox)
        {
            CYVEVIASettingsUnit.TMEPSettings.GetInstance().WriteBool("UseBackupFile", "UseBackupFile", Checkbox, false);
        }

        public bool GetChangeFont()
        {
            return CYVEVIASettingsUnit.TMEPSettings.GetInstance().ReadBool("ChangeFont", "ChangeFont", false, false);
        }

        public void SetChangeFont(bool Checkbox)
        {
            CYVEVIASettingsUnit.TMEPSettings.GetInstance().WriteBool("ChangeFont", "ChangeFont", Checkbox, false);
        }

        public bool GetTreeExpanded()
        {
            // Defaults to true, so the tree starts expanded until the user turns this off.
            return CYVEVIASettingsUnit.TMEPSettings.GetInstance().ReadBool("TreeView", "TreeExpanded", true, false);
        }

        public void SetTreeExpanded(bool CheckBox)
        {
            CYVEVIASettingsUnit.TMEPSettings.GetInstance().WriteBool("TreeView", "TreeExpanded", CheckBox, false);
        }

        public void SetCheckForUpdatesAtStartUp(bool Value)
        {
            //****************************************************************************
            //  Control if Cyvevia Revision shall check for updates when starting the app.
            //****************************************************************************
            CYVEVIASettingsUnit.TMEPSettings.GetInstance().WriteBool("Update", "Show updates", Value, false);
        }

        /// <summary>
        /// Both this getter and its setter use the key "Show updates" in section Update. The
        /// default of true means checking is on when nothing has been stored.
        /// </summary>
        public bool GetCheckForUpdatesAtStartUp()
        {
            //****************************************************************************
            //  Get the value for if Cyvevia Revision shall check for updates when starting.
            //****************************************************************************
            return CYVEVIASettingsUnit.TMEPSettings.GetInstance().ReadBool("Update", "Show updates", true, false);
        }

        // heter: Visa hjälptext
        public bool GetIfHelptext()
        {
            // As in every ReadBool call here, the first string is the section and the second is
            // the key. The Yes/No pair therefore names a single location holding one boolean, not
            // two separate flags.
            return CYVEVIASettingsUnit.TMEPSettings.GetInstance().ReadBool("UseHelpTextYes", "UseHelpTextNo", false, false);
        }

        public void SetIfHelpText(bool CheckBox)
        {
            CYVEVIASettingsUnit.TMEPSettings.GetInstance().WriteBool("UseHelpTextYes", "UseHelpTextNo", CheckBox, false);
        }

        // heter: Visa diagram
        public bool GetIfGraphs()
        {
            // Same Yes/No section/key layout as the help-text flag, defaulting to false.
            return CYVEVIASettingsUnit.TMEPSettings.GetInstance().ReadBool("UseGraphsYes", "UseGraphsNo", false, false);
        }

        public void SetIfGraphs(bool CheckBox)
        {
            CYVEVIASettingsUnit.TMEPSettings.GetInstance().WriteBool("UseGraphsYes", "UseGraphsNo", CheckBox, false);
        }

        // heter: Disponibelt/ej tilldelat
        // Account specifications
        public bool GetAccountSpec()
        {
            // Same section/key layout, defaulting to false.
            return CYVEVIASettingsUnit.TMEPSettings.GetInstance().ReadBool("UseAccountSpecYes", "UseAccountSpecNo", false, false);
        }

        public void SetAccountSpec(bool CheckBox)
        {
            CYVEVIASettingsUnit.TMEPSettings.GetInstance().WriteBool("UseAccountSpecYes", "UseAccountSpecNo", CheckBox, false);
        }

        // heter: Bryt rad på ny sida
        public bool GetIfPageBreaks()
        {
            // Defaults to false, so page breaks are off until the user enables them.
            return CYVEVIASettingsUnit.TMEPSettings.GetInstance().ReadBool("UsePageBreakYes", "UsePageBreakNo", false, false);
        }

        public void SetIfPageBreaks(bool CheckBox)
        {
            CYVEVIASettingsUnit.TMEPSettings.GetInstance().WriteBool("UsePageBreakYes", "UsePageBreakNo", CheckBox, false);
        }

        public bool GetIfPrintFooter()
        {
            // Unlike the neighbouring display flags, the footer defaults to true.
            return CYVEVIASettingsUnit.TMEPSettings.GetInstance().ReadBool("UsePrintFooterYes", "UsePrintFooterNo", true, false);
        }

        public void SetIfPrintFooter(bool CheckBox)
        {
            CYVEVIASettingsUnit.TMEPSettings.GetInstance().WriteBool("UsePrintFooterYes", "UsePrintFooterNo", CheckBox, false);
        }

        public bool GetIncludeHelpTextWorkpaper()
        {
            // Defaults to true, so help text is included until the user turns it off.
            return CYVEVIASettingsUnit.TMEPSettings.GetInstance().ReadBool("HelpTextWorkpaperSection", "IncludeHelpTextWorkpaper", true, false);
        }

        public void SetIncludeHelpTextWorkpaper(bool CheckBox)
        {
            CYVEVIASettingsUnit.TMEPSettings.GetInstance().WriteBool("HelpTextWorkpaperSection", "IncludeHelpTextWorkpaper", CheckBox, false);
        }

        public void SetSaveBackupfileWithClient(bool CheckBox)
        {
            CYVEVIASettingsUnit.TMEPSettings.GetInstance().WriteBool("SaveBackupfileSection", "UseSaveBackupfileWithClient", CheckBox, false);
        }

        public bool GetSaveBackupfileWithClient()
        {
            // Defaults to false, unlike the general backup flag, which defaults to true.
            return CYVEVIASettingsUnit.TMEPSettings.GetInstance().ReadBool("SaveBackupfileSection", "UseSaveBackupfileWithClient", false, false);
        }

        public void SetUseLargeIkon(bool CheckBox)
        {
            CYVEVIASettingsUnit.TMEPSettings.GetInstance().WriteBool("LargeIkons", "UseLargeIkons", CheckBox, false);
        }

        public bool GetUseLargeIkon()
        {
            // Defaults to true when nothing has been stored.
            return CYVEVIASettingsUnit.TMEPSettings.GetInstance().ReadBool("LargeIkons", "UseLargeIkons", true, false);
        }

        public void SetMultYearTransfer(bool CheckBox)
        {
            CYVEVIASettingsUnit.TMEPSettings.GetInstance().WriteBool("MultYearTransfer", "UseMultYearTransfer", CheckBox, false);
        }

        public bool GetMultYearTransfer()
        {
            // Defaults to true when nothing has been stored.
            return CYVEVIASettingsUnit.TMEPSettings.GetInstance().ReadBool("MultYearTransfer", "UseMultYearTransfer", true, false);
        }

        public byte GetNumberOfLastOpenFiles()
        {
            // This value is not kept in the settings store. The TMruListHandler instance owns it,
            // and the setter below writes straight to that instance.
            return DelphiMruListUnit.TMruListHandler.Instance.Maximum;
        }

        public void SetNumberOfLastOpenFiles(byte Value)
        {
            DelphiMruListUnit.TMruListHandler.Instance.Maximum = Value;
        }

        public ushort GetSekvens()
        {
            // Stored as an int and cast to ushort, with 0 as the default. Values above 65535 wrap,
            // so a stored 65536 reads back as 0.
            return (ushort)CYVEVIASettingsUnit.TMEPSettings.GetInstance().ReadInteger("SequenceSection", "SequenceMode", 0, false);
        }

        public void SetSekvens(ushort enSekvens)
        {
            // Stamps the section's version number before the mode is written, as the path setters
            // do.
            CYVEVIASettingsUnit.TMEPSettings.GetInstance().WriteVersionNr("SequenceSection", false);
            CYVEVIASettingsUnit.TMEPSettings.GetInstance().WriteInteger("SequenceSection", "SequenceMode", enSekvens, false);
        }

        public bool GetIfBasisSign()
        {
            // The four signature flags share this section/key pattern and all default to true.
            return CYVEVIASettingsUnit.TMEPSettings.GetInstance().ReadBool("UseBasisSign", "UseBasisSignNo", true, false);
        }

        public void SetIfBasisSign(bool CheckBox)
        {
            CYVEVIASettingsUnit.TMEPSettings.GetInstance().WriteBool("UseBasisSign", "UseBasisSignNo", CheckBox, false);
        }

        public bool GetIfPlanningSign()
        {
            return CYVEVIASettingsUnit.TMEPSettings.GetInstance().ReadBool("UsePlanningSign", "UsePlanningSignNo", true, false);
        }

        public void SetIfPlanningSign(bool CheckBox)
        {
            CYVEVIASettingsUnit.TMEPSettings.GetInstance().WriteBool("UsePlanningSign", "UsePlanningSignNo", CheckBox, false);
        }

        public bool GetIfProcessSign()
        {
            return CYVEVIASettingsUnit.TMEPSettings.GetInstance().ReadBool("UseProcessSign", "UseProcessSignNo", true, false);
        }

        public void SetIfProcessSign(bool CheckBox)
        {
            CYVEVIASettingsUnit.TMEPSettings.GetInstance().WriteBool("UseProcessSign", "UseProcessSignNo", CheckBox, false);
        }

        public bool GetIfConclusionSign()
        {
            return CYVEVIASettingsUnit.TMEPSettings.GetInstance().ReadBool("UseConclusionSign", "UseConclusionSignNo", true, false);
        }

        public void SetIfConclusionSign(bool CheckBox)
        {
            CYVEVIASettingsUnit.TMEPSettings.GetInstance().WriteBool("UseConclusionSign", "UseConclusionSignNo", CheckBox, false);
        }

        public bool GetIfReference()
        {
            // Reads no setting; the value is fixed in code.
            return true; // Always on
        }

        public bool GetYearConvTask(TConvType ConvType)
        {
            // C# evaluates arguments left to right, so an unknown ConvType throws in
            // ConversionIDRegistryLabel before the application's per-type default is asked for.
            // When no value is stored, that per-type default decides whether the task is enabled.
            return CYVEVIASettingsUnit.TMEPSettings.GetInstance().ReadBool("YearConvSection", ConversionIDRegistryLabel(ConvType),
                AuditAppUnit.Units.AuditAppUnit.AuditApp.AppUtils.ConversionIDRegistryDefaultV(ConvType), false);
        }

        public void SetYearConvTask(TConvType ConvType, bool CheckBox)
        {
            // Shares its key with the getter through ConversionIDRegistryLabel, so a bad ConvType
            // throws here before anything is written.
            CYVEVIASettingsUnit.TMEPSettings.GetInstance().WriteBool("YearConvSection", ConversionIDRegistryLabel(ConvType), CheckBox, false);
        }

        public bool GetMaxTopFrame()
        {
            // Defaults to true, so the top frame starts maximised when nothing has been stored.
            return CYVEVIASettingsUnit.TMEPSettings.GetInstance().ReadBool("Top Frame", "Max TopFrame", true, false);
        }

        public void SetMaxTopFrame(bool Value)
        {
            CYVEVIASettingsUnit.TMEPSettings.GetInstance().WriteBool("Top Frame", "Max TopFrame", Value, false);
        }

        public string GetPathThatExist()
        {
            // Only the start path's existence is checked; the program path is returned without a
            // check. Most path getters pass this as their default, so it runs on every such read
            // even when a stored value exists.
            string Result = CyveviaSystemTypes.TMEPGlobal.GetInstance().StartPath;

            if (!SysUtils.DirectoryExists(Result))
                Result = CyveviaSystemTypes.TMEPGlobal.GetInstance().ProgramPath;

            return Result;
        }

        public string GetAutoStorePath()
        {
            // Not read from the settings store; always derived from the temporary-path helper with
            // the folder name AutoStoreFiles.
            return CyveviaSystemUtils.TFileUtils.GetTempPath("AutoStoreFiles", true);
        }

        public string GetBackupPath(bool Expand)
        {
            string Result;
            string tempStr;
            
            // The default is the save path. If computing it throws, for example while connection
            // state is unavailable, GetPathThatExist is used instead.
            try
            {
                tempStr = GetSavePath(Expand);
            }
            catch (Exception)
            {
                tempStr = GetPathThatExist();
            }

            // A stored BackupFilePath wins over the default and is not checked for existence.
            Result = CYVEVIASettingsUnit.TMEPSettings.GetInstance().ReadString("Paths", "BackupFilePath", tempStr, false);

            // Expand is also passed to GetSavePath, so with Expand true a default was already
            // expanded there. This step covers a stored value that still contains variables.
            if (Expand)
                CyveviaSystemUtils.TFileUtils.ExpandEnvironmentVariable(ref Result);

            return Result;
        }

        public void SetBackupPath(string BackupPath)
        {
            // Writes the path twice: once through TRegistry under the relative key Paths, and once
            // to the settings store, which is what GetBackupPath reads.
            Registry registry = new Registry();
            try
            {
                // Opening with create set to true adds the key if it is missing. If OpenKey still
                // fails, the registry write is skipped, but the settings-store write below still
                // runs.
                if (registry.OpenKey("Paths", true))
                {
                    try
                    {
                        registry.WriteString("BackupFilePath", BackupPath);
                    }
                    finally
                    {
                        // CloseKey runs only after a successful OpenKey. Free runs in the outer
                        // finally, so the object is released even if WriteString throws.
                        registry.CloseKey();
                    }
                }
            }
            finally
            {
                registry.Free();
            }
            
            CYVEVIASettingsUnit.TMEPSettings.GetInstance().WriteVersionNr("Paths", false);
            CYVEVIASettingsUnit.TMEPSettings.GetInstance().WriteString("Paths", "BackupFilePath", BackupPath, false);
        }

        /// <summary>
        /// Works like GetBackupPath, including the same save-path default and its fallback, but
        /// reads the BackupShareFilePath key.
        /// </summary>
        public string GetBackupPath2(bool Expand)
        {
            string Result;
            string tempStr;
            
            try
            {
                tempStr = GetSavePath(Expand);
            }
            catch (Exception)
            {
                tempStr = GetPathThatExist();
            }

            Result = CYVEVIASettingsUnit.TMEPSettings.GetInstance().ReadString("Paths", "BackupShareFilePath", tempStr, false);

            if (Expand)
                CyveviaSystemUtils.TFileUtils.ExpandEnvironmentVariable(ref Result);

            return Result;
        }

        public void SetBackupPath2(string BackupPath)
        {
            // Unlike SetBackupPath, this writes only to the settings store and touches no registry
            // key.
            CYVEVIASettingsUnit.TMEPSettings.GetInstance().WriteVersionNr("Paths", false);
            CYVEVIASettingsUnit.TMEPSettings.GetInstance().WriteString("Paths", "BackupShareFilePath", BackupPath, false);
        }

        public string GetSavePath(bool Expand, bool ForceNetworkPath)
        {
            string Result = "";

            // Picks a base folder in priority order. When ReTiger exists and is in the phantom
            // state, the user's personal folder is used. Otherwise, when Tiger is a local internet
            // user and the checkout manager reports checked out, its checkout folder is used.
            // Otherwise the stored Save path is used, defaulting to the start path. A null
            // connection or application object moves on to the next case, and ForceNetworkPath
            // true skips both special cases.
            if (TigerConnectionUnit.Units.TigerConnectionUnit.ReTiger != null && TigerConnectionUnit.Units.TigerConnectionUnit.ReTiger.ServerState == tiTigerConnectionUnit.TServerState.tsPhantom && !ForceNetworkPath)
                Result = CyveviaSystemUtils.TFileUtils.GetSpecialFolder(CyveviaSystemUtils.TFileUtils.TSpecialFolder.sfPersonal);
            else if (tiTigerConnectionUnit.Units.tiTigerConnectionUnit.Tiger != null && tiTigerConnectionUnit.Units.tiTigerConnectionUnit.Tiger.ServerState == tiTigerConnectionUnit.TServerState.tsLocalInternetUser
                && AuditAppUnit.Units.AuditAppUnit.AuditApp != null && AuditAppUnit.Units.AuditAppUnit.AuditApp.SimpleCheckoutManager.State == SimpleCheckoutTypesUnit.TSimpleCheckoutState.scsCheckedOut && !ForceNetworkPath)
                Result = AuditAppUnit.Units.AuditAppUnit.AuditApp.SimpleCheckoutManager.GetCheckoutFolder(true);
            else
                Result = CYVEVIASettingsUnit.TMEPSettings.GetInstance().ReadString("Paths", "Save", CyveviaSystemTypes.TMEPGlobal.GetInstance().StartPath, false);

            // Runs on whichever folder was chosen, before expansion. A path that still contains
            // unexpanded variables is therefore tested as written, and any missing directory
            // becomes the program path.
            if (!SysUtils.DirectoryExists(Result))
                Result = CyveviaSystemTypes.TMEPGlobal.GetInstance().ProgramPath;
            if (Expand)
                CyveviaSystemUtils.TFileUtils.ExpandEnvironmentVariable(ref Result);

            return Result;
        }

        public string GetSavePath(bool Expand)
        {
            // ForceNetworkPath false lets the connection and checkout cases apply.
            return GetSavePath(Expand, false);
        }

        public void SetSavePath(string SavePath)
        {
            // The stored Save value only matters when neither special case in GetSavePath applies,
            // or when a caller forces the network path.
            CYVEVIASettingsUnit.TMEPSettings.GetInstance().WriteVersionNr("Paths", false);
            CYVEVIASettingsUnit.TMEPSettings.GetInstance().WriteString("Paths", "Save", SavePath, false);
        }

        public string GetSIEPath(bool Expand)
        {
            // As with the other import and export getters, a stored value is returned without an
            // existence check. Only the default goes through GetPathThatExist.
            string Result = CYVEVIASettingsUnit.TMEPSettings.GetInstance().ReadString("Paths", "SIE", GetPathThatExist(), false);

            if (Expand)
                CyveviaSystemUtils.TFileUtils.ExpandEnvironmentVariable(ref Result);

            return Result;
        }

        public void SetSIEPath(string SIEPath)
        {
            CYVEVIASettingsUnit.TMEPSettings.GetInstance().WriteVersionNr("Paths", false);
            CYVEVIASettingsUnit.TMEPSettings.GetInstance().WriteString("Paths", "SIE", SIEPath, false);
        }

        public string GetBalanceImportPath(bool Expand)
        {
            // Follows the same pattern as the SIE path, with no matching setter in this class.
            string Result = CYVEVIASettingsUnit.TMEPSettings.GetInstance().ReadString("Paths", "BalanceImport", GetPathThatExist(), false);

            if (Expand)
                CyveviaSystemUtils.TFileUtils.ExpandEnvironmentVariable(ref Result);

            return Result;
        }

        public string GetBokslutImportPath(bool Expand)
        {
            string Result;
            Registry registry;

            // Reads the settings store first. The block below can then replace the result with a
            // registry value.
            Result = CYVEVIASettingsUnit.TMEPSettings.GetInstance().ReadString("Paths", "BokslutImport", GetPathThatExist(), false);

            registry = new Registry();
            try
            {
                // Opening with create set to false leaves a missing key uncreated. In that case,
                // or when BkExport is absent, the settings-store value stands; otherwise the
                // registry value takes precedence.
                if (registry.OpenKey("Software\\Renbenor Juridik\\Common settings\\Paths", false))
                {
                    try
                    {
                        if (registry.ValueExists("BkExport"))
                            Result = registry.ReadString("BkExport");
                    }
                    finally
                    {
                        registry.CloseKey();
                    }
                }
            }
            finally
            {
                registry.Free();
            }

            if (Expand)
                CyveviaSystemUtils.TFileUtils.ExpandEnvironmentVariable(ref Result);

            return Result;
        }

        public void SetBokslutImportPath(string BokslutImportPath)
        {
            Registry registry;

            registry = new Registry();
            try
            {
                // The shared key is created if absent. The path is written there first and then to
                // the settings store, so the two sources normally agree when read back.
                if (registry.OpenKey("Software\\Renbenor Juridik\\Common settings\\Paths", true))
                {
                    try
                    {
                        registry.WriteString("BkExport", BokslutImportPath);
                    }
                    finally
                    {
                        registry.CloseKey();
                    }
                }
            }
            finally
            {
                registry.Free();
            }

            CYVEVIASettingsUnit.TMEPSettings.GetInstance().WriteVersionNr("Paths", false);
            CYVEVIASettingsUnit.TMEPSettings.GetInstance().WriteString("Paths", "BokslutImport", BokslutImportPath, false);
        }

        public string GetCompactImportPath(bool Expand)
        {
            string Result = CYVEVIASettingsUnit.TMEPSettings.GetInstance().ReadString("Paths", "CompactImport", GetPathThatExist(), false);

            if (Expand)
                CyveviaSystemUtils.TFileUtils.ExpandEnvironmentVariable(ref Result);

            return Result;
        }

        public void SetCompactImportPath(string CompactImportPath)
        {
            CYVEVIASettingsUnit.TMEPSettings.GetInstance().WriteVersionNr("Paths", false);
            CYVEVIASettingsUnit.TMEPSettings.GetInstance().WriteString("Paths", "CompactImport", CompactImportPath, false);
        }

        public string GetTemplatesPath(bool Expand)
        {
            // Defaults through GetPathThatExist like the other template and export paths.
            string Result = CYVEVIASettingsUnit.TMEPSettings.GetInstance().ReadString("Paths", "Templates", GetPathThatExist(), false);

            if (Expand)
                CyveviaSystemUtils.TFileUtils.ExpandEnvironmentVariable(ref Result);

            return Result;
        }

        public void SetTemplatesPath(string TemplatesPath)
        {
            CYVEVIASettingsUnit.TMEPSettings.GetInstance().WriteVersionNr("Paths", false);
            CYVEVIASettingsUnit.TMEPSettings.GetInstance().WriteString("Paths", "Templates", TemplatesPath, false);
        }

        public string GetExternalTemplatePath(bool Expand)
        {
            string Result = CYVEVIASettingsUnit.TMEPSettings.GetInstance().ReadString("Paths", "ExternalTemplates", GetPathThatExist(), false);

            if (Expand)
                CyveviaSystemUtils.TFileUtils.ExpandEnvironmentVariable(ref Result);

            return Result;
        }

        public void SetExternalTemplatesPath(string TemplatesPath)
        {
            CYVEVIASettingsUnit.TMEPSettings.GetInstance().WriteVersionNr("Paths", false);
            CYVEVIASettingsUnit.TMEPSettings.GetInstance().WriteString("Paths", "ExternalTemplates", TemplatesPath, false);
        }

        public string GetPDFExportPath(bool Expand)
        {
            string Result = CYVEVIASettingsUnit.TMEPSettings.GetInstance().ReadString("Paths", "PDFExport", GetPathThatExist(), false);

            if (Expand)
                CyveviaSystemUtils.TFileUtils.ExpandEnvironmentVariable(ref Result);

            return Result;
        }

        public void SetPDFExportPath(string PDFExportPath)
        {
            CYVEVIASettingsUnit.TMEPSettings.GetInstance().WriteVersionNr("Paths", false);
            CYVEVIASettingsUnit.TMEPSettings.GetInstance().WriteString("Paths", "PDFExport", PDFExportPath, false);
        }

        public string GetTextImportPath(bool Expand)
        {
            // Unlike its neighbours, this defaults straight to the program path, without the
            // start-path check.
            string Result = CYVEVIASettingsUnit.TMEPSettings.GetInstance().ReadString("Paths", "TextImport", CyveviaSystemTypes.TMEPGlobal.GetInstance().ProgramPath, false);

            if (Expand)
                CyveviaSystemUtils.TFileUtils.ExpandEnvironmentVariable(ref Result);

            return Result;
        }

        public void SetTextImportPath(string TextImportPath)
        {
            CYVEVIASettingsUnit.TMEPSettings.GetInstance().WriteVersionNr("Paths", false);
            CYVEVIASettingsUnit.TMEPSettings.GetInstance().WriteString("Paths", "TextImport", TextImportPath, false);
        }

        public string GetAttachmentPath(bool Expand)
        {
            string Result;
            string tempStr;
        
            // Follows the GetBackupPath pattern, except that a throwing GetSavePath falls back
            // straight to the program path.
            try
            {
                tempStr = GetSavePath(Expand);
            }
            catch (Exception)
            {
                tempStr = CyveviaSystemTypes.TMEPGlobal.GetInstance().ProgramPath;
            }
            Result = CYVEVIASettingsUnit.TMEPSettings.GetInstance().ReadString("Paths", "AttachmentPath", tempStr, false);
            
            if (Expand)
                CyveviaSystemUtils.TFileUtils.ExpandEnvironmentVariable(ref Result);

            return Result;
        }

        public void SetAttachmentPath(string AttachmentPath)
        {
            CYVEVIASettingsUnit.TMEPSettings.GetInstance().WriteVersionNr("Paths", false);
            CYVEVIASettingsUnit.TMEPSettings.GetInstance().WriteString("Paths", "AttachmentPath", AttachmentPath, false);
        }
 
        // Filnamtsbeskrivare
        public FileNameComposerUnit.TFileNameFormat GetFileNameComposer()
        {
            // An empty string means no format has been saved yet. The default is then returned and
            // also written, so later calls take the parse branch.
            string FNCString = CYVEVIASettingsUnit.TMEPSettings.GetInstance().ReadString("FileNameComposerSection", "FileNameComposer", "", false);

            if (FNCString == "")
            {
                // The new composer is not in use. Try to locate the old composer
                return ReadOldComposerRegistryPropertiesIfExists();
            }

            // Any non-empty stored string is handed to String_to_TFileNameFormat as it is.
            return FileNameComposerUnit.TFileNameComposer.String_to_TFileNameFormat(FNCString);
        }

        public void SetFileNameComposer(FileNameComposerUnit.TFileNameFormat FileNameFormat)
        {
            // Must stay the inverse of String_to_TFileNameFormat for a saved format to read back
            // unchanged. Unlike the path setters, this writes no version stamp.
            string FNCString = FileNameComposerUnit.TFileNameComposer.TFileNameFormat_to_String(FileNameFormat);
            CYVEVIASettingsUnit.TMEPSettings.GetInstance().WriteString("FileNameComposerSection", "FileNameComposer", FNCString, false);
        }

        // Analytic User Id
        public string GetAnalytic_UserId()
        {
            // Returns a persistent per-user identifier from a shared analytics key, opened with
            // create set to true. If OpenKey fails, Result stays null and nothing is written.
            Registry registry = new Registry();
            string Result = default(string);
            try
            {
                if (registry.OpenKey("Software\\Renbenor Juridik\\Common settings\\Analytics", true))
                {
                    try
                    {
                        if (registry.ValueExists("Id"))
                        {
                            Result = registry.ReadString("Id");
                        }
                        else
                        {
                            // A new GUID is stored before it is returned, so every later call
                            // reads the same Id back from the registry.
                            string UniqueId = AuditBasicUnit.TAuditBasic.CreateGUID(false);
                            registry.WriteString("Id", UniqueId);
                            Result = UniqueId;
                        }
                    }
                    finally
                    {
                        registry.CloseKey();
                    }
                }
            }
            finally
            {
                // Releases the registry object even if reading or writing the Id throws.
                registry.Free();
            }

            return Result;
        }
    }
}
