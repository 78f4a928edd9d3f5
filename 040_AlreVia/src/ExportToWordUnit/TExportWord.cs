/*
 * Exports a rendered report to Word. Execute either hands the container to an
 * application-registered special export hook or sends all pages through a temporary RTF file that
 * is then opened in Word. Before the RTF route runs, the registry is probed for the installed Word
 * version and for a virtualised install, and a TMEPMessages error is shown when Word is missing,
 * too old or cannot be contacted. Opening the RTF goes through an IOfficeExport service resolved
 * from TDelphiUnity when one is registered and not set to the old path; otherwise it uses Word COM
 * automation. The two hook delegates are static, so every instance shares them, and access to them
 * is guarded by a type-level monitor.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Classes;
using Borland.Delphi.Sets;
using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Vcl.Units;

using AlreVia;
using ReportGeneratorExportUnit;
using ReportTypesUnit;
using ExportAsRtfUnit;
using ExportToExcelUnit;
using CYVEVIAMessagesUnit;
using CyveviaSystemUtils;
using ReportGeneratorStrings.Units;
using ScreenCursorStackUnit;
using DelphiUnityUnit;

using Word = Microsoft.Office.Interop.Word;

namespace ExportToWordUnit
{
    [TUnitName("ExportToWordUnit")]
    public partial class TExportWord: TExportMethod
    {
        /// <summary>
        /// Set through set_OnAppHasSpecialExport or the OnAppHasSpecialExport event; being static,
        /// one value serves all instances.
        /// </summary>
        internal static TAppHasSpecialExport FOnAppHasSpecialExport;
        /// <summary>
        /// Invoked by DoOnAppSpecialWordExport with the report container.
        /// </summary>
        internal static TAppSpecialWordExport FOnAppSpecialWordExport;

        /// <summary>
        /// Registers the exporter under the identifier returned by Id(), which is "WORD".
        /// </summary>
        public TExportWord()
        : base(Id())
        {

        }

        public override object GetAsObject()
        {
            return this;
        }

        public override void Execute([In] IRendableReportContainer ReportContainer, [In]object Options)
        {
            // A job is started and ended here only when no export is already running, so a call
            // nested inside an outer job reuses that job instead of opening a second one.
            bool StartedJob = !FExporting;
            if (StartedJob)
            {
                StartExportJob(Options);
            }
            // The class-level check picks the route, and the RTF route runs only when it returns
            // false.
            if (((gk)Borland.Delphi.TObjectHelper.ClassType(this)).DoOnAppHasSpecialExport(ReportContainer))
            {
                DoOnAppSpecialWordExport(ReportContainer);
            }
            else
            {
                SendAllPagesToWord(ReportContainer);
            }
            if (StartedJob)
            {
                EndExportJob();
            }
        }

        public override TExportType GetExportType()
        {
            return TExportType.etExportDataStructure;
        }

        /// <summary>
        /// No options panel is offered, and GetOptions returns null to match.
        /// </summary>
        public override bool HasOptionsPanel()
        {
            return false;
        }

        public override object GetOptions()
        {
            return null;
        }

        /// <summary>
        /// MethodImplOptions.Synchronized on a static method locks on the type object. The getters
        /// and the explicit lock in the setters therefore share one monitor, and because Monitor is
        /// reentrant the setter's inner lock does not block itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static TAppHasSpecialExport get_OnAppHasSpecialExport()
        {
            return FOnAppHasSpecialExport;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static void set_OnAppHasSpecialExport(TAppHasSpecialExport Value)
        {
            lock (typeof(TExportWord))
            {
                FOnAppHasSpecialExport = Value;
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public static TAppSpecialWordExport get_OnAppSpecialWordExport()
        {
            return FOnAppSpecialWordExport;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static void set_OnAppSpecialWordExport(TAppSpecialWordExport Value)
        {
            lock (typeof(TExportWord))
            {
                FOnAppSpecialWordExport = Value;
            }
        }

        
        /// <summary>
        /// Adding a handler replaces the stored delegate instead of combining with it, so only the
        /// most recently added handler is kept. Remove does nothing and leaves the field set.
        /// </summary>
        [Browsable(false)]
        public static event TAppHasSpecialExport OnAppHasSpecialExport
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnAppHasSpecialExport(value);
            }
            remove
            {
            }
        }

        /// <summary>
        /// Same single-handler behaviour as OnAppHasSpecialExport: add overwrites the field and
        /// remove is empty.
        /// </summary>
        [Browsable(false)]
        public static event TAppSpecialWordExport OnAppSpecialWordExport
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnAppSpecialWordExport(value);
            }
            remove
            {
            }
        }

        public override string get_Caption()
        {
            return Strings.GetString("ReportGeneratorStrings:ExportWord_Caption");
        }

        public override string get_GroupCaption()
        {
            return Strings.GetString("ReportGeneratorStrings:ExportGroupCation_WordProcessor");
        }
        
        public new static string Id()
        {
            return "WORD";
        }

        /// <summary>
        /// Checks that there is something to export and a usable Word, writes every page to a
        /// temporary RTF file and opens it in Word. Example: a first report with three pages on a
        /// machine reporting wv97OrLater passes both checks and goes straight to the RTF export.
        /// </summary>
        public static void SendAllPagesToWord([In] IRendableReportContainer ReportContainer)
        {
            TCyveviaReport Report = FindFirstCyveviaReport(ReportContainer);
            // The null-conditional makes a missing report fall through to the else branch, because
            // null > 0 is false.
            if (Report?.PageColl.Count > 0)
            {
                var WordVersion = GetWordVersion();
                // The virtual-install path is taken only when the registry does not report Word 97
                // or later. In that case the not-installed and old-version errors are skipped, and
                // a successful contact is enough to continue.
                if (WordVersion != TWordVersion.wv97OrLater && IsVirtualWordInstalled())
                {
                    if (!CanContactWord())
                    {
                        TMEPMessages.ErrMsg(TErrMsgKind.About, 1306, Strings.GetString("ReportGeneratorStrings:ExportCyveviaReport_CannotContactVirtualWord_ErrMsg"), "", "");
                        return;
                    }
                }
                else
                {
                    // wv97OrLater has no case, so a current install falls through to the RTF
                    // export.
                    switch (WordVersion)
                    {
                    case TWordVersion.wvNone:
                        TMEPMessages.ErrMsg(TErrMsgKind.About, 1104, Strings.GetString("ReportGeneratorStrings:ExportCyveviaReport_WordIsNotInstalled_ErrMsg"), "", "");
                        return;

                        case TWordVersion.wv95OrOlder:
                        TMEPMessages.ErrMsg(TErrMsgKind.About, 1103, Strings.GetString("ReportGeneratorStrings:ExportCyveviaReport_WordVersion_ErrMsg"), "", "");
                        return;

                    }
                }

                // The finally block removes the temporary file whether writing or opening
                // succeeded or threw.
                var FileName = TFileUtils.GetTempFileName(true, "");
                try
                {
                    TExportRtf.SendAllPagesToRtfFile(ReportContainer, FileName);
                    ExportRtfToWord(FileName);
                }
                finally
                {
                    // The existence check lets cleanup run even when no file was written.
                    if (SysUtils.FileExists(FileName))
                    {
                        SysUtils.DeleteFile(FileName);
                    }
                }
            }
            else if(Report?.DontWarnEmptyExport != true)
            {
                // Reached when there is no report or it has no pages. A null report still warns,
                // because null != true; only a report with DontWarnEmptyExport set to true
                // suppresses the message.
                TMEPMessages.ErrMsg(TErrMsgKind.Warning, 5000, Strings.GetString("ReportGeneratorStrings:ExportCyveviaReport_NoDataToExport_ErrMsg"), "", "");
            }
        }

        /// <summary>
        /// Does nothing when no handler has been set.
        /// </summary>
        internal static void DoOnAppSpecialWordExport(IRendableReportContainer ReportContainer)
        {
            if (FOnAppSpecialWordExport != null)
            {
                FOnAppSpecialWordExport(ReportContainer);
            }
        }

        /// <summary>
        /// Opens the file through OpenRtfFile_NET without the install checks that ExportRtfToWord
        /// performs.
        /// </summary>
        public static void OpenRtfFile(string AFileName)
        {
            OpenRtfFile_NET(AFileName);
        }

        /// <summary>
        /// Reads the executable path registered under the class ID's LocalServer32 key and returns
        /// true only if that file exists. A missing key or any registry error yields false.
        /// </summary>
        public static bool IsWordInstalled()
        {
            bool RESULT = false;
            TRegistry Reg = new TRegistry();
            try
            {
                try
                {
                    string WordPath;
                    Reg.RootKey = THandleHelper.op_Implicit(2147483648u);
                    if (Reg.KeyExists("CLSID\\{000209FF-0000-0000-C000-000000000046}\\LocalServer32"))
                    {
                        if (Reg.OpenKeyReadOnly("CLSID\\{000209FF-0000-0000-C000-000000000046}\\LocalServer32"))
                        {
                            WordPath = Reg.ReadString("");
                            // The stored value can carry command-line switches, so everything from
                            // the first '/' is cut off. Example: 'X:\app.exe /switch' becomes
                            // 'X:\app.exe ', and Trim removes the trailing space before the
                            // existence check.
                            if (Borland.Delphi.Units.System.Pos("/", WordPath) > 0)
                            {
                                WordPath = Borland.Delphi.Units.System.Copy(WordPath, 1, Borland.Delphi.Units.System.Pos("/", WordPath) - 1);
                            }
                            WordPath = SysUtils.Trim(WordPath);
                            RESULT = SysUtils.FileExists(WordPath);
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
            finally
            {
                Reg.Free();
            }
            return RESULT;
        }

        /// <summary>
        /// Returns true when the .doc key carries a value named SoftGridSource, which this code
        /// treats as a virtualised install. Any failure counts as false.
        /// </summary>
        public static bool IsVirtualWordInstalled()
        {
            bool result = false;
            TRegistry Reg = new TRegistry();
            try
            {
                try
                {
                    Reg.RootKey = THandleHelper.op_Implicit(2147483648u);
                    if (Reg.OpenKeyReadOnly(".doc"))
                    {
                        if (Reg.ValueExists("SoftGridSource"))
                        {
                            result = true;
                        }
                    }
                    Reg.CloseKey();
                }
                catch (Exception)
                {
                }
            }
            finally
            {
                Reg.Free();
            }
            return result;
        }

        
        /// <summary>
        /// Uses the resolved IOfficeExport service unless it is missing or asks for the old
        /// function version. In that case a new Word instance is started through COM automation,
        /// the file is passed as the template argument of Documents.Add, and the window is made
        /// visible.
        /// </summary>
        internal static void OpenRtfFile_NET(string AFileName)
        {
            var Office = (IOfficeExport)TDelphiUnity.GetInstance().Resolve(typeof(IOfficeExport));
            if (Office != null && !Office.UseOldFunctionVersion())
            {
                Office.OpenRtfFile(AFileName);
            }
            else
            {
                object FileName = AFileName;
                object Missing = Type.Missing;
                var WordApp = new Word.Application();
                WordApp.Documents.Add(ref FileName, ref Missing, ref Missing, ref Missing);
                WordApp.Visible = true;
            }
        }

        public static bool CanContactWord()
        {
            // The hourglass is popped in finally, so the cursor stack stays balanced even if
            // contacting Word throws.
            ScreenCursorStackUnit.TScreenCursorStack.PushScreenCursor(TCursor.crHourGlass);
            try
            {
                return CanContactWord_NET();
            }
            finally
            {
                ScreenCursorStackUnit.TScreenCursorStack.PopScreenCursor();
            }
        }

        /// <summary>
        /// Success means a Word Application COM object could be created. Any exception during
        /// creation gives false.
        /// </summary>
        internal static bool CanContactWord_NET()
        {
            var CanContact = false;
            try
            {
                object Missing = Type.Missing;
                var WordApp = new Word.Application();
                CanContact = true;
            }
            catch (Exception)
            {

            }
            return CanContact;
        }

        /// <summary>
        /// With the service available, the install checks are skipped. On the old path the file
        /// opens only if Word is installed or, since &amp;&amp; binds tighter than ||, a virtual
        /// install exists and can be contacted. Otherwise the call returns without opening anything
        /// or reporting an error.
        /// </summary>
        public static void ExportRtfToWord([In] string AFileName)
        {
            var Office = (IOfficeExport)TDelphiUnity.GetInstance().Resolve(typeof(IOfficeExport));
            if (Office != null && !Office.UseOldFunctionVersion())
            {
                OpenRtfFile(AFileName);
            }
            else
            {
                if (IsWordInstalled() || IsVirtualWordInstalled() && CanContactWord())
                {
                    OpenRtfFile(AFileName);
                }
            }
        }

        /// <summary>
        /// Reads the default value of Word.Application\CurVer. Example: 'Word.Application.8'
        /// contains the searched text, deleting the first 17 characters ('Word.Application.')
        /// leaves '8', and 8 &gt;= 8 gives wv97OrLater; '7' would give wv95OrOlder.
        /// </summary>
        public static TWordVersion GetWordVersion()
        {
            TWordVersion RESULT = TWordVersion.wvNone;
            TRegistry Reg = new TRegistry();
            try
            {
                try
                {
                    string ver;
                    Reg.Access = 0x20019;
                    Reg.RootKey = THandleHelper.op_Implicit(2147483648u);
                    if (Reg.OpenKey("Word.Application\\CurVer", false))
                    {
                        ver = Reg.ReadString("");
                        if (Borland.Delphi.Units.System.Pos("Word.Application", ver) > 0)
                        {
                            Borland.Delphi.Units.System.Delete(ref ver, 1, 17);
                            // A suffix that is not a number makes StrToInt throw, and the catch
                            // turns that into wvNone. A missing key also leaves the initial
                            // wvNone.
                            if (SysUtils.StrToInt(ver) >= 8)
                            {
                                RESULT = TWordVersion.wv97OrLater;
                            }
                            else
                            {
                                RESULT = TWordVersion.wv95OrOlder;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    RESULT = TWordVersion.wvNone;
                }
            }
            finally
            {
                Reg.Free();
            }
            return RESULT;
        }
    }
}
