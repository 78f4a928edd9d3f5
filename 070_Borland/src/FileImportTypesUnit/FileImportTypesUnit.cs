/*
 * Holds the shared types for a file import: an exception type, a message record pairing text with
 * a TMsgState, and a per-file record that gathers messages while one file is imported. A caller
 * creates a TImportFileInfoItem per file, updates its status and descriptions, and adds messages
 * through the WriteToImportInfoLog overloads. Each message goes into the item's own list. When
 * IsBureauConnected returns true, the message is also passed with the file name to TLogger.Log.
 * Every type here has a static constructor that first runs the unit class constructor of
 * FileImportTypesUnit.Units.FileImportTypesUnit.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.InteropServices;

namespace FileImportTypesUnit
{
    [TUnitName("FileImportTypesUnit")]
    public partial class EFileImportException : Exception
    {
        public EFileImportException()
        {
        }

        public EFileImportException(string message) : base(message)
        {
        }

        public EFileImportException(string message, Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>
        /// The CreateFmt, CreateHelp, CreateFmtHelp, CreateRes and CreateResFmt factories each pass
        /// Self and their arguments to the ExceptionHelper method of the same name and return what
        /// it builds. Nothing is checked or changed on the way.
        /// </summary>
        [TMethod(4)]
        public static Exception CreateFmt(EFileImportException.dp Self, [In]String Msg, [In]params object[] Args) => ExceptionHelper.CreateFmt(Self, Msg, Args);

        [TMethod(4)]
        public static Exception CreateHelp(EFileImportException.dp Self, [In]String Msg, Int32 AHelpContext) => ExceptionHelper.CreateHelp(Self, Msg, AHelpContext);

        [TMethod(4)]
        public static Exception CreateFmtHelp(EFileImportException.dp Self, [In]String Msg, [In]object[] Args, Int32 AHelpContext) => ExceptionHelper.CreateFmtHelp(Self, Msg, Args, AHelpContext);

        [TMethod(4)]
        public static Exception CreateRes(EFileImportException.dp Self, [In]String Msg) => ExceptionHelper.CreateRes(Self, Msg);

        [TMethod(4)]
        public static Exception CreateResFmt(EFileImportException.dp Self, [In]String Msg, [In]params object[] Args) => ExceptionHelper.CreateResFmt(Self, Msg, Args);

        /// <summary>
        /// Running the unit's class constructor here means unit-level initialisation has finished
        /// before any instance of this type is created.
        /// </summary>
        static EFileImportException()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FileImportTypesUnit.Units.FileImportTypesUnit).TypeHandle);
        }
    }

    [TUnitName("FileImportTypesUnit")]
    public class TImportMsg
    {
        /// <summary>
        /// Message text as stored; any format arguments have already been applied by the item's
        /// overloads.
        /// </summary>
        public String Msg;
        /// <summary>
        /// Severity of the message; exception entries are always stored as msError.
        /// </summary>
        public TMsgState MsgState;

        static TImportMsg()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FileImportTypesUnit.Units.FileImportTypesUnit).TypeHandle);
        }
    }

    [TUnitName("FileImportTypesUnit")]
    public partial class TImportFileInfoItem : IDisposable
    {
        internal String FFileName;
        internal TFileImportStatus FFileImportStatus;
        /// <summary>
        /// List of TImportMsg entries, created in the constructor and freed in Dispose.
        /// WriteToImportInfoLog is the only code shown that adds to it.
        /// </summary>
        internal TObjectList FImportInfoList;
        internal String FFileDescription;
        internal String FPeriodDescription;
        protected internal bool Disposed_;

        /// <summary>
        /// Casts the list entry to TImportMsg. Index runs from 0 to MsgCount - 1, and the list
        /// itself handles an index outside that range.
        /// </summary>
        internal TImportMsg GetMsg(Int32 Index) => (TImportMsg)(this.FImportInfoList[Index]);

        internal Int32 GetMsgCount() => this.FImportInfoList.Count;

        [Browsable(false)]
        public String FileName => this.FFileName;

        [Browsable(false)]
        public TFileImportStatus FileImportStatus
        {
            get
            {
                return this.FFileImportStatus;
            }
            set
            {
                this.FFileImportStatus = value;
            }
        }

        [Browsable(false)]
        public String FileDescription
        {
            get
            {
                return this.FFileDescription;
            }
            set
            {
                this.FFileDescription = value;
            }
        }

        [Browsable(false)]
        public String PeriodDescription
        {
            get
            {
                return this.FPeriodDescription;
            }
            set
            {
                this.FPeriodDescription = value;
            }
        }

        [Browsable(false)]
        [global::System.Runtime.CompilerServices.IndexerName("Msg")]
        public TImportMsg this[Int32 Index] => this.GetMsg(Index);

        [Browsable(false)]
        public Int32 MsgCount => this.GetMsgCount();

        /// <summary>
        /// Status starts as fisError, so an item counts as failed until the caller sets another
        /// status explicitly.
        /// </summary>
        public TImportFileInfoItem([In]String FileName)
        {
            this.FImportInfoList = new TObjectList();
            this.FFileName = FileName;
            this.FFileImportStatus = TFileImportStatus.fisError;
        }

        public virtual void Dispose()
        {
            // The Disposed_ flag makes later calls return at once, so the list is freed only once.
            if (this.Disposed_) 
                return;
            this.FImportInfoList.Free();
            this.Disposed_ = true;
        }

        /// <summary>
        /// Appends a message to this item and may also log it.
        /// </summary>
        public void WriteToImportInfoLog(String Msg, TMsgState MsgState)
        {
            TImportMsg importMsg = new TImportMsg();
            importMsg.Msg = Msg;
            importMsg.MsgState = MsgState;
            // The message is stored before the connection check, so the in-memory list keeps it
            // even when nothing is logged.
            this.FImportInfoList.Add(importMsg);
            if (!tiTigerConnectionUnit.Units.tiTigerConnectionUnit.IsBureauConnected()) return;
            LoggerUnit.TLogger.dn dnVar = LoggerUnit.TLogger.dn.lk;
            // The format puts the file name and the message on separate lines. For example, file
            // "a.txt" with message "Done" gives "a.txt\r\nDone\r\n". LogToFile then adds a
            // timestamp in front of it.
            String format = "%s\r\n%s\r\n";
            object[] objArray = new object[2];
            objArray[0] = this.FFileName;
            objArray[1] = Msg;
            LoggerUnit.TLogger.Log(dnVar, format, objArray);
        }

        /// <summary>
        /// The message is formatted before it is stored, so the entry holds the final text. The
        /// arguments must match the format specifiers, otherwise SysUtils.Format raises before
        /// anything is stored.
        /// </summary>
        public void WriteToImportInfoLog(String Msg, [In]object[] MsgArgs, TMsgState MsgState) => this.WriteToImportInfoLog(SysUtils.Format(Msg, MsgArgs), MsgState);

        /// <summary>
        /// Stores Msg with a resource string appended, always at msError severity. ExceptionError
        /// is not stored in the list; it goes only to the logger.
        /// </summary>
        public void WriteExceptionErrorToImportInfoLog(String Msg, String ExceptionError)
        {
            TMsgState tMsgState = TMsgState.msError;
            this.WriteToImportInfoLog(Msg + Borland.Delphi.Units.System.LoadResString(typeof(NJServerConnectionStrings.Units.NJServerConnectionStrings), "NJServerConnectionStrings:LookInLogStr"), tMsgState);
            if (!tiTigerConnectionUnit.Units.tiTigerConnectionUnit.IsBureauConnected()) 
                return;
            LoggerUnit.TLogger.dn dnVar = LoggerUnit.TLogger.dn.lk;
            // Three lines for the logger: file name, message, then the exception text.
            String format = "%s\r\n%s\r\n%s\r\n";
            object[] objArray = new object[3];
            objArray[0] = this.FFileName;
            objArray[1] = Msg;
            objArray[2] = ExceptionError;
            LoggerUnit.TLogger.Log(dnVar, format, objArray);
        }

        public void WriteExceptionErrorToImportInfoLog(String Msg, [In]object[] MsgArgs, String ExceptionError) => this.WriteExceptionErrorToImportInfoLog(SysUtils.Format(Msg, MsgArgs), ExceptionError);

        static TImportFileInfoItem()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FileImportTypesUnit.Units.FileImportTypesUnit).TypeHandle);
        }

        /// <summary>
        /// These members give the item Delphi TObject behaviour by forwarding each call, with this
        /// or Self, to the matching TObjectHelper method.
        /// </summary>
        public void Free() => TObjectHelper.Free(this);

        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public __na21253d601aa31a4612b438b ClassType() => TObjectHelper.ClassType(this);

        [TMethod(4)]
        public static String ClassName(TImportFileInfoItem.dr Self) => TObjectHelper.ClassName(Self);

        [TMethod(4)]
        public static bool ClassNameIs(TImportFileInfoItem.dr Self, [In]String Name) => TObjectHelper.ClassNameIs(Self, Name);

        [TMethod(4)]
        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(TImportFileInfoItem.dr Self) => TObjectHelper.ClassParent(Self);

        [TMethod(4)]
        public static Type ClassInfo(TImportFileInfoItem.dr Self) => TObjectHelper.ClassInfo(Self);

        [TMethod(4)]
        public static bool InheritsFrom(TImportFileInfoItem.dr Self, __na21253d601aa31a4612b438b AClass) => TObjectHelper.InheritsFrom(Self, AClass);

        [TMethod(4)]
        public static MemberInfo MethodAddress(TImportFileInfoItem.dr Self, [In]String AName) => TObjectHelper.MethodAddress(Self, AName);

        [TMethod(4)]
        public static String MethodName(TImportFileInfoItem.dr Self, MemberInfo ACode) => TObjectHelper.MethodName(Self, ACode);

        public object FieldAddress([In]String AName) => TObjectHelper.FieldAddress(this, AName);

        public void Dispatch(ref object Message) => TObjectHelper.Dispatch(this, ref Message);
    }
}
