/*
 * Static setup for the Fore report classes: a fixed table of named fonts, registration of the
 * report control classes with the VCL class registry, and teardown of two shared objects. The
 * static constructor fills ForestFontArray and then calls init_info, which nulls
 * TForestManager2.FForestManager and TForestReport.FLogList. Finalization frees those same two
 * objects and leaves both fields null. UnregisterForeCtrls removes the eighteen classes that
 * RegisterForeCtrls adds, plus five more that RegisterForeCtrls does not add.
 */
namespace ForestReportUnit.Units
{
    using Borland.Delphi;
    using Borland.Vcl;
    using ForestRptUnit;
    using ForestSecUnit;
    using ForestSecsUnit;
    using ForestPrnblUnit;
    using ForestBandUnit;

    public sealed class ForestReportUnit
    {
        /// <summary>
        /// Fourteen entries: Arial at 20, 17, 14, 12, 9 or 8 points, and Courier New at 12 or 9.
        /// readonly fixes only the array reference, so callers can still replace its elements.
        /// </summary>
        public static readonly TForestReportFont[] ForestFontArray;
        public const byte cTotalReport = 0;
        /// <summary>
        /// Declared as sbyte because byte cannot hold -1; cTotalReport, at 0, fits in a byte.
        /// </summary>
        public const sbyte cAllReports = -1;
        internal static ForestRptUnit.TForeReport Rpt;

        static ForestReportUnit()
        {
            // Order: three bold headers (20, 17, 14 pt), then bold, italic and plain Arial, each
            // at 12, 9 and 8 pt, then Courier New at 12 and 9 pt. Style 0 means no style flags.
            ForestFontArray = new TForestReportFont[] { new TForestReportFont { FontId = "H0", Caption = "Header0", TypeFace = "Arial", Size = 20, Style = TFontStyles.fsBold }
                                                      , new TForestReportFont { FontId = "H1", Caption = "Header1", TypeFace = "Arial", Size = 17, Style = TFontStyles.fsBold }
                                                      , new TForestReportFont { FontId = "H2", Caption = "Header2", TypeFace = "Arial", Size = 14, Style = TFontStyles.fsBold }
                                                      , new TForestReportFont { FontId = "BL", Caption = "BoldLarge", TypeFace = "Arial", Size = 12, Style = TFontStyles.fsBold }
                                                      , new TForestReportFont { FontId = "BM", Caption = "BoldMedium", TypeFace = "Arial", Size = 9, Style = TFontStyles.fsBold }
                                                      , new TForestReportFont { FontId = "BS", Caption = "BoldSmall", TypeFace = "Arial", Size = 8, Style = TFontStyles.fsBold }
                                                      , new TForestReportFont { FontId = "IL", Caption = "ItalicLarge", TypeFace = "Arial", Size = 12, Style = TFontStyles.fsItalic }
                                                      , new TForestReportFont { FontId = "IM", Caption = "ItalicMedium", TypeFace = "Arial", Size = 9, Style = TFontStyles.fsItalic }
                                                      , new TForestReportFont { FontId = "IS", Caption = "ItalicSmall", TypeFace = "Arial", Size = 8, Style = TFontStyles.fsItalic }
                                                      , new TForestReportFont { FontId = "NL", Caption = "Large", TypeFace = "Arial", Size = 12, Style = 0 }
                                                      , new TForestReportFont { FontId = "NM", Caption = "Medium", TypeFace = "Arial", Size = 9, Style = 0 }
                                                      , new TForestReportFont { FontId = "NS", Caption = "Small", TypeFace = "Arial", Size = 8, Style = 0 }
                                                      , new TForestReportFont { FontId = "FL", Caption = "FixedLarge", TypeFace = "Courier New", Size = 12, Style = 0 }
                                                      , new TForestReportFont { FontId = "FM", Caption = "FixedMedium", TypeFace = "Courier New", Size = 9, Style = 0 } };
            // Runs after the font table is built; init_info does not touch the table and only
            // clears the two shared object fields.
            init_info();
        }

        public static void RegisterForeCtrls()
        {
            // Registering these metaclasses lets the VCL streaming system find them by class name,
            // for example when it reads a stored report that contains TForeTextField components.
            Borland.Vcl.Units.Classes.RegisterClasses(new TClass[] {TForeReport.MetaTForeReport.Instance, TForeSection.MetaTForeSection.Instance, TForeHeader.MetaTForeHeader.Instance, TForeBody.MetaTForeBody.Instance, TForeFooter.MetaTForeFooter.Instance, TForeText.MetaTForeText.Instance, TForeTextField.MetaTForeTextField.Instance, TForeBoolField.MetaTForeBoolField.Instance, TForeNumberField.MetaTForeNumberField.Instance, TForePageNo.MetaTForePageNo.Instance, TForeDate.MetaTForeDate.Instance, TForeTime.MetaTForeTime.Instance, TForeParam.MetaTForeParam.Instance, TForeRow.MetaTForeRow.Instance, TForePageBreak.MetaTForePageBreak.Instance, TForeMemoField.MetaTForeMemoField.Instance, TForeLineBlock.MetaTForeLineBlock.Instance, TForeExpr.MetaTForeExpr.Instance});
        }

        internal static void UnregisterForeCtrls()
        {
            // Same eighteen classes, in the same order, as RegisterForeCtrls.
            Borland.Vcl.Units.Classes.UnRegisterClasses(new TClass[] {TForeReport.MetaTForeReport.Instance, TForeSection.MetaTForeSection.Instance, TForeHeader.MetaTForeHeader.Instance, TForeBody.MetaTForeBody.Instance, TForeFooter.MetaTForeFooter.Instance, TForeText.MetaTForeText.Instance, TForeTextField.MetaTForeTextField.Instance, TForeBoolField.MetaTForeBoolField.Instance, TForeNumberField.MetaTForeNumberField.Instance, TForePageNo.MetaTForePageNo.Instance, TForeDate.MetaTForeDate.Instance, TForeTime.MetaTForeTime.Instance, TForeParam.MetaTForeParam.Instance, TForeRow.MetaTForeRow.Instance, TForePageBreak.MetaTForePageBreak.Instance, TForeMemoField.MetaTForeMemoField.Instance, TForeLineBlock.MetaTForeLineBlock.Instance, TForeExpr.MetaTForeExpr.Instance});
            // A second call unregisters the base classes TForeCustomSection, TForeBand, TForeData,
            // TForeField and TForePrintable, none of which RegisterForeCtrls registers.
            Borland.Vcl.Units.Classes.UnRegisterClasses(new TClass[] {TForeCustomSection.MetaTForeCustomSection.Instance, TForeBand.MetaTForeBand.Instance, TForeData.MetaTForeData.Instance, TForeField.MetaTForeField.Instance, TForePrintable.MetaTForePrintable.Instance});
        }

        public static void Finalization()
        {
            // FreeAndNil takes its argument by ref as object, so the static field is copied into a
            // local first. The local is freed and set to null, and the cast writes that null back
            // into the field.
            object FForestManager1 = TForestManager2.FForestManager;
            Borland.Vcl.Units.SysUtils.FreeAndNil(ref FForestManager1);
            TForestManager2.FForestManager = FForestManager1 as TForestManager2;
            // The same copy, free and write-back pattern, applied to the shared log list.
            object FLogList1 = TForestReport.FLogList;
            Borland.Vcl.Units.SysUtils.FreeAndNil(ref FLogList1);
            TForestReport.FLogList = FLogList1 as Borland.Vcl.TStringList;
        }
        /// <summary>
        /// Only assigns null and frees nothing; releasing whatever these fields hold is left to
        /// Finalization.
        /// </summary>
        public static void init_info()
        {
            TForestManager2.FForestManager = null;
            TForestReport.FLogList = null;
        }
    }
}
