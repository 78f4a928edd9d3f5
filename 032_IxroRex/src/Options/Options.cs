//--------------------------------------------------------------------------//
//  File:         Options.cs
//
//  Module:       Globale Klasse
//  Purpose:      Enthält Klassen, welche allen Modulen zugänglich sind
//--------------------------------------------------------------------------//
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

using Borland.Vcl;

using Borland.Vcl.Units;

using Borland.Delphi;
using Borland.Delphi.Units;

using CYVEVIASettingsUnit;

using CyveviaSystemTypes;

using CyveviaSystemUtils;

using QueryGuideUtils;

namespace Options
{
    // CG: Globale Funktion wird als Singleton-Funktion implementiert
    [TUnitNameAttribute("Options")]
    public partial class TOptions : IDisposable
    {
        #region Singleton

        /// <summary>
        /// Shared instance, null until the first GetInstance call creates it; that call runs the
        /// constructor and its settings reads.
        /// </summary>
        internal static TOptions FInstance;

        #endregion Singleton

        #region Private_CV

        //** Diese Variablen werden mit den Standardwerten vorbelegt
        internal string FClientDir;		// ClientDir
        /// <summary>
        /// The directory fields keep the raw text as stored, including any environment-variable
        /// placeholders; only the non-WithParams getters expand them, on every read.
        /// </summary>
        internal string FRTFDir;			//RTF-Dateien
        internal string FBackupDir;		//BackupDir
        internal string FExportPdfDir;		//Pdf-Dateien
        /// <summary>
        /// Holds the auto-save interval in minutes once SetAutoStoreMin or GetAutoStoreMin has
        /// filled it; it is not written back in Dispose.
        /// </summary>
        internal int FAutoSaveIni; //** -1 heißt noch nicht gelesen
        internal string FSMTPText;
        //** Alle anderen Variablen werden bei %TOptions.Create abschließend mit Werten vorbelegt
        internal bool FAutoOpenFiles;
        internal bool FUseSafetyCopy;
        internal bool FUseSMTP;
        internal bool FSafetyCopyInSameDir;
        internal bool FUseBufferAtSave;
        /// <summary>
        /// Decides how many OpenFileN keys GetLastOpenFiles reads at construction; a changed value
        /// only takes effect on the next construction.
        /// </summary>
        internal ushort FNumberOfLastOpenFiles;	// number of remembered files which opened last_time
        /// <summary>
        /// Built by GetLastOpenFiles in the constructor, then written back and freed by
        /// SaveLastOpenFiles during Dispose.
        /// </summary>
        internal TStringList FLastOpenFiles;
        /// <summary>
        /// Not persisted; it starts empty on every construction.
        /// </summary>
        internal string FLastSavedFilePath;
        internal bool FUseCaptions;
        internal int FOldWpHeight;										// In case Window has to be scaled horz or vert.
        internal int FOldWpWidth;
        internal string FWpChangedFont;

        #endregion Private_CV

        #region protected

        /// <summary>
        /// Guards Dispose so the settings are written back only once, however often Dispose is
        /// called.
        /// </summary>
        protected internal bool Disposed_;
        
        #endregion protected
        
        #region internal

        /// <summary>
        /// Returns an expanded copy while FClientDir keeps its placeholders, so Dispose saves the
        /// raw, unexpanded form.
        /// </summary>
        internal string GetClientDir()//** property
        {
            string Result = FClientDir;
            TFileUtils.ExpandEnvironmentVariable(ref Result);
            return Result;
        }

        internal string GetRTFDir()//** property
        {
            string Result = FRTFDir;
            TFileUtils.ExpandEnvironmentVariable(ref Result);
            return Result;
        }

        internal string GetBackupDir()//** property
        {
            string Result= FBackupDir;
            TFileUtils.ExpandEnvironmentVariable(ref Result);
            return Result;
        }

        internal string GetExportPdfDir()//** property
        {
            string Result = FExportPdfDir;
            TFileUtils.ExpandEnvironmentVariable(ref Result);
            return Result;
        }

        /// <summary>
        /// Returns the stored text unexpanded, e.g. for editing it in an options dialog without
        /// losing placeholders.
        /// </summary>
        internal string GetClientDirWithParams()//** property
        {
            return FClientDir;
        }

        internal string GetRTFDirWithParams()//** property
        {
            return FRTFDir;
        }

        internal string GetBackupDirWithParams()//** property
        {
            return FBackupDir;
        }

        internal string GetExportPdfDirWithParams()//** property
        {
            return FExportPdfDir;
        }

        /// <summary>
        /// Reads keys OpenFile1 through OpenFileN from the Options section, where N is
        /// FNumberOfLastOpenFiles; a missing key adds "", so the list has exactly N entries. For N
        /// = 5 it reads OpenFile1 to OpenFile5, and for N = 0 it returns an empty list.
        /// </summary>
        internal TStringList GetLastOpenFiles()
        {
            int I=0, J = 0;
            TStringList Result = new TStringList();
            J = FNumberOfLastOpenFiles;

            if (J >= 1)
            {
                //** Zeilen 1+ extrahieren ---
                for (I = 1; I <= J; I++)
                {
                    Result.Add
                        (
                        TMEPSettings.GetInstance().ReadString
                        (
                        "Options", 
                        SysUtils.Format("OpenFile%d", new object[] {I}),
                        "",
                        false
                        )
                        );
                }
            }

            return Result;
        }

        internal void SaveLastOpenFiles()
        {
            int I = 0, J = 0;
            J = FLastOpenFiles.Count - 1;

            if (J >= 0)
            {
                for (I = 0; I <= J; I++)
                {
                    TMEPSettings.GetInstance().WriteString
                    (
                    "Options",
                    SysUtils.Format("OpenFile%d", new object[] { I+1 }),
                    FLastOpenFiles[I],
                    false
                    );
                }
            }
            // Frees the list after writing it, so LastOpenFiles must not be used afterwards;
            // Dispose reaches this only once because of its guard.
            FLastOpenFiles.Free();
        }
        #endregion internal

        #region public

        /// <summary>
        /// Read-only and expanded; it is changed through ClientDirWithParams, whose raw value this
        /// then expands.
        /// </summary>
        [Browsable(false)]
        public string ClientDir
        {
            get
            {
                return GetClientDir();
            }
        }

        [Browsable(false)]
        public string RTFDir
        {
            get
            {
                return GetRTFDir();
            }
        }

        [Browsable(false)]
        public string BackupDir
        {
            get
            {
                return GetBackupDir();
            }
        }

        [Browsable(false)]
        public string ExportPdfDir
        {
            get
            {
                return GetExportPdfDir();
            }
        }

        /// <summary>
        /// The setter stores the raw text, so environment-variable placeholders survive and are
        /// expanded again on each read of ClientDir.
        /// </summary>
        [Browsable(false)]
        public string ClientDirWithParams
        {
            get
            {
                return GetClientDirWithParams();
            }
            set
            {
                FClientDir = value;
            }
        }

        [Browsable(false)]
        public string RTFDirWithParams
        {
            get
            {
                return GetRTFDirWithParams();
            }
            set
            {
                FRTFDir = value;
            }
        }

        [Browsable(false)]
        public string BackupDirWithParams
        {
            get
            {
                return GetBackupDirWithParams();
            }
            set
            {
                FBackupDir = value;
            }
        }

        [Browsable(false)]
        public string ExportPdfDirWithParams
        {
            get
            {
                return GetExportPdfDirWithParams();
            }
            set
            {
                FExportPdfDir = value;
            }
        }

        [Browsable(false)]
        public bool AutoOpenFiles//** property
        {
            get
            {
                return FAutoOpenFiles;
            }
            set
            {
                FAutoOpenFiles = value;
            }
        }

        [Browsable(false)]
        public bool UseSafetyCopy//** property
        {
            get
            {
                return FUseSafetyCopy;
            }
            set
            {
                FUseSafetyCopy = value;
            }
        }

        [Browsable(false)]
        public bool SafetyCopyInSameDir//** property
        {
            get
            {
                return FSafetyCopyInSameDir;
            }
            set
            {
                FSafetyCopyInSameDir = value;
            }
        }

        [Browsable(false)]
        public bool UseBufferAtSave//** property
        {
            get
            {
                return FUseBufferAtSave;
            }
            set
            {
                FUseBufferAtSave = value;
            }
        }

        /// <summary>
        /// Stored by Dispose; the new count only changes how many entries the next constructor
        /// reads.
        /// </summary>
        [Browsable(false)]
        public ushort NumberOfLastOpenFiles
        {
            get
            {
                return FNumberOfLastOpenFiles;
            }
            set
            {
                FNumberOfLastOpenFiles = value;
            }
        }

        /// <summary>
        /// A list assigned here is the one SaveLastOpenFiles later writes and frees.
        /// </summary>
        [Browsable(false)]
        public TStringList LastOpenFiles//** property
        {
            get
            {
                return FLastOpenFiles;
            }
            set
            {
                FLastOpenFiles = value;
            }
        }

        [Browsable(false)]
        public bool UseCaptions//** property
        {
            get
            {
                return FUseCaptions;
            }
            set
            {
                FUseCaptions = value;
            }
        }

        [Browsable(false)]
        public int OldWpHeight//** property
        {
            get
            {
                return FOldWpHeight;
            }
            set
            {
                FOldWpHeight = value;
            }
        }

        [Browsable(false)]
        public int OldWpWidth//** property
        {
            get
            {
                return FOldWpWidth;
            }
            set
            {
                FOldWpWidth = value;
            }
        }

        /// <summary>
        /// Kept in memory only; Dispose does not write it.
        /// </summary>
        [Browsable(false)]
        public string LastSavedFilePath//** property
        {
            get
            {
                return FLastSavedFilePath;
            }
            set
            {
                FLastSavedFilePath = value;
            }
        }

        [Browsable(false)]
        public bool UseSMTP//** property
        {
            get
            {
                return FUseSMTP;
            }
            set
            {
                FUseSMTP = value;
            }
        }

        [Browsable(false)]
        public string SMTPText//** property
        {
            get
            {
                return FSMTPText;
            }
            set
            {
                FSMTPText = value;
            }
        }

        [Browsable(false)]
        public string WpChangedFont//** property
        {
            get
            {
                return FWpChangedFont;
            }
            set
            {
                FWpChangedFont = value;
            }
        }

        /// <summary>
        /// Reads every persisted option from the Options section. ClientDir defaults to the folder
        /// of the running executable, and RTFDir, BackupDir and PdfDir default to whatever
        /// ClientDir resolved to, so ClientDir must be read first.
        /// </summary>
        public TOptions()//** constructor
        {
            TMEPSettings TmpCYVEVIASettings = TMEPSettings.GetInstance();

            //** vorbelegen
            FClientDir = TmpCYVEVIASettings.ReadString("Options", "ClientDir", SysUtils.ExtractFilePath(Borland.Delphi.Units.System.ParamStr(0)), false);

            FRTFDir = TmpCYVEVIASettings.ReadString("Options", "RTFDir", FClientDir, false);
            FBackupDir = TmpCYVEVIASettings.ReadString("Options", "BackupDir", FClientDir, false);
            // The export directory is stored under the key "PdfDir", not "ExportPdfDir"; Dispose
            // writes the same key.
            FExportPdfDir = TmpCYVEVIASettings.ReadString("Options", "PdfDir", FClientDir, false);
            FAutoOpenFiles = TmpCYVEVIASettings.ReadBool("Options", "AutoOpenFiles", false, false);
            FUseSafetyCopy = TmpCYVEVIASettings.ReadBool("Options", "UseSafetyCopy", false, false);
            FUseSMTP = TmpCYVEVIASettings.ReadBool("Options", "UseSMTP", false, false);
            FSMTPText = TmpCYVEVIASettings.ReadString("Options", "SMTP", "", false);
            FSafetyCopyInSameDir = TmpCYVEVIASettings.ReadBool("Options", "SafetyCopyInSameDir", true, false);
            FUseBufferAtSave = TmpCYVEVIASettings.ReadBool("Options", "UseBufferAtSave", true, false);
            // Defaults to five remembered files when the key is missing.
            FNumberOfLastOpenFiles = (ushort)TmpCYVEVIASettings.ReadInteger("Options", "NumberOfLastOpenFiles", 5, false);
            // Must run after FNumberOfLastOpenFiles is set, because GetLastOpenFiles reads that
            // field to know how many keys to fetch.
            FLastOpenFiles = GetLastOpenFiles();
            FUseCaptions = TmpCYVEVIASettings.ReadBool("Options", "UseCaptions", true, false);
            FOldWpHeight = TmpCYVEVIASettings.ReadInteger("Options", "OldWpHeight", 0, false);
            FOldWpWidth = TmpCYVEVIASettings.ReadInteger("Options", "OldWpWidth", 0, false);
            FWpChangedFont = TmpCYVEVIASettings.ReadString("Options", "WpChangedFont", "", false);
            FLastSavedFilePath = "";

            //** für die Verwaltung mit SetAutoStoreMin und GetAutoStoreMin (Auto-Sicherungs-Intervall) ---
            FAutoSaveIni = -1; //** das Intervall wird erst später durch GetAutoStoreMin gelesen
        }

        #region Destructor

        /// <summary>
        /// Writes the raw directory fields, the flags, the counts and the recent-file list back to
        /// the Options section. The auto-save interval is not written here because SetAutoStoreMin
        /// stores it at once.
        /// </summary>
        public virtual void Dispose()//** destructor
        {
            if (!Disposed_)
            {
                TMEPSettings TmpCYVEVIASettings = TMEPSettings.GetInstance();
                TmpCYVEVIASettings.WriteString("Options", "ClientDir", FClientDir, false);
                TmpCYVEVIASettings.WriteString("Options", "RTFDir", FRTFDir, false);
                TmpCYVEVIASettings.WriteString("Options", "BackupDir", FBackupDir, false);
                TmpCYVEVIASettings.WriteString("Options", "PdfDir", FExportPdfDir, false);
                TmpCYVEVIASettings.WriteString("Options", "SMTP", FSMTPText, false);
                TmpCYVEVIASettings.WriteBool("Options", "AutoOpenFiles", FAutoOpenFiles, false);
                TmpCYVEVIASettings.WriteBool("Options", "UseSafetyCopy", FUseSafetyCopy, false);
                TmpCYVEVIASettings.WriteBool("Options", "UseSMTP", FUseSMTP, false);
                TmpCYVEVIASettings.WriteBool("Options", "SafetyCopyInSameDir", FSafetyCopyInSameDir, false);
                TmpCYVEVIASettings.WriteBool("Options", "UseBufferAtSave", FUseBufferAtSave, false);
                TmpCYVEVIASettings.WriteInteger("Options", "NumberOfLastOpenFiles", FNumberOfLastOpenFiles, false);
                // Also frees FLastOpenFiles, so nothing after this line may touch the list.
                SaveLastOpenFiles();
                TmpCYVEVIASettings.WriteBool("Options", "UseCaptions", FUseCaptions, false);
                TmpCYVEVIASettings.WriteInteger("Options", "OldWpHeight", FOldWpHeight, false);
                TmpCYVEVIASettings.WriteInteger("Options", "OldWpWidth", FOldWpWidth, false);
                TmpCYVEVIASettings.WriteString("Options", "WpChangedFont", FWpChangedFont, false);

                // Set only after all writes, so an exception above leaves the flag false.
                Disposed_ = true;
            }
        }
        #endregion Destructor

        #endregion public

        //==========
        //** Globale Unit-Funktionen
        //==========
        //** Gibt das Objekt der "TOptions"-Instanz zurück
        public static TOptions GetInstance()
        {
            //** noch keine Instanz vorhanden?
            if (FInstance == null)
            {
                //** dann holen
                FInstance = new TOptions();
            }

            //Ansonsten wird die aktuelle Instanz zurückgegeben
            return FInstance;
        }

        //==========
        //** Globale Klassen-Funktionen
        //==========
        //** wird für %GetDefaultPath verwendet
        private static string ResolvePath([In] TOptions Self, TPath Path)
        {
            // Stays null for any TPath value not handled by the cases below, and that null is what
            // reaches the expansion call.
            string Result=default;

            switch (Path)
            {
                //** pProgramDir ist in unserem Programm das aktuelle Verzeichnis des Programms
                case TPath.pProgramDir: { Result = SysUtils.ExtractFilePath(Borland.Delphi.Units.System.ParamStr(0)); break; }
                //** pStartDir ist das Start-Verzeichnis des Programms
                case TPath.pStartDir: { Result = TMEPGlobal.GetInstance().StartPath; break; }
                //** hol das Client-Dir aus Options
                case TPath.pClientDir: { Result = Self.ClientDir; break; }
                //** hol das RTF-Dir aus Options
                case TPath.pRTFDir: { Result = Self.RTFDir; break; }
                //** hol das Backup-Dir aus Options
                case TPath.pBackupDir: { Result = Self.BackupDir; break; }
                //** hol das Verzeichnis für temporäre Dateien
                case TPath.pTempDir: { Result = TFileUtils.GetTempPath(); break; }
            }
            // Expansion runs for every case, so placeholders in the start, temp or program path
            // are resolved too.
            TFileUtils.ExpandEnvironmentVariable(ref Result);
            return Result;
        }
        //==========
        //** Globale Instanz-Funktionen
        //==========
        //** liefert den "richtigen" Pfad
        /// <summary>
        ///Diese Funktion prüft, ob ein Verzeichnis existiert.
        ///Exisitert es nicht, wird der default-Pfad auf Existens geprüft.
        ///Wenn auch dieser Pfad nicht existiert, wird der Programmordner zurückgegeben. 
        /// </summary>
        public string GetDefaultPath(TPath ChkPath, TPath DefaultPath)
        {
            // Falls back in three steps: ChkPath, then DefaultPath, then the program folder. With
            // ChkPath = pBackupDir missing on disk and DefaultPath = pClientDir present, the
            // result is the client folder plus a trailing separator.
            string Result = ResolvePath(this, ChkPath); //** Dir oder Pfad, der geprüft werden soll

            //** existiert der Pfad oder das Dir überhaupt?
            if(!FileCtrl.DirectoryExists(Result))
            {
                //** wenn nicht, dann sollte zunächst der default-Wert geprüft werden, ob er vorhanden ist
                Result = ResolvePath(this, DefaultPath);

                //** existiert er auch nicht, dann wird der Programmordner als Überbleibsel betrachtet
                if (!FileCtrl.DirectoryExists(Result))
                    Result = ResolvePath(this, TPath.pProgramDir);
            }

            //** und zum Schluß muß noch ein "\" hinten dran :^)
            Result = SysUtils.IncludeTrailingPathDelimiter(Result);

            // The result ends with a separator on every path through this method, so callers can
            // append a file name directly.
            return Result;
        }

        /// <summary>
        ///Prüft die Sicherheitspfad-Option und gibt den Pfad aus dem gewünschten Pfad zurück, wo zu sichernde Dateien hin sollen
        /// </summary>
        public string GetBackupFilePath(string FilePathToBackup)
        {
            string Result;

            // Example: "C:\Docs\Report.nfw" splits into dir "C:\Docs\", name "Report.nfw" and
            // extension ".nfw".
            string FileDir = SysUtils.ExtractFilePath(FilePathToBackup);
            string FileName = SysUtils.ExtractFileName(FilePathToBackup);
            string FileExt = SysUtils.ExtractFileExt(FileName);

            // Pos is 1-based, so subtracting one gives the zero-based start for Remove;
            // "Report.nfw" becomes "Report".
            if (!string.IsNullOrEmpty(FileExt))
                FileName = FileName.Remove(Borland.Delphi.Units.System.Pos(FileExt, FileName) - 1, FileExt.Length);

            // The comparison is case-insensitive: ".nfw" maps to ".$fw", ".npw" to ".$pw", and any
            // other extension, including none, takes the program-wide backup extension, ".$dw" by
            // default.
            if (SysUtils.AnsiUpperCase(FileExt) == ".NFW")
                FileExt = ".$fw";
            else if (SysUtils.AnsiUpperCase(FileExt) == ".NPW")
                FileExt = ".$pw";
            else
                FileExt = TPrgOptions.GetInstance().BackupFileExt;

            //** Backup im selben Verzeichnis?
            if (FSafetyCopyInSameDir)
                Result = SysUtils.IncludeTrailingPathDelimiter(FileDir) + FileName + FileExt;
            else
                Result = SysUtils.IncludeTrailingPathDelimiter(GetBackupDir()) + FileName + FileExt;

            // With SafetyCopyInSameDir set, "C:\Docs\Report.nfw" yields "C:\Docs\Report.$fw";
            // otherwise the same name goes into the expanded BackupDir.
            return Result;
        }

        /// <summary>
        /// Saves the settings object's current VersionNr, writes a version entry into the
        /// Application section, stores the minutes and then restores VersionNr, so the version in
        /// effect for other sections stays as before.
        /// </summary>
        public void SetAutoStoreMin(uint Value)
        {
            TMEPSettings TmpCYVEVIASettings = TMEPSettings.GetInstance();
            string BuffVersionNr = TmpCYVEVIASettings.VersionNr;
            TmpCYVEVIASettings.WriteVersionNr("Application", false);
            TmpCYVEVIASettings.WriteInteger("Application", "AutoSaveMinutes", (int)Value, false);
            TmpCYVEVIASettings.VersionNr = BuffVersionNr;
            // Caches the value so GetAutoStoreMin returns it without reading the settings again.
            FAutoSaveIni = (int)Value;
        }

        /// <summary>
        /// Reads AutoSaveMinutes from the Application section on first use only, defaulting to 15
        /// minutes, and returns the cached value afterwards.
        /// </summary>
        public uint GetAutoStoreMin()
        {
            //** ist das Intervall der Autospeicherung noch nicht gesetzt?
            if (FAutoSaveIni == -1)
            {
                FAutoSaveIni = TMEPSettings.GetInstance().ReadInteger("Application", "AutoSaveMinutes", 15, false);
            }

            // The stored int is converted to the unsigned return type here.
            return (uint)FAutoSaveIni;
        }

        // Methode in Klasse integriert
        public void Free()
        {
            // This and the methods below only forward to TObjectHelper, passing this instance or
            // Self, and add no logic of their own.
            TObjectHelper.Free(
                this);
        }

        // Methode in Klasse integriert
        [return: TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
        public __na21253d601aa31a4612b438b ClassType()
        {
            return TObjectHelper.ClassType(
                this);
        }

        [TMethodAttribute(4)]
        public static string ClassName(TOptions.e Self)
        {
            return TObjectHelper.ClassName(
                Self);
        }

        [TMethodAttribute(4)]
        public static bool ClassNameIs(TOptions.e Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(
                Self,
                Name);
        }

        [TMethodAttribute(4)]
        [return: TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(TOptions.e Self)
        {
            return TObjectHelper.ClassParent(
                Self);
        }

        [TMethodAttribute(4)]
        public static Type ClassInfo(TOptions.e Self)
        {
            return TObjectHelper.ClassInfo(
                Self);
        }

        [TMethodAttribute(4)]
        public static bool InheritsFrom(TOptions.e Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass)
        {
            return TObjectHelper.InheritsFrom(
                Self,
                AClass);
        }

        [TMethodAttribute(4)]
        public static System.Reflection.MemberInfo MethodAddress(TOptions.e Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(
                Self,
                AName);
        }

        [TMethodAttribute(4)]
        public static string MethodName(TOptions.e Self, System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName(
                Self,
                ACode);
        }

        // Methode in Klasse integriert
        public object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(
                this,
                AName);
        }

        // Methode in Klasse integriert
        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(
                this,
                ref Message);
        }
    }

	//======================================================================================
	//** Programm-spezifische Optionen
	//======================================================================================
    [TUnitNameAttribute("Options")]
    public partial class TPrgOptions
    {
        #region Singleton

        //** um die PrgOptions auch einmal erzeugen und dann in andere Bereiche einbinden zu können (Singleton)
        internal static TPrgOptions FInstance;

        #endregion Singleton

        #region Private_CV

        //** Diese Variablen werden im Konstruktor mit Werten vorbelegt
        internal string FFileExt;			//nur 'ldw' erlaubt
        /// <summary>
        /// Appended by TOptions.GetBackupFilePath to every file whose extension is neither .nfw nor
        /// .npw.
        /// </summary>
        internal string FBackupFileExt;		//	'.$dw' ist Standardwert

        /// <summary>
        /// Both installation flags come from the Main section and default to true when the key is
        /// missing.
        /// </summary>
        internal bool FOrdbokInstalled;		//** Gibt an, fals Ordbok und Helpfiles installiert sind
        internal bool FHelpFilesInstalled;

        #endregion Private_CV

        #region internal
        //** liefert das zu Beginn übergebene Dokument aus den Programm-Parametern
        internal string GetStartDocFile()//** property
        {
            // Looks for the "/D" switch with the switch text cut off and returns the rest in upper
            // case; when the switch is absent, Value is "" and so is the result.
            string Value = null;
            // Passing null for Self is harmless because GetParameter never reads that parameter.
            GetParameter(null, "/D", ref Value, true);
            return SysUtils.UpperCase(Value);
        }
        #endregion internal

        #region public
        
        /// <summary>
        /// The two extensions are fixed here and never read from the settings.
        /// </summary>
        public TPrgOptions() //** constructor
        {
            FFileExt = ".ldw";
            FBackupFileExt = ".$dw";

            FOrdbokInstalled = TMEPSettings.GetInstance().ReadBool("Main", "OrdbokInstalled", true, false);
            // The key is spelled "HelpFileInstalled", singular, unlike the property name.
            FHelpFilesInstalled = TMEPSettings.GetInstance().ReadBool("Main", "HelpFileInstalled", true, false);
        }

        /// <summary>
        ///Mittelt einen Parameter aus der Kommandozeile raus.
        ///Der Rückgabewert zeigt an, ob der Paramteter vorhanden war oder nicht
        ///Value: Rückgabewert des gefundenen Parameters
        ///Param: sucht nach Parameter, wie jetzt, z.B. "/F"
        ///CutParameter: soll das Parameterkürzel vom Wert abgeschnitten werden?
        /// </summary>
        [TMethodAttribute(4)]
        public static bool GetParameter(TPrgOptions.f Self, string Param, ref string Value, bool CutParameter)
        {
            // Reset first, so callers see "" whenever no argument matches.
            Value = "";

            //** mal sehen, ob der Parameter existiert
            int I;
            bool Result = false;
            // Scans arguments 1 through ParamCount, skipping ParamStr(0). With two arguments,
            // _i_end becomes 3 after the increment, so the do-while checks I = 1 and I = 2 and
            // then stops.
            int _i_end = Borland.Delphi.Units.System.ParamCount();
            I = 1;
            if (_i_end >= I)
            {
                _i_end++;
                do
                {
                    // The match is case-insensitive and looks for the switch anywhere in the
                    // argument, so "/D" matches both "/Dreport.ldw" and "/dreport.ldw"; the first
                    // matching argument wins.
                    if (Borland.Delphi.Units.System.Pos(SysUtils.AnsiUpperCase(Param), SysUtils.AnsiUpperCase(Borland.Delphi.Units.System.ParamStr(I))) > 0)//Zeile überprüfen
                    {
                        if (CutParameter)//Parameterkürzel abschneiden?
                        {
                            string Arg = Borland.Delphi.Units.System.ParamStr(I);
                            // Drops the first Param.Length characters: "/Dreport.ldw" gives
                            // "report.ldw", and a bare "/D" gives "".
                            Value = Arg.Length > Param.Length ? Arg.Substring(Param.Length) : "";
                        }
                        else
                        {
                            Value = Borland.Delphi.Units.System.ParamStr(I);
                        }
                        Result = true; //** wir haben den Parameter gefunden
                        break;
                    }

                    I++;
                } while (I != _i_end);
            }

            // True as soon as any argument contains the switch, even if the cut value is empty.
            return Result;
        }
        #endregion public

        //==========
        //** Globale Unit-Funktionen
        //==========
        public static TPrgOptions GetInstance()
        {
            //** noch keine Instanz vorhanden?
            if (FInstance == null)
            {
                //** dann holen
                FInstance = new TPrgOptions();
            }

            //Ansonsten wird die aktuelle Instanz zurückgegeben
            return FInstance;
        }

        /// <summary>
        /// Read-only; the value is fixed when the constructor reads the settings.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public bool OrdbokInstalled//** property
        {
            get
            {
                return FOrdbokInstalled;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public bool HelpFilesInstalled //** property
        {
            get
            {
                return FHelpFilesInstalled;
            }
        }

        /// <summary>
        /// Read-only and always ".ldw", since only the constructor assigns the field.
        /// </summary>
        [Browsable(false)]
        public string FileExt
        {
            get
            {
                return FFileExt;
            }
        }

        [Browsable(false)]
        public string BackupFileExt
        {
            get
            {
                return FBackupFileExt;
            }
        }

        /// <summary>
        /// Parses the command line again on every read rather than caching the result.
        /// </summary>
        [Browsable(false)]
        public string StartDocFile//** property
        {
            get
            {
                return GetStartDocFile();
            }
        }

        // Methode in Klasse integriert
        public void Free()
        {
            TObjectHelper.Free(
                this);
        }

        // Methode in Klasse integriert
        [return: TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
        public __na21253d601aa31a4612b438b ClassType()
        {
            return TObjectHelper.ClassType(
                this);
        }

        [TMethodAttribute(4)]
        public static string ClassName(TPrgOptions.f Self)
        {
            return TObjectHelper.ClassName(
                Self);
        }

        [TMethodAttribute(4)]
        public static bool ClassNameIs(TPrgOptions.f Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(
                Self,
                Name);
        }

        [TMethodAttribute(4)]
        [return: TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(TPrgOptions.f Self)
        {
            return TObjectHelper.ClassParent(
                Self);
        }

        [TMethodAttribute(4)]
        public static Type ClassInfo(TPrgOptions.f Self)
        {
            return TObjectHelper.ClassInfo(
                Self);
        }

        [TMethodAttribute(4)]
        public static bool InheritsFrom(TPrgOptions.f Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass)
        {
            return TObjectHelper.InheritsFrom(
                Self,
                AClass);
        }

        [TMethodAttribute(4)]
        public static System.Reflection.MemberInfo MethodAddress(TPrgOptions.f Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(
                Self,
                AName);
        }

        [TMethodAttribute(4)]
        public static string MethodName(TPrgOptions.f Self, System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName(
                Self,
                ACode);
        }

        // Methode in Klasse integriert
        public object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(
                this,
                AName);
        }

        // Methode in Klasse integriert
        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(
                this,
                ref Message);
        }
    }

}
