/*
 * Writes two kinds of tagged text files of comparison figures: an industry file from one TSniTable
 * row and a regional file from one TSniTable2 row. Each public generator first calls its matching
 * SetCorrectSniForTextFile method, which moves the table cursor onto the row for the given SNI,
 * size class and, for the regional file, region code. Only when that call returns true does the
 * generator open the output file and read every field from the row left under the cursor. The
 * output is a name line, a header block and several chunks of #SCBNYCK key lines, written while
 * the global SysUtils.DecimalSeparator is forced to a dot and then restored.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using LKFormUnit;
using SniUnit;
using SniUnit2;
using CyveviaSystemUtils;

namespace LineInBusinessFileUtilsUnit
{
    /// <summary>
    /// Static helpers with no instance state. On the normal path, the public generators create and
    /// free their own tables and stream, so a caller passes only paths, identifiers and codes and
    /// gets back a file path and a success flag.
    /// </summary>
    [TUnitName("LineInBusinessFileUtilsUnit")]
    public class TLineInBusinessFiles
    {
        /// <summary>
        /// Returns the current local time as an eight-character string in year, month, day order.
        /// The generators put it on the #GEN header line when no fixed date is supplied. Because
        /// "mm" follows "yyyy" and not "hh", the formatter reads it as the month, not minutes.
        /// </summary>
        internal static string GetCurrDateStr()
        {
            string result = default(string);
            SysUtils.DateTimeToString(ref result, "yyyymmdd", SysUtils.Now());
            return result;
        }

        /// <summary>
        /// Moves the cursor of SniTable onto the row that fits SNI and CompanySize, and returns
        /// false after showing a confidentiality message when no row fits both. On true, the
        /// caller reads every output field from whatever row the cursor is left on. An empty table
        /// skips the loop and returns true with the cursor wherever the table opened it.
        /// </summary>
        internal static bool SetCorrectSniForTextFile(TSniTable SniTable, string SNI, string CompanySize)
        {
            // FRecordCount is read once, before the loop, and drives the last-pass test below. f
            // counts passes, not the cursor position: once a row matches, the cursor stops moving
            // while f keeps rising.
            int f = 0, FRecordCount = SniTable.DataSource1.DataSet.RecordCount;
            // Starts true. Only the confidentiality branch clears it, and nothing later sets it
            // back, so the result hangs on what the final pass sees.
            bool FindSniResult = true;
            // Loop bounds, traced for 4 rows: tmp2 = 3 and the guard passes. After the increment
            // below, tmp2 = 4, so the loop runs for f = 0, 1, 2, 3 and stops when f reaches 4.
            // With 0 rows, tmp2 = -1, the guard fails and no row is touched.
            int tmp = 0, tmp2 = FRecordCount - 1;
            if (tmp2 >= tmp)
            {
                // Turns the inclusive last index into the value the do-while compares f against,
                // so exactly RecordCount passes run, one per row at most.
                tmp2 += 1;
                do
                {
                    // The confidentiality case fires only on the final pass, f = RecordCount - 1,
                    // and only if the current row still fails the branch or the size class test.
                    // With 5 rows it is checked at f = 4. Earlier passes with a mismatch fall
                    // through and advance instead.
                    if ((((Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(SNI, SniTable.Table1Bransje.AsString) != 0) &&
                        (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(SNI,
                            "0" + SniTable.Table1Bransje.AsString) != 0)) ||
                        (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(CompanySize,
                            SniTable.Table1Stkl.AsString) != 0)) &&
                        (f > (FRecordCount - 2)))
                    {
                        // Reached only on the final pass with a row that still fails. The message
                        // is modal, so it blocks before the cursor is rewound and the flag is
                        // cleared.
                        Dialogs.ShowMessage("Branschfilen ej godkänd p.g.a sekretess.");
                        // Rewinds the cursor so it does not stay on the last rejected row. On a
                        // false result, GenerateLineInBusinessFile reads no fields and just frees
                        // the table.
                        SniTable.DataSource1.DataSet.First();
                        // The only place the result becomes false. The loop ends right after this
                        // pass, because this branch fires only when f = RecordCount - 1.
                        FindSniResult = false;
                    }
                    else if ((Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(SNI, SniTable.Table1Bransje.AsString) != 0) &&
                             (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(SNI,
                                 "0" + SniTable.Table1Bransje.AsString) != 0))
                    {
                        // Branch mismatch on a pass before the last: advance and test the next
                        // row. The size class is not looked at, so a row is skipped on its branch
                        // alone.
                        SniTable.DataSource1.DataSet.Next();
                    }
                    else
                    {
                        // The branch passed in one of its two forms, bare or with a "0" prefix.
                        // Only now does the size class decide between moving on and keeping the
                        // row.
                        if ((Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(CompanySize,
                                SniTable.Table1Stkl.AsString) != 0))
                        {
                            // Right branch, wrong size class: advance. Rows of the same branch are
                            // thus tried in table order until one carries the wanted size class.
                            SniTable.DataSource1.DataSet.Next();
                        }
                        else
                        {
                            // Match: the cursor stays put. Later passes test the same row again,
                            // land here again and keep it, so the loop runs out without moving,
                            // and the final pass sees a passing row and skips the message. Example
                            // with 3 rows and the match in the second: f = 0 advances, f = 1
                            // matches, f = 2 matches again, and true is returned with the cursor
                            // on the second row. The record count is re-read here and feeds the
                            // last-pass test.
                            FRecordCount = SniTable.DataSource1.DataSet.RecordCount;
                        }
                    }
                    // f rises on every pass, whichever branch ran, so the loop always ends after
                    // RecordCount passes even when the cursor has stopped.
                    f += 1;
                } while (!(f == tmp2));
            }
            // True when the final pass found a passing row or the table was empty. False after the
            // message, with the cursor rewound to the first row.
            return FindSniResult;
        }

        /// <summary>
        /// Same pass-counting search as SetCorrectSniForTextFile, for the regional table, with a
        /// third key. RegionCode is tested against the row's Kommun value both as stored and with a
        /// "0" in front, just as SNI is tested against Branch. A mismatch advances the cursor, a
        /// passing row stops it, and only the final pass can show the message and return false.
        /// After true, GenerateRegionFile reads the Kommun, branch, size class, year and figure
        /// fields from the row the cursor is left on.
        /// </summary>
        internal static bool SetCorrectSniForTextFile2(TSniTable2 SniTable2, string SNI, string RegionCode,
            string CompanySize)
        {
            // The record count is taken once, here. The loop runs that many passes however far the
            // cursor actually gets.
            int f = 0, FRecordCount = SniTable2.DataSource1.DataSet.RecordCount;
            // Cleared only by the final-pass message. An empty table leaves it true with the
            // cursor where the table opened it.
            bool FindSniResult = true;
            // Bounds traced for 2 rows: tmp2 = 1, the guard passes, tmp2 becomes 2, and the loop
            // runs for f = 0 and f = 1. With 0 rows, tmp2 = -1 and the loop is skipped entirely.
            int tmp = 0, tmp2 = FRecordCount - 1;
            if (tmp2 >= tmp)
            {
                // Makes tmp2 equal RecordCount, the exclusive end for f in the do-while.
                tmp2 += 1;
                do
                {
                    // The message fires on the last pass when the current row fails the branch
                    // test (both the unprefixed and the zero-prefixed form), the region test or
                    // the size class test. Unlike the industry variant, the cursor is not rewound
                    // here.
                    if (((((Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(SNI, SniTable2.Table1Branch.AsString) != 0) &&
                        (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(SNI,
                            "0" + SniTable2.Table1Branch.AsString) != 0)) ||
                        ((Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(RegionCode,
                            SniTable2.Table1Kommun.AsString) != 0) &&
                        (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(RegionCode,
                            "0" + SniTable2.Table1Kommun.AsString) != 0)) ||
                        (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(CompanySize,
                            SniTable2.Table1Stkl.AsString) != 0)) &&
                        (f > (FRecordCount - 2))))
                    {
                        // Fires on the final pass only. No First() follows, so the cursor stays on
                        // the rejected row; the caller stops on false and does not read it.
                        Dialogs.ShowMessage("Den regionala branschfilen ej godkänd p.g.a sekretess.");
                        // The only assignment that makes the regional search fail. As in the
                        // industry search, nothing afterwards resets it.
                        FindSniResult = false;
                    }
                    else if ((Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(RegionCode,
                                 SniTable2.Table1Kommun.AsString) != 0) &&
                             (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(RegionCode,
                                 "0" + SniTable2.Table1Kommun.AsString) != 0))
                    {
                        // Region is tested before branch, so a row from another region is skipped
                        // without looking at its branch or size class. Example, rows in table
                        // order (region A, branch X) then (region B, branch X), searching for
                        // region B and branch X: pass 0 advances on the region test and pass 1
                        // matches.
                        SniTable2.DataSource1.DataSet.Next();
                    }
                    else if ((Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(SNI, SniTable2.Table1Branch.AsString) != 0) &&
                             (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(SNI,
                                 "0" + SniTable2.Table1Branch.AsString) != 0))
                    {
                        // Region passed but branch failed in both its bare and "0"-prefixed forms:
                        // advance to the next row.
                        SniTable2.DataSource1.DataSet.Next();
                    }
                    else
                    {
                        // Region and branch both passed. The size class alone now decides whether
                        // this row is kept.
                        if ((Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(CompanySize,
                                SniTable2.Table1Stkl.AsString) != 0))
                        {
                            // Wrong size class within the right region and branch: advance, so the
                            // next row in table order gets tested.
                            SniTable2.DataSource1.DataSet.Next();
                        }
                        else
                        {
                            // Match: no Next, so every later pass re-tests and keeps the same row,
                            // and the final pass sees a passing row and skips the message. The
                            // record count is re-read for the last-pass test.
                            FRecordCount = SniTable2.DataSource1.DataSet.RecordCount;
                        }
                    }
                    // Counts passes regardless of the branch taken, so the loop ends after
                    // RecordCount passes.
                    f += 1;
                } while (!(f == tmp2));
            }
            // True on a match or an empty table. False only after the regional confidentiality
            // message.
            return FindSniResult;
        }

        /// <summary>
        /// Writes the industry comparison file for one branch and size class into STA_FilePath.
        /// Returns true with FileName set to its full path. If SetCorrectSniForTextFile rejects the
        /// input, no file is opened, FileName stays empty and false is returned. The year in the
        /// file name and on the #SAR line both come from the matched row's Aar field.
        /// </summary>
        public static bool GenerateLineInBusinessFile(string DbPath, string STA_FilePath, string CompanyName,
            string SSN, string SNI, string RegionCode, string CompanySize, string Year, out string FileName,
            string FixedGenDate = "")
        {
            TSniTable SniTable = default(TSniTable);

            // FileName is an out parameter, so it is assigned before any branch. It stays empty
            // unless a matching row is found and the path is built.
            FileName = "";
            // Becomes true only after the final chunk is written. An exception on the way leaves
            // the method before the return, so a caller never sees true for a partial file.
            bool Generated = false;
            // The table is built from DbPath and owned here. It is freed after the if block on
            // both the matched and the rejected path.
            SniTable = new TSniTable(DbPath);
            // Positions the cursor. Every SniTable field read below, including those in the file
            // name, comes from the row chosen here.
            if (SetCorrectSniForTextFile(SniTable, SNI, CompanySize))
            {
                // Name pattern: company name, SSN, the row's year, SNI, size class and the suffix
                // "_bra", joined by underscores and ending in .sta. With parts A, B, year field Y,
                // SNI S and size Z, the name is A_B_Y_S_Z_bra.sta. The arguments go in verbatim.
                string FileNameTemp = CompanyName + "_" + SSN + "_" + SniTable.Table1Aar.AsString + "_" +
                                      SNI + "_" + CompanySize + "_bra" + ".sta";
                char DecimalSeparatorBackup = default(char);
                string FileContents = default(string);
                // GenDate starts as FixedGenDate. When the helper call on GenDate and an empty
                // string returns zero, it is replaced by today's date from GetCurrDateStr.
                string GenDate = FixedGenDate;
                if ((Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(GenDate, "") == 0))
                {
                    GenDate = GetCurrDateStr();
                }

                // IncludeTrailingPathDelimiter adds a separator only when STA_FilePath lacks one,
                // so a directory given with or without a trailing delimiter yields the same full
                // path.
                FileName = SysUtils.IncludeTrailingPathDelimiter(STA_FilePath) + FileNameTemp;
                // The stream is created before the try. If creation throws, there is nothing to
                // free. Once it exists, the finally below frees it on every path.
                TFileStream FileStream = new TFileStream(FileName, 65535);
                try
                {
                    // The first line is the file name itself with "Bra_" in front.
                    FileContents = "Bra_" + FileNameTemp;
                    TStreamHelper.WriteTextLine(FileStream, new AnsiString { Data = Borland.Delphi.Units.System.__nb13b4484d67b9c3774c37499(FileContents) });
                    // The header block is built as one string with embedded CRLFs. Fixed tag lines
                    // come first, then the #GEN date, the quoted company name, the row's branch
                    // code with its quoted branch text, the row's year, a #SURVAL line starting 0
                    // 1 with the row's size class, and the row's company count on #ANTFTG with no
                    // suffix. Only the date, company name and row fields vary.
                    FileContents = "#FLAGGA 0\r\n" +
                                   "#FORMAT ANSI\r\n" +
                                   "#GEN  0 " + GenDate + "\r\n" +
                                   "#" + "FNAMN" + " " + "\"" + CompanyName + "\"" + "\r\n" +
                                   "#" + "PROGRAM" + " " + "\"Solritia Dalnovik Scandinavia AB\"" + "\r\n" +
                                   "#" + "SPRÅK" + " " + "46" + "\r\n" +
                                   "#" + "BKOD" + " " + SniTable.Table1Bransje.AsString + " " + "\"" +
                                   SniTable.Table1Bransjetekst.AsString + "\"" + "\r\n" +
                                   "#" + "SAR" + " " + SniTable.Table1Aar.AsString + "\r\n" +
                                   "#" + "SURVAL" + " " + "0 " + "1 " + SniTable.Table1Stkl.AsString + " " +
                                   "anställda " + "\"Branschjämförelse med kommentarer\"" + "\r\n" + "#" + "ANTFTG" +
                                   " " + SniTable.Table1Antallftg.AsString + "";
                    // Writes the whole header in one call; the CRLFs inside the string separate
                    // its tag lines.
                    TStreamHelper.WriteTextLine(FileStream, new AnsiString { Data = Borland.Delphi.Units.System.__nb13b4484d67b9c3774c37499(FileContents) });
                    // The separator is global SysUtils state. Its first character is saved so the
                    // finally below can put it back even when a field read or write throws.
                    DecimalSeparatorBackup = SysUtils.DecimalSeparator[0];
                    // FormatFloat uses DecimalSeparator, so forcing "." makes the figures
                    // independent of the locale; under a comma locale, 3.5 would otherwise come
                    // out as "3,5". Other code that formats numbers while this is in place sees
                    // the dot too.
                    SysUtils.DecimalSeparator = ".";
                    try
                    {
                        // Format "#0.##;;null" gives at least one integer digit and up to two
                        // decimals: 3.14159 gives "3.14", 7 gives "7", 0.5 gives "0.5". The empty
                        // middle section makes negatives reuse the first section with a minus, so
                        // -2.5 gives "-2.5". The third section prints the literal text null for
                        // zero. This chunk holds the keys R17, R1 and B11 from fields 7 to 15,
                        // three consecutive fields per key.
                        FileContents = "#SCBNYCK R17 " + (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt7.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt8.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt9.Value)) + " " + "\"Anställda\"" + " " +
                                       "\"Antal anställda\"" + "\r\n" + "#SCBNYCK" + " " + "R1" + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt10.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt11.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt12.Value)) + " " + "\"Tkr\"" + " " +
                                       "\"Nettoomsättning\"" + "\r\n" + "#SCBNYCK" + " " + "B11" + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt13.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt14.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt15.Value)) + " " + "\"Tkr\"" + " " +
                                       "\"Balansomslutning\"";
                        // Each chunk goes out through one WriteTextLine call. The CRLFs embedded
                        // in the string separate the key lines inside it.
                        TStreamHelper.WriteTextLine(FileStream, new AnsiString { Data = Borland.Delphi.Units.System.__nb13b4484d67b9c3774c37499(FileContents) });
                        // Sixteen G keys, G1 to G16 in order, from fields 16 to 63. Key Gn reads
                        // fields 13 + 3n to 15 + 3n, so G1 uses 16, 17, 18 and G16 uses 61, 62,
                        // 63. Each line is the tag, the key, three values, a quoted unit and a
                        // quoted label.
                        FileContents = "#SCBNYCK G1 " + (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt16.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt17.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt18.Value)) + " " + "\"%\"" + " " +
                                       "\"Avkastning på eget kapital\"" + "\r\n" + "#SCBNYCK" + " " + "G2" + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt19.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt20.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt21.Value)) + " " + "\"%\"" + " " +
                                       "\"Avkastning på totalt kapital\"" + "\r\n" + "#SCBNYCK" + " " + "G3" + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt22.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt23.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt24.Value)) + " " + "\"%\"" + " " +
                                       "\"Skuldränta\"" + "\r\n" + "#SCBNYCK" + " " + "G4" + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt25.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt26.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt27.Value)) + " " + "\"%\"" + " " +
                                       "\"Riskbuffert totalt kapital\"" + "\r\n" + "#SCBNYCK" + " " + "G5" + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt28.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt29.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt30.Value)) + " " + "\"%\"" + " " +
                                       "\"Rörelsemarginal\"" + "\r\n" + "#SCBNYCK" + " " + "G6" + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt31.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt32.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt33.Value)) + " " + "\"%\"" + " " +
                                       "\"Nettomarginal\"" + "\r\n" + "#SCBNYCK" + " " + "G7" + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt34.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt35.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt36.Value)) + " " + "\"Tkr\"" + " " +
                                       "\"Nettoomsättning per anställd\"" + "\r\n" + "#SCBNYCK" + " " + "G8" + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt37.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt38.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt39.Value)) + " " + "\"%\"" + " " +
                                       "\"Personalkostnader i % av oms\"" + "\r\n" + "#SCBNYCK" + " " + "G9" + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt40.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt41.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt42.Value)) + " " + "\"%\"" + " " +
                                       "\"Soliditet\"" + "\r\n" + "#SCBNYCK" + " " + "G10" + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt43.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt44.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt45.Value)) + " " + "\"ggr\"" + " " +
                                       "\"Kapitalets omsättningshastighet\"" + "\r\n" + "#SCBNYCK" + " " + "G11" +
                                       " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt46.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt47.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt48.Value)) + " " + "\"%\"" + " " +
                                       "\"Rörelsekapital/Omsättning\"" + "\r\n" + "#SCBNYCK" + " " + "G12" + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt49.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt50.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt51.Value)) + " " + "\"%\"" + " " +
                                       "\"Kassalikviditet\"" + "\r\n" + "#SCBNYCK" + " " + "G13" + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt52.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt53.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt54.Value)) + " " + "\"%\"" + " " +
                                       "\"Förändring av omsättning\"" + "\r\n" + "#SCBNYCK" + " " + "G14" + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt55.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt56.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt57.Value)) + " " + "\"%\"" + " " +
                                       "\"Förändring av totalt kapital\"" + "\r\n" + "#SCBNYCK" + " " + "G15" + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt58.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt59.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt60.Value)) + " " + "\"%\"" + " " +
                                       "\"Förändring av eget kapital\"" + "\r\n" + "#SCBNYCK" + " " + "G16" + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt61.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt62.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt63.Value)) + " " + "\"%\"" + " " +
                                       "\"Förändring av antal anställda\"";
                        // Writes the G block. Any exception from here on skips the flag and goes
                        // through both finally blocks.
                        TStreamHelper.WriteTextLine(FileStream, new AnsiString { Data = Borland.Delphi.Units.System.__nb13b4484d67b9c3774c37499(FileContents) });
                        // Twenty-seven T keys, T1 to T27, from fields 64 to 144. Key Tn reads
                        // fields 61 + 3n to 63 + 3n, so T1 uses 64 to 66 and T27 uses 142 to 144.
                        // With the chunks above, this makes 46 key lines covering fields 7 to 144
                        // with no gap and no field used twice.
                        FileContents = "#SCBNYCK T1 " + (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt64.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt65.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt66.Value)) + " " + "\"%\"" + " " +
                                       "\"Bruttovinstmarginal\"" + "\r\n" + "#SCBNYCK" + " " + "T2" + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt67.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt68.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt69.Value)) + " " + "\"%\"" + " " + "\"Förädlingsgrad\"" +
                                       "\r\n" + "#SCBNYCK" + " " + "T3" + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt70.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt71.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt72.Value)) + " " + "\"ggr\"" + " " +
                                       "\"Räntetäckningsgrad\"" + "\r\n" + "#SCBNYCK" + " " + "T4" + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt73.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt74.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt75.Value)) + " " + "\"Tkr\"" + " " +
                                       "\"Förädlingsvärde per anställd\"" + "\r\n" + "#SCBNYCK" + " " + "T5" + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt76.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt77.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt78.Value)) + " " + "\"Tkr\"" + " " +
                                       "\"Rörelseresultat per anställd\"" + "\r\n" + "#SCBNYCK" + " " + "T6" + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt79.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt80.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt81.Value)) + " " + "\"Tkr\"" + " " +
                                       "\"Nettoresultat per anställd\"" + "\r\n" + "#SCBNYCK" + " " + "T7" + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt82.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt83.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt84.Value)) + " " + "\"%\"" + " " +
                                       "\"Personalkostnader i % av förädlingsvärde\"" + "\r\n" + "#SCBNYCK" + " " +
                                       "T8" + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt85.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt86.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt87.Value)) + " " + "\"Tkr\"" + " " +
                                       "\"Personalkostnader per anställd\"" + "\r\n" + "#SCBNYCK" + " " + "T9" + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt88.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt89.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt90.Value)) + " " + "\"%\"" + " " +
                                       "\"Avskrivningar i % av oms.\"" + "\r\n" + "#SCBNYCK" + " " + "T10" + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt91.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt92.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt93.Value)) + " " + "\"%\"" + " " +
                                       "\"Finansnetto i % av oms.\"" + "\r\n" + "#SCBNYCK" + " " + "T11" + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt94.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt95.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt96.Value)) + " " + "\"%\"" + " " +
                                       "\"Immateriella anläggningstillgångar i % av oms.\"" + "\r\n" + "#SCBNYCK" +
                                       " " + "T12" + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt97.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt98.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt99.Value)) + " " + "\"%\"" + " " +
                                       "\"Materiella anläggningstillgångar i % av oms.\"" + "\r\n" + "#SCBNYCK" +
                                       " " + "T13" + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt100.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt101.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt102.Value)) + " " + "\"%\"" + " " +
                                       "\"Maskiner och inventarier i % av oms.\"" + "\r\n" + "#SCBNYCK" + " " +
                                       "T14" + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt103.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt104.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt105.Value)) + " " + "\"%\"" + " " +
                                       "\"Finansiella anläggningstillgångar i % av oms.\"" + "\r\n" + "#SCBNYCK" +
                                       " " + "T15" + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt106.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt107.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt108.Value)) + " " + "\"%\"" + " " +
                                       "\"Lager och pågående arbeten i % av oms.\"" + "\r\n" + "#SCBNYCK" + " " +
                                       "T16" + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt109.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt110.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt111.Value)) + " " + "\"%\"" + " " +
                                       "\"Kundfordringar i % av oms.\"" + "\r\n" + "#SCBNYCK" + " " + "T17" + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt112.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt113.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt114.Value)) + " " + "\"%\"" + " " +
                                       "\"Övriga kortfristiga fordringar i % av oms.\"" + "\r\n" + "#SCBNYCK" + " " +
                                       "T18" + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt115.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt116.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt117.Value)) + " " + "\"%\"" + " " +
                                       "\"Kassa och bank samt kortfr. plac. i % av oms.\"" + "\r\n" + "#SCBNYCK" +
                                       " " + "T19" + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt118.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt119.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt120.Value)) + " " + "\"%\"" + " " +
                                       "\"Kortfristiga skulder i % av oms.\"" + "\r\n" + "#SCBNYCK" + " " + "T20" +
                                       " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt121.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt122.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt123.Value)) + " " + "\"%\"" + " " +
                                       "\"Eget kapital i % av oms.\"" + "\r\n" + "#SCBNYCK" + " " + "T21" + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt124.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt125.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt126.Value)) + " " + "\"%\"" + " " +
                                       "\"Obeskattade reserver i % av oms.\"" + "\r\n" + "#SCBNYCK" + " " + "T22" +
                                       " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt127.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt128.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt129.Value)) + " " + "\"%\"" + " " +
                                       "\"Avsättningsar och långfr. skulder i % av oms.\"" + "\r\n" + "#SCBNYCK" +
                                       " " + "T23" + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt130.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt131.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt132.Value)) + " " + "\"%\"" + " " +
                                       "\"Förändringar av förädlingsvärde\"" + "\r\n" + "#SCBNYCK" + " " + "T24" +
                                       " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt133.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt134.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt135.Value)) + " " + "\"%\"" + " " +
                                       "\"Förändring av förädlingsvärde per anställd\"" + "\r\n" + "#SCBNYCK" +
                                       " " + "T25" + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt136.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt137.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt138.Value)) + " " + "\"%\"" + " " +
                                       "\"Investeringar i materiella anl.tillg/nettooms.\"" + "\r\n" + "#SCBNYCK" +
                                       " " + "T26" + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt139.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt140.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt141.Value)) + " " + "\"ggr\"" + " " +
                                       "\"Skuldsättningsgrad\"" + "\r\n" + "#SCBNYCK" + " " + "T27" + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt142.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt143.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable.Table1Felt144.Value)) + " " + "\"%\"" + " " +
                                       "\"Vinstprocent\"";
                        // Last write of the industry file. Unlike the regional file's last chunk,
                        // this string has no trailing CRLF of its own.
                        TStreamHelper.WriteTextLine(FileStream, new AnsiString { Data = Borland.Delphi.Units.System.__nb13b4484d67b9c3774c37499(FileContents) });
                        // Reached only after every write succeeded. An exception from a field read
                        // or write skips it and propagates once both finally blocks have run.
                        Generated = true;
                    }

                    finally
                    {
                        // Restores the saved separator whether or not the writes succeeded, so
                        // formatting elsewhere sees the original value again. This runs before the
                        // stream is freed.
                        SysUtils.DecimalSeparator = Borland.Delphi.Units.System.__n52585a4b315c98648166f32b(DecimalSeparatorBackup);
                    }
                }
                finally
                {
                    // Frees the stream on every path once it exists, after the separator has been
                    // restored by the inner finally.
                    FileStream.Free();
                }
            }

            // Also reached on the rejected path, so the table is freed whether or not a file was
            // written.
            SniTable.Free();
            // False when the search rejected the input. True only when every chunk was written.
            return Generated;
        }

        /// <summary>
        /// Writes the regional comparison file for one branch, region and size class, and returns
        /// true with FileName set to its path. Two tables are opened. TSniTable2 is searched with
        /// SetCorrectSniForTextFile2 and supplies the header and every figure. TSniTable is never
        /// searched and supplies only the year in the file name, from whatever row it opens on. A
        /// rejected search writes nothing and returns false with FileName empty.
        /// </summary>
        public static bool GenerateRegionFile(string DbPath, string STA_FilePath, string CompanyName, string SSN,
            string SNI, string RegionCode, string CompanySize, string Year, out string FileName,
            string FixedGenDate = "")
        {
            TSniTable2 SniTable2 = default(TSniTable2);

            TSniTable SniTable = default(TSniTable);

            FileName = "";
            bool Generated = false;
            // Both tables come from the same DbPath, and the regional one also receives
            // RegionCode. Both are owned here and freed after the if block.
            SniTable = new TSniTable(DbPath);
            SniTable2 = new TSniTable2(DbPath, RegionCode);
            // Positions the regional cursor. Every SniTable2 field read below comes from that row.
            if (SetCorrectSniForTextFile2(SniTable2, SNI, RegionCode, CompanySize))
            {
                // The row's stored Kommun value replaces the argument, so the region lookup and
                // the file name use the table's spelling. That spelling can differ from the
                // argument, since the match also tests the argument against a "0"-prefixed form.
                RegionCode = SniTable2.Table1Kommun.AsString;
                string FileNameTemp, FileContents, RegionText;
                // TLkForm.FindRegion looks the code up in the shared TLkForm.RegionData.Regions.
                // On false, RegionText is reset instead of keeping whatever the out parameter
                // held, so the header still gets a defined region text.
                if (!(TLkForm.FindRegion(TLkForm.RegionData.Regions, RegionCode, out RegionText)))
                {
                    RegionText = "";
                }

                // Same pattern as the industry name, with the table's region code inserted before
                // the size class and the suffix "_reg". The year here comes from the unsearched
                // TSniTable, not from the regional row.
                FileNameTemp = CompanyName + "_" + SSN + "_" + SniTable.Table1Aar.AsString + "_" + SNI + "_" +
                               RegionCode + "_" + CompanySize + "_reg" + ".sta";
                char DecimalSeparatorBackup = default(char);
                // As in the industry generator, GenDate falls back to GetCurrDateStr when the
                // helper call on it and an empty string returns zero.
                string GenDate = FixedGenDate;
                if ((Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(GenDate, "") == 0))
                {
                    GenDate = GetCurrDateStr();
                }

                FileName = SysUtils.IncludeTrailingPathDelimiter(STA_FilePath) + FileNameTemp;
                // Created before the try, so a failed open leaves nothing to free. Once it exists,
                // the finally below frees it.
                TFileStream FileStream = new TFileStream(FileName, 65535);
                try
                {
                    // The first line is the file name with "Reg_" in front.
                    FileContents = "Reg_" + FileNameTemp;
                    TStreamHelper.WriteTextLine(FileStream, new AnsiString { Data = Borland.Delphi.Units.System.__nb13b4484d67b9c3774c37499(FileContents) });
                    // Header as in the industry file but from the regional row. The #SURVAL line
                    // starts with 1 1 instead of 0 1 and adds the quoted region text followed by
                    // the word Region before the quoted title. #ANTFTG is followed by the word
                    // företag.
                    FileContents = "#FLAGGA 0\r\n" +
                                   "#FORMAT ANSI\r\n" +
                                   "#GEN  0 " + GenDate + "\r\n" +
                                   "#" + "FNAMN" + " " + "\"" + CompanyName + "\"" + "\r\n" +
                                   "#" + "PROGRAM" + " " + "\"Solritia Dalnovik Scandinavia AB\"" + "\r\n" +
                                   "#" + "SPRÅK" + " " + "46" + "\r\n" +
                                   "#" + "BKOD" + " " + SniTable2.Table1Branch.AsString + " " + "\"" +
                                   SniTable2.Table1Branchtext.AsString + "\"" + "\r\n" +
                                   "#" + "SAR" + " " + SniTable2.Table1Aar.AsString + "\r\n" +
                                   "#" + "SURVAL" + " " + "1 " + "1 " + SniTable2.Table1Stkl.AsString +
                                   " " + "anställda " + "\"" + RegionText + "\"" + " " + "Region" + " " + "" +
                                   "\"Branschjämförelse med kommentarer\"" + "\r\n" + "#" + "ANTFTG" + " " +
                                   SniTable2.Table1AntalForetag.AsString + " " + "företag";
                    TStreamHelper.WriteTextLine(FileStream, new AnsiString { Data = Borland.Delphi.Units.System.__nb13b4484d67b9c3774c37499(FileContents) });
                    // Saves the global separator's first character so the finally below can
                    // restore it even if a field read or write throws.
                    DecimalSeparatorBackup = SysUtils.DecimalSeparator[0];
                    // Forces "." for every FormatFloat call below, the same as in the industry
                    // file.
                    SysUtils.DecimalSeparator = ".";
                    try
                    {
                        // The regional file orders its keys differently and reads fewer fields, so
                        // field numbers do not line up with the industry file. Here G1 reads
                        // fields 7 to 9, whereas the industry file reads G1 from 16 to 18. This
                        // chunk has G1 to G4 from fields 7 to 18, three per key, with the same
                        // number format.
                        FileContents = "#SCBNYCK G1 " + (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt7.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt8.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt9.Value)) + " " + "\"%\"" + " " +
                                       "\"Avkastning på eget kapital\"" + "\r\n" + "#SCBNYCK" + " " + "G2" + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt10.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt11.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt12.Value)) + " " + "\"%\"" + " " +
                                       "\"Avkastning på totalt kapital\"" + "\r\n" + "#SCBNYCK" + " " + "G3" + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt13.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt14.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt15.Value)) + " " + "\"%\"" + " " +
                                       "\"Skuldränta\"" + "\r\n" + "#SCBNYCK" + " " + "G4" + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt16.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt17.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt18.Value)) + " " + "\"%\"" + " " +
                                       "\"Riskbuffert totalt kapital\"";
                        // Writes the G1 to G4 chunk.
                        TStreamHelper.WriteTextLine(FileStream, new AnsiString { Data = Borland.Delphi.Units.System.__nb13b4484d67b9c3774c37499(FileContents) });
                        // Eight keys from fields 19 to 42, three consecutive fields each: G5, G6,
                        // then T1 to T6.
                        FileContents = "#SCBNYCK G5 " + (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt19.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt20.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt21.Value)) + " " + "\"%\"" + " " +
                                       "\"Rörelsemarginal\"" + "\r\n" + "#SCBNYCK" + " " + "G6" + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt22.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt23.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt24.Value)) + " " + "\"%\"" + " " +
                                       "\"Nettomarginal\"" + "\r\n" + "#SCBNYCK" + " " + "T1" + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt25.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt26.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt27.Value)) + " " + "\"%\"" + " " +
                                       "\"Bruttovinstmarginal\"" + "\r\n" + "#SCBNYCK" + " " + "T2" + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt28.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt29.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt30.Value)) + " " + "\"%\"" + " " + "\"Förädlingsgrad\"" +
                                       "\r\n" + "#SCBNYCK" + " " + "T3" + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt31.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt32.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt33.Value)) + " " + "\"ggr\"" + " " +
                                       "\"Räntetäckningsgrad\"" + "\r\n" + "#SCBNYCK" + " " + "T4" + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt34.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt35.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt36.Value)) + " " + "\"Tkr\"" + " " +
                                       "\"Förädlingsvärde per anställd\"" + "\r\n" + "#SCBNYCK" + " " + "T5" + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt37.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt38.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt39.Value)) + " " + "\"Tkr\"" + " " +
                                       "\"Rörelseresultat per anställd\"" + "\r\n" + "#SCBNYCK" + " " + "T6" + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt40.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt41.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt42.Value)) + " " + "\"Tkr\"" + " " +
                                       "\"Nettoresultat per anställd\"";
                        // Writes the G5, G6 and T1 to T6 chunk.
                        TStreamHelper.WriteTextLine(FileStream, new AnsiString { Data = Borland.Delphi.Units.System.__nb13b4484d67b9c3774c37499(FileContents) });
                        // Six keys from fields 43 to 60: G7, G8, then T7 to T10, each on three
                        // consecutive fields.
                        FileContents = "#SCBNYCK G7 " + (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt43.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt44.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt45.Value)) + " " + "\"Tkr\"" + " " +
                                       "\"Nettoomsättning per anställd\"" + "\r\n" + "#SCBNYCK" + " " + "G8" + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt46.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt47.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt48.Value)) + " " + "\"%\"" + " " +
                                       "\"Personalkostnader i % av oms\"" + "\r\n" + "#SCBNYCK" + " " + "T7" + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt49.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt50.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt51.Value)) + " " + "\"%\"" + " " +
                                       "\"Personalkostnader i % av förädlingsvärde\"" + "\r\n" + "#SCBNYCK" + " " +
                                       "T8" + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt52.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt53.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt54.Value)) + " " + "\"Tkr\"" + " " +
                                       "\"Personalkostnader per anställd\"" + "\r\n" + "#SCBNYCK" + " " + "T9" + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt55.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt56.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt57.Value)) + " " + "\"%\"" + " " +
                                       "\"Avskrivningar i % av oms.\"" + "\r\n" + "#SCBNYCK" + " " + "T10" + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt58.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt59.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt60.Value)) + " " + "\"%\"" + " " +
                                       "\"Finansnetto i % av oms.\"";
                        // Writes the G7, G8 and T7 to T10 chunk.
                        TStreamHelper.WriteTextLine(FileStream, new AnsiString { Data = Borland.Delphi.Units.System.__nb13b4484d67b9c3774c37499(FileContents) });
                        // Twenty-three keys from fields 61 to 129, in this order: G9 to G12, T12
                        // to T17, T19 to T22, G13 to G16, T23 to T27. T11, T18 and the industry
                        // keys R17, R1 and B11 get no line here, so the regional file has 41 key
                        // lines in all. Unlike the other chunks, this string ends with its own
                        // CRLF.
                        FileContents = "#SCBNYCK G9 " + (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt61.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt62.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt63.Value)) + " " + "\"%\"" + " " +
                                       "\"Soliditet\"" + "\r\n" + "#SCBNYCK" + " " + "G10" + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt64.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt65.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt66.Value)) + " " + "\"ggr\"" + " " +
                                       "\"Kapitalets omsättningshastighet\"" + "\r\n" + "#SCBNYCK" + " " + "G11" +
                                       " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt67.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt68.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt69.Value)) + " " + "\"%\"" + " " +
                                       "\"Rörelsekapital/Omsättning\"" + "\r\n" + "#SCBNYCK" + " " + "G12" + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt70.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt71.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt72.Value)) + " " + "\"%\"" + " " +
                                       "\"Kassalikviditet\"" + "\r\n" + "#SCBNYCK" + " " + "T12" + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt73.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt74.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt75.Value)) + " " + "\"%\"" + " " +
                                       "\"Materiella anläggningstillgångar i % av oms.\"" + "\r\n" + "#SCBNYCK" +
                                       " " + "T13" + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt76.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt77.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt78.Value)) + " " + "\"%\"" + " " +
                                       "\"Maskiner och inventarier i % av oms.\"" + "\r\n" + "#SCBNYCK" + " " +
                                       "T14" + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt79.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt80.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt81.Value)) + " " + "\"%\"" + " " +
                                       "\"Finansiella anläggningstillgångar i % av oms.\"" + "\r\n" + "#SCBNYCK" +
                                       " " + "T15" + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt82.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt83.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt84.Value)) + " " + "\"%\"" + " " +
                                       "\"Lager och pågående arbeten i % av oms.\"" + "\r\n" + "#SCBNYCK" + " " +
                                       "T16" + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt85.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt86.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt87.Value)) + " " + "\"%\"" + " " +
                                       "\"Kundfordringar i % av oms.\"" + "\r\n" + "#SCBNYCK" + " " + "T17" + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt88.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt89.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt90.Value)) + " " + "\"%\"" + " " +
                                       "\"Övriga kortfristiga fordringar i % av oms.\"" + "\r\n" + "#SCBNYCK" + " " +
                                       "T19" + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt91.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt92.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt93.Value)) + " " + "\"%\"" + " " +
                                       "\"Kortfristiga skulder i % av oms.\"" + "\r\n" + "#SCBNYCK" + " " + "T20" +
                                       " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt94.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt95.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt96.Value)) + " " + "\"%\"" + " " +
                                       "\"Eget kapital i % av oms.\"" + "\r\n" + "#SCBNYCK" + " " + "T21" + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt97.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt98.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt99.Value)) + " " + "\"%\"" + " " +
                                       "\"Obeskattade reserver i % av oms.\"" + "\r\n" + "#SCBNYCK" + " " + "T22" +
                                       " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt100.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt101.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt102.Value)) + " " + "\"%\"" + " " +
                                       "\"Avsättningsar och långfr. skulder i % av oms.\"" + "\r\n" + "#SCBNYCK" +
                                       " " + "G13" + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt103.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt104.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt105.Value)) + " " + "\"%\"" + " " +
                                       "\"Förändring av omsättning\"" + "\r\n" + "#SCBNYCK" + " " + "G14" + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt106.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt107.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt108.Value)) + " " + "\"%\"" + " " +
                                       "\"Förändring av totalt kapital\"" + "\r\n" + "#SCBNYCK" + " " + "G15" + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt109.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt110.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt111.Value)) + " " + "\"%\"" + " " +
                                       "\"Förändring av eget kapital\"" + "\r\n" + "#SCBNYCK" + " " + "G16" + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt112.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt113.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt114.Value)) + " " + "\"%\"" + " " +
                                       "\"Förändring av antal anställda\"" + "\r\n" + "#SCBNYCK" + " " + "T23" + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt115.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt116.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt117.Value)) + " " + "\"%\"" + " " +
                                       "\"Förändringar av förädlingsvärde\"" + "\r\n" + "#SCBNYCK" + " " + "T24" +
                                       " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt118.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt119.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt120.Value)) + " " + "\"%\"" + " " +
                                       "\"Förändring av förädlingsvärde per anställd\"" + "\r\n" + "#SCBNYCK" +
                                       " " + "T25" + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt121.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt122.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt123.Value)) + " " + "\"%\"" + " " +
                                       "\"Investeringar i materiella anl.tillg/nettooms.\"" + "\r\n" + "#SCBNYCK" +
                                       " " + "T26" + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt124.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt125.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt126.Value)) + " " + "\"ggr\"" + " " +
                                       "\"Skuldsättningsgrad\"" + "\r\n" + "#SCBNYCK" + " " + "T27" + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt127.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt128.Value)) + " " +
                                       (SysUtils.FormatFloat("#0.##;;null",
                                           SniTable2.Table1Felt129.Value)) + " " + "\"%\"" + " " +
                                       "\"Vinstprocent\"" + "\r\n";
                        // Last write of the regional file.
                        TStreamHelper.WriteTextLine(FileStream, new AnsiString { Data = Borland.Delphi.Units.System.__nb13b4484d67b9c3774c37499(FileContents) });
                        // Set only after all four chunks are written. An exception before this
                        // propagates through both finally blocks without it.
                        Generated = true;
                    }

                    finally
                    {
                        // Puts the saved separator back whether or not the writes succeeded,
                        // before the stream is freed.
                        SysUtils.DecimalSeparator = Borland.Delphi.Units.System.__n52585a4b315c98648166f32b(DecimalSeparatorBackup);
                    }
                }
                finally
                {
                    // Frees the stream on every path once it was created.
                    FileStream.Free();
                }
            }

            // Both tables are freed on the rejected path too, the unsearched TSniTable first.
            SniTable.Free();
            SniTable2.Free();
            // False when the regional search rejected the input. True only after every chunk was
            // written.
            return Generated;
        }
    }
}
