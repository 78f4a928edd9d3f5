/*
 * Gathers answers about the current year's audit report from the active storage's model tree. It
 * then either opens the built-in dialog or passes those answers as quoted command-line switches to
 * an external helper program. LaunchDialog drives the flow: EstablishBasicMd first makes sure the
 * qualified-opininion submodel exists, UseNewDialog picks the path, and on the helper path
 * Paramstring calls the switch builders in a fixed order. When the helper leaves an XML file, the
 * .rtf it wrote to the temp folder is found by the cqFileMaskName marker, renamed and attached to
 * a navigation item, and the marked temp files are then deleted. The static Qu methods return the
 * same model values unwrapped, and the static Meta methods read and write the submodel's created
 * date and checkbox.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Text;
using Borland.Delphi;
using System.Reflection;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;


namespace QualifiedOpininionHandlerUnit {
[TUnitName("QualifiedOpininionHandlerUnit")]
public partial class TQualifiedOpininionHandler {
  /// <summary>
  /// Full path of the renamed .rtf that FindDocFile returns. It is set only in InsertDocToTree and
  /// read in LaunchDialog's finally block, so it holds no name there until InsertDocToTree has run
  /// on this instance.
  /// </summary>
  internal string FDocFileName;
  /// <summary>
  /// Sub-folder of the executable's directory that holds ExecFile. LaunchDialog uses it both for
  /// the program path and as the helper's working directory.
  /// </summary>
  internal const string ProgLibrary = "QualifiedOpinion\\";
  internal const string ExecFile = "AvvikRB.exe";
  /// <summary>
  /// Joins the switches in GetParamstring. A plain space is enough because each switch value sits
  /// between double quotes, so spaces inside a value stay within one argument.
  /// </summary>
  internal const char Separator = ' ';
  internal const string cTrue = "true";
  internal const string cFalse = "false";
  /// <summary>
  /// Each cq switch prefix ends in an opening double quote. Its getter appends the value and a
  /// closing quote, giving for instance /STOPDT"&lt;date&gt;".
  /// </summary>
  internal const string cqSTARTDT = "/STARTDT\"";
  internal const string cqSTOPDT = "/STOPDT\"";
  internal const string ccCompanySSN = "/SSN\"";
  internal const string cqCompanyName = "/CONAME\"";
  internal const string cqPath = "/DPATH\"";
  internal const string cqMULTIPLEAUDITORS = "/MULTIPLEAUDITORS\"";
  internal const string cqPROFIT = "/PROFIT\"";
  internal const string cqMULTIPLEBOARDMEMBERS = "/MULTIPLEBOARDMEMBERS\"";
  internal const string cqGROUP = "/GROUP\"";
  internal const string cqVD = "/VD\"";
  internal const string cqCASHFLOW = "/CASHFLOW\"";
  internal const string cqANOTHERACCOUNTANT = "/ANOTHERACCOUNTANT\"";
  internal const string cqDATEPREVIOUSAUDITREPORT = "/DATEPREVIOUSAUDITREPORT\"";
  internal const string cqNOAUDITLASTYEAR = "/NOAUDITLASTYEAR\"";
  internal const string cqDIVIDEND = "/DIVIDEND\"";
  internal const string cqUSERINPUT = "/USERINPUT\"";
  internal const string cqREGULATIONS = "/REGULATIONS\"";
  internal const char cqPostString = '\"';
  /// <summary>
  /// Every temp file this class searches for, renames or deletes must have this marker in its name.
  /// RinseFilename depends on its length of 38 characters.
  /// </summary>
  internal const string cqFileMaskName = "{27DAB73D-0CDA-4949-B8DB-7C0C4C822C99}";
  internal const string cqFileExt = ".rtf";
  internal const string cTagData = "data";
  internal const string cTagTxT = "mtxt";
  internal const string cTagTxTData = "mtxtdata";
  internal const string cTagTxTBool = "mtxtbool";
  /// <summary>
  /// Number of numbered pairs EstablishBasicMd creates, named m1 through m26.
  /// </summary>
  internal const byte NoTextBlocks = 26;
  internal const string cCreatedDate = "created-date";
  internal const string cUseQualifiedOpininionChkBox = "use-qualified-opininion-chkbox";
  /// <summary>
  /// Serves both as the name of the submodel and as the value HardCodedFormId returns, so
  /// ReportBaseAdressQu() + HardCodedFormId gives the submodel's full address.
  /// </summary>
  public const string cQualifiedOpininion = "qualified-opininion";
  public const string c_UseBlock = "-use-block";
  public const string c_TextBlock = "-textblock";
  public const string cUser_input_TextBlock = "user-input";

  /// <summary>
  /// Builds the /MULTIPLEAUDITORS switch from the report model's author-singular flag, giving
  /// "true" exactly when that flag is set. If no model exists at the base address, the switch keeps
  /// its default of "false". The model is looked up again on every call, so the value reflects the
  /// storage at that moment.
  /// </summary>
  internal string GetMultipleAuditors() {
    MvModelUnit.TMd LocModel;
    string Result = "/MULTIPLEAUDITORS\"false\"";
    LocModel = AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.ModelManager.GetModelWithAddress(ReportBaseAdress(ClassType() as Meta));
    if (LocModel != null) {
      if (((MvModelUnit.TBoolMd) LocModel.FindModel("author-singular", false)).Value) {
        Result = "/MULTIPLEAUDITORS\"true\"";
      }
      else {
        Result = "/MULTIPLEAUDITORS\"false\"";
      }
    }
    return Result;
  }

  /// <summary>
  /// Same pattern as GetMultipleAuditors, with the value taken from the one-member flag.
  /// </summary>
  internal string GetMultipleBorderMembers() {
    MvModelUnit.TMd LocModel;
    string Result = "/MULTIPLEBOARDMEMBERS\"false\"";
    LocModel = AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.ModelManager.GetModelWithAddress(ReportBaseAdress(ClassType() as Meta));
    if (LocModel != null) {
      if (((MvModelUnit.TBoolMd) LocModel.FindModel("one-member", false)).Value) {
        Result = "/MULTIPLEBOARDMEMBERS\"true\"";
      }
      else {
        Result = "/MULTIPLEBOARDMEMBERS\"false\"";
      }
    }
    return Result;
  }

  /// <summary>
  /// Same pattern, with the value taken from made-profit.
  /// </summary>
  internal string GetProfit() {
    MvModelUnit.TMd LocModel;
    string Result = "/PROFIT\"false\"";
    LocModel = AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.ModelManager.GetModelWithAddress(ReportBaseAdress(ClassType() as Meta));
    if (LocModel != null) {
      if (((MvModelUnit.TBoolMd) LocModel.FindModel("made-profit", false)).Value) {
        Result = "/PROFIT\"true\"";
      }
      else {
        Result = "/PROFIT\"false\"";
      }
    }
    return Result;
  }

  /// <summary>
  /// Same pattern, with the value taken from parent-company.
  /// </summary>
  internal string GetGroup() {
    MvModelUnit.TMd LocModel;
    string Result = "/GROUP\"false\"";
    LocModel = AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.ModelManager.GetModelWithAddress(ReportBaseAdress(ClassType() as Meta));
    if (LocModel != null) {
      if (((MvModelUnit.TBoolMd) LocModel.FindModel("parent-company", false)).Value) {
        Result = "/GROUP\"true\"";
      }
      else {
        Result = "/GROUP\"false\"";
      }
    }
    return Result;
  }

  /// <summary>
  /// Same pattern, with the value taken from the CEO flag.
  /// </summary>
  internal string GetVd() {
    MvModelUnit.TMd LocModel;
    string Result = "/VD\"false\"";
    LocModel = AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.ModelManager.GetModelWithAddress(ReportBaseAdress(ClassType() as Meta));
    if (LocModel != null) {
      if (((MvModelUnit.TBoolMd) LocModel.FindModel("CEO", false)).Value) {
        Result = "/VD\"true\"";
      }
      else {
        Result = "/VD\"false\"";
      }
    }
    return Result;
  }

  /// <summary>
  /// Same pattern, with the value taken from cash-flow-statement-in-annual-report.
  /// </summary>
  internal string GetCashflow() {
    MvModelUnit.TMd LocModel;
    string Result = "/CASHFLOW\"false\"";
    LocModel = AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.ModelManager.GetModelWithAddress(ReportBaseAdress(ClassType() as Meta));
    if (LocModel != null) {
      if (((MvModelUnit.TBoolMd) LocModel.FindModel("cash-flow-statement-in-annual-report", false)).Value) {
        Result = "/CASHFLOW\"true\"";
      }
      else {
        Result = "/CASHFLOW\"false\"";
      }
    }
    return Result;
  }

  /// <summary>
  /// Same pattern, with the value taken from checked-by-other-auditor-last-year.
  /// </summary>
  internal string GetAnotherAccountant() {
    MvModelUnit.TMd LocModel;
    string Result = "/ANOTHERACCOUNTANT\"false\"";
    LocModel = AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.ModelManager.GetModelWithAddress(ReportBaseAdress(ClassType() as Meta));
    if (LocModel != null) {
      if (((MvModelUnit.TBoolMd) LocModel.FindModel("checked-by-other-auditor-last-year", false)).Value) {
        Result = "/ANOTHERACCOUNTANT\"true\"";
      }
      else {
        Result = "/ANOTHERACCOUNTANT\"false\"";
      }
    }
    return Result;
  }

  /// <summary>
  /// Same pattern, with the value taken from annual-report-was-not-revised-last.
  /// </summary>
  internal string GetNoAuditLastYear() {
    MvModelUnit.TMd LocModel;
    string Result = "/NOAUDITLASTYEAR\"false\"";
    LocModel = AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.ModelManager.GetModelWithAddress(ReportBaseAdress(ClassType() as Meta));
    if (LocModel != null) {
      if (((MvModelUnit.TBoolMd) LocModel.FindModel("annual-report-was-not-revised-last", false)).Value) {
        Result = "/NOAUDITLASTYEAR\"true\"";
      }
      else {
        Result = "/NOAUDITLASTYEAR\"false\"";
      }
    }
    return Result;
  }


  /// <summary>
  /// Unlike the flag switches, this copies stored text. StripQuotes turns any double quote in the
  /// date text into an apostrophe so it cannot close the quoted value early. A missing model gives
  /// the empty value "".
  /// </summary>
  internal string GetDatePreviousAuditReport() {
    MvModelUnit.TMd LocModel;
    LocModel = AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.ModelManager.GetModelWithAddress(ReportBaseAdress(ClassType() as Meta));
    if (LocModel != null) {
      return cqDATEPREVIOUSAUDITREPORT 
        + StripQuotes(((MvModelUnit.TStrMd) LocModel.FindModel("date-of-auditors-report-last-year", false)).Value) 
        + "\"";
    }
    else {
      return "/DATEPREVIOUSAUDITREPORT\"\"";
    }
  }

  /// <summary>
  /// Same flag pattern, with the value taken from proposes-dividend.
  /// </summary>
  internal string GetDividend() {
    MvModelUnit.TMd LocModel;
    string Result = "/DIVIDEND\"false\"";
    LocModel = AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.ModelManager.GetModelWithAddress(ReportBaseAdress(ClassType() as Meta));
    if (LocModel != null) {
      if (((MvModelUnit.TBoolMd) LocModel.FindModel("proposes-dividend", false)).Value) {
        Result = "/DIVIDEND\"true\"";
      }
      else {
        Result = "/DIVIDEND\"false\"";
      }
    }
    return Result;
  }

  /// <summary>
  /// Looks one level deeper than the flag getters. It uses the base address plus
  /// "qualified-opininion", which is the submodel EstablishBasicMd creates, for example
  /// root/years[1]/&lt;group&gt;/&lt;form&gt;/qualified-opininion, and reads its user-input text
  /// from there.
  /// </summary>
  internal string GetUserInput() {
    MvModelUnit.TMd LocModel;
    LocModel = AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.ModelManager.GetModelWithAddress(
      ReportBaseAdress(ClassType() as Meta) + HardCodedFormId(Meta.Instance));
    if (LocModel != null) {
      return cqUSERINPUT 
        + StripQuotes(((MvModelUnit.TStrMd) LocModel.FindModel(cUser_input_TextBlock, false)).Value) 
        + "\"";
    }
    else {
      return "/USERINPUT\"\"";
    }
  }

  /// <summary>
  /// Same flag pattern, with the value taken from articles-of-association-contain-dividends.
  /// </summary>
  internal string GetRegulations() {
    MvModelUnit.TMd LocModel;
    string Result = "/REGULATIONS\"false\"";
    LocModel = AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.ModelManager.GetModelWithAddress(ReportBaseAdress(ClassType() as Meta));
    if (LocModel != null) {
      if (((MvModelUnit.TBoolMd) LocModel.FindModel("articles-of-association-contain-dividends", false)).Value) {
        Result = "/REGULATIONS\"true\"";
      }
      else {
        Result = "/REGULATIONS\"false\"";
      }
    }
    return Result;
  }

  /// <summary>
  /// Keeps free text inside its quoted switch. A null value becomes "", and a"b becomes a'b.
  /// </summary>
  private static string StripQuotes(string Value) {
    if (Value == null) return "";
    return Value.Replace("\"", "'");
  }

  internal string GetCompanyName() {
    // The company name is free text, so it goes through StripQuotes before being wrapped.
    return cqCompanyName + StripQuotes(CompDataUnit.TCompData.GetFirmName(ActiveStorage)) + "\"";
  }

  internal string GetCompanySSN() {
    // The identity number is appended as returned, without passing through StripQuotes.
    return ccCompanySSN + CompDataUnit.TCompData.GetCompanyIdNo(ActiveStorage) + "\"";
  }

  internal string GetDocumentPath() {
    // The temp path is appended without a closing quote. In GetParamstring this switch comes last.
    return cqPath + CyveviaSystemUtils.TFileUtils.GetTempPath();
  }

  /// <summary>
  /// Wraps the short-format end date of financial year 1 as /STOPDT"...".
  /// </summary>
  internal string GetFYEnd() {
    return cqSTOPDT 
      + CompDataUnit.TCompData.GetEndFinancialYearShortFormat(ActiveStorage, 1) 
      + "\"";
  }

  internal string GetFYStart() {
    return cqSTARTDT 
      + CompDataUnit.TCompData.GetStartFinancialYearShortFormat(ActiveStorage, 1) 
      + "\"";
  }

  /// <summary>
  /// Every instance getter resolves storage through this method, so each acts on whichever storage
  /// is active at the moment of the call.
  /// </summary>
  internal AuditStorageUnit.TAuditStorageUnit GetAuditStorageUnit() {
    return AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit;
  }

  /// <summary>
  /// Each property access below runs its getter, so building this string re-reads every model
  /// value. A result begins like /CONAME"X Y" /SSN"..." /STARTDT"..." and ends with /DPATH followed
  /// by the temp path.
  /// </summary>
  internal string GetParamstring() {
    return 
        CompanyName + Separator 
      + CompanySSN + Separator 
      + FYStart + Separator
      + FYEnd + Separator
      + MultipleAuditors + Separator
      + Profit + Separator
      + AnotherAccountant + Separator
      + NoAuditLastYear + Separator
      + Cashflow + Separator
      + MultipleBorderMembers + Separator
      + Regulations + Separator
      + UserInput + Separator
      + Dividend + Separator
      + DatePreviousAuditReport + Separator
      + Group + Separator
      + Vd + Separator
    + DocumentPath;
  }
  
  /// <summary>
  /// Attaches the helper's renamed .rtf to a fixed navigation item. Any attachment for the same
  /// financial year is removed first, so repeated runs replace the earlier document instead of
  /// adding another. The method does nothing when FindDocFile finds or renames no file.
  /// </summary>
  internal void InsertDocToTree() {
    int iendix;
    int iend;
    AttachedFileExtenderUnit.TAttachedFilesExtender afn;
    BaseAppStorageUnit.TBaseAppStorageUnit locActiveBaseStorageUnit;
    MvNavigationTreeUnit.TItemMd locRevisionsberattelseItemMd;
    string cntgFinancialYear;
    int i2;
    // FindDocFile renames the temp file as a side effect, so the name stored here is the new name.
    FDocFileName = FindDocFile();
    if (!string.IsNullOrEmpty(FDocFileName)) {
      locActiveBaseStorageUnit = AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit;
      // The target item is located by a fixed identifier in the active storage.
      locRevisionsberattelseItemMd 
        = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{2C32CEE0-C85F-4226-B32D-C7044021833E}", 
        locActiveBaseStorageUnit);
      afn = MvUtilsUnit.TMvUtil.GetOrCreateAttachedFilesExtender(locRevisionsberattelseItemMd);
      // The "/" characters are replaced with "-" because this text becomes part of the file name
      // that FindDocFile builds, and it is matched against stored paths below.
      cntgFinancialYear = CompDataUnit.TCompData.GetWholeFinancialYear(
        locActiveBaseStorageUnit, 
        1).Replace("/", "-");
      // Manual loop over the attachments. After a deletion, i2 stays put and the bound shrinks.
      // With three entries [match, other, match], iend becomes 3: deleting entry 0 gives iend 2,
      // "other" moves i2 to 1, and deleting the second match gives iend 1, which equals i2 and
      // ends the loop. When there are no entries, the loop is skipped.
      i2 = 0;
      iend = (afn.Count - 1);
      iendix = i2;
      if (iend >= iendix) {
        iend = (iend + 1);
        do {
          // FindDocFile names files <date>-<year>-<found name>, so an earlier attachment for this
          // year matches here when its found name began with the marker.
          if (Borland.Delphi.Units.System.Pos(cntgFinancialYear + "-" + cqFileMaskName, afn[i2].FilePath) > 0) {
            afn.Delete(i2);
            iend--;
          }
          else {
            i2++;
          }
        }
        while (!(i2 == iend));
      }
      // The new reference is added only after the old references for the year are gone.
      afn.AddFileReference(FDocFileName, 
        "Noteringar revisionsberättelse " 
        + CompDataUnit.TCompData.GetStandardDateName(), 
        0);
    }
  }

  /// <summary>
  /// Deletes FileName, if one is given, and then every file in the application temp path whose name
  /// contains the marker. If deleting FileName fails, error 3411 is shown and the folder scan is
  /// skipped. An empty FileName goes straight to the scan.
  /// </summary>
  internal void DeleteAllQualFilesInTemp(string FileName) {
    string Deletefilename;
    TSearchRec SearchRec = new TSearchRec();
    if (!string.IsNullOrEmpty(FileName) && false == SysUtils.DeleteFile(FileName)) {
      CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(
        CYVEVIAMessagesUnit.TErrMsgKind.msgErr, 
        3411, 
        "Ett fel uppstod vid försöket att ta bort filen: " 
          + FileName, 
        "", 
        "");
    }
    else {
      // The pattern *marker* covers the .rtf, the .xml and any other file the helper left with the
      // marker in its name.
      Deletefilename = AuditUtilsUnit.TAuditUtils.GetDirFile(AuditUtilsUnit.TAuditUtils.TDirFileKind.dfFiles, 
        (CyveviaSystemUtils.TFileUtils.GetTempPath() 
        + "*" 
        + cqFileMaskName 
        + "*"), 
        true, 
        ref SearchRec);
      // The loop ends when GetDirFile returns an empty name. It also ends on the first failed
      // deletion, which reports error 3412 and stops without trying the rest.
      while (!string.IsNullOrEmpty(Deletefilename)) {
        if (false == SysUtils.DeleteFile(CyveviaSystemUtils.TFileUtils.GetTempPath() + Deletefilename)) {
          CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(
            CYVEVIAMessagesUnit.TErrMsgKind.msgErr, 
            3412, 
            "Ett fel uppstod vid försöket att ta bort filen: " 
              + Deletefilename, 
            "", 
            "");
          break;
        }
        else {
          Deletefilename = AuditUtilsUnit.TAuditUtils.GetDirFile(
            AuditUtilsUnit.TAuditUtils.TDirFileKind.dfFiles, 
            CyveviaSystemUtils.TFileUtils.GetTempPath(), 
            false, 
            ref SearchRec);
        }
      }
    }
  }

  /// <summary>
  /// Cuts the 38-character marker out of a name at the 1-based position Pos returns. For example,
  /// ab&lt;marker&gt;.rtf gives Pos 3, and deleting 38 characters from there leaves ab.rtf. Empty
  /// input is returned unchanged.
  /// </summary>
  internal string RinseFilename(string FileName) {
    int registerpoint;
    int idCount;
    string Result = "";
    string locFileName = FileName;
    if (!string.IsNullOrEmpty(locFileName)) {
      registerpoint = Borland.Delphi.Units.System.Pos(cqFileMaskName, locFileName);
      idCount = 38;
      Borland.Delphi.Units.System.Delete(ref locFileName, registerpoint, idCount);
      Result = locFileName;
    }
    else {
      Result = locFileName;
    }
    return Result;
  }

  /// <summary>
  /// Takes the first *marker*.rtf in the application temp path and renames it in place. It returns
  /// the new full path. It returns "" when no file is found, and also when the rename fails, in
  /// which case error 3409 is reported first.
  /// </summary>
  internal string FindDocFile() {
    BaseAppStorageUnit.TBaseAppStorageUnit locActiveBaseStorageUnit;
    string FindXFilename;
    string NoAuthFilename;
    string cntgFinancialYear;
    string Result = "";
    TSearchRec SearchRec = new TSearchRec();
    locActiveBaseStorageUnit = AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit;
    cntgFinancialYear = CompDataUnit.TCompData.GetWholeFinancialYear(locActiveBaseStorageUnit, 1).Replace("/", "-");
    //-- Figure out old filename
    FindXFilename = AuditUtilsUnit.TAuditUtils.GetDirFile(
      AuditUtilsUnit.TAuditUtils.TDirFileKind.dfFiles, 
      CyveviaSystemUtils.TFileUtils.GetTempPath() 
          + "*" 
          + cqFileMaskName 
          + "*" 
          + cqFileExt, 
      true, 
      ref SearchRec);
    //-- Construct new filename and rename old one
    if (!string.IsNullOrEmpty(FindXFilename)) {
      //-- Construct new filename for renamed file
      NoAuthFilename = GetDatePrefix()
                + "-" 
                + cntgFinancialYear 
                + "-" 
                + FindXFilename;
      //-- Rename file from old name to new
      if (SysUtils.RenameFile(
          CyveviaSystemUtils.TFileUtils.GetTempPath() + FindXFilename, 
          CyveviaSystemUtils.TFileUtils.GetTempPath() + NoAuthFilename) 
        && SysUtils.FileExists(CyveviaSystemUtils.TFileUtils.GetTempPath() + NoAuthFilename)) {
        Result = CyveviaSystemUtils.TFileUtils.GetTempPath() + NoAuthFilename;
      } 
      else {
        CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.msgErr, 
          3409, 
          "Ett fel uppstod i försöket att byta namnet på filen: " 
                    + CyveviaSystemUtils.TFileUtils.GetTempPath() 
                    + "*" 
                    + cqFileMaskName 
                    + "*" 
                    + cqFileExt, 
          "", 
          "");
      }
    }
    return Result;
  }

  /// <summary>
  /// Returns the full path of the first *marker*.xml in the application temp path, or "" when there
  /// is none. LaunchDialog treats a non-empty result as the sign that the helper produced output.
  /// </summary>
  internal string FindXMLFile() {
    string Result;
    TSearchRec SearchRec = new TSearchRec();
    Result = AuditUtilsUnit.TAuditUtils.GetDirFile(
      AuditUtilsUnit.TAuditUtils.TDirFileKind.dfFiles, 
      CyveviaSystemUtils.TFileUtils.GetTempPath() 
                + "*" 
                + cqFileMaskName 
                + "*" 
                + ".xml", 
      true, 
      ref SearchRec);
    if (!string.IsNullOrEmpty(Result)) {
      Result = CyveviaSystemUtils.TFileUtils.GetTempPath() + Result;
    }
    return Result;
  }

  /// <summary>
  /// Address of the audit report model for year 1, ending in "/" so a child name can be appended.
  /// Self is not used, so the result is the same as ReportBaseAdressQu.
  /// </summary>
  internal static string ReportBaseAdress(Meta Self) {
    return "root/years[1]/" + AuditReportSveDocumentUnit.TMvAuditReportSveModel.Meta.Instance.GroupString() 
                    + "/" 
                    + AuditReportSveDocumentUnit.TMvAuditReportSveModel.Meta.Instance.HardCodedFormId() 
                    + "/";
  }

  /// <summary>
  /// Every property in this block runs its getter on each read, and none of them caches a value.
  /// </summary>
  internal AuditStorageUnit.TAuditStorageUnit ActiveStorage {
    get {
      return GetAuditStorageUnit();
    }
  }

  internal string CompanySSN {
    get {
      return GetCompanySSN();
    }
  }
  
  internal string CompanyName {
    get {
      return GetCompanyName();
    }
  }

  internal string FYStart {
    get {
      return GetFYStart();
    }
  }

  internal string FYEnd {
    get {
      return GetFYEnd();
    }
  }

  internal string DocumentPath {
    get {
      return GetDocumentPath();
    }
  }

  /// <summary>
  /// Reading this property rebuilds the whole parameter string from the current model state.
  /// </summary>
  internal string Paramstring {
    get {
      return GetParamstring();
    }
  }

  internal string MultipleAuditors {
    get {
      return GetMultipleAuditors();
    }
  }

  internal string Profit {
    get {
      return GetProfit();
    }
  }

  internal string MultipleBorderMembers {
    get {
      return GetMultipleBorderMembers();
    }
  }
  
  internal string Group {
    get {
      return GetGroup();
    }
  }

  internal string Vd {
    get {
      return GetVd();
    }
  }

  internal string Cashflow {
    get {
      return GetCashflow();
    }
  }

  internal string AnotherAccountant {
    get {
      return GetAnotherAccountant();
    }
  }

  internal string NoAuditLastYear {
    get {
      return GetNoAuditLastYear();
    }
  }

  internal string DatePreviousAuditReport {
    get {
      return GetDatePreviousAuditReport();
    }
  }

  internal string Dividend {
    get {
      return GetDividend();
    }
  }

  internal string UserInput {
    get {
      return GetUserInput();
    }
  }

  internal string Regulations {
    get {
      return GetRegulations();
    }
  }

  /// <summary>
  /// Ensures the submodel exists, then takes one of two paths. On the new-dialog path, it runs the
  /// built-in dialog and stamps the created date. On the other path, it starts the external helper
  /// with Paramstring, waits for it, reads the XML the helper leaves, attaches the .rtf and cleans
  /// up the temp files.
  /// </summary>
  public bool LaunchDialog(MvModelUnit.TMd BaseMd) {
    bool Result = false;
    // Runs before either path, so that the created-date and user-input values read and written
    // later find their child models under BaseMd.
    EstablishBasicMd(ClassType() as Meta, BaseMd);
    _SHELLEXECUTEINFO Info = new _SHELLEXECUTEINFO();
    uint Success;
    string ToDo;
    if (UseNewDialog(ClassType() as Meta)) {
      AuditAppUnit.Units.AuditAppUnit.AuditApp.QualifiedOpininionDialog();
      // Stamping a non-empty created date is what makes ExistQualifiedOpinion report true
      // afterwards.
      SetCreatedDate(ClassType() as Meta, SysUtils.DateTimeToStr(SysUtils.Now()));
      AuditAppUnit.Units.AuditAppUnit.NewMainForm.AnalyticSendSingleEvent("QualifiedOpininion", "NewDialog", "", "");
    }
    else {
      // The helper's path is <exe folder>\QualifiedOpinion\AvvikRB.exe.
      ToDo = SysUtils.ExtractFilePath(Forms.Application.ExeName) 
                  + ProgLibrary 
                  + ExecFile;
      Info.cbSize = ((UInt32) Marshal.SizeOf(typeof(_SHELLEXECUTEINFO)));
      Info.fMask = 64;
      Info.Wnd = Forms.Application.Handle;  

      Info.lpFile = ToDo;
      // The switch values are read from the model at this moment, before the helper starts.
      Info.lpParameters = Paramstring;
      Info.lpDirectory 
              = SysUtils.ExtractFilePath(Forms.Application.ExeName) 
                 + ProgLibrary;
      Info.nShow = 1;
      // A kit.dat left over from an earlier run is removed before launch, so that it cannot end
      // the wait below before this run's helper has written its own.
      Windows.DeleteFile(SysUtils.IncludeTrailingBackslash(GetWindowsTempPath()) + "kit.dat");
      if (ShellAPI.ShellExecuteEx(ref Info)) 
      {
        // The loop pumps messages while polling the exit code; 259 is the value GetExitCodeProcess
        // reports while the process is still running. Once the helper has exited, or the
        // application is terminating, WaitForKitFile blocks until kit.dat appears or the helper
        // has ended without writing it.
        while (true) 
        {
          Forms.Application.ProcessMessages();
          Windows.GetExitCodeProcess(Info.hProcess, out Success);
          if (Success == 259 && !Forms.Application.Terminated) continue;
          // WaitForKitFile only ever returns true, so the loop leaves on its first call.
          if (WaitForKitFile(Info.hProcess)) break;
        }
        try 
        {
          // Without an XML file, nothing is stamped, read or attached, and only the cleanup runs.
          if (!string.IsNullOrEmpty(FindXMLFile())) 
          {
            // The created date is stamped before ReadXML, so it is set even if reading fails and
            // throws.
            SetCreatedDate(ClassType() as Meta, SysUtils.DateTimeToStr(SysUtils.Now()));
            ReadXML(BaseMd);
            InsertDocToTree();
            AuditAppUnit.Units.AuditAppUnit.NewMainForm.AnalyticSendSingleEvent("QualifiedOpininion", "OldDialog", "", "");
          }
        }
        finally {
          // Runs even if ReadXML or InsertDocToTree throws. When no document was attached,
          // FDocFileName is empty and only the marker scan runs.
          DeleteAllQualFilesInTemp(FDocFileName);
        }
      }
      else {
        // Reached when ShellExecuteEx fails, in which case no wait or cleanup takes place.
        CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.msgErr, 
          3413, 
          "Dialogen \"Oren revisionsberättelse\" kunde inte öppnas",
          "", 
          "");
      }
    }
    return Result;
  }

  /// <summary>
  /// The static Qu methods give the raw values behind the switches. They have no /KEY"..."
  /// wrapping, no quote stripping, and return booleans for the flags.
  /// </summary>
  public static string GetCompanySSNQu() {
    BaseAppStorageUnit.TBaseAppStorageUnit AuditStorage;
    string Result;
    AuditStorage = AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit;
    Result = CompDataUnit.TCompData.GetCompanyIdNo(AuditStorage);
    return Result;
  }

  public static string GetCompanyNameQu() {
    BaseAppStorageUnit.TBaseAppStorageUnit AuditStorage;
    string Result;
    AuditStorage = AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit;
    Result = CompDataUnit.TCompData.GetFirmName(AuditStorage);
    return Result;
  }

  public static string GetFYEndQu() {
    BaseAppStorageUnit.TBaseAppStorageUnit AuditStorage;
    string Result;
    AuditStorage = AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit;
    Result = CompDataUnit.TCompData.GetEndFinancialYearShortFormat(AuditStorage, 1);
    return Result;
  }

  public static string GetFYStartQu() {
    BaseAppStorageUnit.TBaseAppStorageUnit AuditStorage;
    string Result;
    AuditStorage = AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit;
    Result = CompDataUnit.TCompData.GetStartFinancialYearShortFormat(AuditStorage, 1);
    return Result;
  }

  /// <summary>
  /// Same address as ReportBaseAdress, but callable without a Meta argument.
  /// </summary>
  public static string ReportBaseAdressQu() {
    return "root/years[1]/" + AuditReportSveDocumentUnit.TMvAuditReportSveModel.Meta.Instance.GroupString() 
                  + "/" 
                  + AuditReportSveDocumentUnit.TMvAuditReportSveModel.Meta.Instance.HardCodedFormId() 
                  + "/";
  }

  /// <summary>
  /// Returns the author-singular flag of the report model. It returns false when the model is
  /// missing.
  /// </summary>
  public static bool GetMultipleAuditorsQu() {
    MvModelUnit.TMd LocModel;
    AuditStorageUnit.TAuditStorageUnit locBase;
    bool Result = false;
    //-- Get basemodel
    locBase = AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit;
    LocModel = locBase.ModelManager.GetModelWithAddress(ReportBaseAdressQu());
    if (LocModel != null) {
      if (((MvModelUnit.TBoolMd) LocModel.FindModel("author-singular", false)).Value) {
        Result = true;
      } 
      else {
        Result = false;
      }
    }

    return Result;
  }

  /// <summary>
  /// Same as GetMultipleAuditorsQu, with the value taken from one-member.
  /// </summary>
  public static bool GetMultipleBorderMembersQu() {
    MvModelUnit.TMd LocModel;
    AuditStorageUnit.TAuditStorageUnit locBase;
    bool Result;
    //-- Get basemodel
    locBase = AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit;
    Result = false;
    LocModel = AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.ModelManager.GetModelWithAddress(ReportBaseAdressQu());
    if (LocModel != null) {
      if (((MvModelUnit.TBoolMd) LocModel.FindModel("one-member", false)).Value) {
        Result = true;
      } 
      else {
        Result = false;
      }
    }

    return Result;
  }

  /// <summary>
  /// Same pattern, with the value taken from made-profit.
  /// </summary>
  public static bool GetProfitQu() {
    MvModelUnit.TMd LocModel;
    AuditStorageUnit.TAuditStorageUnit locBase;
    bool Result;
    //-- Get basemodel
    locBase = AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit;
    Result = false;
    LocModel = AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.ModelManager.GetModelWithAddress(ReportBaseAdressQu());
    if (LocModel != null) {
      if (((MvModelUnit.TBoolMd) LocModel.FindModel("made-profit", false)).Value) {
        Result = true;
      } 
      else {
        Result = false;
      }
    }

    return Result;
  }

  /// <summary>
  /// Same pattern, with the value taken from parent-company.
  /// </summary>
  public static bool GetGroupQu() {
    MvModelUnit.TMd LocModel;
    AuditStorageUnit.TAuditStorageUnit locBase;
    bool Result = false;
    //-- Get basemodel
    locBase = AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit;
    LocModel = locBase.ModelManager.GetModelWithAddress(ReportBaseAdressQu());
    if (LocModel != null) {
      if (((MvModelUnit.TBoolMd) LocModel.FindModel("parent-company", false)).Value) {
        Result = true;
      } 
      else {
        Result = false;
      }
    }

    return Result;
  }

  /// <summary>
  /// Same pattern, with the value taken from the CEO flag.
  /// </summary>
  public static bool GetVdQu() {
    MvModelUnit.TMd LocModel;
    AuditStorageUnit.TAuditStorageUnit locBase;
    bool Result;
    //-- Get basemodel
    locBase = AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit;
    Result = false;
    LocModel = AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.ModelManager.GetModelWithAddress(ReportBaseAdressQu());
    if (LocModel != null) {
      if (((MvModelUnit.TBoolMd) LocModel.FindModel("CEO", false)).Value) {
        Result = true;
      } 
      else {
        Result = false;
      }
    }

    return Result;
  }

  /// <summary>
  /// Same pattern, with the value taken from cash-flow-statement-in-annual-report.
  /// </summary>
  public static bool GetCashflowQu() {
    MvModelUnit.TMd LocModel;
    AuditStorageUnit.TAuditStorageUnit locBase;
    bool Result = false;
    //-- Get basemodel
    locBase = AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit;
    LocModel = locBase.ModelManager.GetModelWithAddress(ReportBaseAdressQu());
    if (LocModel != null) {
      if (((MvModelUnit.TBoolMd) LocModel.FindModel("cash-flow-statement-in-annual-report", false)).Value) {
        Result = true;
      } 
      else {
        Result = false;
      }
    }

    return Result;
  }

  /// <summary>
  /// Same pattern, with the value taken from checked-by-other-auditor-last-year.
  /// </summary>
  public static bool GetAnotherAccountantQu() {
    MvModelUnit.TMd LocModel;
    AuditStorageUnit.TAuditStorageUnit locBase;
    bool Result = false;
    //-- Get basemodel
    locBase = AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit;
    LocModel = locBase.ModelManager.GetModelWithAddress(ReportBaseAdressQu());
    if (LocModel != null) {
      if (((MvModelUnit.TBoolMd) LocModel.FindModel("checked-by-other-auditor-last-year", false)).Value) {
        Result = true;
      } 
      else {
        Result = false;
      }
    }

    return Result;
  }

  /// <summary>
  /// Same pattern, with the value taken from annual-report-was-not-revised-last.
  /// </summary>
  public static bool GetNoAuditLastYearQu() {
    MvModelUnit.TMd LocModel;
    AuditStorageUnit.TAuditStorageUnit locBase;
    bool Result = false;
    //-- Get basemodel
    locBase = AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit;
    LocModel = locBase.ModelManager.GetModelWithAddress(ReportBaseAdressQu());
    if (LocModel != null) {
      if (((MvModelUnit.TBoolMd) LocModel.FindModel("annual-report-was-not-revised-last", false)).Value) {
        Result = true;
      } 
      else {
        Result = false;
      }
    }

    return Result;
  }

  /// <summary>
  /// Returns the stored date text as it is, double quotes included. It returns "" when the report
  /// model is missing.
  /// </summary>
  public static string GetDatePreviousAuditReportQu() {
    MvModelUnit.TMd LocModel;
    AuditStorageUnit.TAuditStorageUnit locBase;
    string Result;
    //-- Get basemodel
    locBase = AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit;
    LocModel = locBase.ModelManager.GetModelWithAddress(ReportBaseAdressQu());
    if (LocModel != null) {
      Result = ((MvModelUnit.TStrMd) LocModel.FindModel("date-of-auditors-report-last-year", false)).Value;
    } 
    else {
      Result = "";
    }
    return Result;
  }

  /// <summary>
  /// Same flag pattern, with the value taken from proposes-dividend.
  /// </summary>
  public static bool GetDividendQu() {
    MvModelUnit.TMd LocModel;
    AuditStorageUnit.TAuditStorageUnit locBase;
    bool Result;
    //-- Get basemodel
    locBase = AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit;
    Result = false;
    LocModel = AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.ModelManager.GetModelWithAddress(ReportBaseAdressQu());
    if (LocModel != null) {
      if (((MvModelUnit.TBoolMd) LocModel.FindModel("proposes-dividend", false)).Value) {
        Result = true;
      } 
      else {
        Result = false;
      }
    }

    return Result;
  }

  /// <summary>
  /// Reads user-input from the submodel address, one level below the report model, just as
  /// GetUserInput does. It returns "" when that submodel is missing.
  /// </summary>
  public static string GetUserInputQu() {
    MvModelUnit.TMd LocModel;
    AuditStorageUnit.TAuditStorageUnit locBase;
    string Result;
    //-- Get basemodel
    locBase = AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit;
    LocModel = locBase.ModelManager.GetModelWithAddress(
      ReportBaseAdressQu() + HardCodedFormId(Meta.Instance));
    if (LocModel != null) 
    {
      Result = ((MvModelUnit.TStrMd) LocModel.FindModel(cUser_input_TextBlock, false)).Value;
    } 
    else {
      Result = "";
    }
    return Result;
  }

  public static bool GetRegulationsQu() {
    MvModelUnit.TMd LocModel;
    AuditStorageUnit.TAuditStorageUnit locBase;
    bool Result = false;
    //-- Get basemodel
    locBase = AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit;
    LocModel = locBase.ModelManager.GetModelWithAddress(ReportBaseAdressQu());
    if (LocModel != null) {
      if (((MvModelUnit.TBoolMd) LocModel.FindModel("articles-of-association-contain-dividends", false)).Value) {
        Result = true;
      } 
      else {
        Result = false;
      }
    }

    return Result;
  }

  /// <summary>
  /// Includes the /DPATH prefix, matching GetDocumentPath.
  /// </summary>
  public static string GetDocumentPathQu() {
    return cqPath + CyveviaSystemUtils.TFileUtils.GetTempPath();
  }

  public static AuditStorageUnit.TAuditStorageUnit GetAuditStorageUnitQu() {
    return AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit;
  }

  /// <summary>
  /// Returns true for every call.
  /// </summary>
  public static bool Enable(Meta Self) {
    return true;
  }

  /// <summary>
  /// Creates the submodel once. Its children are the checkbox, the created date,
  /// m1-use-block/m1-textblock through m26-use-block/m26-textblock, and user-input. If a submodel
  /// with that name already exists, nothing is added, including any missing children.
  /// </summary>
  public static void EstablishBasicMd(Meta Self, MvModelUnit.TMd BaseMd) {
    int I;
    MvModelUnit.TMd Md;
    Md = BaseMd.FindModel(cQualifiedOpininion, false);
    if (null == Md) 
    {
      // The children below are added to the model returned by AddModel, so they sit under
      // qualified-opininion and not under BaseMd.
      Md = BaseMd.AddModel(new MvModelUnit.TMd(cQualifiedOpininion), true);
      Md.AddModel(new MvModelUnit.TBoolMd(cUseQualifiedOpininionChkBox, false, true), true);
      Md.AddModel(new MvModelUnit.TStrMd(cCreatedDate, ""), true);
      // For I = 1 the loop adds "m1-use-block" and "m1-textblock", and the last pass adds
      // "m26-use-block" and "m26-textblock".
      for (I = 1; I <= (NoTextBlocks); I++) 
      {
        Md.AddModel(new MvModelUnit.TBoolMd("m" + SysUtils.IntToStr(I) 
          + c_UseBlock, false, true), 
          true);
        Md.AddModel(new MvModelUnit.TStrMd("m" + SysUtils.IntToStr(I) 
          + c_TextBlock, ""), 
          true);
      }
      Md.AddModel(new MvModelUnit.TStrMd(cUser_input_TextBlock, ""), true);
    }
  }

  public static string HardCodedFormId(Meta Self) {
    return cQualifiedOpininion;
  }

  /// <summary>
  /// Returns true only when the submodel exists, its created date is non-empty and the checkbox is
  /// set. If any of these fails, it returns false.
  /// </summary>
  public static bool UseQualifiedOpinion(Meta Self) {
    MvModelUnit.TMd LocModel;
    string LocPath;
    bool Result;
    LocPath = ReportBaseAdressQu() + HardCodedFormId(Meta.Instance);
    Result = false;
    LocModel = AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.ModelManager.GetModelWithAddress(LocPath);
    if (LocModel != null) {
      if (!string.IsNullOrEmpty(GetCreatedDate(Self))
            && (GetQualifiedOpininionChkBox(Self))) {
        Result = true;
      } 
      else {
        Result = false;
      }
    }
    return Result;
  }

  /// <summary>
  /// A non-empty created date marks an opinion as made. SetCreatedDate writes that date after
  /// either dialog path in LaunchDialog.
  /// </summary>
  public static bool ExistQualifiedOpinion(Meta Self) {
    MvModelUnit.TMd LocModel;
    string LocPath;
    bool Result;
    LocPath = ReportBaseAdressQu() + HardCodedFormId(Meta.Instance);
    LocModel = AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.ModelManager.GetModelWithAddress(LocPath);
    Result = false;
    if (LocModel != null) Result = !string.IsNullOrEmpty(GetCreatedDate(Self));
    return Result;
  }

  /// <summary>
  /// Returns "" when the submodel is missing, otherwise the stored created-date text.
  /// </summary>
  public static string GetCreatedDate(Meta Self) {
    MvModelUnit.TMd LocModel;
    string LocPath;
    string Result;
    LocPath = ReportBaseAdressQu() + HardCodedFormId(Meta.Instance);
    LocModel = AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.ModelManager.GetModelWithAddress(LocPath);
    Result = "";
    if (LocModel != null) Result = ((MvModelUnit.TStrMd) LocModel.FindModel(cCreatedDate, false)).Value;
    return Result;
  }

  /// <summary>
  /// Does nothing when the submodel is missing, so EstablishBasicMd must have created it first for
  /// the write to take effect.
  /// </summary>
  public static void SetCreatedDate(Meta Self, [In] string Value) {
    MvModelUnit.TMd LocModel;
    string LocPath;
    LocPath = ReportBaseAdressQu() + HardCodedFormId(Meta.Instance);
    LocModel = AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.ModelManager.GetModelWithAddress(LocPath);
    if (LocModel != null) ((MvModelUnit.TStrMd) LocModel.FindModel(cCreatedDate, false)).Value = Value;
  }

  /// <summary>
  /// Returns false when the submodel is missing.
  /// </summary>
  public static bool GetQualifiedOpininionChkBox(Meta Self) {
    MvModelUnit.TMd LocModel;
    string LocPath;
    bool Result;
    LocPath = ReportBaseAdressQu() + HardCodedFormId(Meta.Instance);
    Result = false;
    LocModel = AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.ModelManager.GetModelWithAddress(LocPath);
    if (LocModel != null) Result = ((MvModelUnit.TBoolMd) LocModel.FindModel(cUseQualifiedOpininionChkBox, false)).Value;
    return Result;
  }

  /// <summary>
  /// As with SetCreatedDate, the write is silently skipped when the submodel is missing.
  /// </summary>
  public static void SetQualifiedOpininionChkBox(Meta Self, [In]bool Value) {
    MvModelUnit.TMd LocModel;
    string LocPath;
    LocPath = ReportBaseAdressQu() + HardCodedFormId(Meta.Instance);
    LocModel = AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.ModelManager.GetModelWithAddress(LocPath);
    if (LocModel != null) ((MvModelUnit.TBoolMd) LocModel.FindModel(cUseQualifiedOpininionChkBox, false)).Value 
      = Value;
  }

  /// <summary>
  /// Chooses the built-in dialog when the report model's financial-year flag in the call is false.
  /// A missing report model gives false, which makes LaunchDialog fall back to the external helper.
  /// </summary>
  public static bool UseNewDialog(Meta Self) {
    AuditReportSveDocumentUnit.TMvAuditReportSveModel LocModel;
    bool Result = false;
    LocModel = AuditReportSveDocumentUnit.TMvAuditReportSveModel.GetAuditReportModel(
      AuditReportSveDocumentUnit.TMvAuditReportSveModel.Meta.Instance, 
      GetAuditStorageUnitQu(), 
      CompDataUnit.TCompData.MakeYearsStr(1), 
      AuditReportSveDocumentUnit.TMvAuditReportSveModel.Meta.Instance.HardCodedFormId());
    if (LocModel != null) Result = !((MvModelUnit.TBoolMd) LocModel.FindModel("financial-year-end-before_2016_12_31", false)).Value;
    return Result;
  }

  /// <summary>
  /// These members forward to TObjectHelper and give the class Delphi object-style members. The
  /// instance getters above use ClassType() from this group.
  /// </summary>
  public void Free() {
    TObjectHelper.Free(this);
  }

  [return: TAliasType(typeof(TClass))]
  public TClass ClassType() {
    return TObjectHelper.ClassType(this);
  }

  public static string ClassName(Meta Self) {
    return TObjectHelper.ClassName(Self);
  }

  public static bool ClassNameIs(Meta Self, [In] string Name) {
    return TObjectHelper.ClassNameIs(Self, Name);
  }

  [return: TAliasType(typeof(TClass))]
  public static TClass ClassParent(Meta Self) {
    return TObjectHelper.ClassParent(Self);
  }

  public static Type ClassInfo(Meta Self) {
    return TObjectHelper.ClassInfo(Self);
  }

  public static bool InheritsFrom(Meta Self, TClass AClass) {
    return TObjectHelper.InheritsFrom(Self, AClass);
  }

  public static MemberInfo MethodAddress(Meta Self, [In] string AName) {
    return TObjectHelper.MethodAddress(Self, AName);
  }

  public static string MethodName(Meta Self, MemberInfo ACode) {
    return TObjectHelper.MethodName(Self, ACode);
  }

  public object FieldAddress([In] string AName) {
    return TObjectHelper.FieldAddress(this, AName);
  }

  public void Dispatch(ref object Message) {
    TObjectHelper.Dispatch(this, ref Message);
  }

  public TQualifiedOpininionHandler() {
  }

  /// <summary>
  /// Today's date in the local short format, with "/" replaced by "-" so that it can start a file
  /// name.
  /// </summary>
  private static string GetDatePrefix() {
    return SysUtils.DateToStr(SysUtils.Now()).Replace("/", "-");
  }

  /// <summary>
  /// The Windows temp folder, where kit.dat is looked for. The .rtf and .xml files are instead
  /// looked for in the folder that the application's own temp-path helper returns. The buffer
  /// capacity and the size passed to GetTempPath are the same, 260.
  /// </summary>
  private static string GetWindowsTempPath() {
    StringBuilder locExewinPath;
    locExewinPath = new StringBuilder(260);
    Windows.GetTempPath(260, locExewinPath);
    return locExewinPath.ToString();
  }

  /// <summary>
  /// Polls once a second with no message pumping, so the UI is frozen until kit.dat exists or the
  /// helper (hProcess) has ended without writing it. The marker file is deleted afterwards so that
  /// the next launch starts clean.
  /// </summary>
  private static bool WaitForKitFile(IntPtr hProcess) {
    bool FileReady;
    bool Ended;
    FileReady = false;
    while (FileReady == false) {
      // The helper's end (0 is WAIT_OBJECT_0) is read before the file: it writes kit.dat before it
      // ends, so one that has ended without it never will.
      Ended = Windows.WaitForSingleObject(hProcess, 0) == 0;
      // The file is checked even on the pass where the helper has ended, so a kit.dat written just
      // before exit is still seen.
      FileReady = SysUtils.FileExists(SysUtils.IncludeTrailingBackslash(GetWindowsTempPath()) + "kit.dat");
      if (Ended) break;
      Windows.Sleep(1000);
    }
    Windows.DeleteFile(SysUtils.IncludeTrailingBackslash(GetWindowsTempPath()) + "kit.dat");
    return true;
  }
}
}
