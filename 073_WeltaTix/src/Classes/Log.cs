using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Collections;

using LogNetUnit
    ;
using CYVEVIALogUnit;
using System.IO;
using System.Xml;
using System.Windows;
using System.Collections.ObjectModel;

namespace WeltaTix.Classes
{
    /// <summary>
    /// Process-wide singleton that keeps a newest-first list of messages for display, a trace file,
    /// and a per-id table of the latest state messages.
    /// </summary>
    public partial class Log : BaseNotifyChange, LogNetUnit.ILog, CYVEVIALogUnit.ICyveviaLog
    {
        private class LogMsgItem
        {
            String msgText;
            String guidStr;

            public LogMsgItem(String msgText)
            {
                this.msgText = msgText;
                guidStr = "";
            }

            public LogMsgItem(String guidStr, String msgText)
            {
                this.msgText = msgText;
                this.guidStr = guidStr;
            }

            public bool IsPushMsg()
            {
                return guidStr != null && !guidStr.Equals("");
            }

            public String MsgText
            {
                get { return msgText; }
            }

            public String GuidStr
            {
                get { return guidStr; }
            }
        };

        private const int maxLogs = 10000;
        private static Log instance = null;
        private bool active = true;
        private bool fullLog = true;
        private bool useBuffer = false;
        private System.Collections.ObjectModel.ObservableCollection<String> messages = new ObservableCollection<string>();
        private List<LogMsgItem> buffer = new List<LogMsgItem>();
        private System.Collections.SortedList states = new SortedList();
        private String logFilePath = "";
        private String logPath = "";
        private int logCounter = 0;

        private Log()
        {
            // Creates the trace file at construction; every Trace.WriteLine in the process also
            // goes to this file from now on.
            var stream = File.Create(GetLogFile());
            TextWriterTraceListener txtListener = new TextWriterTraceListener(stream);
            Trace.Listeners.Add(txtListener);
            Trace.AutoFlush = true;

            // Registers this instance with both logging units so that their calls are routed here.
            TLog.Init(this);
            TMEPLog.Init(this);
        }

        private String GenerateGuidString()
        {
            return Guid.NewGuid().ToString();
        }

        /// <summary>
        /// Writes the buffered messages out in the order they were added; when inactive they are
        /// dropped, not kept.
        /// </summary>
        public void FlushBufferInstance()
        {
            for (int i = 0; i < buffer.Count; i++)
            {
                String msgStr = buffer[i].MsgText;
                if (buffer[i].IsPushMsg())
                    msgStr = "PushMsg [" + buffer[i].GuidStr + "]: " + msgStr;

                if (active)
                {
                    FlushLog(msgStr);
                }
            }
            buffer.Clear();
        }

        private void FlushLog(String msgText)
        {
            // After 10000 messages nothing more is written to the trace or to the list; the marker
            // line is added once, when the cap is reached.
            if (logCounter < maxLogs)
            {
                Trace.WriteLine(msgText);
                // Inserting at index 0 keeps the newest message first for the bound view.
                messages.Insert(0, msgText);
                logCounter++;
                if (logCounter == maxLogs)
                {
                    String str = "Max logs reached!";
                    Trace.WriteLine(str);
                    messages.Insert(0, str);
                }
            }
        }

        public void LogMsg(String id, TLogLevel logLevel, TLogType logType, String text)
        {
            String timeStr = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff");
            String msgStr = timeStr + " " + LogTypeToText(logType) + " : " + text;

            // State messages only replace the entry for their id and never reach the buffer, the
            // file or the list.
            if (logLevel == TLogLevel.llState)
            {
                InsertState(id, msgStr);
            }
            else
            {
                if (useBuffer)
                {
                    // While buffering, the active flag is not checked here; it applies only when
                    // the buffer is flushed.
                    if (fullLog || logLevel != TLogLevel.llFull)
                        buffer.Add(new LogMsgItem(msgStr));
                }
                else
                {
                    if (active && (fullLog || logLevel != TLogLevel.llFull))
                    {
                        FlushLog(msgStr);
                    }
                }
            }
            // A critical error writes its own snapshot file in every mode, even when the log is
            // inactive.
            if (logLevel == TLogLevel.llCritical)
                GenerateCriticalErrorFile(id, msgStr);
        }

        private String GetDefaultLogPath()
        {
            String str =
                Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                    @"Example Publisher\Revision\Loggar");
            Directory.CreateDirectory(str);
            return str;
        }

        private String GetLogPath()
        {
            // The path is resolved lazily, and the folder is created on first use.
            if (logPath.Equals(""))
                logPath = GetDefaultLogPath();
            return logPath;
        }

        private String GetLogFile()
        {
            if (logFilePath.Equals(""))
                logFilePath = Path.Combine(GetLogPath(), GenerateGuidString() + ".log");
            return logFilePath;
        }

        private String GetCriticalLogFile()
        {
            return Path.Combine(GetLogPath(), GenerateGuidString() + ".cel");
        }

        /// <summary>
        /// Dumps the current buffer (raw texts without the push prefix) and every state entry to a
        /// new .cel file; the buffer is empty unless buffering is on.
        /// </summary>
        private void GenerateCriticalErrorFile(String id, String msgText)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.CloseOutput = true;

            XmlWriter writer = XmlWriter.Create(GetCriticalLogFile(), settings);

            writer.WriteStartDocument();
            writer.WriteComment("This file is generated by the program WeltaTix.");
            writer.WriteComment("Loggings between 'last idle' and 'critical error' exist in file, if useBuffer is set.");

            writer.WriteStartElement("logging");

            for(int i=0;i<buffer.Count;i++)
            {
                writer.WriteStartElement("log");
                writer.WriteString(buffer[i].MsgText);
                writer.WriteEndElement();
            }

            for (int i = 0; i < states.Count; i++)
            {
                writer.WriteStartElement("state");
                writer.WriteString(((String)states.GetKey(i)) + " " + ((String)states.GetByIndex(i)));
                writer.WriteEndElement();
            }

            writer.WriteEndElement();

            writer.WriteEndDocument();
            writer.Flush();
            writer.Close();
        }

        public static List<String> LoadCriticalErrorFile(String file)
        {
            List<String> res = new List<String>();
            // Returns log and state texts in file order; the XmlReader throws if the file is
            // missing or malformed.
            using (XmlReader reader = XmlReader.Create(file))
            {
                while (reader.Read())
                {
                    // Only detect start elements.
                    if (reader.NodeType == XmlNodeType.Element)
                    {
                        if (reader.NodeType == XmlNodeType.Element && reader.Name == "log")
                        {
                            res.Add(reader.ReadString());
                        }
                        else if (reader.NodeType == XmlNodeType.Element && reader.Name == "state")
                        {
                            res.Add(reader.ReadString());
                        }
                    }
                }
            }
            return res;
        }

        private void InsertState(String id, String msgText)
        {
            // Overwrites any earlier state with the same id, so only the latest one is kept.
            states[id] = msgText;
        }

        public void LogMsgIf(String id, TLogLevel logLevel, bool log, TLogType logType, String trueText, String falseText)
        {
            if (log)
                LogMsg(id, logLevel, logType, trueText);
            else
                LogMsg(id, logLevel, logType, falseText);
        }

        public void LogMsgIf(String id, TLogLevel logLevel, bool log, TLogType logType, String text)
        {
            if (log)
                LogMsg(id, logLevel, logType, text);
        }

        /// <summary>
        /// The returned id must be passed to PopMsg; with buffering off the text goes out at once
        /// as a trace-level message.
        /// </summary>
        public String PushMsg(String text)
        {
            String id = GenerateGuidString();
            if (useBuffer)
                buffer.Add(new LogMsgItem(id, text));
            else
                LogMsg("{34B1A6B1-F0B2-4293-AC70-278378B42012}", TLogLevel.llFull, TLogType.ltError, "PushMsg [" + id + "]: " + text);
            return id;
        }

        private int FindIndexOfPush(String idReturnedFromPush)
        {
            // Searches from the end so that the most recent push with this id is found.
            for (int i = buffer.Count - 1; i >= 0; i--)
            {
                if (buffer[i].IsPushMsg())
                {
                    if (buffer[i].GuidStr.Equals(idReturnedFromPush))
                        return i;
                }
            }
            return -1;
        }

        public void PopMsg(String idReturnedFromPush)
        {
            if (useBuffer)
            {
                int idx = FindIndexOfPush(idReturnedFromPush);
                if (idx >= 0)
                {
                    // Removes the push and everything logged after it.
                    while (buffer.Count > idx)
                        buffer.RemoveAt(buffer.Count - 1);
                }
                else
                {
                    LogMsg("{6F3F09F8-369F-4FCC-AF91-FEDEB824D6D7}", TLogLevel.llFull, TLogType.ltError, "PopMsg can not find [" + idReturnedFromPush + "]");
                }
            }
            else
                LogMsg("{36AD572C-84B8-44AB-9E36-DEBB69A34D92}", TLogLevel.llFull, TLogType.ltError, "PopMsg [" + idReturnedFromPush + "]");
        }

        /// <summary>
        /// Unknown types map to an empty string.
        /// </summary>
        private string LogTypeToText(TLogType logType)
        {
            switch (logType)
            {
                case TLogType.ltNone: return "None";
                case TLogType.ltError: return "Error";
                case TLogType.ltInfo: return "Info";
                case TLogType.ltException: return "Exception";
                case TLogType.ltExecuted: return "Execute";
                default: return "";
            }
        }

        public System.Collections.ObjectModel.ObservableCollection<String> Messages
        {
            get { return messages; }
        }

        /**************************Static access methods**********************************/
        public static void Msg(String id, TLogLevel logLevel, TLogType logType, String text)
        {
            Instance.LogMsg(id, logLevel, logType, text);
        }

        public static void MsgIf(String id, TLogLevel logLevel, bool log, TLogType logType, String trueText, String falseText)
        {
            Instance.LogMsgIf(id, logLevel, log, logType, trueText, falseText);
        }

        public static void MsgIf(String id, TLogLevel logLevel, bool log, TLogType logType, String text)
        {
            Instance.LogMsgIf(id, logLevel, log, logType, text);
        }

        public bool Active
        {
            get { return active; }
            set
            {
                if (active != value)
                {
                    active = value;
                    NotifyChanged("Active");
                }
            }
        }

        public static bool LogActive
        {
            get { return Instance.Active; }
            set { Instance.Active = value; }
        }

        public static Log Instance
        {
            get
            {
                if (instance == null)
                    instance = new Log();
                return instance;
            }
        }

        public static bool UseBuffer
        {
            get { return Instance.useBuffer; }
            set
            {
                //Buffer stores XxxPush funktioncalls. Error if XxxPop comes after switching back to UseBuffer=false!
                if (Instance.useBuffer && !value)
                    FlushBuffer();
                Instance.useBuffer = value;
            }
        }

        static bool IsClientPassword(String[] args, int i)
        {
            // An argument holding "/P" anywhere, in any case, is written masked so the password
            // stays out of the log.
            return args[i].ToUpper().IndexOf("/P") >= 0;
        }

        public static void AddMsgAppParams(String[] args)
        {
            Msg("{1D97D1DA-69F0-4E10-8B42-2ABA4A3BC74D}", TLogLevel.llCritical, TLogType.ltInfo, "WeltaTix <Parametsers>");
            for (int i = 0; i < args.Length; i++)
            {
                if (IsClientPassword(args, i))
                    Msg("{1738B1DA-4936-4938-A3E2-15FC2A5656AF}", TLogLevel.llCritical, TLogType.ltInfo, "P" + i + "= ****");
                else
                    Msg("{EE464781-3F25-415F-99E3-FCEE1F7FA9B8}", TLogLevel.llCritical, TLogType.ltInfo, "P" + i + "=" + args[i]);
            }
            Msg("{AFE2ABCE-47B0-4A08-86A1-83F070ED33D3}", TLogLevel.llCritical, TLogType.ltInfo, "______________________");
        }

        public static void FlushBuffer()
        {
            Instance.FlushBufferInstance();
        }

        public static String LogFilePath
        {
            get { return Instance.logFilePath; }
        }

        public static String LogPath
        {
            get { return Instance.GetLogPath(); }
        }

        public static System.Collections.SortedList States
        {
            get { return Instance.states; }
        }

        #region ILog Members

        public void CyveviaLogMsg(string msg)
        {
            LogMsg("", TLogLevel.llCritical, TLogType.ltNone, msg);
        }

        #endregion
    }

    /// <summary>
    /// Static per-id usage counts, saved to FunctionCounter.xml in the log folder after every
    /// change.
    /// </summary>
    public class LogFunctionCount
    {
        public class LogItem
        {
            int counter = 1;
            String description = "";
            String file = "";
            String countries = "";

            public LogItem()
            {
            }

            public LogItem(int count)
            {
                counter = count;
            }

            public void Inc()
            {
                // Counting stops at 1000000.
                if (counter < 1000000)
                    counter++;
            }

            public int Counter
            {
                get { return counter; }
                set { counter = value; }
            }

            public String Description
            {
                get { return description; }
                set { description = value; }
            }

            public String File
            {
                get { return file; }
                set { file = value; }
            }

            public String Countries
            {
                get { return countries; }
                set { countries = value; }
            }
        }

        static SortedList items = new SortedList();

        public static SortedList Items
        {
            get { return items; }
        }

        public static void ClearAll()
        {
            items.Clear();
            Save();
        }

        public static void Add(String id)
        {
            int indexOf = items.IndexOfKey(id);
            int counter = 1;
            if (indexOf >= 0)
            {
                // The logged value is the count plus one before Inc, so past the cap it can differ
                // from the stored count.
                counter = ((LogItem)items.GetValueList()[indexOf]).Counter + 1;
                ((LogItem)items.GetValueList()[indexOf]).Inc();
            }
            else
                items.Add(id, new LogItem());

            SendToWebServive(id);
            // The whole file is rewritten on every Add.
            Save();

            Log.Msg("{0ED2619A-4CBF-43CF-B83B-3CC7E128FF73}", TLogLevel.llCritical, TLogType.ltNone, String.Format("Function counter for {0} = {1}", id, counter));
        }

        private static void SendToWebServive(String id)
        {
        }

        private static void Save()
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.CloseOutput = true;

            XmlWriter writer = XmlWriter.Create(Path.Combine(Log.LogPath, "FunctionCounter.xml"), settings);

            writer.WriteStartDocument();
            writer.WriteComment("This file is generated by the program WeltaTix.");

            writer.WriteStartElement("functions");

            for (int i = 0; i < items.Count; i++)
            {
                String id = (items.GetKeyList())[i] as String;
                String count = ((LogItem)items.GetValueList()[i]).Counter.ToString();

                writer.WriteStartElement("function");
                writer.WriteAttributeString("ID", id);
                writer.WriteAttributeString("COUNT", count);
                writer.WriteEndElement();
            }

            writer.WriteEndElement();

            writer.WriteEndDocument();
            writer.Flush();
            writer.Close();
        }

        public static void Load()
        {
            items.Clear();
            String file = Path.Combine(Log.LogPath, "FunctionCounter.xml");
            if (File.Exists(file))
            {
                try
                {
                    using (XmlReader reader = XmlReader.Create(file))
                    {
                        while (reader.Read())
                        {
                            // Only detect start elements.
                            if (reader.NodeType == XmlNodeType.Element)
                            {
                                if (reader.Name == "function")
                                {
                                    String id = reader.GetAttribute("ID");
                                    String count = reader.GetAttribute("COUNT");
                                    if (id != null && count != null)
                                        items.Add(id, new LogItem(int.Parse(count)));
                                }
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    items.Clear();
                }
            }
        }

        /// <summary>
        /// Reads TestFunctions.xml next to the assembly; any error returns whatever was read up to
        /// that point.
        /// </summary>
        public static SortedList LoadProgramFunctions()
        {
            SortedList retval = new SortedList();
            LogItem logItem = null;
            String issueId = "";
            try
            {
                String path = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
                String file = Path.Combine(path, "TestFunctions.xml");
                if (File.Exists(file))
                {
                    using (XmlReader reader = XmlReader.Create(file))
                    {
                        while (reader.Read())
                        {
                            // Only detect start elements.
                            if (reader.NodeType == XmlNodeType.Element)
                            {
                                if (reader.Name.Equals("function", StringComparison.OrdinalIgnoreCase))
                                {
                                    // The id is taken from the first attribute, whatever its name.
                                    issueId = reader.GetAttribute(0);
                                    logItem = new LogItem();
                                    logItem.Counter = 0;
                                }
                                else if (reader.Name.Equals("description", StringComparison.OrdinalIgnoreCase))
                                {
                                    if (logItem != null)
                                        logItem.Description = reader.ReadString();
                                }
                                else if (reader.Name.Equals("file", StringComparison.OrdinalIgnoreCase))
                                {
                                    if (logItem != null)
                                        logItem.File = reader.ReadString();
                                }
                                else if (reader.Name.Equals("countries", StringComparison.OrdinalIgnoreCase))
                                {
                                    if (logItem != null)
                                        logItem.Countries = reader.ReadString();
                                }
                            }
                            else if (reader.NodeType == XmlNodeType.EndElement)
                            {
                                if (reader.Name.Equals("function", StringComparison.OrdinalIgnoreCase))
                                {
                                    if (logItem != null)
                                        retval.Add(issueId, logItem);
                                    logItem = null;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            return retval;
        }
    }
}
