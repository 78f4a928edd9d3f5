/*
 * Writes timestamped lines to a single log file whose location and limits live in static fields
 * shared by all callers. InitLog must run first. It looks for a log folder in a log4net section of
 * a configuration file located through the registry, falls back to a built-in relative folder, and
 * places the result under the roaming application data folder. It also enables logging. Each Log
 * call writes only if that folder already exists; nothing here creates it. Before writing, Log
 * rotates the file into numbered backups once it grows past the size limit, and LogToFile then
 * opens, appends one line and closes the file.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using CyveviaSystemUtils;
using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace LoggerUnit
{
    /// <summary>
    /// Klass för logg..
    /// </summary>
    [TUnitName("LoggerUnit")]
    public partial class TLogger
    {
        /// <summary>
        /// Folder identifier passed to TFileUtils.GetSpecialFolder to get the roaming application
        /// data folder that InitLog builds the log path on.
        /// </summary>
        private const int CSIDL_APPDATA = 26;

        internal static String FLogFolderPath;
        internal static String FLoggedApplicationPrefix;
        internal static String FApplicationName;
        internal static int FMaxSizeKb;
        internal static int FNoOfBackupFiles;
        /// <summary>
        /// Stays false until InitLog or the property setter turns it on; while it is false
        /// LogToFile writes nothing.
        /// </summary>
        internal static bool FIsLoggingActive;

        /// <summary>
        /// Initializes the log.
        /// </summary>
        /// <param name="ApplicationName">Name of the application.</param>
        /// <param name="LoggedApplicationPrefix">The logged application prefix.</param>
        /// <param name="MaxSizeKb">The maximum size kb.</param>
        /// <param name="NoOfBackupFiles">The no of backup files.</param>
        [TMethod(4)]
        public static void InitLog(TLogger.dn Self, [In]String ApplicationName, [DefaultParameterValue("")]String LoggedApplicationPrefix, [DefaultParameterValue(100)]Int32 MaxSizeKb, [DefaultParameterValue(5)]Int32 NoOfBackupFiles)
        {
            // InitLog ignores the Boolean result of ReadObjectDataExecPath and relies on ExecPath
            // being empty instead.
            string BureauConfigPath = "SOFTWARE\\WellaZa\\Klientregister\\DefaultApps\\Byrå";
            string ExecPath;
            ReadObjectDataExecPath(out ExecPath, BureauConfigPath, "0");
            if (!string.IsNullOrEmpty(ExecPath))
                FLogFolderPath = GetLogFileFolderFromNewBureauConfigFile(ExecPath + ".config");
            // An empty result means the configuration file, its log4net appender or a "${APPDATA}"
            // file value was not found, so the built-in relative folder is used.
            if (string.IsNullOrEmpty(FLogFolderPath))
                FLogFolderPath = @"TelroVo SE\Bureau\Logs\";
            // Joins the application data folder and the relative folder, and ensures a trailing
            // delimiter so Log can append the file name directly. For example, application data
            // "C:\Data" becomes "C:\Data\" followed by the relative folder and a closing "\".
            FLogFolderPath = SysUtils.IncludeTrailingPathDelimiter(SysUtils.IncludeTrailingPathDelimiter(TFileUtils.GetSpecialFolder(CSIDL_APPDATA)) + FLogFolderPath);
            FApplicationName = ApplicationName;
            FLoggedApplicationPrefix = LoggedApplicationPrefix;
            FMaxSizeKb = MaxSizeKb;
            FNoOfBackupFiles = NoOfBackupFiles;
            FIsLoggingActive = true;
        }

        /// <summary>
        /// Ingen loggning sker om inte vi hittat loggmappen   
        /// </summary>
        /// <param name="msg"></param>
        [TMethod(4)]
        public static void Log(TLogger.dn Self, [DefaultParameterValue("")]String msg) => Log(Self, msg, new object[0]);

        /// <summary>
        /// Ingen loggning sker om inte vi hittat loggmappen
        /// </summary>
        /// <param name="Self"></param>
        /// <param name="msg"></param>
        /// <param name="Args"></param>
        [TMethod(4)]
        public static void Log(TLogger.dn Self, String msg, [In]params object[] Args)
        {
            string filePath;
            // Whatever the folder state, Log never fails for a missing folder: it simply writes
            // nothing.
            if (SysUtils.DirectoryExists(FLogFolderPath))
            {
                filePath = FLogFolderPath + FApplicationName + ".log";
                // Rotation runs outside the try block, so errors while rotating reach the caller,
                // while errors while writing are ignored.
                RotateLogFiles(filePath, TLogger.FMaxSizeKb, TLogger.FNoOfBackupFiles);
                try
                {
                    LogToFile(filePath, msg, Args);
                }
                catch (Exception)
                {
                    // Fel vid skrivning till loggfilen ignoreras
                }
            }
        }

        /// <summary>
        /// Splits Str at each occurrence of Token using Delphi's 1-based Pos and returns a new list
        /// that the caller must free. For example, "a;b;;c" with ";" yields "a", "b", "" and "c". A
        /// string without the token yields one entry with the whole string, and an empty string
        /// yields one empty entry.
        /// </summary>
        [TMethod(4)]
        public static TStringList ParseString(TLogger.dn Self, String Str, [In]String Token)
        {
            int TokenPos;
            int TokenLength = (Token != null ? Token.Length : 0);
            TStringList TokenList = new TStringList();
            TokenPos = Borland.Delphi.Units.System.Pos(Token, Str);
            if (TokenPos > 0)
            {
                do
                {
                    // TokenPos - 1 is the number of characters before the token, so this adds the
                    // text in front of it.
                    TokenList.Add(Str.Substring(0, TokenPos - 1));
                    // Removes that prefix plus the token itself, leaving the rest to search again.
                    Str = Str.Remove(0, TokenPos + TokenLength - 1);
                    TokenPos = Borland.Delphi.Units.System.Pos(Token, Str);
                }
                while (TokenPos > 0);
            }
            // The remainder after the last token is always added, even when it is empty.
            TokenList.Add(Str);
            return TokenList;
        }
        /// <summary>
        /// Boolean till sträng
        /// </summary>
        /// <param name="Self"></param>
        /// <param name="B"></param>
        [TMethod(4)]
        public static String BooleanToStr(TLogger.dn Self, bool B) => StrUtils.IfThen(B, "True", "False");

        /// <summary>
        /// Folder dit loggfilen skrivs
        /// </summary>
        [Browsable(false)]
        public static String LogFolderPath
        {
            get
            {
                return FLogFolderPath;
            }
            // The setter stores the value as given, without the prefixing done by InitLog. Log
            // appends the application name directly, so the value needs a trailing delimiter.
            set
            {
                FLogFolderPath = value;
            }
        }
        /// <summary>
        /// Applikationens namn, används som namn på loggfilen
        /// </summary>
        [Browsable(false)]
        public static String ApplicationName
        {
            get
            {
                return FApplicationName;
            }
            set
            {
                FApplicationName = value;
            }
        }
        /// <summary>
        /// Maxstorlek i kB innan loggfilen roteras
        /// </summary>
        [Browsable(false)]
        public static int MaxSizeKb
        {
            get
            {
                return FMaxSizeKb;
            }
            set
            {
                FMaxSizeKb = value;
            }
        }
        /// <summary>
        /// Hur många backup-loggfiler som sparas 
        /// </summary>
        [Browsable(false)]
        public static int NoOfBackupFiles
        {
            get
            {
                return FNoOfBackupFiles;
            }
            set
            {
                FNoOfBackupFiles = value;
            }
        }

        /// <summary>
        /// Eventuellt innan första ordet i Log-meningen
        /// </summary>
        [Browsable(false)]
        public static String LoggedApplicationPrefix
        {
            get
            {
                return FLoggedApplicationPrefix;
            }
            set
            {
                FLoggedApplicationPrefix = value;
            }
        }

        /// <summary>
        /// Om loggning är aktiv
        /// </summary>
        [Browsable(false)]
        public static bool IsLoggingActive
        {
            get
            {
                return FIsLoggingActive;
            }
            set
            {
                FIsLoggingActive = value;
            }
        }

        /// <summary>
        /// Reads a value named by Version under PathInRegistry in HKEY_LOCAL_MACHINE. That value
        /// names a second key, whose ExecPath value is returned. ExecPath is empty and the result
        /// is false unless both keys open.
        /// </summary>
        private static bool ReadObjectDataExecPath(out string ExecPath, String PathInRegistry, string Version)
        {
            bool Result = false;
            ExecPath = SysUtils.EmptyStr;
            TRegistry reg = new TRegistry(131097U);
            try
            {
                reg.RootKey = Windows.HKEY_LOCAL_MACHINE;
                if (reg.KeyExists(PathInRegistry) && reg.OpenKeyReadOnly(PathInRegistry) && reg.ValueExists(Version))
                {
                    String id = reg.ReadString(Version);
                    // The leading backslash makes the second key path absolute from the root key
                    // rather than relative to the key just opened.
                    if (reg.OpenKeyReadOnly(@"\" + id))
                    {
                        ExecPath = reg.ReadString("ExecPath");
                        Result = true;
                    }
                }
            }
            finally
            {
                // The registry object is freed even when a key or value read raises.
                reg.Free();
            }

            return Result;
        }

        /// <summary>
        /// A missing attribute comes back as a null variant and is returned as an empty string.
        /// </summary>
        private static string GetXMLAttribute(IXMLNode Node, [In]String AttrName)
        {
            object obj = Node.GetAttributeNS(AttrName, "");
            return !Variants.VarIsNull(obj) ? Convert.ToString(obj) : "";
        }

        /// <summary>
        /// Hämta katalog för loggfiler ifrån Bureaus konfigurationsfil
        /// </summary>
        /// <param name="BureauConfigFileName"></param>
        private static string GetLogFileFolderFromNewBureauConfigFile([In]String BureauConfigFileName)
        {
            string Result = SysUtils.EmptyStr;
            if (SysUtils.FileExists(BureauConfigFileName))
            {
                try
                {
                    TMemoryStream memStream = new TMemoryStream();
                    IXMLDocument xmlDoc = new TXMLDocument(null);
                    try
                    {
                        memStream.LoadFromFile(BureauConfigFileName);
                        xmlDoc.SetParseOptions(TParseOptions.poPreserveWhiteSpace);
                        xmlDoc.LoadFromStream(memStream, TXMLEncodingType.xetUnknown);
                        IXMLNode BureauNode = xmlDoc.GetChildNodes().FindNode("configuration");
                        if (BureauNode != null)
                        {
                            IXMLNode LoggNode = BureauNode.GetChildNodes().FindNode("log4net");
                            if (LoggNode != null)
                            {
                                int nodeCount = LoggNode.GetChildNodes().GetCount();
                                for (int nodeIndex = 0; nodeIndex < nodeCount; nodeIndex++)
                                {
                                    IXMLNode AppenderNode = LoggNode.GetChildNodes().GetNode(nodeIndex);
                                    // Appenders with other names, or without a file node carrying
                                    // a value attribute, are skipped and the loop goes on.
                                    if (AppenderNode.GetNodeName() == "appender" && AppenderNode.HasAttribute("name") && GetXMLAttribute(AppenderNode, "name") == "RollingLogFileAppender")
                                    {
                                        IXMLNode ValueNode = AppenderNode.GetChildNodes().FindNode("file");
                                        if (ValueNode != null && ValueNode.HasAttribute("value"))
                                        {
                                            String Value = GetXMLAttribute(ValueNode, "value");
                                            // Only values that begin with "${APPDATA}" are
                                            // accepted. The 10-character prefix is removed, so
                                            // "${APPDATA}\Logs\" becomes "\Logs\". Any other value
                                            // gives an empty string, which makes InitLog fall back
                                            // to its default folder.
                                            if (Borland.Delphi.Units.System.Pos("${APPDATA}", Value) == 1)
                                                Result = Value.Remove(0, 10);
                                            else
                                                Result = "";
                                            // The first matching appender decides the result.
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    finally
                    {
                        // Only the stream is freed here; the XML document is held through its
                        // interface.
                        memStream.Free();
                    }
                }
                catch (Exception)
                {
                    // Fel vid läsning av konfigurationsfilen ignoreras
                }
            }

            return Result;
        }

        private static long GetFilesize([In]String FilePath)
        {
            System.IO.FileInfo file = new System.IO.FileInfo(FilePath);
            long Result = 0;
            if (file != null)
                Result = file.Length;
            return Result;
        }

        private static void RotateLogFiles(string filePath, int MaxSizeKb, int NoOfBackupFiles)
        {
            int i;
            string newFile = default(string);
            // The limit is in kilobytes; shifting left by 10 multiplies by 1024, so 100 KB means
            // rotation starts above 102400 bytes.
            if ((SysUtils.FileExists(filePath) && GetFilesize(filePath) > MaxSizeKb<<10 /*1024*/))
            {
                String oldFile = "";
                i = NoOfBackupFiles;
                if (i >= 1)
                {
                    // Walks from the highest backup number down to 1, moving each backup up one
                    // number. With 3 backups of app.log: app.3.log is deleted if present,
                    // app.2.log becomes app.3.log, and app.1.log becomes app.2.log. After the loop
                    // newFile is app.1.log.
                    do
                    {
                        newFile = SysUtils.ChangeFileExt(filePath, "." + SysUtils.IntToStr(i) + ".log");
                        // Only the highest-numbered backup is deleted; the others are moved onto
                        // the number freed just before them.
                        if (SysUtils.FileExists(newFile) && (i == NoOfBackupFiles))                        
                            Windows.DeleteFile(newFile);

                        if (oldFile != "")
                            SysUtils.RenameFile(newFile, oldFile);
                        oldFile = newFile;
                        i = i - 1;
                    }
                    while (i != 0);
                }
                // The current file becomes backup 1, so the next write starts a new file.
                SysUtils.RenameFile(filePath, newFile);
            }
        }

        /// <summary>
        /// Skriv till loggfilen
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="msg"></param>
        /// <param name="Args"></param>
        private static void LogToFile(string filePath, String msg, object[] Args)
        {
            // Called from Log for each message. It opens, appends one line and closes the file on
            // every call, so no handle stays open between calls.
            if (FIsLoggingActive)
            {
                // Appends when the file exists and creates it otherwise, writing in the system's
                // default ANSI code page.
                StreamWriter writer = new StreamWriter(filePath, SysUtils.FileExists(filePath), Encoding.Default);
                try
                {
                    // Writes a timestamp in Delphi's "c" format, then " -- ", then the prefix
                    // joined directly to the formatted message with no separator. For example,
                    // prefix "Imp: " with "%d rows" and argument 5 gives the date and time, " --
                    // Imp: 5 rows".
                    writer.WriteLine(SysUtils.Format("%s -- %s%s", new object[] { SysUtils.FormatDateTime("c", SysUtils.Now()), FLoggedApplicationPrefix, SysUtils.Format(msg, Args) }));
                }
                finally
                {
                    // Closing in finally releases the file even when formatting or writing raises.
                    writer.Close();
                }
            }
        }
    }
}
