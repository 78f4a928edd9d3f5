/*
 * Keeps one lazily created, sorted list of application descriptions keyed by application id, and
 * uses it to work out which versions apply to a fiscal year, to check whether a version is
 * installed and to launch the application's executable. Each description finds its versions in the
 * registry under a key built from its path and registry id. The value for each version names a
 * further key, which holds the executable path, start folder and flags. The static entry points
 * all resolve the id through GetInstance and GetAppInfo, then call the matching virtual method on
 * the description that was found. Country subclasses fill in the ids, and Skatt subclasses
 * override how the candidate versions are derived.
 */
using System;

using FsLibExe;

using TigerCommandLineParametersUnit;
using ApplicationDataUnit;
using AppCommandInstanceUnit;
using AppConnectionUtilsUnit;
using Borland.Vcl;
using Borland.Delphi;
using Borland.Vcl.Units;
using System.Runtime.InteropServices;
using SortedObjectListUnit;


namespace WelveDor
{
    [TUnitNameAttribute("WelveDor")]
    public partial class TCyveviaApplications : System.IDisposable
    {
        /// <summary>
        /// Single shared instance, created on the first GetInstance call; the static entry points
        /// below all go through it.
        /// </summary>
        internal static TCyveviaApplications FInstance;
        /// <summary>
        /// Owned by this object and freed in Dispose; kept sorted by ApplicationId through
        /// CompareEvent, so GetAppInfo can search it.
        /// </summary>
        internal TSortedObjectList FApps;
        /// <summary>
        /// Returns the same object on every call after the first, so the list of applications is
        /// built only once per process.
        /// </summary>
        internal static TCyveviaApplications GetInstance()
        {
            if (FInstance == null)
                FInstance = new TCyveviaApplications();
            return FInstance;
        }

        /// <summary>
        /// Case-insensitive comparison of ApplicationId, used both to keep the list ordered and to
        /// match the search probe in GetAppInfo.
        /// </summary>
        internal int CompareEvent(object Item1, object Item2)
        {
            return SysUtils.AnsiCompareText((Item1 as TCyveviaApplicationInfo).ApplicationId, (Item2 as TCyveviaApplicationInfo).ApplicationId);
        }

        /// <summary>
        /// Insertion order does not matter because the list sorts itself; two descriptions with the
        /// same ApplicationId would be rejected, because the list is set to dupError.
        /// </summary>
        internal void AddAllApps()
        {
            // Swedish apps
            this.FApps.Add(new SwedishCyveviaApplicationInfoUnit.TSwedishBokslut());
            // Ids such as RenbenorSkatt and RalrenorSkatt share the registry id "Skatt" but differ
            // in ApplicationId, so they do not clash in the sorted list.
            this.FApps.Add(new SwedishCyveviaApplicationInfoUnit.TSwedishSkatt());
            this.FApps.Add(new SwedishCyveviaApplicationInfoUnit.TSwedishRevision());
            this.FApps.Add(new SwedishCyveviaApplicationInfoUnit.TSwedishDokument());
            this.FApps.Add(new SwedishCyveviaApplicationInfoUnit.TSwedishTransaktionsanalys());
            this.FApps.Add(new SwedishCyveviaApplicationInfoUnit.TSwedishKoncern());

            // Norwegian apps
            this.FApps.Add(new NorwegianCyveviaApplicationInfoUnit.TNorwegianBokslut());
            this.FApps.Add(new NorwegianCyveviaApplicationInfoUnit.TNorwegianSkatt());
            this.FApps.Add(new NorwegianCyveviaApplicationInfoUnit.TNorwegianRevision());
            this.FApps.Add(new NorwegianCyveviaApplicationInfoUnit.TNorwegianDokument());
            this.FApps.Add(new NorwegianCyveviaApplicationInfoUnit.TNorwegianOkonomianalyse());
            this.FApps.Add(new NorwegianCyveviaApplicationInfoUnit.TNorwegianKoncern());

            // Danish apps
            this.FApps.Add(new DanishCyveviaApplicationInfoUnit.TDanishBokslut());
            this.FApps.Add(new DanishCyveviaApplicationInfoUnit.TDanishSkatt());
            this.FApps.Add(new DanishCyveviaApplicationInfoUnit.TDanishRevision());
            this.FApps.Add(new DanishCyveviaApplicationInfoUnit.TDanishDokument());
        }

        public TCyveviaApplications()
        {
            // The comparer and the Duplicates setting must be in place before AddAllApps runs, so
            // that every add is sorted and checked.
            this.FApps = new TSortedObjectList(new TCompareEvent(CompareEvent));
            this.FApps.Duplicates = TDuplicates.dupError;
            AddAllApps();
        }

        protected internal bool Disposed_;
        /// <summary>
        /// Disposed_ makes a second call do nothing, so the list is freed only once.
        /// </summary>
        public virtual void Dispose()
        {
            if (!this.Disposed_)
            {
                this.FApps.Free();
                Disposed_ = true;
            }
        }

        #region Public functions
        /// <summary>
        /// Builds a temporary search object that carries only the id, lets the sorted list locate a
        /// match and report its index, then frees the probe; returns the list's own instance, or
        /// null when the id is unknown.
        /// </summary>
        public TCyveviaApplicationInfo GetAppInfo([In] string ApplicationId)
        {
            TCyveviaApplicationInfo AppInfo;
            TCyveviaApplicationInfo Result;
            int Index = 0;

            AppInfo = new TSearchCyveviaApplicationInfo(ApplicationId);

            // On success Index holds the position of the matching entry; on failure the result is
            // null and the index is not used.
            if (this.FApps.Search(AppInfo, ref Index))
                Result = this.FApps[Index] as TCyveviaApplicationInfo;
            else
                Result = null;

            // Only the probe is freed here; the returned object still belongs to FApps.
            AppInfo.Free();
            return Result;
        }

        /// <summary>
        /// For an unknown id both versions come back empty; a known id gets at least the base
        /// default of "0" and "".
        /// </summary>
        public static void GetPossibleVersions([In] string ApplicationId, [In] string FiscalYear, [In] int ServiceId, [In] int StageId, [In] string FilePath, out string Version1, out string Version2)
        {
            TCyveviaApplicationInfo AppInfo;
            TCyveviaApplications CyveviaApplicationsInstance = TCyveviaApplications.GetInstance();

            AppInfo = CyveviaApplicationsInstance.GetAppInfo(ApplicationId);
            if (AppInfo != null)
                AppInfo.GetPossibleVersions(FiscalYear, ServiceId, StageId, FilePath, out Version1, out Version2);
            else
            {
                Version1 = "";
                Version2 = "";
            }
        }

        /// <summary>
        /// Returns false both for an unknown id and for a version missing from the registry.
        /// </summary>
        public static bool IsVersionInstalled([In] string ApplicationId, [In] string Version)
        {
            TCyveviaApplicationInfo AppInfo;
            bool Result = false;

            TCyveviaApplications CyveviaApplicationsInstance = TCyveviaApplications.GetInstance();
            AppInfo = CyveviaApplicationsInstance.GetAppInfo(ApplicationId);
            if (AppInfo != null)
                Result = AppInfo.IsVersionInstalled(Version);

            return Result;
        }


        /// <summary>
        /// The out values are cleared first, so an unknown id returns false with IsBureauReady
        /// false and ProcessId 0.
        /// </summary>
        public static bool Start([In] string AppId, [In] string AdminSignature, [In] string AdminLogin, [In] string aFilePath
            , [In] string AppVersion, [In] string SessionId, bool StartInBackground, out bool IsBureauReady, out int ProcessId)
        {
            TCyveviaApplicationInfo AppInfo;

            IsBureauReady = false;
            ProcessId = 0;
            TCyveviaApplications CyveviaApplicationsInstance = TCyveviaApplications.GetInstance();
            AppInfo = CyveviaApplicationsInstance.GetAppInfo(AppId);
            if (AppInfo != null && AppInfo.Start(AdminSignature, AdminLogin, aFilePath, AppVersion, SessionId, StartInBackground, out IsBureauReady, out ProcessId))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Claims the "StartRenbenorKlient" directive (ordinal, case-sensitive match) only when no
        /// other handler has taken it, marking it handled; nothing is launched here.
        /// </summary>
        public static bool ExecuteDefaultCommand([In] TApplicationCommandInstance CommandInstance)
        {
            bool Result = false;
            if (CommandInstance.IsHandled == false && string.CompareOrdinal(CommandInstance.DirectiveStr, "StartRenbenorKlient") == 0)
            {
                CommandInstance.IsHandled = true;
                Result = true;
            }

            return Result;
        }

        /// <summary>
        /// Walks every registered application, but only Swedish descriptions are considered, and
        /// tries to start each of their installed versions in the background with an admin login
        /// taken from AppDataList.
        /// </summary>
        public static void StartBackgroundApplications([In] string OrigAdminSignature, [In] string SessionId, ref ApplicationDataUnit.TApplicationDataList AppDataList)
        {
            int i;
            TCyveviaApplicationInfo ApplicationInfo;
            int versionIx;
            ApplicationDataUnit.TApplicationData applicationData;
            int LastAppIx, LastVersionIx;
            string UsedAdminLogin = null, UsedAdminSignature;
            TStringList AppVersions = null;
            bool IsBureauReady;
            int ProcessId;

            // The upper bound is read once before the loop; each iteration fetches the same
            // singleton list again.
            for (i = 0, LastAppIx = GetInstance().FApps.Count - 1; i <= LastAppIx; i++)
            {
                ApplicationInfo = GetInstance().FApps[i] as TCyveviaApplicationInfo;
                // We only support Renbenor background applications
                if (ApplicationInfo is SwedishCyveviaApplicationInfoUnit.TSwedishCyveviaApplicationInfo)
                {
                    try
                    {
                        // A fresh list is made for each application and freed in the finally
                        // block, even if reading the registry or starting a process throws.
                        AppVersions = new TStringList();
                        ApplicationInfo.ReadAppVersionsFromRegistry(ref AppVersions);
                        for (versionIx = 0, LastVersionIx = AppVersions.Count - 1; versionIx <= LastVersionIx; versionIx++)
                        {
                            // Looks for an existing entry for this application and version; the -1
                            // argument is passed as the code shows.
                            applicationData = AppDataList.Find(ApplicationInfo.ApplicationId, AppVersions[versionIx], -1);
                            // Starts when nothing is recorded yet, or when the recorded entry
                            // allows several instances, was not itself started in the background,
                            // and no other entry for this id and version was started in the
                            // background.
                            if (applicationData == null || (applicationData.MultipleInstancesOk && !applicationData.StartedInBackground && !AppDataList.ExistsStartedInBackground(ApplicationInfo.ApplicationId, AppVersions[versionIx])))
                            {
                                // Each version begins from the original signature, because
                                // GetNextFreeAdminLogin may replace it through the ref argument.
                                UsedAdminSignature = OrigAdminSignature;
                                AppDataList.GetNextFreeAdminLogin(ApplicationInfo.ApplicationId, AppVersions[versionIx], ref UsedAdminSignature, ref UsedAdminLogin);
                                // Empty file path and background mode; the boolean result and the
                                // out values are not used here.
                                ApplicationInfo.Start(UsedAdminSignature, UsedAdminLogin, "", AppVersions[versionIx], SessionId, true, out IsBureauReady, out ProcessId);
                            }
                        }
                    }
                    finally
                    {
                        AppVersions.Free();
                    }
                }
            }
        }
        #endregion
    }
}

namespace WelveDor
{
    [TUnitNameAttribute("WelveDor")]
    public partial class TCyveviaApplicationInfo
    {
        /// <summary>
        /// Set by each subclass constructor; GetAppInfo searches on this value.
        /// </summary>
        protected internal string FApplicationId;
        protected internal int FSystemTypeId;

        /// <summary>
        /// Concatenated directly after FPathInRegistry, so the path must end with a backslash, as
        /// the Norwegian one does.
        /// </summary>
        protected internal string FAppIdInRegistry;
        protected internal string FPathInRegistry;

        /// <summary>
        /// True only when ReadAppInfoFromRegistry finds both the version value and the key it
        /// points to; the paths and flags are thrown away.
        /// </summary>
        protected internal bool AppExistsInRegistry([DefaultParameterValue("0")] string Version)
        {
            string ExecPath;
            string StartPath;
            bool IsBureauReady;
            bool IsBackgroundStartable;
            return this.ReadAppInfoFromRegistry(out ExecPath, out StartPath, out IsBureauReady, out IsBackgroundStartable, Version);
        }

        protected internal string AppIdInRegistry { get { return FAppIdInRegistry; } }
        /// <summary>
        /// Opens the application key under HKLM and reads the version value, whose string names an
        /// absolute key. Under HKCU that key can supply IsBackgroundStartable, which takes
        /// precedence; the same key under HKLM gives ExecPath, StartPath and any flags not already
        /// read. Returns true only when the HKLM key opens.
        /// </summary>
        public bool ReadAppInfoFromRegistry(out string ExecPath, out string StartPath, out bool IsBureauReady, out bool IsBackgroundStartable, string Version)
        {
            TRegistry RootRegistry;
            TRegistry RootRegistry2;
            bool backgroundstartableset;
            bool Result = false;

            // The outputs get defaults up front so callers see empty paths and false flags
            // whenever a lookup fails partway.
            ExecPath = "";
            StartPath = "";
            IsBureauReady = false;
            IsBackgroundStartable = false;
            backgroundstartableset = false;
            RootRegistry = new TRegistry(tagREGSAM.KEY_READ);
            RootRegistry2 = new TRegistry(tagREGSAM.KEY_READ);
            try
            {
                RootRegistry.RootKey = TRegistry.HKEYCONST_HKEY_LOCAL_MACHINE;
                RootRegistry2.RootKey = TRegistry.HKEYCONST_HKEY_CURRENT_USER;
                string AppKey = this.FPathInRegistry + this.FAppIdInRegistry;
                // The version string is used as a value name; for example "2023" under the
                // application key yields the name of the key that holds the details for version
                // 2023.
                if (RootRegistry.KeyExists(AppKey) && RootRegistry.OpenKeyReadOnly(AppKey) && RootRegistry.ValueExists(Version))
                {
                    string s = RootRegistry.ReadString(Version);
                    // The leading backslash makes the path absolute from the root key rather than
                    // relative to any key already open.
                    if (RootRegistry2.KeyExists("\\" + s) && RootRegistry2.OpenKeyReadOnly("\\" + s) && RootRegistry2.ValueExists("IsBackgroundStartable"))
                    {
                        IsBackgroundStartable = RootRegistry2.ReadBool("IsBackgroundStartable");
                        backgroundstartableset = true;
                    }
                    // Reopens from the HKLM root; if the key exists only under HKCU, the result
                    // stays false even though IsBackgroundStartable may already be true.
                    if (RootRegistry.OpenKeyReadOnly("\\" + s))
                    {
                        ExecPath = RootRegistry.ReadString("ExecPath");
                        StartPath = RootRegistry.ReadString("StartPath");
                        // A missing IsBureauReady value counts as false rather than raising on the
                        // read.
                        IsBureauReady = RootRegistry.ValueExists("IsBureauReady") && RootRegistry.ReadBool("IsBureauReady");
                        // The HKLM flag is used only when HKCU did not provide one.
                        if (!backgroundstartableset)
                            IsBackgroundStartable = RootRegistry.ValueExists("IsBackgroundStartable") && RootRegistry.ReadBool("IsBackgroundStartable");
                        Result = true;
                    }
                }
            }
            finally
            {
                RootRegistry.Free();
                RootRegistry2.Free();
            }

            // Logged after both registry objects are freed and whatever the outcome, so failed
            // lookups are logged with their default values.
            TAppConnectionUtils.Logg(TAppConnectionUtils.TLogLevel.LogLevelOn, "ReadAppInfoFromRegistry - Version:%s, IsBureauReady:%s, IsBackgroundStartable:%s, ExecPath:%s, StartPath:%s", new object[] { Version, TAppConnectionUtils.BooleanToStr(TAppConnectionUtils.TLogLevel.LogLevelOn, IsBureauReady), TAppConnectionUtils.BooleanToStr(TAppConnectionUtils.TLogLevel.LogLevelOn, IsBackgroundStartable), ExecPath, StartPath });
            return Result;
        }

        /// <summary>
        /// Virtual so a subclass can change how installation is detected; the base relies only on
        /// the registry lookup.
        /// </summary>
        public virtual bool IsVersionInstalled([In] string Version)
        {
            return this.AppExistsInRegistry(Version);
        }

        /// <summary>
        /// Base default: Version1 "0" matches the value name that ReadAppVersionsFromRegistry
        /// treats as the default, and Version2 empty means there is no second candidate.
        /// </summary>
        public virtual void GetPossibleVersions([In] string FiscalYear, [In] int ServiceId, [In] int StageId, [In] string FilePath, out string Version1, out string Version2)
        {
            Version1 = "0";
            Version2 = "";
        }

        /// <summary>
        /// Adds the value names under the application key, each one a version, to AppVersions; when
        /// the key is missing the list is left as it was.
        /// </summary>
        public virtual void ReadAppVersionsFromRegistry(ref TStringList AppVersions)
        {
            TRegistry RootRegistry;
            RootRegistry = new TRegistry(tagREGSAM.KEY_READ);
            try
            {
                RootRegistry.RootKey = TRegistry.HKEYCONST_HKEY_LOCAL_MACHINE;
                int ZeroIndex;
                string AppKey = this.FPathInRegistry + this.FAppIdInRegistry;
                if (RootRegistry.KeyExists(AppKey) && RootRegistry.OpenKeyReadOnly(AppKey))
                {
                    RootRegistry.GetValueNames(AppVersions);
                    // "0" is dropped only when other names exist: ["0","2023"] becomes ["2023"],
                    // while ["0"] alone is kept.
                    ZeroIndex = AppVersions.IndexOf("0");
                    if (AppVersions.Count > 1 && ZeroIndex >= 0)
                    {
                        AppVersions.Delete(ZeroIndex);
                    }
                }
            }
            finally
            {
                RootRegistry.Free();
            }
        }

        /// <summary>
        /// Reads the registry entry for AppVersion, fills the shared command-line parameter object
        /// and launches ServerApplicationPath in StartPath; returns true once the process has been
        /// launched and false when the entry is missing or a background start is asked of an
        /// application that is not background startable.
        /// </summary>
        public virtual bool Start([In] string AdminSignature, [In] string AdminLogin, [In] string aFilePath
            , [In] string AppVersion, [In] string aSessionId, bool aStartInBackground, out bool IsBureauReady, out int ProcessId)
        {
            TTigerCommandLineParameters TigerCommandLineParameters;
            bool Result = false;
            string ServerApplicationPath;
            string StartPath;
            string QuotedParameters;
            string ExecuteString;
            _PROCESS_INFORMATION ProcessInfo = default(_PROCESS_INFORMATION);
            bool BackgroundStartable;

            ProcessId = 0;
            // The second condition reduces to BackgroundStartable or not starting in the
            // background, so a foreground start is allowed for any installed version.
            if (this.ReadAppInfoFromRegistry(out ServerApplicationPath, out StartPath, out IsBureauReady, out BackgroundStartable, AppVersion)
                && (BackgroundStartable || (!BackgroundStartable && !aStartInBackground)))
            {
                // The parameter object is a shared singleton; values set below remain on it for
                // later calls.
                TigerCommandLineParameters = TTigerCommandLineParameters.GetInstance();
                // The string returned by this first call is discarded; only the one built after
                // the fields are set is used.
                TigerCommandLineParameters.GetParameters();

                // Applications that are not bureau ready receive only the file path, and only when
                // one is given; the login and session fields go only to bureau-ready applications.
                if (!IsBureauReady)
                {
                    if (!string.IsNullOrEmpty(aFilePath))
                        TigerCommandLineParameters.FilePath = aFilePath;
                }
                else
                {
                    TigerCommandLineParameters.UserName = AdminLogin;
                    TigerCommandLineParameters.AppConnectionStart = true;
                    TigerCommandLineParameters.DbUserName = AdminSignature;
                    TigerCommandLineParameters.SessionId = aSessionId;

                    if (aStartInBackground)
                    {
                        TigerCommandLineParameters.StartInBackground = true;
                    }
                }
                QuotedParameters = TigerCommandLineParameters.GetParameters();

                // The executable path passes through SecureString, and the quoted parameters are
                // appended to it to form the full command line.
                ExecuteString = TigerCommandLineParameters.SecureString(ServerApplicationPath) + QuotedParameters;
                TAppConnectionUtils.Logg(TAppConnectionUtils.TLogLevel.LogLevelOn, "DoStart - StartPath=%s\r\n  ExecString=%s", new object[] { StartPath, ExecuteString });
                TExternalProcess.Execute(ExecuteString, StartPath, ref ProcessInfo);
                // The id comes from the process information filled in by Execute; it stays 0 if
                // Execute leaves that structure at its default.
                ProcessId = (int)ProcessInfo.dwProcessId;
                TAppConnectionUtils.Logg(TAppConnectionUtils.TLogLevel.LogLevelOn, "DoStart - Started new process with id %d", new object[] { ProcessId });
                Result = true;
            }

            return Result;
        }

        /// <summary>
        /// Read by CompareEvent for ordering and lookup, and used in StartBackgroundApplications to
        /// find application data.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public string ApplicationId { get { return FApplicationId; } }

        [System.ComponentModel.Browsable(false)]
        public int SystemTypeId { get { return FSystemTypeId; } }
    }
}

namespace SwedishCyveviaApplicationInfoUnit
{
    [TUnitNameAttribute("SwedishCyveviaApplicationInfoUnit")]
    public partial class TSwedishBokslut : TSwedishCyveviaApplicationInfo
    {
        /// <summary>
        /// Each subclass supplies three values: the lookup id, the registry key name appended to
        /// the path, and a numeric system type; the Swedish classes use 10 to 15.
        /// </summary>
        public const string AppId = "RenbenorBokslut";
        public const string AppRegistryId = "Bokslut";
        public const byte AppSystemTypeId = 10;

        public TSwedishBokslut() : base()
        {
            this.FApplicationId = AppId;
            this.FAppIdInRegistry = AppRegistryId;
            this.FSystemTypeId = AppSystemTypeId;
        }
    }

    [TUnitNameAttribute("SwedishCyveviaApplicationInfoUnit")]
    public partial class TSwedishSkatt : TSwedishCyveviaApplicationInfo
    {
        public const string AppId = "RenbenorSkatt";
        public const string AppRegistryId = "Skatt";
        public const byte AppSystemTypeId = 11;
        /// <summary>
        /// A stage id that GetPossibleVersions handles the same way as stage 0.
        /// </summary>
        internal const sbyte cInkomstDeklarationStageId = -10;

        public TSwedishSkatt() : base()
        {
            this.FApplicationId = AppId;
            this.FAppIdInRegistry = AppRegistryId;
            this.FSystemTypeId = AppSystemTypeId;
        }

        /// <summary>
        /// Stage 0 or -10 gives one version, the tax year. Any other stage with no file gives two
        /// candidates, the previous two tax years. An existing file gives one year, taken from its
        /// extension.
        /// </summary>
        public override void GetPossibleVersions([In] string FiscalYear, [In] int ServiceId, [In] int StageId, [In] string FilePath, out string Version1, out string Version2)
        {
            int TaxYear;

            // Leaves Version2 as "" for every branch that does not set it.
            base.GetPossibleVersions(FiscalYear, ServiceId, StageId, FilePath, out Version1, out Version2);

            TaxYear = PeriodDescriptionUnit.TPeriodDescriptionHelper.ToTaxYear(FiscalYear);
            if (StageId == 0 || StageId == TSwedishSkatt.cInkomstDeklarationStageId)
                Version1 = SysUtils.IntToStr(TaxYear);
            else
            {
                int Year;

                if (string.IsNullOrEmpty(FilePath))
                {
                    // With TaxYear 2024 this gives "2023" and "2022".
                    Version1 = SysUtils.IntToStr(TaxYear - 1);
                    Version2 = SysUtils.IntToStr(TaxYear - 2);
                    TAppConnectionUtils.Logg(TAppConnectionUtils.TLogLevel.LogLevelOn, "GetPossibleVersions - Two versions for New non income tax file: %s and %s", new object[] { Version1, Version2 });
                }
                else
                {
                    // ExtractFileExt keeps the dot, so characters 2 and 3 are the year digits:
                    // ".X24" gives 24, which becomes "2024". The extension must have at least four
                    // characters with digits in those places, or Substring or StrToInt raises.
                    Year = SysUtils.StrToInt(SysUtils.ExtractFileExt(FilePath).Substring(2, 2));
                    // Only values above 90 map to the 1900s: 95 gives 1995, while 90 gives 2090.
                    if (Year > 90)
                        Version1 = SysUtils.IntToStr(1900 + Year);
                    else
                        Version1 = SysUtils.IntToStr(2000 + Year);
                    TAppConnectionUtils.Logg(TAppConnectionUtils.TLogLevel.LogLevelOn, "GetPossibleVersions - Only one version for Existing non income tax file: %s", new object[] { Version1 });
                }
            }
        }
    }

    [TUnitNameAttribute("SwedishCyveviaApplicationInfoUnit")]
    public partial class TSwedishRevision : TSwedishCyveviaApplicationInfo
    {
        /// <summary>
        /// Shares the registry id "WeltaTix" with TNorwegianRevision; they are told apart by
        /// ApplicationId and by their registry path.
        /// </summary>
        public const string AppId = "RenbenorRevision";
        public const string AppRegistryId = "WeltaTix";
        public const byte AppSystemTypeId = 12;

        public TSwedishRevision() : base()
        {
            this.FApplicationId = AppId;
            this.FAppIdInRegistry = AppRegistryId;
            this.FSystemTypeId = AppSystemTypeId;
        }
    }

    [TUnitNameAttribute("SwedishCyveviaApplicationInfoUnit")]
    public partial class TSwedishDokument : TSwedishCyveviaApplicationInfo
    {
        public const string AppId = "RenbenorDokument";
        public const string AppRegistryId = "Dokument";
        public const byte AppSystemTypeId = 13;

        public TSwedishDokument()
            : base()
        {
            this.FApplicationId = AppId;
            this.FAppIdInRegistry = AppRegistryId;
            this.FSystemTypeId = AppSystemTypeId;
        }
    }

    [TUnitNameAttribute("SwedishCyveviaApplicationInfoUnit")]
    public partial class TSwedishTransaktionsanalys : TSwedishCyveviaApplicationInfo
    {
        public const string AppId = "RenbenorTransaktionsanalys";
        public const string AppRegistryId = "Transaktionsanalys";
        public const byte AppSystemTypeId = 14;

        public TSwedishTransaktionsanalys()
            : base()
        {
            this.FApplicationId = AppId;
            this.FAppIdInRegistry = AppRegistryId;
            this.FSystemTypeId = AppSystemTypeId;
        }
    }

    [TUnitNameAttribute("SwedishCyveviaApplicationInfoUnit")]
    public partial class TSwedishKoncern : TSwedishCyveviaApplicationInfo
    {
        public const string AppId = "RenbenorKoncern";
        public const string AppRegistryId = "Koncern";
        public const byte AppSystemTypeId = 15;

        public TSwedishKoncern() : base()
        {
            this.FApplicationId = AppId;
            this.FAppIdInRegistry = AppRegistryId;
            this.FSystemTypeId = AppSystemTypeId;
        }
    }
}

namespace NorwegianCyveviaApplicationInfoUnit
{
    [TUnitNameAttribute("NorwegianCyveviaApplicationInfoUnit")]
    public partial class TNorwegianBokslut : TNorwegianCyveviaApplicationInfo
    {
        /// <summary>
        /// Norwegian system type ids reuse 10 to 13, so SystemTypeId is unique only within a
        /// country, not across the whole list.
        /// </summary>
        public const string AppId = "RalrenorÅrsavslutning";
        public const string AppRegistryId = "Årsavslutning";
        public const byte AppSystemTypeId = 10;

        public TNorwegianBokslut() : base()
        {
            this.FApplicationId = AppId;
            this.FAppIdInRegistry = AppRegistryId;
            this.FSystemTypeId = AppSystemTypeId;
        }
    }

    [TUnitNameAttribute("NorwegianCyveviaApplicationInfoUnit")]
    public partial class TNorwegianCyveviaApplicationInfo : WelveDor.TCyveviaApplicationInfo
    {
        /// <summary>
        /// Sets the path shared by all Norwegian applications; the trailing backslash lets the
        /// registry id be appended directly.
        /// </summary>
        public TNorwegianCyveviaApplicationInfo()
        {
            this.FPathInRegistry = @"SOFTWARE\Ralrenor\Klientregister\DefaultApps\";
        }
    }

    [TUnitNameAttribute("NorwegianCyveviaApplicationInfoUnit")]
    public partial class TNorwegianSkatt : TNorwegianCyveviaApplicationInfo
    {
        public const string AppId = "RalrenorSkatt";
        public const string AppRegistryId = "Skatt";
        public const byte AppSystemTypeId = 11;

        public TNorwegianSkatt() : base()
        {
            this.FApplicationId = AppId;
            this.FAppIdInRegistry = AppRegistryId;
            this.FSystemTypeId = AppSystemTypeId;
        }

        /// <summary>
        /// Version1 is the calendar year of the end date of the fiscal period, for example "2023"
        /// for a period ending in 2023; Version2 stays "" from the base, and FromDate is not used.
        /// </summary>
        public override void GetPossibleVersions([In] string FiscalYear, [In] int ServiceId, [In] int StageId, [In] string FilePath, out string Version1, out string Version2)
        {
            int TaxYear;
            TDateTime FromDate = default(TDateTime), ToDate = default(TDateTime);

            base.GetPossibleVersions(FiscalYear, ServiceId, StageId, FilePath, out Version1, out Version2);

            PeriodDescriptionUnit.TPeriodDescriptionHelper.FromPeriodDescription(FiscalYear, out FromDate, out ToDate);
            TaxYear = DateUtils.YearOf(ToDate);
            Version1 = SysUtils.IntToStr(TaxYear);
        }
    }

    [TUnitNameAttribute("NorwegianCyveviaApplicationInfoUnit")]
    public partial class TNorwegianRevision : TNorwegianCyveviaApplicationInfo
    {
        /// <summary>
        /// Registry id differs from the ApplicationId; the registry key is found under the
        /// Norwegian path.
        /// </summary>
        public const string AppId = "RalrenorRevisjon";
        public const string AppRegistryId = "WeltaTix";
        public const byte AppSystemTypeId = 12;

        public TNorwegianRevision() : base()
        {
            this.FApplicationId = AppId;
            this.FAppIdInRegistry = AppRegistryId;
            this.FSystemTypeId = AppSystemTypeId;
        }
    }

    [TUnitNameAttribute("NorwegianCyveviaApplicationInfoUnit")]
    public partial class TNorwegianDokument : TNorwegianCyveviaApplicationInfo
    {
        public const string AppId = "RalrenorDokument";
        public const string AppRegistryId = "Dokument";
        public const byte AppSystemTypeId = 13;

        public TNorwegianDokument() : base()
        {
            this.FApplicationId = AppId;
            this.FAppIdInRegistry = AppRegistryId;
            this.FSystemTypeId = AppSystemTypeId;
        }
    }
}
