/*
 * Shared printing helpers for the audit report: layout spacing and text-kind constants, a
 * millimetre-to-point conversion, two mappings from font-alias enums to short name strings, and a
 * loader that pulls a named text file out of a password-protected archive beside the executable
 * into a string list. None of the members keep state. Each method works only from its arguments
 * and, for the loader, the file system. The static constructor, as in the other units, forces the
 * dependencies' type initializers to run first.
 */
using System;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using CyveviaSystemTypes;
using ReportTypesUnit;
using DataProviderInterfaceUnit;
using MvNavigationTreeUnit;
using BaseAppStorageUnit;
using ReportCommonUnit;
using MvModelUnit;
using AlreVia;
using SysUtils = Borland.Vcl.Units.SysUtils;
using Forms = Borland.Vcl.Units.Forms;

namespace AuditPrint.Units
{
    /// <summary>
    /// Static-only class: every member is either a constant or a static method.
    /// </summary>
    public sealed class AuditPrint
    {
        public const string cCommonFileName = "Common.txt";
        /// <summary>
        /// The spacing constants are typed as bytes, so each value must stay within 0 to 255.
        /// </summary>
        public const byte cDistanceBetweenParagraphs = 23;
        public const byte cSmallDistanceBetweenParagraphs = 6;
        public const byte cMediumDistanceBetweenParagraphs = 14;
        public const byte cDistanceBetweenHeaderAndText = 9;
        public const byte cDistanceBetweenTextAndBottomBorder = 16;
        public const byte cDistanceBetweenLineAndText = 1;
        public const byte cDistanceBottomOfCellInGrid = 14;
        /// <summary>
        /// Text-kind indices run consecutively from 0 to 10 with no gaps or duplicates.
        /// </summary>
        public const byte cAttachmentText = 0;
        public const byte cQuestionText = 1;
        public const byte cCorrectText = 2;
        public const byte cErrorText = 3;
        public const byte cCommentText = 4;
        public const byte cAuditActionText = 5;
        public const byte cControlledByText = 6;
        public const byte cNAText = 7;
        public const byte cComment2Text = 8;
        public const byte cQustionTrue = 9;
        public const byte cQuestionFalse = 10;
        /// <summary>
        /// These are lower-case literals, so a case-sensitive comparison against them would not
        /// match "Yes" or "TRUE".
        /// </summary>
        public const string cAnswerYes = "yes";
        public const string cAnswerNo = "no";
        public const string cAnswerTrue = "true";
        public const string cAnswerFalse = "false";
        public const string CFromCreatedBy = "created-by";
        public const string CFromAuditBy = "audit-by";
        public const string CFromClientBy = "client-by";
        public const string cDot = "·  ";
        public const string cDashDash = "- - -";

        /// <summary>
        /// Runs before any use of the class and starts the initializers of all listed units. One of
        /// them is AuditFormMdUnit, whose own initializer runs this one, forming a cycle. The
        /// runtime resolves that cycle by returning early for a type whose initializer is already
        /// running on the same thread.
        /// </summary>
        static AuditPrint()
        {
            RuntimeHelpers.RunClassConstructor(typeof(AuditPrint).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemTypes.Units.CyveviaSystemTypes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AlreVia.Units.AlreVia).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ReportTypesUnit.Units.ReportTypesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(DataProviderInterfaceUnit.Units.DataProviderInterfaceUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvNavigationTreeUnit.Units.MvNavigationTreeUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ReportCommonUnit.Units.ReportCommonUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AttachedFileExtenderUnit.Units.AttachedFileExtenderUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SelvoLia.Units.SelvoLia).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDoc).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDom).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditFormMdUnit.Units.AuditFormMdUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ReportGeneratorManagerUnit.Units.ReportGeneratorManagerUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditStrings.Units.AuditStrings).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MemoTextSplitUnit.Units.MemoTextSplitUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TopPanelFrameUnit.Units.TopPanelFrameUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(RePaths.Units.RePaths).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAZipFileUnit.Units.CYVEVIAZipFileUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvUtilsUnit.Units.MvUtilsUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(FrameTypesUnit.Units.FrameTypesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CompDataUnit.Units.CompDataUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CYVEVIADateUnit.Units.CYVEVIADateUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(FormatListUnit.Units.FormatListUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SignatureFrameUnit.Units.SignatureFrameUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditBasicUnit.Units.AuditBasicUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditAppUnit.Units.AuditAppUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ExternalDocumentUnit.Units.ExternalDocumentUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BasicXmlUnit.Units.BasicXmlUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(NavigationViewTypesUnit.Units.NavigationViewTypesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvDocumentationGuideUnit.Units.MvDocumentationGuideUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditConstUnit.Units.AuditConstUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Printers).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditPrint_FormToReport.Units.AuditPrint_FormToReport).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CustomerInfoUnit.Units.CustomerInfoUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(RendableReportUnit.Units.RendableReportUnit).TypeHandle);
            Initialization();
        }

        /// <summary>
        /// Module initialization
        /// </summary>
        public static void Initialization()
        {
        } // AuditPrint.Initialization

        /// <summary>
        /// Converts whole millimetres to typographic points (1 inch = 25.4 mm = 72 pt) and rounds
        /// to the nearest integer. For example, 10 mm gives 720 / 25.4 = 28.35, returned as 28, and
        /// 210 mm gives 15120 / 25.4 = 595.28, returned as 595. The product mm * 72 is computed as
        /// an int before the division, so inputs above about 29.8 million overflow that product.
        /// </summary>
        public static int MM_tp_PT(int mm)
        {
            return (int)System.Math.Round((mm * 72) / (25.4));
        } // MM_tp_PT


        /// <summary>
        /// Maps each of the ten TAuditFontAlias values to its name with a leading underscore, for
        /// example faNormal to "_Normal". A value with no matching case throws instead of returning
        /// a default.
        /// </summary>
        public static string CnvFontAlias(TAuditFontAlias FontAlias)
        {
            string Result = "";
            
            switch (FontAlias)
            {
                case TAuditFontAlias.faNormal:
                    {
                        Result = "_Normal";
                        break;
                    }
                case TAuditFontAlias.faLargeHeadline:
                    {
                        Result = "_LargeHeadline";
                        break;
                    }
                case TAuditFontAlias.faHeadline:
                    {
                        Result = "_Headline";
                        break;
                    }
                case TAuditFontAlias.faSubHeadline:
                    {
                        Result = "_SubHeadline";
                        break;
                    }
                case TAuditFontAlias.faHelpText:
                    {
                        Result = "_HelpText";
                        break;
                    }
                case TAuditFontAlias.faCompanyName:
                    {
                        Result = "_CompanyName";
                        break;
                    }
                case TAuditFontAlias.faHeaderSmall:
                    {
                        Result = "_HeaderSmall";
                        break;
                    }
                case TAuditFontAlias.faHeaderSmallNoneStatic:
                    {
                        Result = "_HeaderSmallNoneStatic";
                        break;
                    }
                case TAuditFontAlias.faNormalBold:
                    {
                        Result = "_NormalBold";
                        break;
                    }
                case TAuditFontAlias.faFooter:
                    {
                        Result = "_Footer";
                        break;
                    }
                default:
                    {
                        // Throwing here keeps an unmapped alias from silently yielding an empty
                        // name.
                        throw (new Exception("CnvFontAlias do not contain all values"));
                    }
            }
            return Result;
        } // CnvFontAlias

        /// <summary>
        /// Maps the fourteen TFontAlias values to two-letter codes, for example faH1 to "H1".
        /// Unlike the TAuditFontAlias overload it has no default branch, so any other value falls
        /// through and the method returns the empty string it started with.
        /// </summary>
        public static string CnvFontAlias(TFontAlias FontAlias)
        {
            string Result = "";

            switch (FontAlias)
            {
                case TFontAlias.faH0:
                    Result = "H0";
                    break;
                case TFontAlias.faH1:
                    Result = "H1";
                    break;
                case TFontAlias.faH2:
                    Result = "H2";
                    break;
                case TFontAlias.faBL:
                    Result = "BL";
                    break;
                case TFontAlias.faBM:
                    Result = "BM";
                    break;
                case TFontAlias.faBS:
                    Result = "BS";
                    break;
                case TFontAlias.faIL:
                    Result = "IL";
                    break;
                case TFontAlias.faIM:
                    Result = "IM";
                    break;
                case TFontAlias.faIS:
                    Result = "IS";
                    break;
                case TFontAlias.faNL:
                    Result = "NL";
                    break;
                case TFontAlias.faNM:
                    Result = "NM";
                    break;
                case TFontAlias.faNS:
                    Result = "NS";
                    break;
                case TFontAlias.faFL:
                    Result = "FL";
                    break;
                case TFontAlias.faFM:
                    Result = "FM";
                    break;
            }
            return Result;
        } // CnvFontAlias

        /// <summary>
        /// Looks for aFileName inside the archive ReportsLables.dat in the executable's folder and,
        /// on a match, loads that entry's text into aStringList. Returns false only when the
        /// archive is missing. Once the archive exists, the result is true whether or not an entry
        /// matched, and the list is left untouched if none did.
        /// </summary>
        public static bool FillStringListFromFile(TStringList aStringList, string aFileName)
        {
            int idx;
            TMemoryStream aStream;
            string LReportsLablesName;
            bool Result;
            CYVEVIAZipFileUnit.IZipFile aZipFile;
            
            // IncludeTrailingBackslash ensures a separator between the executable's folder and the
            // archive name.
            LReportsLablesName = SysUtils.IncludeTrailingBackslash(SysUtils.ExtractFilePath(Forms.Application.ExeName)) + "ReportsLables.dat";
            Result = SysUtils.FileExists(LReportsLablesName);
            if (Result)
            {
                aZipFile = CYVEVIAZipFileUnit.TZipFileFactory.GetZipFile();
                aZipFile.Password = "ReportL";
                aZipFile.Open(LReportsLablesName, false);
                // Entries are scanned in archive order. Both names pass through AnsiUpperCase
                // before the ordinal comparison, so the match ignores case: "common.txt" finds an
                // entry stored as "Common.TXT".
                for (idx = 0; idx < aZipFile.Count; idx ++)
                {
                    if (string.CompareOrdinal(SysUtils.AnsiUpperCase(aZipFile.get_Entry(idx).Name), SysUtils.AnsiUpperCase(aFileName)) == 0)
                    {
                        aStream = new TMemoryStream();
                        try
                        {
                            // The entry's own stored name is passed rather than aFileName, so the
                            // exact spelling in the archive is used.
                            aZipFile.UnZip(aStream, aZipFile.get_Entry(idx).Name);
                            // LoadFromStream reads from the stream's current position, so the
                            // stream is rewound to read back the bytes just unzipped.
                            aStream.Position = 0;
                            aStringList.LoadFromStream(aStream);
                            Result = true;
                        }
                        finally
                        {
                            // Freeing in finally releases the memory stream even when unzipping or
                            // loading throws. The exception still propagates to the caller.
                            aStream.Free();
                        }
                        // Setting idx to Count ends the loop after the for statement's increment,
                        // so only the first matching entry is loaded.
                        idx = aZipFile.Count;
                    }
                }
            }
            return Result;
        } // FillStringListFromFile

    } // AuditPrint
} // AuditPrint.Units
