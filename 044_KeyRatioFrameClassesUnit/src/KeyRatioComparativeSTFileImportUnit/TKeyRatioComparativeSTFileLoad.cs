/*
 * Parses a line-based key-ratio comparison file in which each line starts with a keyword token
 * followed by space-separated values, which may be double-quoted. Each ReadFile overload loads the
 * file into a string list and takes the first token of every line. It uppercases that token,
 * prefixes a space and drops a leading '#', then passes it with the rest of the line to
 * ReadPostId. ReadPostId stores header values in HeaderRecord, collects matching data lines as
 * TRecordData items in the loader's own list, and copies the header into comparison models. The
 * first overload fills one caller-supplied model for a chosen year; the second adds a new model
 * per ANTFTG line to a model list, and a SAR line has to come before ANTFTG and SCBNYCK lines
 * because their years are computed from it.
 */
using System;

namespace KeyRatioComparativeSTFileImportUnit {
    [Borland.Delphi.TUnitNameAttribute("KeyRatioComparativeSTFileImportUnit")]
    public partial class TKeyRatioComparativeSTFileLoad : Borland.Vcl.TObjectList {
        // Field declarations.
        internal THeaderRecord HeaderRecord;

        /// <summary>
        /// Returns the first token of the trimmed aInput: the text inside a leading double-quoted
        /// span, or else the text up to the first space, else the first tab, else the whole string.
        /// With aAffectOriginal true, aInput becomes the trimmed input minus the token and its
        /// delimiter; with false it is left untouched. Self is not used, which is why the getters
        /// below pass null.
        /// </summary>
        [Borland.Delphi.TMethodAttribute(4u)]
        internal static string NextPartOfString(TKeyRatioComparativeSTFileLoad.MetaClass Self, ref string aInput, [System.Runtime.InteropServices.DefaultParameterValue(true)] bool aAffectOriginal) {
            int EndPos;
            string Result;
            string input = Borland.Vcl.Units.SysUtils.Trim(aInput);
            EndPos = Borland.Delphi.Units.System.Pos("\"", input);
            // Only a quote in the first position starts quoted mode; a quote further in is
            // ordinary text and the token then ends at a space.
            if ((EndPos == 1)) {
                Borland.Delphi.Units.System.Delete(ref input, 1, 1);
                // With the opening quote removed, EndPos walks to the 1-based position of the
                // closing quote, or stops at the last character if there is none. Deleting that
                // quote leaves EndPos on the character after the quoted text, so Copy takes the
                // text plus its delimiter and Trim drops the delimiter. Example: "abc def" xyz
                // yields abc def and leaves xyz.
                while (((input[(EndPos - 1)] != '\"') 
                            && (EndPos < input.Length))) {
                    EndPos = (EndPos + 1);
                }
                if ((input[(EndPos - 1)] == '\"')) {
                    Borland.Delphi.Units.System.Delete(ref input, EndPos, 1);
                }
            }
            else {
                EndPos = Borland.Delphi.Units.System.Pos(" ", input);
            }
            if ((EndPos == 0)) {
                EndPos = Borland.Delphi.Units.System.Pos("\t", input);
            }
            // With no delimiter the whole remaining string is the token; for an empty input Length
            // is 0, so the result is empty and nothing is deleted.
            if ((EndPos == 0)) {
                EndPos = input.Length;
            }
            // Unquoted example: for 95 -1 X the space is at 3, Copy takes '95 ', Trim gives 95,
            // and the remainder becomes -1 X.
            Result = Borland.Vcl.Units.SysUtils.Trim(Borland.Delphi.Units.System.Copy(input, 1, EndPos));
            if (aAffectOriginal) {
                Borland.Delphi.Units.System.Delete(ref input, 1, EndPos);
                aInput = input;
            }
            return Result;
        }

        /// <summary>
        /// Accepts '.' or ',' as decimal mark by turning both into the locale's DecimalSeparator
        /// before StrToFloatDef, which returns Default for text that does not parse. A string
        /// holding both characters, such as 1,234.5, ends up with two separators and yields
        /// Default; so does NULL.
        /// </summary>
        [Borland.Delphi.TMethodAttribute(4u)]
        internal static double MyStrToFloatDef(TKeyRatioComparativeSTFileLoad.MetaClass Self, string S, [System.Runtime.InteropServices.In()] double Default) {
            double Result;
            S = Borland.Vcl.Units.StrUtils.AnsiReplaceStr(S, ".", Borland.Vcl.Units.SysUtils.DecimalSeparator);
            S = Borland.Vcl.Units.StrUtils.AnsiReplaceStr(S, ",", Borland.Vcl.Units.SysUtils.DecimalSeparator);
            Result = Borland.Vcl.Units.SysUtils.StrToFloatDef(S, Default);
            return Result;
        }

        /// <summary>
        /// Turns a year offset token into a number that callers subtract from the SAR year. A
        /// single character without '-' is parsed whole, so 0 gives 0; any other string yields only
        /// its second character, so -2 gives 2 and 12 also gives 2. StrToInt raises an exception
        /// when the selected text is not a number.
        /// </summary>
        [Borland.Delphi.TMethodAttribute(4u)]
        internal static int GetRelYear(TKeyRatioComparativeSTFileLoad.MetaClass Self, string aString) {
            int Result;
            if (((Borland.Delphi.Units.System.Pos("-", aString) == 0) 
                        && (aString.Length == 1))) {
                Result = Borland.Vcl.Units.SysUtils.StrToInt(aString);
            }
            else {
                Result = Borland.Vcl.Units.SysUtils.StrToInt(Borland.Delphi.Units.System.Copy(aString, 2, 1));
            }
            return Result;
        }

        /// <summary>
        /// Copies the loader's header values into the model, which must be non-null, and stamps
        /// ImportDate with the current time; SNICode becomes code and description joined by a
        /// space. Year and TypeOfComparativeValues are set here only in header-only mode.
        /// </summary>
        [Borland.Delphi.TMethodAttribute(4u)]
        internal static void AddDataToModelHeader(TKeyRatioComparativeSTFileLoad.MetaClass Self, KeyRatioComparativeFileModelUnit.TKeyRatioComparativeFileModel aKeyRatioComparativeFileModel, TKeyRatioComparativeSTFileLoad aDataObj, string aFileName, bool aReadOnlyHeader) {
            aKeyRatioComparativeFileModel.FileName = aFileName;
            aKeyRatioComparativeFileModel.ImportDate = Borland.Vcl.Units.SysUtils.Now();
            aKeyRatioComparativeFileModel.GeneratedDate = aDataObj.GetGenDateAsDateTime();
            aKeyRatioComparativeFileModel.SNICode = (aDataObj.GetSNICode() + (" " + aDataObj.GetSNIDesc()));
            aKeyRatioComparativeFileModel.SelectionNoOfEmpl = aDataObj.GetSelectionEmployes();
            aKeyRatioComparativeFileModel.NumberOfCompanies = aDataObj.GetNoOfComp();
            aKeyRatioComparativeFileModel.Region = aDataObj.GetRegion();
            aKeyRatioComparativeFileModel.SourceStatistics = aDataObj.GetSourceStatistics();
            if (aReadOnlyHeader) {
                aKeyRatioComparativeFileModel.Year = aDataObj.GetSYearAsInt();
                aKeyRatioComparativeFileModel.TypeOfComparativeValues = KeyRatioUtilityClassesUnit.TTypeOfComparativeValues.tcvCountry;
            }
        }

        /// <summary>
        /// Copies the header fields from OldModel to NewModel but sets TypeOfComparativeValues to
        /// tcvCountry rather than copying it; ReadPostId uses this to start a new model carrying
        /// the previous model's header.
        /// </summary>
        [Borland.Delphi.TMethodAttribute(4u)]
        internal static void CopyModelHeader(TKeyRatioComparativeSTFileLoad.MetaClass Self, KeyRatioComparativeFileModelUnit.TKeyRatioComparativeFileModel NewModel, KeyRatioComparativeFileModelUnit.TKeyRatioComparativeFileModel OldModel) {
            NewModel.FileName = OldModel.FileName;
            NewModel.ImportDate = OldModel.ImportDate;
            NewModel.GeneratedDate = OldModel.GeneratedDate;
            NewModel.SNICode = OldModel.SNICode;
            NewModel.SelectionNoOfEmpl = OldModel.SelectionNoOfEmpl;
            NewModel.NumberOfCompanies = OldModel.NumberOfCompanies;
            NewModel.Region = OldModel.Region;
            NewModel.SourceStatistics = OldModel.SourceStatistics;
            NewModel.Year = OldModel.Year;
            NewModel.TypeOfComparativeValues = KeyRatioUtilityClassesUnit.TTypeOfComparativeValues.tcvCountry;
        }

        /// <summary>
        /// Handles one line, chosen by the 1-based position of PostId in the keyword string.
        /// Because callers prefix a space, the match falls on the space before a keyword: ' SAR'
        /// gives 71, ' SNIKOD' gives 110. An id that is only the start of a keyword matches that
        /// keyword, while ' BKOD', ' GKOD', ' PLNYCK' and unknown ids do nothing. PostStr holds the
        /// rest of the line and is consumed token by token; OriginalSARYear and both model
        /// arguments carry state between calls through ref.
        /// </summary>
        [Borland.Delphi.TMethodAttribute(4u)]
        internal static void ReadPostId(TKeyRatioComparativeSTFileLoad.MetaClass Self, string PostId, ref string PostStr, int aYear, ref int OriginalSARYear, ref KeyRatioComparativeFileModelUnit.TKeyRatioComparativeFileModel KeyRatioComparativeFileModel, ref MvModelUnit.TMd KeyRatioComparativeModelList, TKeyRatioComparativeSTFileLoad DataObj, string aFileName, bool aReadOnlyHeader) {
            int RelYear;
            double MyLowerQuartile;
            double MyMedian;
            double MyHigherQuartile;
            string ID;
            string Measure;
            string Desc;
            string S;
            bool IsLowerQuartileNull;
            bool IsMedianNull;
            bool IsHigherQuartileNull;
            KeyRatioComparativeFileModelUnit.TKeyRatioComparativeFileModel TempFileModelPtr;
            int TempOriginalSARYear;
            // A blank id has to map to 0, because Pos of a lone space would return 1 and treat the
            // line as ANTFTG.
            int MPostId = (Borland.Vcl.Units.SysUtils.Trim(PostId) == "") ? 0 : Borland.Delphi.Units.System.Pos(PostId, " ANTFTG BKOD FLAGGA FNAMN FNR FORMAT GEN GKOD INFO ORGNR PROGRAM PROSA SAR SPRAK SURVAL UPPARB SCBNYCK PLNYCK SNIKOD");
            switch (MPostId) {
                // ANTFTG line: the first token is the year offset, the second the company count.
                case 1:
                    // List mode, used by the second ReadFile: each ANTFTG line produces a new
                    // model that is added to the list.
                    if ((null != KeyRatioComparativeModelList)) {
                        // The previous model's header goes through a temporary into a fresh
                        // instance, so the new model starts with that header while the model
                        // already in the list stays a separate object.
                        if ((null != KeyRatioComparativeFileModel)) {
                            TempFileModelPtr = new KeyRatioComparativeFileModelUnit.TKeyRatioComparativeFileModel(0, default(KeyRatioUtilityClassesUnit.TTypeOfComparativeValues));
                            CopyModelHeader(Self, TempFileModelPtr, KeyRatioComparativeFileModel);
                            KeyRatioComparativeFileModel = new KeyRatioComparativeFileModelUnit.TKeyRatioComparativeFileModel(0, default(KeyRatioUtilityClassesUnit.TTypeOfComparativeValues));
                            CopyModelHeader(Self, KeyRatioComparativeFileModel, TempFileModelPtr);
                        }
                        else {
                            KeyRatioComparativeFileModel = new KeyRatioComparativeFileModelUnit.TKeyRatioComparativeFileModel(0, default(KeyRatioUtilityClassesUnit.TTypeOfComparativeValues));
                        }
                        RelYear = GetRelYear(Self, NextPartOfString(Self, ref PostStr, true));
                        // The year is OriginalSARYear minus the offset: 50 with offset token -2
                        // gives 48.
                        DataObj.SetSYear(Borland.Vcl.Units.SysUtils.IntToStr((OriginalSARYear - RelYear)));
                        DataObj.SetNoOfComp(NextPartOfString(Self, ref PostStr, true));
                        AddDataToModelHeader(Self, KeyRatioComparativeFileModel, DataObj, aFileName, aReadOnlyHeader);
                        // Overrides any Year set in AddDataToModelHeader, so each list entry
                        // carries the year computed from its own ANTFTG line.
                        KeyRatioComparativeFileModel.Year = DataObj.GetSYearAsInt();
                        KeyRatioComparativeModelList.AddModel(KeyRatioComparativeFileModel, true);
                    }
                    else {
                        // Single-model mode: the line is used only when its computed year equals
                        // aYear, and it then fills the caller's model, which must already exist.
                        RelYear = GetRelYear(Self, NextPartOfString(Self, ref PostStr, true));
                        if (((OriginalSARYear - RelYear) 
                                    == aYear)) {
                            DataObj.SetSYear(Borland.Vcl.Units.SysUtils.IntToStr((OriginalSARYear - RelYear)));
                            DataObj.SetNoOfComp(NextPartOfString(Self, ref PostStr, true));
                            AddDataToModelHeader(Self, KeyRatioComparativeFileModel, DataObj, aFileName, aReadOnlyHeader);
                        }
                    }
                    break;
                case 13:
                    // PostStr is compared untrimmed, so an extra space before the 1 gives false.
                    DataObj.SetFlag((PostStr == "1"));
                    break;
                case 20:
                    DataObj.SetCompName(PostStr);
                    break;
                case 26:
                    DataObj.SetCompNo(PostStr);
                    break;
                case 30:
                    DataObj.SetFormat(PostStr);
                    break;
                case 37:
                    // GEN line: the generation number, then the generation date that
                    // GetGenDateAsDateTime parses later.
                    DataObj.SetGenNo(NextPartOfString(Self, ref PostStr, true));
                    DataObj.SetGenDate(NextPartOfString(Self, ref PostStr, true));
                    break;
                case 46:
                    DataObj.SetInfo(PostStr);
                    break;
                case 51:
                    DataObj.SetCompanyID(PostStr);
                    break;
                case 57:
                    DataObj.SetProgram(NextPartOfString(Self, ref PostStr, true));
                    DataObj.SetProgramVer(NextPartOfString(Self, ref PostStr, true));
                    break;
                case 65:
                    DataObj.SetPoetry(PostStr);
                    break;
                case 71:
                    // Only a SAR line read while SYear is still empty and holding an integer fixes
                    // OriginalSARYear; later SAR lines, or any SAR after an ANTFTG line has
                    // written SYear, leave it unchanged. SYear itself is overwritten each time.
                    if ((string.IsNullOrEmpty(DataObj.GetSYear()) 
                                && Borland.Vcl.Units.SysUtils.TryStrToInt(PostStr, out TempOriginalSARYear))) {
                        OriginalSARYear = TempOriginalSARYear;
                    }
                    DataObj.SetSYear(PostStr);
                    break;
                case 75:
                    DataObj.SetLanguage(PostStr);
                    break;
                case 81:
                    // Resets StatType to 0, then stores the selection text that
                    // GetSelectionEmployes, GetRegion and GetSourceStatistics split later.
                    DataObj.SetStatType("0");
                    DataObj.SetSelection(PostStr);
                    break;
                case 88:
                    DataObj.SetProcessed(PostStr);
                    break;
                case 95:
                    // SCBNYCK data line, skipped in header-only mode. Its tokens are year offset,
                    // ID, lower quartile, median, higher quartile, unit and description, and only
                    // lines whose computed year equals aYear are kept.
                    if ((aReadOnlyHeader == false)) {
                        RelYear = GetRelYear(Self, NextPartOfString(Self, ref PostStr, true));
                        if (((OriginalSARYear - RelYear) 
                                    == aYear)) {
                            ID = NextPartOfString(Self, ref PostStr, true);
                            S = NextPartOfString(Self, ref PostStr, true);
                            MyLowerQuartile = MyStrToFloatDef(Self, S, 0);
                            // A value is flagged NULL only when it parsed to 0 and its token
                            // starts with NULL in any letter case; a written 0 stays a real value.
                            // The median and higher quartile below follow the same rule.
                            if (((MyLowerQuartile == 0) 
                                        && (Borland.Delphi.Units.System.Pos("NULL", Borland.Vcl.Units.SysUtils.AnsiUpperCase(Borland.Vcl.Units.SysUtils.Trim(S))) 
                                        == 1))) {
                                IsLowerQuartileNull = true;
                            }
                            else {
                                IsLowerQuartileNull = false;
                            }
                            S = NextPartOfString(Self, ref PostStr, true);
                            MyMedian = MyStrToFloatDef(Self, S, 0);
                            if (((MyMedian == 0) 
                                        && (Borland.Delphi.Units.System.Pos("NULL", Borland.Vcl.Units.SysUtils.AnsiUpperCase(Borland.Vcl.Units.SysUtils.Trim(S))) 
                                        == 1))) {
                                IsMedianNull = true;
                            }
                            else {
                                IsMedianNull = false;
                            }
                            S = NextPartOfString(Self, ref PostStr, true);
                            MyHigherQuartile = MyStrToFloatDef(Self, S, 0);
                            if (((MyHigherQuartile == 0) 
                                        && (Borland.Delphi.Units.System.Pos("NULL", Borland.Vcl.Units.SysUtils.AnsiUpperCase(Borland.Vcl.Units.SysUtils.Trim(S))) 
                                        == 1))) {
                                IsHigherQuartileNull = true;
                            }
                            else {
                                IsHigherQuartileNull = false;
                            }
                            Measure = NextPartOfString(Self, ref PostStr, true);
                            Desc = NextPartOfString(Self, ref PostStr, true);
                            // Kept in this loader's own list; the first ReadFile later moves these
                            // rows into its model.
                            DataObj.InsertData((OriginalSARYear - RelYear), ID, Desc, Measure, MyLowerQuartile, MyMedian, MyHigherQuartile, IsLowerQuartileNull, IsMedianNull, IsHigherQuartileNull);
                        }
                    }
                    break;
                case 110:
                    // Code and description are one token each, so a description containing spaces
                    // has to be quoted to stay whole.
                    DataObj.SetSNICode(NextPartOfString(Self, ref PostStr, true));
                    DataObj.SetSNIDesc(NextPartOfString(Self, ref PostStr, true));
                    break;
            }
        }

        /// <summary>
        /// Wraps one data line in a TRecordData and appends it to this list. The argument order
        /// here is lower, median, higher, which differs from the order AddComparativeRow takes in
        /// ReadFile.
        /// </summary>
        internal void InsertData(int Year, string ID, string Desc, string Measure, double Lower, double Median, double Higher, bool LowerIsNull, bool MedianIsNull, bool HigherIsNull) {
            TRecordData TempRecordData = new TRecordData();
            TempRecordData.Year = Year;
            TempRecordData.ID = ID;
            TempRecordData.LowerQuartile = Lower;
            TempRecordData.Median = Median;
            TempRecordData.HigherQuartile = Higher;
            TempRecordData.Units = Measure;
            TempRecordData.Description = Desc;
            TempRecordData.LowerQuartileIsNull = LowerIsNull;
            TempRecordData.MedianIsNull = MedianIsNull;
            TempRecordData.HigherQuartileIsNull = HigherIsNull;
            this.Add(TempRecordData);
        }

        internal void SetFlag(bool Flag) {
            this.HeaderRecord.Flag = Flag;
        }

        internal void SetNoOfComp(string S) {
            int Value;
            // Text that is not an integer leaves the previous count unchanged.
            if (Borland.Vcl.Units.SysUtils.TryStrToInt(S, out Value)) {
                this.HeaderRecord.NoOfComp = Value;
            }
        }

        internal void SetSNICode(string S) {
            this.HeaderRecord.SNICode = Borland.Vcl.Units.SysUtils.Trim(S);
        }

        internal void SetSNIDesc(string S) {
            this.HeaderRecord.SNIDesc = Borland.Vcl.Units.SysUtils.Trim(S);
        }

        internal void SetCompName(string S) {
            this.HeaderRecord.CompName = Borland.Vcl.Units.SysUtils.Trim(S);
        }

        internal void SetCompanyID(string S) {
            this.HeaderRecord.CompanyID = Borland.Vcl.Units.SysUtils.Trim(S);
        }

        internal void SetCompNo(string S) {
            this.HeaderRecord.CompNo = Borland.Vcl.Units.SysUtils.Trim(S);
        }

        internal void SetFormat(string S) {
            this.HeaderRecord.Format = Borland.Vcl.Units.SysUtils.Trim(S);
        }

        internal void SetGenDate(string S) {
            this.HeaderRecord.GenDate = Borland.Vcl.Units.SysUtils.Trim(S);
        }

        internal void SetGenNo(string S) {
            this.HeaderRecord.GenNo = Borland.Vcl.Units.SysUtils.Trim(S);
        }

        internal void SetInfo(string S) {
            this.HeaderRecord.Info = Borland.Vcl.Units.SysUtils.Trim(S);
        }

        internal void SetProgram(string S) {
            this.HeaderRecord.ProgramGen = Borland.Vcl.Units.SysUtils.Trim(S);
        }

        internal void SetProgramVer(string S) {
            this.HeaderRecord.ProgramVer = Borland.Vcl.Units.SysUtils.Trim(S);
        }

        /// <summary>
        /// Unlike the other string setters, this one stores the text without trimming it.
        /// </summary>
        internal void SetPoetry(string S) {
            this.HeaderRecord.Poetry = S;
        }

        /// <summary>
        /// Written by SAR lines and by ANTFTG or matching lines with their computed year, which
        /// decides whether a later SAR line can still set OriginalSARYear.
        /// </summary>
        internal void SetSYear(string S) {
            this.HeaderRecord.SYear = Borland.Vcl.Units.SysUtils.Trim(S);
        }

        internal void SetLanguage(string S) {
            this.HeaderRecord.Language = Borland.Vcl.Units.SysUtils.Trim(S);
        }

        internal void SetStatType(string S) {
            int Value;
            // Text that is not an integer leaves the previous value unchanged.
            if (Borland.Vcl.Units.SysUtils.TryStrToInt(S, out Value)) {
                this.HeaderRecord.StatType = ((byte)(Value));
            }
        }

        internal void SetSelection(string S) {
            this.HeaderRecord.Selection = Borland.Vcl.Units.SysUtils.Trim(S);
        }

        internal void SetProcessed(string S) {
            this.HeaderRecord.Processed = Borland.Vcl.Units.SysUtils.Trim(S);
        }

        internal TKeyRatioComparativeSTFileLoad() {
            // StatType starts at 0, so GetRegion returns '-' until StatType becomes 1.
            this.SetStatType("0");
        }

        internal int GetNoOfComp() {
            return this.HeaderRecord.NoOfComp;
        }

        internal string GetSNICode() {
            return this.HeaderRecord.SNICode;
        }

        internal string GetSNIDesc() {
            return this.HeaderRecord.SNIDesc;
        }

        internal string GetGenDate() {
            return this.HeaderRecord.GenDate;
        }

        internal string GetSYear() {
            return this.HeaderRecord.SYear;
        }

        internal byte GetStatType() {
            return this.HeaderRecord.StatType;
        }

        internal string GetSelection() {
            return this.HeaderRecord.Selection;
        }

        /// <summary>
        /// Parses GenDate with the locale's date format; any exception, including one for an empty
        /// or unset GenDate, yields the zero TDateTime.
        /// </summary>
        internal Borland.Delphi.TDateTime GetGenDateAsDateTime() {
            Borland.Delphi.TDateTime Result;
            try {
                Result = Borland.Vcl.Units.SysUtils.StrToDate(this.GetGenDate());
            }
            catch (System.Exception) {
                Result = ((Borland.Delphi.TDateTime)(0));
            }
            return Result;
        }

        /// <summary>
        /// Returns 0 when SYear is not an integer, including when it was never set.
        /// </summary>
        internal int GetSYearAsInt() {
            int Result;
            int lValue;
            if (Borland.Vcl.Units.SysUtils.TryStrToInt(this.GetSYear(), out lValue)) {
                Result = lValue;
            }
            else {
                Result = 0;
            }
            return Result;
        }

        /// <summary>
        /// Joins the first word of the selection's second token with the first word of its first
        /// token. Example: with a selection of "X Y" "Z W", region is X Y and sizeClass is Z W,
        /// giving Z: X; a plain selection of A B C gives B: A.
        /// </summary>
        internal string GetSelectionEmployes() {
            string Result;
            string selection = this.GetSelection();
            string region = NextPartOfString(null, ref selection, true);
            string sizeClass = NextPartOfString(null, ref selection, true);
            Result = (NextPartOfString(null, ref sizeClass, true) 
                        + (": " + NextPartOfString(null, ref region, true)));
            return Result;
        }

        /// <summary>
        /// When StatType is 1, skips the first two tokens of the selection and joins the third and
        /// fourth with a space, so A B C D gives C D; otherwise returns '-'.
        /// </summary>
        internal string GetRegion() {
            string Result;
            if ((this.GetStatType() == 1)) {
                string selection = this.GetSelection();
                string Area = NextPartOfString(null, ref selection, true);
                string LargeClass = NextPartOfString(null, ref selection, true);
                Result = (NextPartOfString(null, ref selection, true) 
                            + (" " + NextPartOfString(null, ref selection, true)));
            }
            else {
                Result = "-";
            }
            return Result;
        }

        /// <summary>
        /// Returns the characters after the last double quote of the selection, ignoring one
        /// trailing quote. Example: for A B "src text" the trailing quote is dropped and characters
        /// are gathered backwards until the opening quote, giving src text. A selection with no
        /// quotes is returned whole, and a null selection gives an empty string.
        /// </summary>
        internal string GetSourceStatistics() {
            string Result;
            string selection = this.GetSelection();
            Result = "";
            if (((selection?.Length ?? 0) > 0)) {
                if ((selection[(selection.Length - 1)] == '\"')) {
                    Borland.Delphi.Units.System.Delete(ref selection, selection.Length, 1);
                }
            }
            while ((((selection?.Length ?? 0) > 0) 
                        && (selection[(selection.Length - 1)] != '\"'))) {
                Result = (selection[(selection.Length - 1)].ToString() + Result);
                Borland.Delphi.Units.System.Delete(ref selection, selection.Length, 1);
            }
            return Result;
        }

        /// <summary>
        /// Reports whether any line's first token, normalised as in ReadFile, maps to SNIKOD at
        /// position 110. Returns false for a missing file and true as soon as such a line is found,
        /// whatever its place in the file.
        /// </summary>
        [Borland.Delphi.TMethodAttribute(4u)]
        public static bool FormatIsST(TKeyRatioComparativeSTFileLoad.MetaClass Self, string aFileName) {
            Borland.Vcl.TStringList F;
            bool Result = false;
            F = new Borland.Vcl.TStringList();
            if (Borland.Vcl.Units.SysUtils.FileExists(aFileName)) {
                F.LoadFromFile(aFileName);
                for (int I = 0; I < F.Count; I++) {
                    string PostStr;
                    string PostId = F.get_Strings(I);
                    // The leading space makes the lookup match only at the start of a keyword, and
                    // uppercasing makes it case-insensitive.
                    PostStr = Borland.Vcl.Units.SysUtils.AnsiUpperCase((" " 
                                    + NextPartOfString(Self, ref PostId, true)));
                    // Index 1 is the character after the added space, so a token written as #SAR
                    // is looked up as SAR; Delete's 1-based position 2 removes that same
                    // character.
                    if ((PostStr.Length > 1) && (PostStr[1] == '#')) {
                        Borland.Delphi.Units.System.Delete(ref PostStr, 2, 1);
                    }
                    int MPostId = Borland.Delphi.Units.System.Pos(PostStr, " ANTFTG BKOD FLAGGA FNAMN FNR FORMAT GEN GKOD INFO ORGNR PROGRAM PROSA SAR SPRAK SURVAL UPPARB SCBNYCK PLNYCK SNIKOD");
                    if ((MPostId == 110)) {
                        Result = true;
                        return Result;
                    }
                }
            }
            F.Free();
            return Result;
        }

        /// <summary>
        /// Fills the model passed by reference with the header and the data lines whose computed
        /// year equals aYear. ReadPostId gets a null model list, so only its single-model branches
        /// run and the caller's model must be non-null. Returns true when rows were collected or in
        /// header-only mode; otherwise it reports the wrong-format error for the file and returns
        /// false. A missing file returns false with no message.
        /// </summary>
        [Borland.Delphi.TMethodAttribute(4u)]
        public static bool ReadFile(TKeyRatioComparativeSTFileLoad.MetaClass Self, int aYear, string aFileName, ref KeyRatioComparativeFileModelUnit.TKeyRatioComparativeFileModel KeyRatioComparativeFileModel, [System.Runtime.InteropServices.DefaultParameterValue(false)] bool aReadOnlyHeader) {
            TRecordData LRecordData;
            Borland.Vcl.TStringList F;
            bool Result = false;
            F = new Borland.Vcl.TStringList();
            if (Borland.Vcl.Units.SysUtils.FileExists(aFileName)) {
                F.LoadFromFile(aFileName);
                string PostId;
                string TempPostId;
                TKeyRatioComparativeSTFileLoad DataObj = new TKeyRatioComparativeSTFileLoad();
                string PostStr;
                int FileOriginalYear;
                MvModelUnit.TMd KeyRatioComparativeModelList = null;
                // Starts at 0 and is set by the first SAR line through ReadPostId's ref parameter;
                // lines read before that compute their years against 0.
                FileOriginalYear = 0;
                for (int I = 0; I < F.Count; I++) {
                    PostStr = F.get_Strings(I);
                    PostId = Borland.Vcl.Units.SysUtils.AnsiUpperCase((" " 
                                    + NextPartOfString(Self, ref PostStr, true)));
                    if ((PostId.Length > 1) && (PostId[1] == '#')) {
                        Borland.Delphi.Units.System.Delete(ref PostId, 2, 1);
                    }
                    // PostStr now holds the line without its first token, and ReadPostId consumes
                    // this copy token by token.
                    TempPostId = PostStr;
                    ReadPostId(Self, PostId, ref TempPostId, aYear, ref FileOriginalYear, ref KeyRatioComparativeFileModel, ref KeyRatioComparativeModelList, DataObj, aFileName, aReadOnlyHeader);
                }
                if (((DataObj.Count > 0) 
                            || aReadOnlyHeader)) {
                    Result = true;
                    if ((aReadOnlyHeader == false)) {
                        for (int I = 0; I < DataObj.Count; I++) {
                            LRecordData = DataObj.get_Items(I) as TRecordData;
                            // The IsNull flags are inverted into has-value flags, and the
                            // quartiles are passed in AddComparativeRow's order: median, lower,
                            // higher.
                            KeyRatioComparativeFileModel.AddComparativeRow(LRecordData.ID, LRecordData.Description, LRecordData.Units, LRecordData.Median, LRecordData.LowerQuartile, LRecordData.HigherQuartile, (LRecordData.MedianIsNull == false), (LRecordData.LowerQuartileIsNull == false), (LRecordData.HigherQuartileIsNull == false));
                        }
                    }
                }
                else {
                    string message = Borland.Delphi.Units.System.LoadResString(typeof(KeyRatioResourceStrings.Units.KeyRatioResourceStrings), "KeyRatioResourceStrings:rsComparativeValuesWrongFileFormat");
                    object[] args = new object[1];
                    args[0] = aFileName;
                    CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.mkError, 1400, Borland.Vcl.Units.SysUtils.Format(message, args), "", "");
                }
                DataObj.Free();
            }
            F.Free();
            return Result;
        }

        /// <summary>
        /// Adds one model per ANTFTG line to KeyRatioComparativeModelList, which must be non-null
        /// for ReadPostId to take its list branches. aYear is passed as 0, so each year check in
        /// ReadPostId compares against 0. Every model receives the header values read up to its
        /// ANTFTG line.
        /// </summary>
        [Borland.Delphi.TMethodAttribute(4u)]
        public static bool ReadFile(TKeyRatioComparativeSTFileLoad.MetaClass Self, string aFileName, ref MvModelUnit.TMd KeyRatioComparativeModelList, [System.Runtime.InteropServices.DefaultParameterValue(false)] bool aReadOnlyHeader) {
            Borland.Vcl.TStringList F;
            TKeyRatioComparativeSTFileLoad DataObj;
            bool Result = false;
            F = new Borland.Vcl.TStringList();
            if (Borland.Vcl.Units.SysUtils.FileExists(aFileName)) {
                F.LoadFromFile(aFileName);
                DataObj = new TKeyRatioComparativeSTFileLoad();
                string PostId;
                string TempPostId;
                string TempPostStr;
                int FileOriginalYear;
                // Starts null; the first ANTFTG line creates a model, and each later one copies
                // the header forward into a new instance.
                KeyRatioComparativeFileModelUnit.TKeyRatioComparativeFileModel KeyRatioComparativeFileModel = null;
                FileOriginalYear = 0;
                for (int I = 0; I < F.Count; I++) {
                    TempPostStr = F.get_Strings(I);
                    PostId = Borland.Vcl.Units.SysUtils.AnsiUpperCase((" " 
                                    + NextPartOfString(Self, ref TempPostStr, true)));
                    if ((PostId.Length > 1) && (PostId[1] == '#')) {
                        Borland.Delphi.Units.System.Delete(ref PostId, 2, 1);
                    }
                    TempPostId = TempPostStr;
                    ReadPostId(Self, PostId, ref TempPostId, 0, ref FileOriginalYear, ref KeyRatioComparativeFileModel, ref KeyRatioComparativeModelList, DataObj, aFileName, aReadOnlyHeader);
                    // Success means the loop reached the last line, so an empty file returns
                    // false.
                    if ((I == (F.Count - 1))) {
                        Result = true;
                    }
                }
                DataObj.Free();
            }
            F.Free();
            return Result;
        }
    }
}
