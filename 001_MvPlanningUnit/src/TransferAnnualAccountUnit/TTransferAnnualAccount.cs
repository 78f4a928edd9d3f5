/*
 * Reads command-line switches and caller-supplied values to decide which parts of an
 * annual-accounts file to carry into an open audit storage unit, then performs that transfer.
 * CheckIfTransfer and GetAnnualAccountParams both walk the program's arguments in upper case, find
 * each switch with Pos and cut its value out with CopyStr and RemoveQuotes.
 * TransferDataFromAnnualAccountProgram merges those switches with its own arguments and calls
 * GetAccImportFile to choose the source file names. It then opens a read manager on the BKS file
 * and reads account plan, row layout and fund-data entries into the storage unit, recording import
 * metadata last. A TTransferContext value, passed by reference, carries the audit-mode flag, the
 * target storage unit and the origin file name between the transfer method and GetAccImportFile.
 */
using System.Reflection;
using System.Runtime.InteropServices;
using Borland.Delphi;
namespace TransferAnnualAccountUnit
{
  [TUnitNameAttribute("TransferAnnualAccountUnit")]
  public partial class TTransferAnnualAccount
  {
    /// <summary>
    /// Entry name handed to CreateEntriesWithClass when the fund-data (BAS) part is read from the
    /// source file.
    /// </summary>
    public const string cBasExport = "BasExport";
    /// <summary>
    /// Switch prefixes searched for in each upper-cased argument. The value is taken from the
    /// character right after the prefix, so the CopyStr start index is the prefix length plus one:
    /// "/REFILE" has 7 characters and its value starts at 8, "/BKSIEFILE" has 10 and starts at 11,
    /// "/SYNCBAS" has 8 and starts at 9.
    /// </summary>
    public const string INFileNameOpt = "/REFILE";
    public const string SIEFileOpt = "/BKSIEFILE";
    /// <summary>
    /// Pos matches anywhere in the argument, but CopyStr always cuts from a fixed index, so a value
    /// comes out right only when the switch stands at the start of its argument.
    /// </summary>
    public const string FromFileOpt = "/BKFILE";
    public const string Param_BkPath = "/BKPATH";
    public const string WantAccManOpt = "/ACCMAN";
    public const string WantRowManOpt = "/ROWMAN";
    public const string WantSyncBASOpt = "/SYNCBAS";
    public const string StartDateOpt = "/STARTDT";
    public const string StopDateOpt = "/STOPDT";
    public const string TransDirOpt = "/TRANSDIR";
    public const string TxOldRowMan = "/OLDROWMAN";
    /// <summary>
    /// These two markers have no leading slash. Pos finds them anywhere in an upper-cased argument,
    /// and the parsing code only ever sets the matching flag to true.
    /// </summary>
    public const string TxAccMan = "TXACCMAN";
    public const string TxRowMan = "TXROWMAN";
    private partial struct TTransferContext
    {
      /// <summary>
      /// True when the transfer is started from the audit side. The command line is then not read,
      /// UseTrue_BkPath is forced on and TheOriginBKFileName is left empty.
      /// </summary>
      public System.Boolean ExecuteFromAudit;
      /// <summary>
      /// Storage unit that receives the imported accounts, rows and fund data. Every read entry is
      /// written into its StorageUnit.
      /// </summary>
      public AuditStorageUnit.TAuditStorageUnit LAuditStorageUnit;
      /// <summary>
      /// Base name of the incoming file with "BKS" appended, set by GetAccImportFile outside audit
      /// mode. It is stored as the import file name when the transfer was not started from audit.
      /// </summary>
      public System.String TheOriginBKFileName;
    }
    /// <summary>
    /// Works like a 1-based Delphi Copy that never throws. For "/REFILEC:\X.RE" (14 characters),
    /// Index 8 and Count 14, Count is clamped to 14-8+1 = 7 and the result is "C:\X.RE".
    /// </summary>
    private static System.String CopyStr(System.String Str, System.Int32 Index, System.Int32 Count)
    {
      if (Str == null) return "";
      // A start index below 1 is treated as 1, so cutting always begins at the first character or
      // later.
      if (Index < 1) Index = 1;
      // A null input, a start past the end or a non-positive count all give an empty string.
      // GetAccImportFile relies on this when a file name is shorter than three characters.
      if (Index > Str.Length || Count <= 0) return "";
      // Clamps the count so Substring never runs past the end of the string.
      if (Count > Str.Length - Index + 1) Count = Str.Length - Index + 1;
      return Str.Substring(Index - 1, Count);
    }
    /// <summary>
    /// Strips one leading double quote and then, if one is still present, one trailing quote.
    /// "\"C:\\A\"" becomes C:\A. A lone "" of two characters becomes a single quote, because after
    /// the first removal only one character is left. A trailing quote without a leading one is
    /// kept, and null comes back as null.
    /// </summary>
    [TMethodAttribute(4u)]
    internal static System.String RemoveQuotes(xk Self, System.String Str)
    {
      if ((Str?.Length ?? 0) > 1 &&
      Str[0] == '\"')
      {
        Str = Str.Remove(0, 1);
        if ((Str?.Length ?? 0) > 1 &&
        Str[Str.Length - 1] == '\"') Str = Str.Remove(Str.Length - 1, 1);
      } return Str;
    }
    [TMethodAttribute(4u)]
    internal static void SendFileToAnnualAccount(xk Self,
    System.String INFileName)
    {
    }
    /// <summary>
    /// Returns true only when the active storage unit has an audit post list for the argument 1 and
    /// the first model in that list has the Id "10A". A missing list gives false.
    /// </summary>
    [TMethodAttribute(4u)]
    internal static System.Boolean CheckIfNewNORRowManager(xk Self)
    {
      AuditStorageUnit.TAuditStorageUnit ActiveStorageUnit = AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit;
      MvModelUnit.TMd List = MvAuditStepModelsUnit.TAuditStepHandler.FindAuditPostList(ActiveStorageUnit, 1);
      System.Boolean Result = false;
      if (List != null)
      {
        Result = ((MvAuditStepModelsUnit.TPostMd)List.GetModel(0)).Id == "10A";
      } return Result;
    }
    /// <summary>
    /// Produces " TRUE " or " FALSE " with padding spaces. In this class the result is only
    /// concatenated into log messages.
    /// </summary>
    [TMethodAttribute(4u)]
    internal static System.String BoolToString(xk Self,
    System.Boolean aValue)
    {
      System.String Result = " FALSE ";
      if (aValue)
      Result = " TRUE ";
      return Result;
    }
    /*@p hämtar in alla inparametrar som skickas med kommandoraden till programmet
    OUT_PARAMETRAR:
      INFileName = Revisionsfilen
      FromFile = Bokslutsfilen
      WantAccMan = om kontoplanen ska överföras överföra eller ej
      WantRowMan = om raderna ska överföras eller ej
      WantSyncBAS = synkronisering med bas eller ej
      TransDir = Riktningen för överföringen
      StartDate = startdatum om överföring mellan datum vill göras annars tomt
      StopDate = slutdatum om överföring mellan datum vill göras annars tomt
      OldRowMan = om den gamla radindelningen ska överföras eller ej
      UseTrue_BkPath = om True_Bkpath används ska detta vara true annars false
    */
    [TMethodAttribute(4u)]
    public static void GetAnnualAccountParams(xk Self,
    ref System.String INFileName, ref System.String FromFile,
    ref System.Boolean WantAccMan, ref System.Boolean WantRowMan,
    ref System.Boolean WantSyncBAS, ref System.String TransDir,
    ref System.String StartDate, ref System.String StopDate,
    ref System.Boolean OldRowMan, ref System.Boolean UseTrue_BkPath)
    {
      // Only outputs whose switch is present are assigned. The others keep whatever the caller
      // passed in by reference, except UseTrue_BkPath, which is reset to false first. All values
      // passed out are in upper case because each argument is upper-cased before it is cut.
      LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{C22DA29B-E0ED-4AB8-A1B2-BC393A9B04F0}",
      LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "TTransferAnnualAccount.GetAnnualAccountParams START"
      );
      System.String ParamStr_ = "";
      System.String sieFile = "";
      System.String True_BkPath = "";
      UseTrue_BkPath = false;
      // Argument 0 (the program itself) is skipped, so the loop runs from 1 to ParamCount
      // inclusive.
      for (System.Int32 Counter = 1; Counter <= Borland.Delphi.Units.System.ParamCount();
      ++Counter) {
        ParamStr_ = Borland.Vcl.Units.SysUtils.AnsiUpperCase(Borland.Delphi.Units.System.ParamStr(Counter));
        // "/REFILE", "/BKSIEFILE" and "/BKFILE" form one else-if chain, so one argument yields at
        // most one of these three. The switches after it are tested independently, so one argument
        // can set several outputs.
        if (Borland.Delphi.Units.System.Pos(INFileNameOpt, ParamStr_) > 0) {
          INFileName = CopyStr(ParamStr_, 8, ParamStr_?.Length ?? 0);
          INFileName = RemoveQuotes(Self, INFileName);
          // A named audit file that does not exist ends the whole parse. FromFile and INFileName
          // are cleared, error 795 is shown and the method returns. Later arguments are never
          // read, the /BKPATH override is skipped, and flags set by earlier arguments keep their
          // new values.
          if (!System.String.IsNullOrEmpty(INFileName) && !Borland.Vcl.Units.SysUtils.FileExists(INFileName)) {
            FromFile = "";
            INFileName = "";
            sieFile = "";
            CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.Err, 795, "Revisionsfilen existerar inte. Överföring kan inte ske."
            , "", "");
            return;
          } LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{2990A4C2-EF0B-48E2-B119-CC7CAA0A2398}",
          LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "INFileName: "
          + INFileName + "  TTransferAnnualAccount.GetAnnualAccountParams");
        } else
        if (Borland.Delphi.Units.System.Pos(SIEFileOpt, ParamStr_) > 0) {
          // The SIE path is kept in a local. It is checked for existence inside the loop and
          // written to the log at the end.
          sieFile = CopyStr(ParamStr_, 11, ParamStr_?.Length ?? 0);
          sieFile = RemoveQuotes(Self, sieFile);
        } else
        if (Borland.Delphi.Units.System.Pos(FromFileOpt, ParamStr_) > 0) {
          FromFile = CopyStr(ParamStr_, 8, ParamStr_?.Length ?? 0);
          FromFile = RemoveQuotes(Self, FromFile);
          // Whether the /BKFILE path exists is only logged. The value is passed out in both cases.
          if (Borland.Vcl.Units.SysUtils.FileExists(FromFile)) LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb,
          "{45EDC133-99D0-4823-813C-3E72966D6EC9}", LogNetUnit.TLogLevel.llNormal,
          LogNetUnit.TLogType.ltInfo, "Exist TRUE, FromFile: " + FromFile +
          "  TTransferAnnualAccount.GetAnnualAccountParams"); else LogNetUnit
          .TLog.Msg(LogNetUnit.TLog.ev.bmb, "{45EDC133-99D0-4823-813C-3E72966D6EC9}"
          , LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "Exist FALSE, FromFile: "
           + FromFile + "  TTransferAnnualAccount.GetAnnualAccountParams");
        } if (Borland.Delphi.Units.System.Pos(TxAccMan, ParamStr_) > 0)
        {
          // Each marker only switches its flag on, so a flag that came in as true stays true when
          // the marker is absent.
          WantAccMan = true;
          LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{71E775CA-CF09-40C1-965B-5AB2F4DA514D}",
          LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "WantAccMan: "
          + BoolToString(Self, WantAccMan) + "  TTransferAnnualAccount.GetAnnualAccountParams"
          );
        } if (Borland.Delphi.Units.System.Pos(TxRowMan, ParamStr_) > 0)
        {
          WantRowMan = true;
          LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{49ED8DF6-93C4-4163-9185-695D26A74162}",
          LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "WantRowMan: "
          + BoolToString(Self, WantRowMan) + "  TTransferAnnualAccount.GetAnnualAccountParams"
          );
        } if (Borland.Delphi.Units.System.Pos(Param_BkPath, ParamStr_) > 0)
        {
          // The /BKPATH value survives only if that file exists; otherwise it is cleared. Each
          // /BKPATH argument overwrites the previous one, so the last such argument decides.
          True_BkPath = CopyStr(ParamStr_, 8, ParamStr_?.Length ?? 0);
          True_BkPath = RemoveQuotes(Self, True_BkPath);
          if (Borland.Vcl.Units.SysUtils.FileExists(True_BkPath)) LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb,
          "{611300C0-79F5-412D-B0C0-EBD387D0D96E}", LogNetUnit.TLogLevel.llNormal,
          LogNetUnit.TLogType.ltInfo, "Exist TRUE, True_BkPath: " +
          True_BkPath + "  TTransferAnnualAccount.GetAnnualAccountParams");
          else {
            LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{611300C0-79F5-412D-B0C0-EBD387D0D96E}"
            , LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "Exist FALSE, True_BkPath: "
             + True_BkPath +
            " (True_BkPath is set to empty string) TTransferAnnualAccount.GetAnnualAccountParams"
            );
            True_BkPath = "";
          }
        } if (Borland.Delphi.Units.System.Pos(WantSyncBASOpt, ParamStr_) > 0)
        {
          System.String ParamStr = CopyStr(ParamStr_, 9, ParamStr_?.Length ?? 0);
          ParamStr = RemoveQuotes(Self, ParamStr);
          // WantSyncBAS becomes true only when the value is exactly "T" after upper-casing.
          // "/SYNCBAST" and "/SYNCBASt" give true, while "/SYNCBASF" or an empty value set it to
          // false. A later /SYNCBAS argument overwrites an earlier one.
          WantSyncBAS = ParamStr == "T";
        } if (Borland.Delphi.Units.System.Pos(TransDirOpt, ParamStr_) > 0)
        {
          System.String ParamStr = CopyStr(ParamStr_, 10, ParamStr_?.Length ?? 0);
          ParamStr = RemoveQuotes(Self, ParamStr);
          // The direction is passed on as given, without checking it against any set of values.
          TransDir = ParamStr;
        } if (Borland.Delphi.Units.System.Pos(StartDateOpt, ParamStr_) > 0)
        {
          System.String ParamStr = CopyStr(ParamStr_, 9, ParamStr_?.Length ?? 0);
          ParamStr = RemoveQuotes(Self, ParamStr);
          // Start and stop dates stay strings. They are not parsed or compared here.
          StartDate = ParamStr;
          LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{7D53735C-ED06-41DE-BEEB-DAA6A77924A0}",
          LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "StartDate: "
          + StartDate + "  TTransferAnnualAccount.GetAnnualAccountParams");
        } if (Borland.Delphi.Units.System.Pos(StopDateOpt, ParamStr_) > 0)
        {
          System.String ParamStr = CopyStr(ParamStr_, 8, ParamStr_?.Length ?? 0);
          ParamStr = RemoveQuotes(Self, ParamStr);
          StopDate = ParamStr;
          LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{532A7137-6516-48D5-A0C3-41D8E46229B1}",
          LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "StopDate: "
          + StopDate + "  TTransferAnnualAccount.GetAnnualAccountParams");
        } if (!System.String.IsNullOrEmpty(sieFile) && !Borland.Vcl.Units.SysUtils.FileExists(sieFile))
        {
          // This check runs on every pass of the loop, right after the argument that set the SIE
          // path. Clearing the path afterwards keeps error 791 from repeating for later arguments.
          CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.Err, 791,
          "SIE-filen existerar inte", "", "");
          sieFile = "";
        } if (Borland.Delphi.Units.System.Pos(TxOldRowMan, ParamStr_) > 0)
        {
          // Set only when the /OLDROWMAN switch is present. A flag that came in as true is not
          // reset.
          OldRowMan = true;
          LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{D7933854-84B8-4E66-B5E9-63496B34410A}",
          LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "OldRowMan: "
          + BoolToString(Self, OldRowMan) + "  TTransferAnnualAccount.GetAnnualAccountParams"
          );
        }
      } LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{A5CAC31B-1858-47D8-9213-9AC465FDA80A}",
      LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "ParamCount: "
      + Borland.Vcl.Units.SysUtils.IntToStr(Borland.Delphi.Units.System.ParamCount()) + "  TTransferAnnualAccount.GetAnnualAccountParams"
      );
      // A surviving /BKPATH value replaces any /BKFILE path, whatever order the arguments came in.
      // It also raises UseTrue_BkPath, which later makes GetAccImportFile use this same file as
      // the SIE source.
      if (!System.String.IsNullOrEmpty(True_BkPath)) {
        FromFile = True_BkPath;
        UseTrue_BkPath = true;
        LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{AF86F57F-F7D3-46B2-8617-CEB9981103F4}",
        LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "True_BkPath contains a Path -> FromFile := True_BkPath  TTransferAnnualAccount.GetAnnualAccountParams"
        );
        LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{81B109AF-C5AE-4C1D-AD6A-A864CD2A8EC2}",
        LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "UseTrue_BkPath: "
        + BoolToString(Self, UseTrue_BkPath) + "  TTransferAnnualAccount.GetAnnualAccountParams"
        );
        LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{A5CAC31B-1858-47D8-9213-9AC465FDA80A}",
        LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "FromFile(True_BkPath): "
         + FromFile + "  TTransferAnnualAccount.GetAnnualAccountParams");
      } LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{93F678BB-218D-46FB-82CA-C58B893F569F}",
      LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "sieFile: " + sieFile +
      "  TTransferAnnualAccount.GetAnnualAccountParams"); LogNetUnit.TLog.Msg(LogNetUnit
      .TLog.ev.bmb, "{893E09D4-1E12-44AD-B016-6E6EA924370D}", LogNetUnit.TLogLevel.llNormal
      , LogNetUnit.TLogType.ltInfo, "TTransferAnnualAccount.GetAnnualAccountParams END"
      );
    } // GetAnnualAccountParams
    /*@p gör överföringen från Bokslutsprogrammet in i Revisionsprogrammet
    IN_PARAMETRAR:
      LAuditStorageUnit = objektet som används i Revisionsprogrammet
      ExecuteFromAudit = endast i läsande syfte i alla anropande ig men ändå en inparameter
    */
    [TMethodAttribute(4u)]
    public static void TransferDataFromAnnualAccountProgram(xk Self,
    AuditStorageUnit.TAuditStorageUnit LAuditStorageUnit, System.String DoTransferFromFile =
    "", System.String DoTransferReFile = "", System.Boolean DoTransferAccMan =
    false, System.Boolean DoTransferRowMan = false, System.Boolean IsOldRowMan =
    false, System.Boolean DoTransferFundData = false, System.Boolean ExecuteFromAudit =
    false)
    {
      StorageXmlIndexUnit.IXMLFileType XmlFileType = null;
      System.Boolean bStorageUnitFileExists = false;
      System.Boolean bAuditfileIsEmpty = false;
      System.Boolean OKToImportAccSIE = false;
      System.Boolean OKToImportAccBKS = false;
      System.Boolean WantRowImp = false;
      System.Boolean WantAccImp = false;
      System.Boolean WantSyncBASRowImp = false;
      System.Boolean bSearching = false;
      System.String INFileName_ = "";
      System.String FromFile_ = "";
      System.Boolean WantAccMan = false;
      System.Boolean WantRowMan = false;
      System.Boolean WantSyncBAS = false;
      System.String TransDir = "";
      System.String StartDate = "";
      System.String StopDate = "";
      System.Boolean OldRowMan = false;
      System.Boolean UseTrue_BkPath = false;
      System.String BKS_FileName = "";
      System.String SIE_FileName = "";
      StorageTypes.IReadManager LReadManager;
      Borland.Vcl.TObjectList LEntryList;
      // Passed by reference to GetAccImportFile, so the TheOriginBKFileName it sets there is what
      // gets stored as the import file name near the end of this method.
      TTransferContext Context;
      Context.ExecuteFromAudit = ExecuteFromAudit;
      Context.LAuditStorageUnit = LAuditStorageUnit;
      LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{FA7DAF98-DEE1-4003-BC04-A2EF2374C354}",
      LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "TTransferAnnualAccount.TransferDataFromAnnualAccountProgram START"
      );
      // The hourglass pushed here is popped in the outer finally, so every return inside the try
      // block restores the cursor.
      ScreenCursorStackUnit.Units.ScreenCursorStackUnit.PushScreenCursor(Borland.Vcl.Units.Controls.crHourGlass);
      OKToImportAccBKS = false;
      OKToImportAccSIE = false;
      WantRowImp = false;
      WantAccImp = false;
      WantSyncBASRowImp = false;
      Context.TheOriginBKFileName = "";
      // Outside audit mode the switches come from the command line. In audit mode the command line
      // is ignored and UseTrue_BkPath is forced on instead.
      if (!Context.ExecuteFromAudit)
      {
        GetAnnualAccountParams(Self, ref INFileName_, ref FromFile_, ref WantAccMan,
        ref WantRowMan, ref WantSyncBAS, ref TransDir, ref StartDate, ref StopDate,
        ref OldRowMan, ref UseTrue_BkPath);
      } else
      {
        UseTrue_BkPath = true;
      } if (DoTransferAccMan && !WantAccMan)
      {
        // The method's own arguments can only switch flags on, so each effective flag is the
        // switch OR the argument. The file-name arguments fill in only when the command line gave
        // no name and the named file exists. In audit mode FromFile_ is always empty here, so
        // DoTransferFromFile is used whenever it exists.
        WantAccMan = true;
      } if (DoTransferRowMan && !WantRowMan)
      {
        WantRowMan = true;
      } if (IsOldRowMan && !OldRowMan)
      {
        OldRowMan = true;
      } if (System.String.IsNullOrEmpty(FromFile_) && Borland.Vcl.Units.SysUtils.FileExists(DoTransferFromFile))
      FromFile_ = DoTransferFromFile; if (System.String.IsNullOrEmpty(INFileName_) && Borland.Vcl.Units.SysUtils.FileExists(DoTransferReFile))
      INFileName_ = DoTransferReFile; if (DoTransferFundData && !WantSyncBAS)
      {
        WantSyncBAS = true;
      }
      try{
        // The name aside, this flag drives the account-plan while loop further down. Starting it
        // at true makes that loop run at least once.
        bStorageUnitFileExists = true;
        // A null storage unit is refused here as well, since the code further down reads the
        // unit's members directly.
        if (Context.LAuditStorageUnit == null || CompDataUnit.TCompData.GetFinancialYearCount(
        Context.LAuditStorageUnit) < 1)
        {
          CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.Err, 793,
          "Revisionsfilen saknar räkenskapsår. Överföring kan inte ske.", "", "");
          // Returning inside the try block still runs the outer finally, so the cursor is popped.
          return;
        } if (!Context.ExecuteFromAudit && CYVEVIAMessagesUnit.TMEPMessages.AskMsg(794,
        "Vill du överföra data från Bokslut?", CYVEVIAMessagesUnit.TAskMsgBtn.TwoButton)
        == CYVEVIAMessagesUnit.TAskMsgResult.No)
        {
          // Answering No stops the transfer before any file is opened. In audit mode the question
          // is not asked.
          return;
        } LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{43D697A4-96BA-4E40-B2E4-CAE69371181C}",
        LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "AAFileName: "
        + FromFile_ + " - TTransferAnnualAccount.TransferDataFromAnnualAccountProgram");
        // Fills BKS_FileName and SIE_FileName. Outside audit mode it also sets
        // Context.TheOriginBKFileName, which is used near the end.
        GetAccImportFile(ref Context, FromFile_, UseTrue_BkPath, out BKS_FileName, out SIE_FileName);
        LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{F1B54558-3169-43D0-B06E-3114361F2D45}",
        LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "_BKS_FileName: "
        + BKS_FileName + "  TTransferAnnualAccount.TransferDataFromAnnualAccountProgram")
        ;
        LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{BDC9CB92-B68A-406A-896C-A0F9FF3AE95F}",
        LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "_SIE_FileName: "
        + SIE_FileName + "  TTransferAnnualAccount.TransferDataFromAnnualAccountProgram")
        ;
        LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{D7DF4069-B63D-40FC-AB4E-E11E71D90109}",
        LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "GetMultYearTransfer: "
        + BoolToString(Self, RePaths.Units.RePaths.GetMultYearTransfer()) +
        "(If true means reading from the Bokslutsfile database) -  TTransferAnnualAccount.TransferDataFromAnnualAccountProgram"
        );
        // Only the BKS file is required here. A missing SIE file is handled later by the choice
        // between SIE import and the BKS path.
        if (!Borland.Vcl.Units.SysUtils.FileExists(BKS_FileName)) {
          CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.Err, 792,
          "The file: " + BKS_FileName + "  can not be found.", "", "");
          LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{0170567A-F636-4A83-8D12-D1144D3C46CD}"
          , LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, BKS_FileName
          + " -> File is not found - TTransferAnnualAccount.TransferDataFromAnnualAccountProgram")
          ;
          return;
        } LReadManager = StorageManagerUnit.TStorageManager.GetReadManager(BKS_FileName);
        // The archive status is only logged. Every branch, including asLocked and the default,
        // falls through and the transfer continues.
        switch(LReadManager.GetArchiveStatus()){
          case StorageTypes.TArchiveStatus.asOk :
          case StorageTypes.TArchiveStatus.asWriteDenied :
          case StorageTypes.TArchiveStatus.asReadOnly :
          LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{D0366A75-E51E-4ADB-80E4-BFA6D56DED33}"
          , LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "LReadManager.GetArchiveStatus -> asOk, asWriteDenied, asReadOnly - TTransferAnnualAccount.TransferDataFromAnnualAccountProgram")
          ;
          break;
          case StorageTypes.TArchiveStatus.asLocked :
          LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{939975C2-4E4F-4520-A659-6BC35B4A61F3}"
          , LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "LReadManager.GetArchiveStatus -> asLocked - TTransferAnnualAccount.TransferDataFromAnnualAccountProgram")
          ;
          break;
          default :
          LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{7688D432-68D6-4D92-A0A0-38D82CDC4D7E}"
          , LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "LReadManager.GetArchiveStatus -> Undefined things has happed - TTransferAnnualAccount.TransferDataFromAnnualAccountProgram")
          ; break;
        } LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{0D7D1181-34F5-4CE4-8B05-6E206A885F67}",
        LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "LReadManager Assigned: "
        + BoolToString(Self, LReadManager != null) + "- TTransferAnnualAccount.TransferDataFromAnnualAccountProgram"
        ); LEntryList = new Borland.Vcl.TObjectList();
        // All open views are closed before the storage unit is changed by the reads below.
        ViewUtils.TViewUtils.CloseAllViews();
        try{
          // The audit file counts as empty when it has at least one financial year and year 1 has
          // a zero start date. For example, a year count of 1 with start date 0 gives true.
          bAuditfileIsEmpty = CompDataUnit.TCompData.GetFinancialYearCount(Context.LAuditStorageUnit) > 0 &&
          CompDataUnit.TCompData.GetStartFinancialYearTDateTime(Context.LAuditStorageUnit, 1) == (Borland.Delphi.TDateTime)0;
          // When an accounts manager exists and year 1 has a real start date, the result is
          // replaced by whether year 1 lacks account data between its start and end. With no
          // accounts manager and a real start date the flag stays false.
          if (Context.LAuditStorageUnit.AccountsManager
          != null && CompDataUnit.TCompData.GetFinancialYearCount(Context.LAuditStorageUnit) > 0 &&
          CompDataUnit.TCompData.GetStartFinancialYearTDateTime(Context.LAuditStorageUnit, 1) != (Borland.Delphi.TDateTime)0)
          {
            bAuditfileIsEmpty = !Context.LAuditStorageUnit.AccountsManager.FinancialYearContainsAccountsInfo(
            CompDataUnit.TCompData.GetStartFinancialYearTDateTime(Context.LAuditStorageUnit, 1),
            CompDataUnit.TCompData.GetEndFinancialYearTDateTime(Context.LAuditStorageUnit, 1));
          } if (bAuditfileIsEmpty)
          {
            LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{3FE2CA55-F576-4B3F-8A19-5B7A60D9D403}"
            , LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "AuditfileIsEmpty- TTransferAnnualAccount.TransferDataFromAnnualAccountProgram"
            );
          } if (!RePaths.Units.RePaths.GetMultYearTransfer() | bAuditfileIsEmpty)
          {
            if (Borland.Vcl.Units.SysUtils.FileExists(SIE_FileName)) {
              OKToImportAccSIE = true;
              OKToImportAccBKS = false;
            } else if (CYVEVIAMessagesUnit.TMEPMessages.AskMsg(767, "Alla räkenskapsår kommer att överföras från Bokslut, såvida inte sökvägen för import från Bokslut ändras i Verktyg/ Inställningar/Kataloger"
            , CYVEVIAMessagesUnit.TAskMsgBtn.ThreeButton) == CYVEVIAMessagesUnit.TAskMsgResult
            .Cancel) {
              OKToImportAccSIE = false;
              OKToImportAccBKS = true;
            }
            else {
              OKToImportAccSIE = false;
              OKToImportAccBKS = false;
            }
          } else {
            OKToImportAccSIE = false;
            OKToImportAccBKS = true;
          } LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{B63A37DC-0E2B-44D4-A60F-AE1DE62678C9}",
          LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "OKToImportAccSIE: "
          + BoolToString(Self, OKToImportAccSIE) + "  TTransferAnnualAccount.TransferDataFromAnnualAccountProgram"
          );
          LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{3834C20C-4B2A-4E78-BE6C-70BF9374006B}",
          LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "OKToImportAccBKS: "
           + BoolToString(Self, OKToImportAccBKS) +
          "  TTransferAnnualAccount.TransferDataFromAnnualAccountProgram"); if (OKToImportAccSIE &&
          !OKToImportAccBKS && WantAccMan)
          {
            LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{640E432B-AE13-4EEC-B71B-79B56DC550C6}",
            LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "ImportBokslut - import of BKS, 00A or SIE-file - TTransferAnnualAccount.TransferDataFromAnnualAccountProgram START"
            );
            WantAccImp = SieImportUnit.TSieFileReader.Import(Context.LAuditStorageUnit, SieImportUnit.TSieImportType
            .sitDefault, SIE_FileName);
            LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{F9606250-8ACC-4555-9C54-2ED09D722C19}",
            LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "ImportBokslut - import of BKS, 00A or SIE-file - TTransferAnnualAccount.TransferDataFromAnnualAccountProgram END"
            );
          } else if (OKToImportAccBKS && !OKToImportAccSIE)
          {
            LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{40C78E12-8CC8-4A1D-9247-E442C4B5CD07}",
            LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "ImportBokslut - internal AccountManager instead of import a file(BKS) - TTransferAnnualAccount.TransferDataFromAnnualAccountProgram START"
            );
            // On the BKS path the account plan is read from the file's accounts-manager entry
            // instead of a SIE file, and the audit file's financial years are then aligned with
            // the years read.
            if (WantAccMan)
            {
              LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{33A9EC2E-BA47-423A-A67F-5C4156E53D09}",
              LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "AccMan - TTransferAnnualAccount.TransferDataFromAnnualAccountProgram START"
              );
              // Normally one pass. A second pass happens only when the audit file's first year had
              // a zero end date and was overwritten with a source year below. The flag is then
              // raised again, so the entry is read once more against the updated years.
              while (bStorageUnitFileExists){
                bStorageUnitFileExists = false;
                // The same LEntryList is reused for the account, row and fund-data passes. It is
                // filled with read entries here, and only the first TAMStorageReadEntry found is
                // read into the storage unit.
                LReadManager.CreateEntriesWithClass("accounts-manager-package",
                typeof(AccountsManagerUnit.TAMStorageReadEntry), LEntryList,
                out XmlFileType);
                XmlFileType = null;
                LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{4DF1B566-7346-439F-BFD6-DA7EE7E813BB}",
                LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "AccMan Assigned LEntryList: "
                + BoolToString(Self, LEntryList != null) + "- TTransferAnnualAccount.TransferDataFromAnnualAccountProgram"
                ); bSearching = true;
                for (System.Int32 Present_ = 0; bSearching && Present_ < LEntryList.Count; ++
                Present_) {
                  if (LEntryList.get_Items(Present_) is AccountsManagerUnit.TAMStorageReadEntry)
                  {
                    LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{2A7BEA3C-912B-4C04-AD56-936406723CBA}"
                    , LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "AccMan - TTransferAnnualAccount.TransferDataFromAnnualAccountProgram FOUND"
                    ); LReadManager.ReadEntry(LEntryList.get_Items(Present_) as AccountsManagerUnit
                    .TAMStorageReadEntry,
                    Context.LAuditStorageUnit.StorageUnit);
                    bSearching = false;
                  }
                } LEntryList.Clear();
                // After the read, the storage unit's accounts manager holds the source years. The
                // count of all its years is used to fetch a list of that many last years, which is
                // therefore the full list.
                AccountsManagerInterfaceUnit.IAccountsManager AccMan = Context.LAuditStorageUnit.AccountsManager;
                System.Int32 nInTheBKSFinancialYearsCount = AccMan.GetFinancialYearList(AccMan.NewFinancialYearQuery()
                ).GetCount();
                AccountsManagerInterfaceUnit.IFinancialYearList InTheBKSFinancialYearList = AccMan.GetLastXFinancialYearList(nInTheBKSFinancialYearsCount
                );
                LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{6A70A4FB-29D7-4182-A3EB-B4C1CDF30E20}",
                LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "AccMan - TTransferAnnualAccount.TransferDataFromAnnualAccountProgram 1"
                );
                System.Int32 loopEnd = nInTheBKSFinancialYearsCount - 1
                ;
                // Adds every source year whose begin and end dates are not already an audit year.
                // The trimming loop after it then deletes the last audit year, swallowing any
                // exception from the delete, as long as audit year 0 ends before the source list's
                // entry at index count minus one.
                for (System.Int32 Counter = 0; Counter <= loopEnd; Counter++) {
                  Borland.Delphi.TDateTime OneFinancialYearBeginDate = InTheBKSFinancialYearList.GetFinancialYear(
                  Counter).GetBeginDate();
                  Borland.Delphi.TDateTime OneFinancialYearEndDate = InTheBKSFinancialYearList.GetFinancialYear(
                  Counter).GetEndDate();
                  if (Context.LAuditStorageUnit.FinancialYears.IndexOf(OneFinancialYearBeginDate,
                  OneFinancialYearEndDate) == -1)
                  {
                    Context.LAuditStorageUnit.FinancialYears.AddFinancialYear(OneFinancialYearBeginDate
                    , OneFinancialYearEndDate);
                  }
                } LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{C23F5F7F-73CC-4712-B8C3-92D1A57E052C}"
                , LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "AccMan - TTransferAnnualAccount.TransferDataFromAnnualAccountProgram 2"
                ); while (Context.LAuditStorageUnit.FinancialYears[0].GetEndDate() <
                InTheBKSFinancialYearList.GetFinancialYear(nInTheBKSFinancialYearsCount - 1).GetEndDate()) { try { Context.LAuditStorageUnit.FinancialYears.DeleteLastFinancialYear(
                ); } catch (System.Exception) { } }
                LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{150EC30E-9A23-442C-B65C-8E52153BD05E}",
                LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "AccMan - TTransferAnnualAccount.TransferDataFromAnnualAccountProgram 3"
                );
                // Runs for YearIndex 0 only, that is, the first year in the source list. If that
                // year is missing from the audit list, it either overwrites audit year 0 when that
                // year has a zero end date and asks for another pass, or is added as a new year.
                for (System.Int32 YearIndex = 0; YearIndex <= 0; YearIndex++) {
                  AccountsManagerInterfaceUnit.IFinancialYear InTheBKSFinancialYear = InTheBKSFinancialYearList
                  .GetFinancialYear(YearIndex); if (Context.LAuditStorageUnit.FinancialYears.IndexOf(
                  InTheBKSFinancialYear.GetBeginDate(), InTheBKSFinancialYear.GetEndDate())
                  == -1) {
                    if (YearIndex == 0 && Context.LAuditStorageUnit
                    .FinancialYears[0]
                    .GetEndDate() == (Borland.Delphi.TDateTime)0) {
                      Context.LAuditStorageUnit.FinancialYears.ChangeFinancialYear(InTheBKSFinancialYear
                      .GetBeginDate(), InTheBKSFinancialYear.GetEndDate(), 0
                      );
                      bStorageUnitFileExists = true;
                    } else {
                      Context.LAuditStorageUnit.FinancialYears.AddFinancialYear(InTheBKSFinancialYear
                      .GetBeginDate(), InTheBKSFinancialYear.GetEndDate());
                    }
                  } }
              } WantAccImp = true;
              // WantAccImp is set once the BKS pass finishes, whatever the entry search found.
              // This makes the account-import metadata below be written.
              LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{87C3EEB1-A147-4D6F-A2C0-7AC2DECA369F}",
              LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "AccMan - TTransferAnnualAccount.TransferDataFromAnnualAccountProgram END"
              );
            }
          } if (WantRowMan)
          {
            // The row layout is read from the source file's AccountRowModelManager entries into
            // the same reused entry list.
            LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{DCC0FC19-5614-4DFE-8445-21966B89586B}",
            LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "RowMan - TTransferAnnualAccount.TransferDataFromAnnualAccountProgram START"
            ); LReadManager.CreateEntriesWithClass("AccountRowModelManager", typeof(AccountRowModelManagerUnit
            .TAccountRowModelManagerReadEntry), LEntryList, out XmlFileType);
            XmlFileType = null;
            LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{F9463539-EF3A-4B47-87F9-70F2221EB105}",
            LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "RowMan Assigned LEntryList1: "
             + BoolToString(Self, LEntryList != null) +
            " - TTransferAnnualAccount.TransferDataFromAnnualAccountProgram"); LogNetUnit.TLog.Msg(LogNetUnit
            .TLog.ev.bmb, "{B9DE0181-C9E3-4C6A-9949-9110C0C90959}", LogNetUnit.TLogLevel.llNormal
            , LogNetUnit.TLogType.ltInfo, "RowMan Assigned LEntryList1 count: " + Borland.Vcl.Units.SysUtils
            .IntToStr(LEntryList.Count) + " - TTransferAnnualAccount.TransferDataFromAnnualAccountProgram"
            ); if (Context.ExecuteFromAudit || CYVEVIAMessagesUnit.TMEPMessages.AskMsg(1497,
            "Du forsøker å overføre ny linjeinndeling fra Årsavslutning til gammel linjeinndeling i Revisjon. Ønsker du å overføre bare saldobalansen, velger du Ja. Ønsker du å oppdatere linjeinndelingen i Revisjon, velger du Nei."
            , CYVEVIAMessagesUnit.TAskMsgBtn.TwoButton) == CYVEVIAMessagesUnit.TAskMsgResult
            .No) {
              // The row layout is read only in audit mode or when the user answers No to question
              // 1497, which offers Yes to transfer just the trial balance. Any other answer leaves
              // the rows untouched and WantRowImp false.
              bSearching = true;
              for (System.Int32 Present_ = 0; bSearching && Present_ < LEntryList.Count; ++
              Present_) {
                if (LEntryList.get_Items(Present_) is AccountRowModelManagerUnit.TAccountRowModelManagerReadEntry)
                {
                  LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{AE6BD67B-8ADF-4538-BC94-67B6E094D9F8}"
                  , LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "RowMan - TAccountRowModelManagerReadEntry - TTransferAnnualAccount.TransferDataFromAnnualAccountProgram FOUND"
                  ); LReadManager.ReadEntry(LEntryList.get_Items(Present_) as AccountRowModelManagerUnit
                  .TAccountRowModelManagerReadEntry,
                  Context.LAuditStorageUnit.StorageUnit);
                  bSearching = false;
                  WantRowImp = true;
                  // These two named row managers are deleted right after the read entry has been
                  // written into the storage unit, so the removal acts on the newly read data.
                  Context.LAuditStorageUnit.AccountRowModelManager.DeleteRowManager("ReportBalanceSheet"
                  );
                  Context.LAuditStorageUnit.AccountRowModelManager.DeleteRowManager("ReportIncomeStatement"
                  );
                }
              }
            } if (LEntryList.Count > 0) LEntryList.Clear();
            // The list is cleared so the next pass starts empty. Then the template metadata of the
            // first model that has any is copied into the row manager and mirrored into the
            // storage unit's description and template-name metadata. For example, if model 0 has
            // none and model 1 has metadata, model 1 is used and logged as index 1.
            if (WantRowImp && Context.LAuditStorageUnit.AccountRowModelManager.ModelsCount >
            0) {
              System.Int32 loopEnd = Context.LAuditStorageUnit.AccountRowModelManager.ModelsCount -
              1;
              for (System.Int32 ModelIndex = 0; ModelIndex <= loopEnd; ModelIndex++) {
                TemplateMetadataUnit.TTemplateMetadata M = Context.LAuditStorageUnit.AccountRowModelManager[ModelIndex].TemplateMetaData;
                if (M != null)
                {
                  Context.LAuditStorageUnit.AccountRowModelManager.TemplateMetaData.Assign(M.CreateCopy()
                  );
                  Context.LAuditStorageUnit.SetMetadataValue(BaseAppStorageUnit.TReMetaData.mdAccountsManagerDescription
                  , Context.LAuditStorageUnit.AccountRowModelManager.TemplateMetaData.Description
                  );
                  Context.LAuditStorageUnit.SetMetadataValue(BaseAppStorageUnit.TReMetaData.mdAccountsManagerTemplateName
                  , Context.LAuditStorageUnit.AccountRowModelManager.TemplateMetaData.Name);
                  LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{B504F64C-3688-483A-8A34-D6F8DF547C57}"
                  , LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "RowMan - Set AccountRowModelManager.TemplateMetaData +TemplateMetaData.Description : "
                  + Context.LAuditStorageUnit.AccountRowModelManager.TemplateMetaData.Description +
                  " TemplateMetaData.Name: " + Context.LAuditStorageUnit.AccountRowModelManager
                  .TemplateMetaData.Name + "Used RowMan: " + Borland.Vcl.Units.SysUtils.IntToStr(ModelIndex
                  ) + " TTransferAnnualAccount.TransferDataFromAnnualAccountProgram");
                  break;
                }
              }
            }
            LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{B504F64C-3688-483A-8A34-D6F8DF547C57}"
            , LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "RowMan - TTransferAnnualAccount.TransferDataFromAnnualAccountProgram END"
            );
          } if (WantSyncBAS && !Context.LAuditStorageUnit.IsBureauFile)
          {
            LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{38EA0142-B3DA-4841-8A11-D2F76070A294}",
            LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "SyncBas - TTransferAnnualAccount.TransferDataFromAnnualAccountProgram START"
            ); LReadManager.CreateEntriesWithClass(cBasExport, typeof(TBasExportReadEntry),
            LEntryList, out XmlFileType);
            XmlFileType = null;
            bSearching = true;
            for (System.Int32 Present_ = 0; bSearching && Present_ <
            LEntryList.Count; ++Present_) {
              if (LEntryList.get_Items(Present_) is TBasExportReadEntry)
              {
                LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{65868AE7-8B3D-4A8E-8FA6-DFEF7A084ABA}",
                LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "SyncBas TBasExportReadEntry - TTransferAnnualAccount.TransferDataFromAnnualAccountProgram FOUND"
                ); LReadManager.ReadEntry(LEntryList.get_Items(Present_) as TBasExportReadEntry, Context.LAuditStorageUnit
                .StorageUnit);
                bSearching = false;
                WantSyncBASRowImp = true;
              }
            } LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{CB1B6074-43A0-44EE-80D1-A6D60BE1DA0B}",
            LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "SyncBas - TTransferAnnualAccount.TransferDataFromAnnualAccountProgram END"
            );
          } if (WantRowImp)
          {
            // Each imported part records its own import flag through the matching setter. The
            // account part also records a fixed application-name text.
            CompDataUnit.TCompData.SetClosingAccRowMFileImport_DateOfFileImport(Context
            .LAuditStorageUnit, false);
          } if (WantAccImp)
          {
            CompDataUnit.TCompData.SetClosingAccAccManFileImport_DateOfFileImport(Context
            .LAuditStorageUnit, false);
            CompDataUnit.TCompData.SetFileImport_ApplicationName(Context.LAuditStorageUnit,
            "Import gjord från nedan: \"Import från Bokslut\"");
          } if (WantSyncBASRowImp)
          {
            CompDataUnit.TCompData.SetClosingAccFundDatFileImport_DateOfFileImport(
            Context.LAuditStorageUnit, false);
          } if (WantRowImp | WantAccImp || WantSyncBASRowImp)
          {
            // Runs when any part was imported. In audit mode the full incoming path FromFile_ is
            // stored; otherwise the base name plus "BKS" built by GetAccImportFile is stored.
            // ExecutedByBK is the inverse of audit mode.
            if (Context.ExecuteFromAudit) CompDataUnit.TCompData.SetClosingAccFileImport_FileName(
            Context.LAuditStorageUnit, FromFile_);
            else CompDataUnit.TCompData.SetClosingAccFileImport_FileName(Context.LAuditStorageUnit,
            Context.TheOriginBKFileName);
            CompDataUnit.TCompData.SetClosingAccFileImport_ExecutedByBK(Context.LAuditStorageUnit,
            !Context.ExecuteFromAudit);
            // The BKS file name and today's date are stored only when the accounts came through
            // the BKS path and UseTrue_BkPath is on. The single & evaluates both sides but gives
            // the same result for booleans.
            if (WantAccImp & UseTrue_BkPath && OKToImportAccBKS)
            {
              CompDataUnit.TCompData.SetFileImport_FileName(Context.LAuditStorageUnit
              , BKS_FileName);
              CompDataUnit.TCompData.SetFileImport_DateOfFileImport(Context.LAuditStorageUnit
              , Borland.Vcl.Units.DateUtils.Today());
            } if (WantRowImp)
            {
              // Sends one analytics event for each imported part. The row and account events use
              // different parameter positions.
              AuditAppUnit.Units.AuditAppUnit.NewMainForm.AnalyticSendSingleEvent("TransferAnnualAccount"
              , "RowManIsImported", "", "");
            } if (WantAccImp)
            {
              AuditAppUnit.Units.AuditAppUnit.NewMainForm.AnalyticSendSingleEvent("TransferAnnualAccount"
              , "", "AccManIsImported", "");
            }
          }
        } finally {
          // Runs even when a read throws. The read manager is closed and dropped, and the shared
          // entry list is freed.
          LReadManager.Close();
          LReadManager = null;
          LEntryList.Free();
        }
      } finally{
        // Matches the push before the try, so the cursor is restored on every path through the
        // try, including the early returns.
        ScreenCursorStackUnit.Units.ScreenCursorStackUnit.PopScreenCursor();
      } LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{A35A09AC-F133-4B06-A5D1-66BB10EFCB3D}",
      LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "TTransferAnnualAccount.TransferDataFromAnnualAccountProgram END"
      );
    } // TransferDataFromAnnualAccountProgram
    //@p kollar igenom in parametrar och för Bokslutsprogrammet
    [TMethodAttribute(4u)]
    public static System.Boolean CheckIfTransfer(xk Self,
    AuditStorageUnit.TAuditStorageUnit ActiveStorageUnit, ref System.String INFileName,
    System.String DoTransferFromFile = "", System.String DoTransferReFile = "",
    System.Boolean DoTransferAccMan = false, System.Boolean DoTransferRowMan = false)
    {
      System.Boolean Result;
      System.String ParamStr_;
      System.String ParamStr;
      System.String FromFile = "";
      System.String True_BkPath = "";
      System.Boolean bWantAccMan = DoTransferAccMan;
      System.Boolean bWantRowMan = DoTransferRowMan;
      System.Boolean bWantSyncBAS = false;
      // Refuses the transfer when the storage unit's file name and the given audit-file argument
      // are both present but differ, ignoring case. Error 790 is shown and false is returned,
      // while INFileName is kept as it was.
      if (ActiveStorageUnit != null && !System.String.IsNullOrEmpty(ActiveStorageUnit
      .FileName) && !System.String.IsNullOrEmpty(DoTransferReFile) &&
      Borland.Vcl.Units.SysUtils.AnsiUpperCase(DoTransferReFile
      ) != Borland.Vcl.Units.SysUtils.AnsiUpperCase(ActiveStorageUnit.FileName))
      {
        LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{371358FA-B139-47D6-932B-B2CCF352683C}",
        LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "DoTransferReFile <> ActiveStorageUnit.FileName: "
         + DoTransferReFile + " and " + ActiveStorageUnit.FileName +
        " is not the same when transfer from: " + DoTransferFromFile +
        "  TTransferAnnualAccount.GetAnnualAccountParams");
        Result = false;
        CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.Err, 790,
        "Överföringen från Bokslutsprogrammet är avbruten. Filen som är kopplad i Bokslut är inte samma som i Revision. Du kanske har flera Revisionsprogram öppna samtidigt?"
        , "", "");
      } else
      if (!System.String.IsNullOrEmpty(INFileName))
      Result = false; else {
        // Parses the same switches as GetAnnualAccountParams, but more leniently. A missing audit
        // file only clears the name and parsing continues with no message. The /BKPATH and /BKFILE
        // values are taken without checking that the files exist.
        for (System.Int32 Counter = 1; Counter <= Borland.Delphi.Units.System.ParamCount();
        ++Counter) {
          ParamStr_ = Borland.Vcl.Units.SysUtils.AnsiUpperCase(Borland.Delphi.Units.System.ParamStr(Counter));
          if (Borland.Delphi.Units.System.Pos(INFileNameOpt, ParamStr_) > 0)
          {
            INFileName = CopyStr(ParamStr_, 8, ParamStr_?.Length ?? 0);
            INFileName = RemoveQuotes(Self, INFileName);
            if (!System.String.IsNullOrEmpty(INFileName) &&
            !Borland.Vcl.Units.SysUtils.FileExists(INFileName)) {
              FromFile = "";
              INFileName = "";
            }
          }
          if (Borland.Delphi.Units.System.Pos(Param_BkPath, ParamStr_) > 0)
          True_BkPath = RemoveQuotes(Self, CopyStr(ParamStr_, 8, ParamStr_?.Length ?? 0));
          if (Borland.Delphi.Units.System.Pos(FromFileOpt, ParamStr_) > 0)
          FromFile = RemoveQuotes(Self, CopyStr(ParamStr_, 8, ParamStr_?.Length ?? 0));
          // The row and account flags start from the method's arguments and can only be switched
          // on. A later /SYNCBAS argument overwrites an earlier one.
          if (!bWantAccMan && Borland.Delphi.Units.System.Pos(TxAccMan, ParamStr_) > 0)
          bWantAccMan = true; if (!bWantRowMan && Borland.Delphi.Units.System.Pos(TxRowMan,
          ParamStr_) > 0)
          bWantRowMan = true; if (Borland.Delphi.Units.System.Pos(WantSyncBASOpt, ParamStr_) >
          0)
          {
            ParamStr = CopyStr(ParamStr_, 9, ParamStr_?.Length ?? 0);
            ParamStr = RemoveQuotes(Self, ParamStr);
            bWantSyncBAS = ParamStr == "T";
          }
        }
        // A /BKPATH file that exists replaces the /BKFILE value, and the method's arguments fill
        // any name still empty. The result is true only with both names set and at least one part
        // wanted. For example, FromFile "C:\A.BKS", an INFileName taken from DoTransferReFile and
        // TXROWMAN give true. On false, INFileName is cleared.
        if (!System.String.IsNullOrEmpty(True_BkPath) && Borland.Vcl.Units.SysUtils.FileExists(True_BkPath))
        FromFile = True_BkPath; if (System.String.IsNullOrEmpty(FromFile)) FromFile =
        DoTransferFromFile; if (System.String.IsNullOrEmpty(INFileName))
        INFileName = DoTransferReFile; Result = !System.String.IsNullOrEmpty(FromFile) &&
        !System.String.IsNullOrEmpty(INFileName) && (bWantAccMan | bWantRowMan || bWantSyncBAS);
        if (!Result) INFileName = "";
      } return Result;
    } // CheckIfTransfer
    /// <summary>
    /// These members forward to TObjectHelper, giving the class the Delphi object methods (Free,
    /// class name and parent, method and field lookup, dispatch).
    /// </summary>
    public void Free() => Borland.Delphi.TObjectHelper.Free(this);
    [return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
    public __na21253d601aa31a4612b438b ClassType() => TObjectHelper.ClassType(this);
    [TMethodAttribute(4u)]
    public static System.String ClassName(xk Self) => TObjectHelper.ClassName(Self);
    [TMethodAttribute(4u)]
    public static System.Boolean ClassNameIs(xk Self, [In] System.String Name) =>
    TObjectHelper.ClassNameIs(Self, Name);
    [TMethodAttribute(4u)]
    [return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
    public static __na21253d601aa31a4612b438b ClassParent(xk Self) => TObjectHelper.ClassParent(Self);
    [TMethodAttribute(4u)]
    public static System.Type ClassInfo(xk Self) => TObjectHelper.ClassInfo(Self);
    [TMethodAttribute(4u)]
    public static System.Boolean InheritsFrom(xk Self, __na21253d601aa31a4612b438b
    AClass) => TObjectHelper.InheritsFrom(Self, AClass);
    [TMethodAttribute(4u)]
    public static MemberInfo MethodAddress(xk Self, [In] System.String AName) =>
    TObjectHelper.MethodAddress(Self, AName);
    [TMethodAttribute(4u)]
    public static System.String MethodName(xk Self, MemberInfo ACode) => TObjectHelper.MethodName(Self
    , ACode);
    public object FieldAddress([In] System.String AName) => TObjectHelper.FieldAddress(this, AName);
    public void Dispatch(ref object Message) => TObjectHelper.Dispatch(this, ref Message);
    /// <summary>
    /// Forces the type initializer of TransferAnnualAccountUnit.Units.TransferAnnualAccountUnit to
    /// run before this class is first used.
    /// </summary>
    static TTransferAnnualAccount()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TransferAnnualAccountUnit.Units.TransferAnnualAccountUnit).TypeHandle);
    }
    public TTransferAnnualAccount()
    {
    }
    /// <summary>
    /// BKS_FileName becomes the incoming file, or the import file name stored in the audit file
    /// when the incoming file does not exist. SIE_FileName is the first candidate that qualifies,
    /// in this order: the BKS name itself when UseTrue_BkPath is on, the stored import file, then
    /// the import path with the base name and "00A", "SE" or "BKS" appended. If no candidate
    /// qualifies it stays empty.
    /// </summary>
    private static void GetAccImportFile(ref TTransferContext Context, System.String IncomingBKS_FileName,
    System.Boolean aUseTrue_BkPath, out System.String BKS_FileName, out System.String
    SIE_FileName)
    {
      BKS_FileName = "";
      SIE_FileName = "";
      // The directory is dropped and then the last three characters are cut off, keeping the dot.
      // "KUND.BKS" (8 characters) becomes "KUND." through CopyStr with count 5. A name shorter
      // than three characters gives an empty base.
      System.String IncomingBKS_FileName_OnlyFileName = Borland.Vcl.Units.SysUtils.ExtractFileName(IncomingBKS_FileName
      );
      IncomingBKS_FileName_OnlyFileName = CopyStr(IncomingBKS_FileName_OnlyFileName
      , 1, (IncomingBKS_FileName_OnlyFileName?.Length ?? 0) - 3
      );
      // Recorded only outside audit mode. The transfer method stores it as the import file name in
      // that case.
      if (!Context.ExecuteFromAudit) Context.TheOriginBKFileName = IncomingBKS_FileName_OnlyFileName + "BKS"
      ; LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{9BF38FC2-4AB2-41A6-B0C7-5E9E8026727C}",
      LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "START to find a file to use- TTransferAnnualAccount GetAccImportFile"
      );
      BKS_FileName = IncomingBKS_FileName; LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{38FEDCCD-4854-4301-B164-285005F4AE7F}"
      , LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "1 File name result: "
       + BKS_FileName + " - TTransferAnnualAccount GetAccImportFile");
      // When the incoming file is missing, the stored import file name is used without checking
      // that it exists. The caller checks the BKS file before opening it.
      if (!Borland.Vcl.Units.SysUtils.FileExists(BKS_FileName)) {
        BKS_FileName = CompDataUnit.TCompData.GetFileImport_FileName(Context.LAuditStorageUnit
        );
        LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{E7E67E93-B30E-48B0-A435-A93A559FF718}"
        , LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "2 - This should not happen! - File name result: "
         + BKS_FileName + " - TTransferAnnualAccount GetAccImportFile");
      } if (System.String.IsNullOrEmpty(SIE_FileName) && !System.String.IsNullOrEmpty(BKS_FileName)) {
        // SIE_FileName is always empty at this point, so only a non-empty BKS name and
        // UseTrue_BkPath matter. The SIE importer then reads the same file as the BKS path.
        if (aUseTrue_BkPath)
        {
          SIE_FileName = BKS_FileName;
          LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{4923A6B2-D471-4EFB-9E56-D8DE66A3EA22}"
          , LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "3 File name result, SIE_FileName: "
           + SIE_FileName + " - TTransferAnnualAccount GetAccImportFile");
        }
      } if (System.String.IsNullOrEmpty(SIE_FileName) && Borland.Vcl.Units.SysUtils.FileExists(
      CompDataUnit.TCompData.GetFileImport_FileName(Context.LAuditStorageUnit))) {
        SIE_FileName = CompDataUnit.TCompData.GetFileImport_FileName(Context.LAuditStorageUnit);
        LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{6930D2D6-A0F3-4D0F-AAA3-54B9EA8BCE18}"
        , LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "4 File name result, SIE_FileName: "
         + SIE_FileName + " - TTransferAnnualAccount GetAccImportFile");
      } if (System.String.IsNullOrEmpty(SIE_FileName) && Borland.Vcl.Units.SysUtils.FileExists(RePaths
      .Units.RePaths.GetBokslutImportPath(true) + IncomingBKS_FileName_OnlyFileName
       + "00A")) {
        SIE_FileName = RePaths.Units.RePaths.GetBokslutImportPath(true
        ) + IncomingBKS_FileName_OnlyFileName + "00A";
        LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{69D1C50D-9695-4006-93A3-B16E749D9440}"
        , LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "5 File name result, SIE_FileName: "
         + SIE_FileName + " - TTransferAnnualAccount GetAccImportFile");
      } if (System.String.IsNullOrEmpty(SIE_FileName) && Borland.Vcl.Units.SysUtils.FileExists(RePaths
      .Units.RePaths.GetBokslutImportPath(true) + IncomingBKS_FileName_OnlyFileName
       + "SE")) {
        SIE_FileName = RePaths.Units.RePaths.GetBokslutImportPath(true
        ) + IncomingBKS_FileName_OnlyFileName + "SE";
        LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{1CCBC303-74B9-4616-B728-300EC6557323}"
        , LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "6 File name result, SIE_FileName: "
         + SIE_FileName + " - TTransferAnnualAccount GetAccImportFile");
      } if (System.String.IsNullOrEmpty(SIE_FileName) && Borland.Vcl.Units.SysUtils.FileExists(RePaths
      .Units.RePaths.GetBokslutImportPath(true) + IncomingBKS_FileName_OnlyFileName
       + "BKS")) {
        SIE_FileName = RePaths.Units.RePaths.GetBokslutImportPath(true
        ) + IncomingBKS_FileName_OnlyFileName + "BKS";
        LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{5D8A8F2B-2493-46B1-9EB9-FC1FAC40BCB1}"
        , LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "7 File name result, SIE_FileName: "
         + SIE_FileName + " - TTransferAnnualAccount GetAccImportFile");
      } LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{2E880B59-3054-4340-A3FE-C646ABC9BC41}",
      LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "END of looking for a file to use - TTransferAnnualAccount GetAccImportFile"
      );
    } // GetAccImportFile
  }
}
