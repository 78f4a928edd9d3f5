/*
 * Supplies Swedish country-specific answers to base application hooks, plus some helpers: a
 * fiscal-year record, an exception type, a tooltip window class, a date parser for model-view
 * controls, and a report singleton. TSveAppUtils overrides base methods to give status-line text,
 * a warning about other programs in the install folder, update settings, file-name formats and
 * conversion defaults. TReReport is reached through GetInstance, which creates one shared instance
 * on first call. RegisterExportFilters sets the RTF and Word exporters' static hooks to this
 * class's callbacks and then registers six export methods with the report generator manager, so a
 * word-processor report is exported from its compiled RTF file.
 */
using Borland.Delphi;
using Borland.Vcl.Units;

namespace TransferToKlientDataModuleUnit {
    [TUnitName("TransferToKlientDataModuleUnit")]
    public partial class TFiscalYearInfo {
        /// <summary>
        /// StartDate and EndDate are stored exactly as passed, with no check that the start comes
        /// before the end.
        /// </summary>
        public TDateTime StartDate;
        public TDateTime EndDate;
        /// <summary>
        /// The constructor sets ToCreate to false, so callers must set it to true themselves to
        /// mark the year for creation.
        /// </summary>
        public bool ToCreate;

        public TFiscalYearInfo(TDateTime StartDate, TDateTime EndDate) {
            this.StartDate = StartDate;
            this.EndDate = EndDate;
            ToCreate = false;
        }
    }


    [TUnitName("TransferToKlientDataModuleUnit")]
    public partial class EBaseInfoException : System.Exception {
        /// <summary>
        /// The three constructors only pass their arguments on to System.Exception, so this type
        /// adds nothing beyond its own type for catch blocks to match.
        /// </summary>
        public EBaseInfoException() { }
        public EBaseInfoException(string message) : base(message) { }
        public EBaseInfoException(string message, System.Exception innerException) : base(message, innerException) { }
    }
}

namespace CountryAppSpecificSveUnit {
    [TUnitName("CountryAppSpecificSveUnit")]
    public partial class TSveAppUtils : CountryAppSpecificBaseUnit.TBaseCountryAppUtils {
        /// <summary>
        /// The result starts as the local-file text, and that text is also kept when the server
        /// state matches none of the three cases in the switch.
        /// </summary>
        public override string GetStatusLineFileConnectionText(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit) {
            string Result = "Lokal fil";
            // A C# cast leaves null as null but throws if the object is some other storage type,
            // so the else branch runs only when AppStorageUnit is null.
            AuditStorageUnit.TAuditStorageUnit FileAppStorageUnit = (AuditStorageUnit.TAuditStorageUnit)AppStorageUnit;
            if (FileAppStorageUnit != null) {
                if (FileAppStorageUnit.IsBureauFile)
                    Result = "Sparad i Byrå";
                else
                    Result = "Lokal fil";
            } else {
                // With no storage unit, a bureau connection wins over the server state; only when
                // it is absent does the switch pick empty, network or local text.
                if (tiTigerConnectionUnit.Units.tiTigerConnectionUnit.IsBureauConnected())
                    Result = "Byrå ansluten";
                else
                    switch (tiTigerConnectionUnit.Units.tiTigerConnectionUnit.Tiger.ServerState) {
                        case tiTigerConnectionUnit.TServerState.ssNone:
                            Result = "";
                            break;
                        case tiTigerConnectionUnit.TServerState.ssNetwork:
                            Result = "Nätverk";
                            break;
                        case tiTigerConnectionUnit.TServerState.ssStandalone:
                            Result = "Lokalt";
                            break;
                    }
            }
            return Result;
        }

        /// <summary>
        /// Looks for other programs' executables in the program folder and sets sCheck to the first
        /// one found, in the order of the checks.
        /// </summary>
        public override void ValidateApplicationDirectory() {
            string sCheck = SysUtils.EmptyStr;
            if (SysUtils.FileExists(CyveviaSystemTypes.TMEPGlobal.GetInstance().ProgramPath + "Anlr.exe"))
                sCheck = "Anläggningsregister";
            else if (SysUtils.FileExists(CyveviaSystemTypes.TMEPGlobal.GetInstance().ProgramPath + "Bokslut.exe"))
                sCheck = "Bokslut";
            else if (SysUtils.FileExists(CyveviaSystemTypes.TMEPGlobal.GetInstance().ProgramPath + "Dokument.exe"))
                sCheck = "Dokument";
            else if (SysUtils.FileExists(CyveviaSystemTypes.TMEPGlobal.GetInstance().ProgramPath + "Koncern.exe"))
                sCheck = "Koncern";
            else if (SysUtils.FileExists(CyveviaSystemTypes.TMEPGlobal.GetInstance().ProgramPath + "Skatt" + SysUtils.IntToStr(DateUtils.YearOf(SysUtils.Date()) - 1).Substring(2, 2) + ".exe") ||
                     SysUtils.FileExists(CyveviaSystemTypes.TMEPGlobal.GetInstance().ProgramPath + "Skatt" + SysUtils.IntToStr(DateUtils.YearOf(SysUtils.Date())).Substring(2, 2) + ".exe") ||
                     SysUtils.FileExists(CyveviaSystemTypes.TMEPGlobal.GetInstance().ProgramPath + "Skatt" + SysUtils.IntToStr(DateUtils.YearOf(SysUtils.Date()) + 1).Substring(2, 2) + ".exe"))
                sCheck = "Skatt";
            else if (SysUtils.FileExists(CyveviaSystemTypes.TMEPGlobal.GetInstance().ProgramPath + "Transaktionsanalys.exe"))
                sCheck = "Transaktionsanalys";

            // An empty sCheck means no other program was found and nothing is shown.
            if (System.String.CompareOrdinal(sCheck, SysUtils.EmptyStr) != 0) {
                CYVEVIAMessagesUnit.TErrMsgKind MsgKind = CYVEVIAMessagesUnit.TErrMsgKind.emkPromptUser;
                int MsgId = 3400;
                string aMsg = "Obs! Programmet fungerar troligen inte.\r\n\r\nMappen med Revision, \"%s\", innehåller även programmet %s. Det är mycket stor risk att Revision inte kommer att fungera korrekt eftersom flera olika program av misstag installerats i samma mapp. Vi rekommenderar därför starkt att du avslutar programmet och installerar om det i en egen mapp.";
                object[] aArgs = new object[2];
                // The first %s of the message gets the program folder without its trailing
                // delimiter, and the second gets the name of the program found.
                aArgs[0] = SysUtils.ExcludeTrailingPathDelimiter(CyveviaSystemTypes.TMEPGlobal.GetInstance().ProgramPath);
                aArgs[1] = sCheck;
                CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(MsgKind, MsgId, SysUtils.Format(aMsg, aArgs));
            }
        }

        public override string AuditTemplateExt() => "rem";

        public override string AuditTemplate_ListTopFile() => "Klientmall 2012.1.rem";

        public override string UpdateHost() => "programleverans.vendor.example";

        public override string UpdateHostPath() => "/Update/Revision/";

        public override string UpdateAppId() => "Revision";

        /// <summary>
        /// Adds nothing to the base version; it only calls base.
        /// </summary>
        public override string UpdateXmlIndex() => base.UpdateXmlIndex();

        public override bool UseInstanceCheck() => true;

        public override string RunMultipleInstancesMsg() => "Du startar nu Revision, men programmet\r\nkörs redan. Vill du återgå till det tidigare startade\r\nprogrammet?\r\n\r\nOm du svarar \"Nej\" kommer du att köra flera\r\nRevisionsprogram samtidigt.";

        /// <summary>
        /// Result is never created with new but has all six fields assigned before it is returned,
        /// which C# accepts only because it is a value type. The percentages are given as strings.
        /// </summary>
        public override CountryAppSpecificBaseUnit.TKeyOnPlanDefault KeyOnPlanDefaultValues() {
            CountryAppSpecificBaseUnit.TKeyOnPlanDefault Result;
            Result.Percent1 = "5";
            Result.Percent2 = "2";
            Result.Percent3 = "2";
            Result.Percent4 = "2";
            Result.Percent5 = "4";
            Result.PercentWO = "85";
            return Result;
        }

        public override FileNameComposerUnit.TFileNameFormat DefaultFileNameComposer() => FileNameComposerUnit.TFileNameFormat.fnfCustNo_Name_FinancialYear;

        /// <summary>
        /// Five formats are allowed, and they include the default from DefaultFileNameComposer.
        /// </summary>
        public override FileNameComposerUnit.TFileNameFormats UsedFileNameComposers() => FileNameComposerUnit.TFileNameFormats.fnfCustNo_FinancialYear | FileNameComposerUnit.TFileNameFormats.fnfName_FinancialYear | FileNameComposerUnit.TFileNameFormats.fnfSSN_FinancialYear | FileNameComposerUnit.TFileNameFormats.fnfCustNo_Name_FinancialYear | FileNameComposerUnit.TFileNameFormats.fnfSSN_Name_FinancialYear;

        public override OptionsUnit.TConvTypes ConversionIDs() =>
            OptionsUnit.TConvTypes.ctEmptSign |
            OptionsUnit.TConvTypes.ctEmptAccRef |
            OptionsUnit.TConvTypes.ctEmptCheckL |
            OptionsUnit.TConvTypes.ctEmptPL5 |
            OptionsUnit.TConvTypes.ctEmptIRisc |
            OptionsUnit.TConvTypes.ctRinseExtDoc |
            OptionsUnit.TConvTypes.ctRinseLYExtDoc;

        /// <summary>
        /// Gives the default for each conversion type, including five types that ConversionIDs does
        /// not list. Only ctEmptSign, ctEmptAccRef and ctCreatePDF default to true.
        /// </summary>
        public override bool ConversionIDRegistryDefaultV(OptionsUnit.TConvType ConvType) {
            switch (ConvType) {
                case OptionsUnit.TConvType.ctEmptSign:
                    return true;
                case OptionsUnit.TConvType.ctEmptAccRef:
                    return true;
                case OptionsUnit.TConvType.ctEmptCheckL:
                    return false;
                case OptionsUnit.TConvType.ctUpdCheckL:
                    return false;
                case OptionsUnit.TConvType.ctUpdAudStep:
                    return false;
                case OptionsUnit.TConvType.ctUpdTempl:
                    return false;
                case OptionsUnit.TConvType.ctEmptPL5:
                    return false;
                case OptionsUnit.TConvType.ctEmptIRisc:
                    return false;
                case OptionsUnit.TConvType.ctRinseExtDoc:
                    return false;
                case OptionsUnit.TConvType.ctCreatePDF:
                    return true;
                case OptionsUnit.TConvType.ctLockFile:
                    return false;
                case OptionsUnit.TConvType.ctRinseLYExtDoc:
                    return false;
                default:
                    // Any other value throws, and its ordinal goes into the message as a signed
                    // byte.
                    throw new System.Exception("Internal error: ConversionIDRegistryDefaultV called with unknown parameter " + SysUtils.IntToStr((sbyte)ConvType));
            }
        }
    }
}

namespace AuditAppUnit {
    internal partial class TAuditToolTipWindow : Borland.Vcl.THintWindow {
        public TAuditToolTipWindow(System.ComponentModel.Component AOwner) : base(AOwner) {
        }

        /// <summary>
        /// The base parameters are built first, so this override only changes the window class
        /// style they already hold.
        /// </summary>
        protected internal override void CreateParams(ref Borland.Vcl.TCreateParams Params) {
            base.CreateParams(ref Params);
            ref Borland.Vcl.TWndClassInfo WindowClass = ref Params.WindowClass;
            // The mask is all ones except bit 0x00020000, so it clears that one bit and keeps
            // every other style bit.
            WindowClass.style = WindowClass.style & 4294836223u;
        }
    }

    internal partial class TReDateFormatHandler : MvModelViewControlsUnit.IDateFormatHandler {
        /// <summary>
        /// Returns 0 for a string that parses but is not a valid date, and for any negative date
        /// value. A string the date rules cannot parse raises an exception instead.
        /// </summary>
        public TDateTime GetDate(string DateString) {
            TDateTime Result = (TDateTime)0;
            CYVEVIADateUnit.TCyveviaDate TheDate = new CYVEVIADateUnit.TCyveviaDate();
            try {
                if (CYVEVIADateUnit.TDateRules.GetInstance().GetDate(TheDate, DateString)) {
                    if (TheDate.IsValidDate())
                        Result = TheDate.DelphiDateFactor;
                    if (Result < (TDateTime)0)
                        Result = (TDateTime)0;
                } else
                    throw new System.Exception("Not a correct date");
            } finally {
                // The TCyveviaDate is freed whether parsing succeeds or throws.
                TheDate.Free();
            }
            return Result;
        }
    }
}

namespace ReReportUnit {
    [TUnitName("ReReportUnit")]
    public partial class TReReport : System.IDisposable {
        /// <summary>
        /// Holds the single shared instance that GetInstance creates and hands out.
        /// </summary>
        internal static ReReportUnit.TReReport FReport;
        internal PrintoutGeneratorUnit.TPrintoutGenerator FPrintoutGenerator;
        internal PreviewGeneratorUnit.TPreviewGenerator FPreviewGenerator;
        internal PdfGeneratorUnit.TPdfGenerator FPdfGenerator;
        internal ReportPreviewPanelUnit.TPreviewInfo FPreviewInfo;
        internal PrinterSettingsUnit.TPrinterSettings FPrinterSettings;
        protected internal bool Disposed_ = false;

        /// <summary>
        /// The static hooks are set before the exporters are registered, so they are in place when
        /// the manager first uses them. RTF hooks are replaced with =, but Word hooks are added
        /// with +=, so they join any handlers already there.
        /// </summary>
        internal void RegisterExportFilters() {
            ExportAsRtfUnit.TExportRtf aRtfExport = new ExportAsRtfUnit.TExportRtf();
            ExportAsRtfUnit.TExportRtf.OnAppHasSpecialExport = Callback_AppHasSpecialExport;
            ExportAsRtfUnit.TExportRtf.OnAppSpecialRtfExport = Callback_AppSpecialRtfExport;
            ExportToWordUnit.TExportWord aWordExport = new ExportToWordUnit.TExportWord();
            ExportToWordUnit.TExportWord.OnAppHasSpecialExport += Callback_AppHasSpecialExport;
            ExportToWordUnit.TExportWord.OnAppSpecialWordExport += Callback_AppSpecialWordExport;
            ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().RegisterExportMethod(aRtfExport);
            ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().RegisterExportMethod(aWordExport);
            ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().RegisterExportMethod(new ExportToExcelUnit.TExportExcel());
            ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().RegisterExportMethod(new ExportToFile_TabSeparated_Unit.TExportTabSeparatedFile());
            ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().RegisterExportMethod(new ExportToClipboard_TabSeparated_Unit.TExportTabSeparatedInClipboard());
            ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().RegisterExportMethod(new PdfGeneratorUnit.TPdfGenerator());
        }

        /// <summary>
        /// True only for a non-null container whose object is a word-processor report. The two
        /// export callbacks act only on that case.
        /// </summary>
        internal bool Callback_AppHasSpecialExport(ReportTypesUnit.IRendableReportContainer ReportContainer)
            => ReportContainer != null && ReportContainer.GetAsObject() is WpReportUnit.TWpReport;

        /// <summary>
        /// CompileDoc runs before the copy so that RTFFileName holds the current content. The false
        /// argument lets CopyFile overwrite an existing target, and a failed copy raises an
        /// exception.
        /// </summary>
        internal void Callback_AppSpecialRtfExport(ReportTypesUnit.IRendableReportContainer ReportContainer, string FileName) {
            if (ReportContainer.GetAsObject() is WpReportUnit.TWpReport) {
                WordProcessorModelUnit.TWordProcessorModel WordDocModel = ((WpReportUnit.TWpReport)ReportContainer.GetAsObject()).WordProcessorModel;
                WordDocModel.CompileDoc();
                if (!Borland.Vcl.Units.Windows.CopyFile(WordDocModel.RTFFileName, FileName, false))
                    throw new System.Exception("Could not copy RTF file to " + FileName);
            }
        }

        /// <summary>
        /// Copies the compiled RTF to a temporary file and sends that copy to Word. The finally
        /// block deletes the temporary file even if the export throws. The result of the copy is
        /// not checked.
        /// </summary>
        internal void Callback_AppSpecialWordExport(ReportTypesUnit.IRendableReportContainer ReportContainer) {
            if (ReportContainer.GetAsObject() is WpReportUnit.TWpReport) {
                string TempFileName = CyveviaSystemUtils.TFileUtils.GetTempFileName(true);
                WordProcessorModelUnit.TWordProcessorModel WordDocModel = ((WpReportUnit.TWpReport)ReportContainer.GetAsObject()).WordProcessorModel;
                WordDocModel.CompileDoc();
                Borland.Vcl.Units.Windows.CopyFile(WordDocModel.RTFFileName, TempFileName, false);
                try {
                    ExportToWordUnit.TExportWord.ExportRtfToWord(TempFileName);
                } finally {
                    if (Borland.Vcl.Units.SysUtils.FileExists(TempFileName))
                        Borland.Vcl.Units.SysUtils.DeleteFile(TempFileName);
                }
            }
        }

        [System.ComponentModel.Browsable(false)]
        public PrinterSettingsUnit.TPrinterSettings PrinterSettings => FPrinterSettings;

        /// <summary>
        /// Creates the instance on the first call and returns the same one after that. The BEGIN
        /// and END log lines share one identifier so they can be matched.
        /// </summary>
        public static ReReportUnit.TReReport GetInstance() {
            LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{87057620-3F2C-4C7D-A016-8AB8A26F780B}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "TReReport.GetInstance: BEGIN");
            if (FReport == null)
                FReport = new ReReportUnit.TReReport();
            ReReportUnit.TReReport Result = FReport;
            LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{87057620-3F2C-4C7D-A016-8AB8A26F780B}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "TReReport.GetInstance: END");
            return Result;
        }

        /// <summary>
        /// Only sets the Disposed_ flag; no field is released, and later calls do nothing.
        /// </summary>
        public virtual void Dispose() {
            if (!Disposed_)
                Disposed_ = true;
        }
    }
}
