/*
 * Writes a rendered report to a Rich Text Format file and offers this as the "RTF" export method,
 * with a save dialog to pick the target file. Execute asks for the path; SendAllPagesToRtfFile
 * then either hands the job to an application-supplied handler or runs the built-in writer. That
 * writer emits, in order, the font table, the colour table, paper and margin settings, the header
 * and footer groups and every page body, then closes the document group. Each page row becomes one
 * RTF paragraph whose items are placed with tab stops: text is escaped, page-number formats become
 * fields and pictures are embedded as hex-encoded JPEG. All generators are static and share only
 * the output stream and the report, which are carried in two small record structs.
 */
namespace ExportAsRtfUnit
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using AlreVia;
    using ReportCommonUnit;
    using ReportGeneratorExportUnit;
    using ReportGeneratorManagerUnit;
    using ReportTypesUnit;
    using Borland.Delphi;
    using Borland.Vcl;

    [TUnitName("ExportAsRtfUnit")]
    public partial class TExportRtf: ReportGeneratorExportUnit.TExportMethod
    {
        /// <summary>
        /// Carries the report being exported so that HexPict can read its DPI when it sizes
        /// embedded pictures.
        /// </summary>
        private struct TExportRec
        {
            public AlreVia.TCyveviaReport CyveviaReport;
        }

        /// <summary>
        /// Bundles the output stream with the report for the per-row generators, which take it by
        /// ref so they don't have to pass both values separately.
        /// </summary>
        private struct TPageRec
        {
            public Borland.Vcl.TStream Stream;
            public AlreVia.TCyveviaReport CyveviaReport;
        }

        /// <summary>
        /// Static, so one handler is shared by every instance and by the static
        /// SendAllPagesToRtfFile.
        /// </summary>
        internal static ReportGeneratorExportUnit.TAppHasSpecialExport FOnAppHasSpecialExport;
        /// <summary>
        /// Static handler that replaces the built-in writer when the application reports that it
        /// has its own RTF export.
        /// </summary>
        internal static TAppSpecialRtfExport FOnAppSpecialRtfExport;

        /// <summary>
        /// If no handler is assigned, nothing is written and no message is shown.
        /// </summary>
        internal static void DoOnAppSpecialRtfExport(ReportTypesUnit.IRendableReportContainer ReportContainer, string FileName)
        {
            if (FOnAppSpecialRtfExport != null)
            {
                FOnAppSpecialRtfExport(ReportContainer, FileName);
            }
        }

        /// <summary>
        /// Builds the whole RTF file for the first report found in the container. Pieces must be
        /// written in this order, because RTF expects the font and colour tables before the section
        /// settings, and those before the header, footer and body text.
        /// </summary>
        internal static void InternalSendAllPagesToRtfFile(ReportTypesUnit.IRendableReportContainer ReportContainer, [In] string FilePath)
        {
            TExportRec MainRec;
            MainRec.CyveviaReport = TExportMethod.FindFirstCyveviaReport(ReportContainer);
            if (MainRec.CyveviaReport != null)
            {
                // Switches the report to export rendering at 300 DPI and 100 scale before any
                // content is read, so positions and picture sizes come from that viewport.
                ReportTypesUnit.TViewportDpiAndScale Vp = MainRec.CyveviaReport.GetViewPortCurrentScale();
                Vp.ViewPortType = ReportTypesUnit.TViewPortType.vptExportRtf;
                Vp.DPI = 300;
                Vp.Scale = 100;
                MainRec.CyveviaReport.SetViewPortCurrentScale(Vp);
            };
            // Writing only starts when there is at least one page; otherwise the else branch
            // reports that there is no data.
            if (MainRec.CyveviaReport != null && MainRec.CyveviaReport.PageColl.Count > 0)
            {
                // Opens the target file; if this or any later write throws, the catch block
                // reports error 5001 with the file path.
                Borland.Vcl.TFileStream Stream = new Borland.Vcl.TFileStream(FilePath, 65535);
                try
                {
                    GenerateHeader(MainRec.CyveviaReport, Stream);
                    GeneratePageSetup(MainRec.CyveviaReport, Stream);
                    GeneratePortraitHeadersFooters(MainRec.CyveviaReport, Stream);
                    GeneratePageDimensions(MainRec.CyveviaReport, Stream);

                    // With several pages, \titlepg lets the first page carry its own header and
                    // footer. The default header and footer are taken from page index 1 and the
                    // first-page ones (\headerf, \footerf) from page 0. With one page, page 0's
                    // header and footer become the default for the document.
                    if (MainRec.CyveviaReport.PageColl.Count > 1)
                    {
                        PutString(Stream, "\\titlepg", false);
                        GenerateHeaderFooterStart(Stream, true);
                        GeneratePage(MainRec, MainRec.CyveviaReport, Stream, (MainRec.CyveviaReport.PageColl[1] as AlreVia.TPage).Header);
                        GenerateHeaderFooterStart(Stream, false);
                        GenerateFooterStart(Stream, true);
                        GeneratePage(MainRec, MainRec.CyveviaReport, Stream, (MainRec.CyveviaReport.PageColl[1] as AlreVia.TPage).Footer);
                        GenerateFooterStart(Stream, false);
                        GenerateFirstPageHeaderFooterStart(Stream, true);
                        GeneratePage(MainRec, MainRec.CyveviaReport, Stream, (MainRec.CyveviaReport.PageColl[0] as AlreVia.TPage).Header);
                        GenerateFirstPageHeaderFooterStart(Stream, false);
                        GenerateFirstPageFooterStart(Stream, true);
                        GeneratePage(MainRec, MainRec.CyveviaReport, Stream, (MainRec.CyveviaReport.PageColl[0] as AlreVia.TPage).Footer);
                        GenerateFirstPageFooterStart(Stream, false);
                    }
                    else
                    {
                        GenerateHeaderFooterStart(Stream, true);
                        GeneratePage(MainRec, MainRec.CyveviaReport, Stream, (MainRec.CyveviaReport.PageColl[0] as AlreVia.TPage).Header);
                        GenerateHeaderFooterStart(Stream, false);
                        GenerateFooterStart(Stream, true);
                        GeneratePage(MainRec, MainRec.CyveviaReport, Stream, (MainRec.CyveviaReport.PageColl[0] as AlreVia.TPage).Footer);
                        GenerateFooterStart(Stream, false);
                    };
                    // Bodies are appended page after page into one continuous flow; no explicit
                    // page break is written between them.
                    for (int i = 0, loopMax = MainRec.CyveviaReport.PageColl.Count - 1; i <= loopMax; i++)
                    {
                        GeneratePage(MainRec, MainRec.CyveviaReport, Stream, (MainRec.CyveviaReport.PageColl[i] as AlreVia.TPage).Body);
                    };

                    // Closes the outermost group that GenerateHeader opened with {\rtf1.
                    PutString(Stream, "}", false);
                    Stream.Free();
                }
                catch (System.Exception)
                {
                    CYVEVIAMessagesUnit.TErrMsgKind emsgType = CYVEVIAMessagesUnit.TErrMsgKind.emsgError;
                    int emsgID = 5001;
                    string emsgText = Borland.Vcl.Units.SysUtils.Format(ReportGeneratorStrings.Units.ReportGeneratorStrings.ExportCyveviaReport_ErrorOpenFile_ErrMsg, new object[] {FilePath});
                    CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(emsgType, emsgID, emsgText, "", "");
                };
            }
            else
            {
                // No warning is given when the report exists but has DontWarnEmptyExport set; a
                // missing report always gets error 5000.
                if (MainRec.CyveviaReport == null || !MainRec.CyveviaReport.DontWarnEmptyExport)
                {
                    CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.emsgError, Convert.ToInt32(5000), ReportGeneratorStrings.Units.ReportGeneratorStrings.ExportCyveviaReport_NoDataToExport_ErrMsg, "", "");
                }
            };
        }

        /// <summary>
        /// Registers under the id returned by Id(), which is "RTF".
        /// </summary>
        public TExportRtf()
            : base(TExportRtf.Id())
        {
            // Creating an instance clears the shared special-export handler, so a handler has to
            // be assigned after any instance is created.
            FOnAppSpecialRtfExport = null;
        }

        public override object GetAsObject()
        {
            return this;
        }

        /// <summary>
        /// Starts and ends an export job only when no job is already running, so a call nested in
        /// an outer job leaves that job's start and end to the outer caller.
        /// </summary>
        public override void Execute(ReportTypesUnit.IRendableReportContainer ReportContainer, object Options)
        {
            bool StartedJob = !FExporting;
            if (StartedJob)
            {
                StartExportJob(Options);
            };
            Borland.Vcl.TSaveDialog pst_SaveDialog = new Borland.Vcl.TSaveDialog(null);
            try
            {
                pst_SaveDialog.Title = this.get_Caption();
                pst_SaveDialog.DefaultExt = ".rtf";
                pst_SaveDialog.Filter = "RTF-files (*.rtf)|*.RTF";
                pst_SaveDialog.InitialDir = "";
                // Proposes the current document's file name with ".rtf" appended as the default.
                pst_SaveDialog.FileName = ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().GetDocumentFileName() + ".rtf";
                // If the user cancels the dialog, no file is written, but a job this call started
                // is still ended.
                if (pst_SaveDialog.Execute())
                {
                    TExportRtf.SendAllPagesToRtfFile(ReportContainer, pst_SaveDialog.FileName);
                };
            }
            finally
            {
                pst_SaveDialog.Free();
            };
            if (StartedJob)
            {
                EndExportJob();
            };
        }

        /// <summary>
        /// Reports this exporter as a data-structure export type.
        /// </summary>
        public override ReportTypesUnit.TExportType GetExportType()
        {
            return ReportTypesUnit.TExportType.etExportDataStructure;
        }

        /// <summary>
        /// There are no options, so there is no panel to show, and GetOptions returns null to
        /// match.
        /// </summary>
        public override bool HasOptionsPanel()
        {
            return false;
        }

        public override object GetOptions()
        {
            return null;
        }

        public override string get_Caption()
        {
        {
                return ReportGeneratorStrings.Units.ReportGeneratorStrings.ExportRtf_Caption;
            }
        }

        public override string get_GroupCaption()
        {
        {
                return ReportGeneratorStrings.Units.ReportGeneratorStrings.ExportGroupCation_WordProcessor;
            }
        }

        /// <summary>
        /// Synchronized static accessors lock on the type, so reads and writes from different
        /// threads are serialized.
        /// </summary>
        [Browsable(false)]
        public static ReportGeneratorExportUnit.TAppHasSpecialExport OnAppHasSpecialExport
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return FOnAppHasSpecialExport;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                FOnAppHasSpecialExport = value;
            }
        }

        [Browsable(false)]
        public static TAppSpecialRtfExport OnAppSpecialRtfExport
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return FOnAppSpecialRtfExport;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                FOnAppSpecialRtfExport = value;
            }
        }

        public static string Id()
        {
            return "RTF";
        }

        /// <summary>
        /// Public entry point used by Execute. The meta class decides whether the application
        /// supplies its own export; if it does, the special handler gets the container and path,
        /// and otherwise the built-in writer runs.
        /// </summary>
        public static void SendAllPagesToRtfFile(ReportTypesUnit.IRendableReportContainer ReportContainer, [In] string FilePath)
        {
            if (new MetaTExportRtf().DoOnAppHasSpecialExport(ReportContainer))
            {
                DoOnAppSpecialRtfExport(ReportContainer, FilePath);
            }
            else
            {
                InternalSendAllPagesToRtfFile(ReportContainer, FilePath);
            };
        }

        /// <summary>
        /// Maps the bitmap pixel format to a bit count string; formats other than 1, 4, 8 and 24
        /// bits give an empty string.
        /// </summary>
        private static string GetBPP(Borland.Vcl.TBitmap pict)
        {
            string Result = "";
            switch (pict.PixelFormat)
            {
                case Borland.Vcl.TPixelFormat.pf1bit:
                    Result = "1";
                    break;
                case Borland.Vcl.TPixelFormat.pf4bit:
                    Result = "4";
                    break;
                case Borland.Vcl.TPixelFormat.pf8bit:
                    Result = "8";
                    break;
                case Borland.Vcl.TPixelFormat.pf24bit:
                    Result = "24";
                    break;
            };
            return Result;
        }

        /// <summary>
        /// Rounds the pixel width up to whole 16-pixel units, e.g. width 33 gives Ceiling(2.06) =
        /// 3, returned as "3".
        /// </summary>
        private static string GetBMFWidth(Borland.Vcl.TBitmap pict)
        {
            return Borland.Vcl.Units.SysUtils.IntToStr(System.Convert.ToInt32(System.Math.Ceiling(pict.Width / 16.0)));
        }

        /// <summary>
        /// Serializes the bitmap to memory, reads the 16-bit value at byte offset 38 and divides it
        /// by 39.370079, rounding. For example, 11811 / 39.370079 is about 300. If two bytes cannot
        /// be read, the result stays 0.
        /// </summary>
        private static int GetPPI(Borland.Vcl.TBitmap Bitmap)
        {
            int Result = 0;
            Borland.Vcl.TMemoryStream stream = new Borland.Vcl.TMemoryStream();
            try
            {
                Bitmap.SaveToStream(stream);
                stream.Seek(38, Borland.Vcl.TSeekOrigin.soBeginning);
                ushort Value = 0;
                if (stream.Read(ref Value, 2) == 2)
                {
                    double metermm = Value;
                    Result = System.Convert.ToInt32(System.Math.Round(metermm / 39.370079));
                };
            }
            finally
            {
                stream.Free();
            };
            return Result;
        }

        /// <summary>
        /// Embeds a picture as an RTF \pict group. The bitmap is written to a uniquely named temp
        /// .bmp file, loaded with System.Drawing, re-encoded as JPEG in memory and turned into hex
        /// text. \picw and \pich give the source pixel size; \picwgoal and \pichgoal give the
        /// display size in twips, worked out from Width and Height.
        /// </summary>
        private static string HexPict(TExportRec MainRec, Borland.Vcl.TPicture Pict, int Width, int Height, [DefaultParameterValue(false)] [In] bool FreePict)
        {
            string Result;
            string dir =
                Borland.Vcl.Units.SysUtils.IncludeTrailingBackslash(CyveviaSystemUtils.TFileUtils.GetTempPath())
                + System.Guid.NewGuid().ToString("b") + ".bmp";
            // Size is captured before saving, because Pict may be freed at the end when FreePict
            // is true.
            var pictHeight = Pict.Height;
            var pictWidth = Pict.Width;
            Pict.Bitmap.SaveToFile(dir);
            string img;

            try
            {
                // The using block disposes the image before the finally deletes the file, since
                // Image.FromFile keeps the file open until the image is disposed.
                using (var image = System.Drawing.Image.FromFile(dir))
                {
                    var jpgStream = new System.IO.MemoryStream();

                    image.Save(jpgStream, System.Drawing.Imaging.ImageFormat.Jpeg);
                    jpgStream.Seek(0, System.IO.SeekOrigin.Begin);

                    var hex = new System.Text.StringBuilder();
                    int hexByte;

                    while ((hexByte = jpgStream.ReadByte()) != -1)
                    {
                        // Each byte becomes exactly two uppercase hex digits, e.g. 10 gives "A"
                        // padded to "0A".
                        hex.Append(hexByte.ToString("X").PadLeft(2, '0'));
                    }

                    img = hex.ToString();
                }
            }
            finally
            {
                // The temp file is removed even when loading or encoding throws.
                Borland.Vcl.Units.SysUtils.DeleteFile(dir);
            }

            // Twips are 1/1440 inch, so the goal size is pixels * 1440 / report DPI. For example,
            // a width of 600 at a report DPI of 300 gives 600 * 1440 / 300 = 2880.
            Result = "{\\pict\\jpegblip\\picw" + Borland.Vcl.Units.SysUtils.IntToStr(pictWidth) +
                     "\\pich"
                     + Borland.Vcl.Units.SysUtils.IntToStr(pictHeight) + "\\picwgoal"
                     + Borland.Vcl.Units.SysUtils.IntToStr(
                         System.Convert.ToInt32(
                             System.Math.Round((Width*1440)/(double)MainRec.CyveviaReport.GetReportDpi())))
                     + "\\pichgoal" + Borland.Vcl.Units.SysUtils.IntToStr(
                         System.Convert.ToInt32(
                             System.Math.Round((Height*1440)/(double)MainRec.CyveviaReport.GetReportDpi()))) + " "
                     + img + "}";

            // Callers pass true only for a picture created for this call (GraphObj.GetPicture) and
            // false for a picture owned by its object, which must not be freed here.
            if (FreePict)
            {
                Pict.Free();
            };

            return Result;
        }

        /// <summary>
        /// Writes the string's ANSI bytes to the stream, appending CRLF when NewLine is true; an
        /// empty string writes nothing.
        /// </summary>
        private static void PutString(Borland.Vcl.TStream Stream, Borland.Delphi.AnsiString S, [DefaultParameterValue(false)] [In] bool NewLine)
        {
            if (NewLine)
            {
                S = S + "\r\n";
            };
            if ((S != "") && (S != ""))
            {
                byte[] Bytes = Borland.Delphi.Units.System.BytesOf(S);
                Stream.WriteBuffer(Bytes, (S.Data == null) ? 0 : S.Data.Length);
            };
        }
        
        /// <summary>
        /// Opens the document group and writes the font table. Each font gets index i, its position
        /// in FontList, which is the same position GeneratePageContinue later finds and writes as
        /// \fN. Times New Roman is declared roman with pitch 2, Courier New modern with pitch 1,
        /// and any other font swiss with pitch 2 under its own name.
        /// </summary>
        private static void GenerateHeader(AlreVia.TCyveviaReport MR, Borland.Vcl.TStream Stream)
        {
            int i;
            ReportCommonUnit.TFontItem F;
            string t;
            string n;
            int s;
            // \deff0 makes the first listed font the default; the outer brace stays open until the
            // end of InternalSendAllPagesToRtfFile.
            PutString(Stream, "{\\rtf1\\ansi\\deff0{\\fonttbl", false);
            for (i = 0; i <= MR.FontList.Count - 1; i = i + 1)
            {
                F = MR.FontList[i];
                if (string.CompareOrdinal(F.Name, "Times New Roman") == 0)
                {
                    t = "froman";
                    s = 2;
                    n = "Times New Roman";
                }
                else
                {
                    if (string.CompareOrdinal(F.Name, "Courier New") == 0)
                    {
                        t = "fmodern";
                        s = 1;
                        n = "Courier New";
                    }
                    else
                    {
                        t = "fswiss";
                        n = F.Name;
                        s = 2;
                    };
                };
                PutString(Stream, "{\\f" + Borland.Vcl.Units.SysUtils.IntToStr(i) + "\\" + t + "\\fprq" + Borland.Vcl.Units.SysUtils.IntToStr(s) + " " + n + ";}", false);
            };
            PutString(Stream, "}", true);
        }

        /// <summary>
        /// Writes a fixed colour table of 27 entries; colour indexes in RTF refer to these by
        /// position, so reordering or inserting entries changes which colour each index selects.
        /// </summary>
        private static void GeneratePageSetup(AlreVia.TCyveviaReport MR, Borland.Vcl.TStream Stream)
        {
            PutString(Stream, "{\\colortbl", false);
            PutString(Stream, "\\red0\\green0\\blue0;", false);
            PutString(Stream, "\\red0\\green0\\blue255;", false);
            PutString(Stream, "\\red0\\green255\\blue255;", false);
            PutString(Stream, "\\red0\\green255\\blue0;", false);
            PutString(Stream, "\\red255\\green0\\blue255;", false);
            PutString(Stream, "\\red255\\green0\\blue0;", false);
            PutString(Stream, "\\red255\\green255\\blue0;", false);
            PutString(Stream, "\\red255\\green255\\blue255;", false);
            PutString(Stream, "\\red0\\green0\\blue127;", false);
            PutString(Stream, "\\red0\\green127\\blue127;", false);
            PutString(Stream, "\\red0\\green127\\blue0;", false);
            PutString(Stream, "\\red127\\green0\\blue127;", false);
            PutString(Stream, "\\red127\\green0\\blue0;", false);
            PutString(Stream, "\\red127\\green127\\blue0;", false);
            PutString(Stream, "\\red127\\green127\\blue127;", false);
            PutString(Stream, "\\red192\\green192\\blue192;", false);
            PutString(Stream, "\\red255\\green255\\blue255;", false);
            PutString(Stream, "\\red230\\green230\\blue230;", false);
            PutString(Stream, "\\red204\\green204\\blue204;", false);
            PutString(Stream, "\\red179\\green179\\blue179;", false);
            PutString(Stream, "\\red153\\green153\\blue153;", false);
            PutString(Stream, "\\red128\\green128\\blue128;", false);
            PutString(Stream, "\\red102\\green102\\blue102;", false);
            PutString(Stream, "\\red76\\green76\\blue76;", false);
            PutString(Stream, "\\red51\\green51\\blue51;", false);
            PutString(Stream, "\\red25\\green25\\blue25;", false);
            PutString(Stream, "\\red0\\green0\\blue0;", false);
            PutString(Stream, "}", true);
        }

        private static void GeneratePageDimensions(AlreVia.TCyveviaReport MR, Borland.Vcl.TStream Stream)
        {
        }

        /// <summary>
        /// Writes the paper size, the margins and the landscape flag for the report's current page.
        /// Paper width and height are looked up for the page's orientation, and all values are
        /// converted to twips by MetricsToTwips.
        /// </summary>
        private static void GeneratePortraitHeadersFooters(AlreVia.TCyveviaReport MR, Borland.Vcl.TStream Stream)
        {
            if (MR.GetPageOrientation("", MR.CurrentPage) == Borland.Vcl.TPrinterOrientation.poPortrait)
            {
                PutString(Stream, "\\paperw" + Borland.Vcl.Units.SysUtils.IntToStr(MR.MetricsToTwips(TCyveviaReport.GetPaperSize(MR.PaperSize, Borland.Vcl.TPrinterOrientation.poPortrait, TPageDim.pdWidth))), false);
                PutString(Stream, "\\paperh" + Borland.Vcl.Units.SysUtils.IntToStr(MR.MetricsToTwips(TCyveviaReport.GetPaperSize(MR.PaperSize, Borland.Vcl.TPrinterOrientation.poPortrait, TPageDim.pdHeight))), false);
            }
            else
            {
                PutString(Stream, "\\paperw" + Borland.Vcl.Units.SysUtils.IntToStr(MR.MetricsToTwips(TCyveviaReport.GetPaperSize(MR.PaperSize, Borland.Vcl.TPrinterOrientation.poLandscape, TPageDim.pdWidth))), false);
                PutString(Stream, "\\paperh" + Borland.Vcl.Units.SysUtils.IntToStr(MR.MetricsToTwips(TCyveviaReport.GetPaperSize(MR.PaperSize, Borland.Vcl.TPrinterOrientation.poLandscape, TPageDim.pdHeight))), false);
            };
            PutString(Stream, "\\margl" + Borland.Vcl.Units.SysUtils.IntToStr(MR.MetricsToTwips(MR.LeftMargin("", MR.CurrentPage))), false);
            PutString(Stream, "\\margr" + Borland.Vcl.Units.SysUtils.IntToStr(MR.MetricsToTwips(MR.RightMargin("", MR.CurrentPage))), false);
            PutString(Stream, "\\margt" + Borland.Vcl.Units.SysUtils.IntToStr(MR.MetricsToTwips(MR.TopMargin("", MR.CurrentPage))), false);
            PutString(Stream, "\\margb" + Borland.Vcl.Units.SysUtils.IntToStr(MR.MetricsToTwips(MR.BottomMargin("", MR.CurrentPage))), false);
            // The header and footer distances from the page edge are set equal to the top and
            // bottom margins.
            PutString(Stream, "\\headery" + Borland.Vcl.Units.SysUtils.IntToStr(MR.MetricsToTwips(MR.TopMargin("", MR.CurrentPage))), false);
            PutString(Stream, "\\footery" + Borland.Vcl.Units.SysUtils.IntToStr(MR.MetricsToTwips(MR.BottomMargin("", MR.CurrentPage))), false);
            if (MR.GetPageOrientation("", MR.CurrentPage) == Borland.Vcl.TPrinterOrientation.poLandscape)
            {
                PutString(Stream, "\\lndscpsxn", false);
            };
            PutString(Stream, null, true);
        }

        /// <summary>
        /// Start opens the default header group and false closes it; each call with true must be
        /// followed by one with false once the header content is written.
        /// </summary>
        private static void GenerateHeaderFooterStart(Borland.Vcl.TStream Stream, bool Start)
        {
            if (Start)
            {
                PutString(Stream, "{\\header ", false);
            }
            else
            {
                PutString(Stream, "}", false);
            };
        }

        private static void GenerateFooterStart(Borland.Vcl.TStream Stream, bool Start)
        {
            if (Start)
            {
                PutString(Stream, "{\\footer ", false);
            }
            else
            {
                PutString(Stream, "}", false);
            };
        }

        /// <summary>
        /// Opens or closes the first-page header group, which only takes effect because \titlepg is
        /// written before it.
        /// </summary>
        private static void GenerateFirstPageHeaderFooterStart(Borland.Vcl.TStream Stream, bool Start)
        {
            if (Start)
            {
                PutString(Stream, "{\\headerf ", false);
            }
            else
            {
                PutString(Stream, "}", false);
            };
        }

        private static void GenerateFirstPageFooterStart(Borland.Vcl.TStream Stream, bool Start)
        {
            if (Start)
            {
                PutString(Stream, "{\\footerf ", false);
            }
            else
            {
                PutString(Stream, "}", false);
            };
        }
        
        private static void GeneratePageStart(Borland.Vcl.TStream Stream)
        {
            PutString(Stream, "\\pard\\page\\ql", false);
        }
        
        /// <summary>
        /// Writes one list of rows (a page's header, footer or body) as paragraphs. Rows with no
        /// columns are written as empty paragraphs, and rows whose columns are all empty are
        /// skipped. Tab stops for the row are declared first, then each item is written in its own
        /// group, and \par ends the row.
        /// </summary>
        private static void GeneratePage(TExportRec MainRec, AlreVia.TCyveviaReport CyveviaReport, Borland.Vcl.TStream Stream, TObjectList P)
        {
            TPageRec PageRec;
            PageRec.Stream = Stream;
            PageRec.CyveviaReport = CyveviaReport;
            {
                for (int RowNo = 0, loopMax = P.Count - 1; RowNo <= loopMax; RowNo++)
                {
                    AlreVia.TRowObj Row = P[RowNo] as AlreVia.TRowObj;
                    if ((Row.ColumnColl.Count == 0) || (!Row.EmptyRow()))
                    {
                        AlreVia.TPsSortedRowItemsList RowItem = Row.ColumnColl;
                        int i;
                        string PageNoPart;
                        AlreVia.TPrnObj P1;
                        // Resets paragraph formatting, then applies the font whose id is "NM" as
                        // the row's starting font, if the report has one.
                        PutString(PageRec.Stream, "\\pard\\ql", false);
                        GeneratePageContinue(ref PageRec, "NM");
                        if (Row.Frame != null)
                        {
                            PutString(PageRec.Stream, Row.Frame.GetRtfFormatString(), false);
                        };
                        // First pass: tab stops must be declared before the text they position.
                        // Text items use their own alignment, pictures always align left, and
                        // graph objects get no stop here.
                        for (int i1 = 0, loopMax1 = RowItem.Count - 1; i1 <= loopMax1; i1++)
                        {
                            P1 = RowItem[i1] as AlreVia.TPrnObj;
                            if (P1 is AlreVia.TPrnTextObj)
                            {
                                GenerateTabControl(ref PageRec, PageRec.Stream, (P1 as AlreVia.TPrnTextObj).XPos, (P1 as AlreVia.TPrnTextObj).TabAlignment);
                            }
                            else
                            {
                                if (P1 is AlreVia.TPrnPictureObj)
                                {
                                    GenerateTabControl(ref PageRec, PageRec.Stream, (P1 as AlreVia.TPrnPictureObj).XPos, ReportTypesUnit.TTabAlignment.tabLeft);
                                };
                            };
                        };
                        // Second pass writes the content. Page-number objects are checked first,
                        // before the plain text test.
                        for (i = 0; i <= RowItem.Count - 1; i = i + 1)
                        {
                            P1 = RowItem[i] as AlreVia.TPrnObj;
                            if (P1 is AlreVia.TPrnPageNoObj)
                            {
                                AlreVia.TPrnPageNoObj pagenoobj = P1 as AlreVia.TPrnPageNoObj;
                                string fmt = pagenoobj.FFormat;
                                // An empty format writes nothing for the item at all, not even its
                                // tab.
                                if (!string.IsNullOrEmpty(fmt))
                                {
                                    PutString(PageRec.Stream, "{", false);
                                    GeneratePageContinue(ref PageRec, pagenoobj.Font);
                                    GenerateTabControl(ref PageRec, pagenoobj.XPos);
                                    // Splits the format into "%P", "%T" and literal pieces. %P
                                    // becomes a PAGE field with 1 as its cached result and %T a
                                    // NUMPAGES field cached with the exported page count; other
                                    // pieces are written unchanged.
                                    while (GetPageNoPart(ref fmt, out PageNoPart))
                                    {
                                        if (PageNoPart.CompareTo("%P") == 0)
                                        {
                                            PutString(PageRec.Stream, "{\\field{\\*\\fldinst{PAGE}}{\\*\\fldrslt{1}}}", false);
                                        }
                                        else
                                        {
                                            if (PageNoPart.CompareTo("%T") == 0)
                                            {
                                                PutString(PageRec.Stream, "{\\field{\\*\\fldinst{NUMPAGES}}{\\*\\fldrslt{" + Borland.Vcl.Units.SysUtils.IntToStr(PageRec.CyveviaReport.PageColl.Count) + "}}}", false);
                                            }
                                            else
                                            {
                                                PutString(PageRec.Stream, PageNoPart, false);
                                            };
                                        };
                                    };
                                    PutString(PageRec.Stream, "}", false);
                                };
                            }
                            else
                            {
                                if (P1 is AlreVia.TPrnTextObj)
                                {
                                    AlreVia.TPrnTextObj TextObj = P1 as AlreVia.TPrnTextObj;
                                    PutString(PageRec.Stream, "{", false);
                                    GeneratePageContinue(ref PageRec, TextObj.Font);
                                    GenerateTabControl(ref PageRec, TextObj.XPos);
                                    // Escapes backslashes and braces so the text cannot open or
                                    // close RTF groups or start control words.
                                    PutString(PageRec.Stream, GetEscapeText(TextObj.Text), false);
                                    PutString(PageRec.Stream, "}", false);
                                }
                                else
                                {
                                    if (P1 is AlreVia.TPrnPictureObj)
                                    {
                                        AlreVia.TPrnPictureObj PictureObj = P1 as AlreVia.TPrnPictureObj;
                                        PutString(PageRec.Stream, "{", false);
                                        GenerateTabControl(ref PageRec, PictureObj.XPos);
                                        PutString(PageRec.Stream, HexPict(MainRec, PictureObj.Picture, PictureObj.Width, PictureObj.Height, false), false);
                                        PutString(PageRec.Stream, "}", false);
                                    }
                                    else
                                    {
                                        if (P1 is AlreVia.TPrnGraphObj)
                                        {
                                            AlreVia.TPrnGraphObj GraphObj = P1 as AlreVia.TPrnGraphObj;
                                            PutString(PageRec.Stream, "{", false);
                                            GenerateTabControl(ref PageRec, GraphObj.XPos);
                                            PutString(PageRec.Stream, HexPict(MainRec, GraphObj.GetPicture(), GraphObj.Width, GraphObj.Height, true), false);
                                            PutString(PageRec.Stream, "}", false);
                                        };
                                    };
                                };
                            };
                        };
                        // Ends the paragraph, so the next row's \pard starts from fresh settings.
                        PutString(PageRec.Stream, "\\par", false);
                    };
                };
            }
        }

        /// <summary>
        /// Looks the font id up in FontList; Pos is its index, which matches the \fN number
        /// GenerateHeader declared. Bold, italic and underline are each written explicitly as on
        /// (1) or off (0), and size is doubled because RTF \fs counts half-points, e.g. size 10
        /// gives \fs20. An unknown id writes nothing, so the previous formatting stays.
        /// </summary>
        private static void GeneratePageContinue([In] ref TPageRec MainRec, [In] string FontId)
        {
            TFontItem Font;
            int Pos;
            Font = MainRec.CyveviaReport.FontList.Find(FontId, out Pos);
            if (Font != null)
            {
                PutString(MainRec.Stream, "\\f" + Borland.Vcl.Units.SysUtils.IntToStr(Pos), false);
                PutString(MainRec.Stream, "\\b" + Borland.Vcl.Units.SysUtils.IntToStr(System.Convert.ToInt32((((int)Font.Style & (int)System.Drawing.FontStyle.Bold) != 0) ? 1 : 0)), false);
                PutString(MainRec.Stream, "\\i" + Borland.Vcl.Units.SysUtils.IntToStr(System.Convert.ToInt32((((int)Font.Style & (int)System.Drawing.FontStyle.Italic) != 0) ? 1 : 0)), false);
                PutString(MainRec.Stream, "\\ul" + Borland.Vcl.Units.SysUtils.IntToStr(System.Convert.ToInt32((((int)Font.Style & (int)System.Drawing.FontStyle.Underline) != 0) ? 1 : 0)), false);
                PutString(MainRec.Stream, "\\fs" + Borland.Vcl.Units.SysUtils.IntToStr(2 * Font.get_Size()), false);
            };
        }
        
        /// <summary>
        /// Declares a tab stop at XPos converted to twips: \tx alone is left-aligned, and \tqr or
        /// \tqc before it make it right- or centre-aligned. An XPos of 0 or less, or any other
        /// alignment, declares no stop.
        /// </summary>
        private static void GenerateTabControl([In] ref TPageRec MainRec, Borland.Vcl.TStream Stream, [Extended] double XPos, ReportTypesUnit.TTabAlignment TabAlignment)
        {
            if (XPos > 0)
            {
                switch (TabAlignment)
                {
                    case ReportTypesUnit.TTabAlignment.tabLeft:
                        PutString(Stream, "\\tx" + Borland.Vcl.Units.SysUtils.IntToStr(MainRec.CyveviaReport.MetricsToTwips(XPos)), false);
                        break;
                    case ReportTypesUnit.TTabAlignment.tabRight:
                        PutString(Stream, "\\tqr\\tx" + Borland.Vcl.Units.SysUtils.IntToStr(MainRec.CyveviaReport.MetricsToTwips(XPos)), false);
                        break;
                    case ReportTypesUnit.TTabAlignment.tabCenter:
                        PutString(Stream, "\\tqc\\tx" + Borland.Vcl.Units.SysUtils.IntToStr(MainRec.CyveviaReport.MetricsToTwips(XPos)), false);
                        break;
                };
            };
        }

        /// <summary>
        /// Moves to the next tab stop when the item has a positive XPos; otherwise a space
        /// separates it from what came before.
        /// </summary>
        private static void GenerateTabControl([In] ref TPageRec MainRec, [Extended] double XPos)
        {
            if (XPos > 0)
            {
                PutString(MainRec.Stream, "\\tab ", false);
            }
            else
            {
                PutString(MainRec.Stream, " ", false);
            };
        }

        /// <summary>
        /// Returns a copy with a backslash put before each \, { and }, e.g. a{b} becomes a\{b\}; a
        /// null or empty input gives an empty string.
        /// </summary>
        private static string GetEscapeText(string S)
        {
            int i;
            string Result;
            string s = "";
            for (i = 1; i <= (S == null ? 0 : S.Length); i = i + 1)
            {
                switch (S[i - 1])
                {
                    case '\\':
                    case '{':
                    case '}':
                        s = s + "\\" + S[i - 1];
                        break;
                    default:
                        s = s + S[i - 1];
                        break;
                };
            };
            Result = s;
            return Result;
        }

        /// <summary>
        /// Takes the next piece off the front of PageNoFormat and returns false once the format is
        /// empty. IntF and IntD are 1-based positions of "%P" and "%T", with 0 meaning absent. A
        /// token at position 1 is cut as two characters; otherwise the literal text up to the
        /// nearer token is cut, or all of it if there is no token. For "Page %P of %T", successive
        /// calls give "Page ", "%P", " of ", "%T", then false.
        /// </summary>
        private static bool GetPageNoPart(ref string PageNoFormat, out string PageNoPart)
        {
            int IntF, IntD;
            bool Result = false;
            PageNoPart = "";
            if (PageNoFormat.CompareTo("") != 0)
            {
                Result = true;
                IntF = PageNoFormat.IndexOf("%P", StringComparison.Ordinal) + 1;
                IntD = PageNoFormat.IndexOf("%T", StringComparison.Ordinal) + 1;
                if ((IntF == 1) || (IntD == 1))
                {
                    PageNoPart = PageNoFormat.Substring(1 - 1, 2);
                    PageNoFormat = PageNoFormat.Remove(1 - 1, 2);
                }
                else
                {
                    int IntP;
                    // When only one token is present, the other position is 0, so Max picks the
                    // one that exists; when both exist, Min picks the earlier one.
                    if (Math.Min(IntF, IntD) == 0)
                    {
                        if (Math.Max(IntF, IntD) == 0)
                        {
                            IntP = PageNoFormat?.Length ?? 0;
                        }
                        else
                        {
                            IntP = Math.Max(IntF, IntD) - 1;
                        };
                    }
                    else
                    {
                        IntP = Math.Min(IntF, IntD) - 1;
                    };
                    PageNoPart = PageNoFormat.Substring(1 - 1, IntP);
                    PageNoFormat = PageNoFormat.Remove(1 - 1, IntP);
                };
            };
            return Result;
        }
    }
}
