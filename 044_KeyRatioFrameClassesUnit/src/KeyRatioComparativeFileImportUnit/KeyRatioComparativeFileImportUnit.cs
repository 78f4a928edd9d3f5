/*
 * Reads a text file of comparative key-ratio statistics line by line and fills a comparative file
 * model. ReadFile takes the first token of each line as a keyword and sends the rest to a setter
 * that stores it in the header record. For data rows it sends the values to InsertData, which adds
 * a TRecordData to this list. NextPartOfString splits the tokens and keeps double-quoted values
 * together. The getters then derive the model's header fields, and unless only the header was
 * requested, every stored row is copied into the model.
 */
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace KeyRatioComparativeFileImportUnit
{
	using System = Borland.Delphi.Units.System;

	public partial class TKeyRatioComparativeFileLoad : TObjectList
	{
		internal THeaderRecord HeaderRecord;
		
		/// <summary>
		/// Cuts the first token off aInput and returns it trimmed; with aAffectOriginal the trimmed
		/// remainder is written back. A token ends at the first space, else the first tab, else the
		/// end. Example: "FNR 123" gives a space at 4, copies "FNR " and returns "FNR", leaving
		/// "123".
		/// </summary>
		[TMethod(0x00000004)]
		internal static string NextPartOfString(TKeyRatioComparativeFileLoad Self, ref string aInput, [DefaultParameterValue(true)] bool aAffectOriginal)
		{
			int i = 0;
			string s = "";
			string input = SysUtils.Trim(aInput);
			i = System.Pos("\"", input);
			// A leading quote starts a quoted token: that quote is removed, i walks to the closing
			// quote, which is removed too, and i then marks the token's end. Example: "\"Ab cd\"
			// ef" becomes "Ab cd ef" with i = 6, so "Ab cd" is returned and "ef" remains.
			if (i == 1)
			{
				System.Delete(ref input, 1, 1);
				while (input[i-1] != '"' && i < input.Length)
				{
					i++;
				}
				if (input[i-1] == '"')
					System.Delete(ref input, i, 1);
			}
			else
				i = System.Pos(" ", input);
			if (i == 0)
				i = System.Pos("\t", input);
			// With no separator the whole input is the token, and an empty input gives an empty
			// token.
			if (i == 0)
				i = input?.Length ?? 0;
			s = SysUtils.Trim(System.Copy(input, 1, i));
			if (aAffectOriginal)
			{
				System.Delete(ref input, 1, i);
				aInput = input;
			}
			return s;
		} // NextPartOfString

		/// <summary>
		/// The three IsNull flags record which of the quartile and median values were NULL in the
		/// file rather than numbers.
		/// </summary>
		internal void InsertData(string ID, string Desc, string Measure, double Lower, double Median, double Higher, bool LowerIsNull, bool MedianIsNull, bool HigherIsNull)
		{
			TRecordData RecordData = new TRecordData();
			RecordData.ID = ID;
			RecordData.LowerQuartile = Lower;
			RecordData.Median = Median;
			RecordData.HigherQuartile = Higher;
			RecordData.Units = Measure;
			RecordData.Description = Desc;
			RecordData.LowerQuartileIsNull = LowerIsNull;
			RecordData.MedianIsNull = MedianIsNull;
			RecordData.HigherQuartileIsNull = HigherIsNull;
			Add(RecordData);
		} // InsertData

		internal void SetFlag(bool Flag)
		{
			HeaderRecord.Flag = Flag;
		} // SetFlag

		/// <summary>
		/// When S is not an integer the previous count stays; SetStatType behaves the same way.
		/// </summary>
		internal void SetNoOfComp(string S)
		{
			int i = 0;
			if (SysUtils.TryStrToInt(S, out i))
				HeaderRecord.NoOfComp = i;
		} // SetNoOfComp

		internal void SetSNICode(string S)
		{
			HeaderRecord.SNICode = SysUtils.Trim(S);
		} // SetSNICode

		internal void SetSNIDesc(string S)
		{
			HeaderRecord.SNIDesc = SysUtils.Trim(S);
		} // SetSNIDesc

		internal void SetCompName(string S)
		{
			HeaderRecord.CompName = SysUtils.Trim(S);
		} // SetCompName

		internal void SetCompanyID(string S)
		{
			HeaderRecord.CompanyID = SysUtils.Trim(S);
		} // SetCompanyID

		internal void SetCompNo(string S)
		{
			HeaderRecord.CompNo = SysUtils.Trim(S);
		} // SetCompNo

		internal void SetFormat(string S)
		{
			HeaderRecord.Format = SysUtils.Trim(S);
		} // SetFormat

		internal void SetGenDate(string S)
		{
			HeaderRecord.GenDate = SysUtils.Trim(S);
		} // SetGenDate

		internal void SetGenNo(string S)
		{
			HeaderRecord.GenNo = SysUtils.Trim(S);
		} // SetGenNo

		internal void SetInfo(string S)
		{
			HeaderRecord.Info = SysUtils.Trim(S);
		} // SetInfo

		internal void SetProgram(string S)
		{
			HeaderRecord.ProgramGen = SysUtils.Trim(S);
		} // SetProgram

		internal void SetProgramVer(string S)
		{
			HeaderRecord.ProgramVer = SysUtils.Trim(S);
		} // SetProgramVer

		/// <summary>
		/// Unlike the other text setters, this value is stored without trimming.
		/// </summary>
		internal void SetPoetry(string S)
		{
			HeaderRecord.Poetry = S;
		} // SetPoetry

		internal void SetSYear(string S)
		{
			HeaderRecord.SYear = SysUtils.Trim(S);
		} // SetSYear

		internal void SetLanguage(string S)
		{
			HeaderRecord.Language = SysUtils.Trim(S);
		} // SetLanguage

		internal void SetStatType(string S)
		{
			int i = 0;
			if (SysUtils.TryStrToInt(S, out i))
				HeaderRecord.StatType = (byte)i;
		} // SetStatType

		internal void SetSelection(string S)
		{
			HeaderRecord.Selection = SysUtils.Trim(S);
		} // SetSelection

		internal void SetProcessed(string S)
		{
			HeaderRecord.Processed = SysUtils.Trim(S);
		} // SetProcessed

		/// <summary>
		/// Stat type starts at 0, which GetTypeOfComparativeValues reports as country when no
		/// SURVAL line sets it.
		/// </summary>
		internal TKeyRatioComparativeFileLoad()
		{
			HeaderRecord = new THeaderRecord();
			SetStatType("0");
		} // TKeyRatioComparativeFileLoad.Create

		internal int GetNoOfComp()
		{
			return HeaderRecord.NoOfComp;
		} // GetNoOfComp

		internal string GetSNICode()
		{
			return HeaderRecord.SNICode;
		} // GetSNICode

		internal string GetSNIDesc()
		{
			return HeaderRecord.SNIDesc;
		} // GetSNIDesc

		internal string GetGenDate()
		{
			return HeaderRecord.GenDate;
		} // GetGenDate

		internal string GetSYear()
		{
			return HeaderRecord.SYear;
		} // GetSYear

		internal byte GetStatType()
		{
			return HeaderRecord.StatType;
		} // GetStatType

		internal string GetSelection()
		{
			return HeaderRecord.Selection;
		} // GetSelection

		/// <summary>
		/// Parses GenDate with the current locale's date format and returns 0.0 when the text is
		/// empty or cannot be parsed.
		/// </summary>
		internal TDateTime GetGenDateAsDateTime()
		{
			TDateTime Result;
			try
			{
				Result = SysUtils.StrToDate(GetGenDate());
			}
			catch
			{
				Result = 0.0;
			}
			return Result;
		} // GetGenDateAsDateTime

		internal int GetSYearAsInt()
		{
			int Result;
			int TempInt;
			if (SysUtils.TryStrToInt(GetSYear(), out TempInt))
				Result = TempInt;
			else
				Result = 0;
			return Result;
		} // GetSYearAsInt

		/// <summary>
		/// Stat type 0 maps to country, 1 to region and any other value to not specified.
		/// </summary>
		internal KeyRatioUtilityClassesUnit.TTypeOfComparativeValues GetTypeOfComparativeValues()
		{
			KeyRatioUtilityClassesUnit.TTypeOfComparativeValues Result;
			switch (GetStatType())
			{
				case 0:
					Result = KeyRatioUtilityClassesUnit.TTypeOfComparativeValues.tcvCountry;
					break;
				case 1:
					Result = KeyRatioUtilityClassesUnit.TTypeOfComparativeValues.tcvRegion;
					break;
				default:
					Result = KeyRatioUtilityClassesUnit.TTypeOfComparativeValues.tcvNotSpecified;
					break;
			}
			return Result;
		} // GetTypeOfComparativeValues

		/// <summary>
		/// Returns the first two tokens of the selection text, joined by one space.
		/// </summary>
		internal string GetSelectionEmployes()
		{
			string Result;
			string Input = GetSelection();
			Result = string.Concat(NextPartOfString(this, ref Input, true), " ", NextPartOfString(this, ref Input, true));
			return Result;
		} // GetSelectionEmployes

		/// <summary>
		/// For stat type 1 the region is the third and fourth tokens of the selection, after the
		/// two tokens GetSelectionEmployes uses; other types get "-".
		/// </summary>
		internal string GetRegion()
		{
			string Result;
			if (GetStatType() == 1)
			{
				string Input = GetSelection();
				NextPartOfString(this, ref Input, true);
				NextPartOfString(this, ref Input, true);
				Result = string.Concat(NextPartOfString(this, ref Input, true), " ", NextPartOfString(this, ref Input, true));
			}
			else
				Result = "-"; 
			return Result;
		} // GetRegion

		/// <summary>
		/// A trailing quote is dropped, then characters are gathered from the end back to the
		/// previous quote. Example: "a b \"X Y\"" yields "X Y"; with no quote at all the whole
		/// selection is returned.
		/// </summary>
		internal string GetSourceStatistics()
		{
			string Result;
			string Input = GetSelection();
			if ((Input?.Length ?? 0) > 0)
				if (Input[Input.Length-1] == '"')
					System.Delete(ref Input, Input.Length, 1);
			string SourceStatistics = "";
			while ((Input?.Length ?? 0) > 0 && Input[Input.Length-1] != '"')
			{
				SourceStatistics = string.Concat(Input[Input.Length-1].ToString(), SourceStatistics);
				System.Delete(ref Input, Input.Length, 1);
			}
			Result = SourceStatistics;
			return Result;
		} // GetSourceStatistics

		/// <summary>
		/// Returns true and fills the model when the file exists and holds at least one data row,
		/// or in header-only mode whenever the file exists. A missing file returns false with no
		/// message, and a file with no rows shows an error.
		/// </summary>
		[TMethod(0x00000004)]
		public static bool ReadFile(TKeyRatioComparativeFileLoad Self, string aFileName, ref KeyRatioComparativeFileModelUnit.TKeyRatioComparativeFileModel KeyRatioComparativeFileModel, [DefaultParameterValue(false)] bool aReadOnlyHeader)
		{
			bool Result = false;
			TKeyRatioComparativeFileLoad KeyRatioComparativeFileLoad = null;
			int RowNumber = 0;
			string Col = "";
			TRecordData KeyRatioComparativeRow = null;
			string Input = "";
			string Measure = "";
			string Desc = "";
			double Median = 0;
			double UpperQ = 0;
			double LowerQ = 0;
			bool MedianIsNull = false;
			bool HigherIsNull = false;
			bool LowerIsNull = false;
			TStringList FileContent = new TStringList();
			if (SysUtils.FileExists(aFileName))
			{
				FileContent.LoadFromFile(aFileName);
				KeyRatioComparativeFileLoad = new TKeyRatioComparativeFileLoad();
				for (RowNumber = 0; RowNumber < FileContent.Count; RowNumber++)
				{
					Input = FileContent.get_Strings(RowNumber);
					// The keyword is upper-cased and given a leading space, so the Pos below can
					// match only at the start of a listed keyword. A '#' right after that space is
					// removed, so "#SAR" is treated as "SAR".
					Col = SysUtils.AnsiUpperCase(string.Concat(" ", NextPartOfString(Self, ref Input, true)));
					if (Col.Length > 1 && Col[1] == '#')
						System.Delete(ref Col, 2, 1);
					// Each case value is the 1-based position of a keyword's leading space in this
					// list, for example " ANTFTG" 1, " BKOD" 8, " SCBNYCK" 95. A keyword with no
					// case here, or one not in the list, is ignored.
					switch (System.Pos(Col, " ANTFTG BKOD FLAGGA FNAMN FNR FORMAT GEN GKOD INFO ORGNR PROGRAM PROSA SAR SPRAK SURVAL UPPARB SCBNYCK PLNYCK"))
					{
						case 1:
							{
								KeyRatioComparativeFileLoad.SetNoOfComp(NextPartOfString(Self, ref Input, true));
							}
							break;
						case 8:
							{
								KeyRatioComparativeFileLoad.SetSNICode(NextPartOfString(Self, ref Input, true));
								KeyRatioComparativeFileLoad.SetSNIDesc(NextPartOfString(Self, ref Input, true));
							}
							break;
						case 13:
							{
								// The flag is set only when the rest of the line is exactly "1".
								KeyRatioComparativeFileLoad.SetFlag(string.CompareOrdinal(Input, "1") == 0);
							}
							break;
						case 20:
							{
								KeyRatioComparativeFileLoad.SetCompName(Input);
							}
							break;
						case 26:
							{
								KeyRatioComparativeFileLoad.SetCompNo(Input);
							}
							break;
						case 30:
							{
								KeyRatioComparativeFileLoad.SetFormat(Input);
							}
							break;
						case 37:
							{
								KeyRatioComparativeFileLoad.SetGenNo(NextPartOfString(Self, ref Input, true));
								KeyRatioComparativeFileLoad.SetGenDate(NextPartOfString(Self, ref Input, true));
							}
							break;
						case 51:
							{
								KeyRatioComparativeFileLoad.SetCompanyID(Input);
							}
							break;
						case 46:
							{
								KeyRatioComparativeFileLoad.SetInfo(Input);
							}
							break;
						case 57:
							{
								KeyRatioComparativeFileLoad.SetProgram(NextPartOfString(Self, ref Input, true));
								KeyRatioComparativeFileLoad.SetProgramVer(NextPartOfString(Self, ref Input, true));
							}
							break;
						case 65:
							{
								KeyRatioComparativeFileLoad.SetPoetry(Input);
							}
							break;
						case 71:
							{
								KeyRatioComparativeFileLoad.SetSYear(Input);
							}
							break;
						case 75:
							{
								KeyRatioComparativeFileLoad.SetLanguage(Input);
							}
							break;
						case 81:
							{
								// The first token is the stat type and the second is skipped; the
								// rest becomes the selection text that the selection getters split
								// later.
								KeyRatioComparativeFileLoad.SetStatType(NextPartOfString(Self, ref Input, true));
								NextPartOfString(Self, ref Input, true);
								KeyRatioComparativeFileLoad.SetSelection(Input);
							}
							break;
						case 88:
							{
								KeyRatioComparativeFileLoad.SetProcessed(Input);
							}
							break;
						case 95:
							// In a full read the tokens go in order to ID, lower quartile, median,
							// upper quartile, units and description. A value counts as NULL when
							// it parses to 0 and its text starts with NULL, so "null" is NULL
							// while "0" is a real zero.
							if (!aReadOnlyHeader)
							{
								Measure = NextPartOfString(Self, ref Input, true);
								Col = NextPartOfString(Self, ref Input, true);
								LowerQ = StrToFloatAnySeparatorDef(Col, 0.0);
								LowerIsNull = LowerQ == 0.0 && System.Pos("NULL", SysUtils.AnsiUpperCase(SysUtils.Trim(Col))) == 1;
								Col = NextPartOfString(Self, ref Input, true);
								Median = StrToFloatAnySeparatorDef(Col, 0.0);
								MedianIsNull = Median == 0.0 && System.Pos("NULL", SysUtils.AnsiUpperCase(SysUtils.Trim(Col))) == 1;
								Col = NextPartOfString(Self, ref Input, true);
								UpperQ = StrToFloatAnySeparatorDef(Col, 0.0);
								HigherIsNull = UpperQ == 0.0 && System.Pos("NULL", SysUtils.AnsiUpperCase(SysUtils.Trim(Col))) == 1;
								Desc = NextPartOfString(Self, ref Input, true);
								Col = NextPartOfString(Self, ref Input, true);
								KeyRatioComparativeFileLoad.InsertData(Measure, Col, Desc, LowerQ, Median, UpperQ, LowerIsNull, MedianIsNull, HigherIsNull);
							}
							break;
					}
				}
				
				// Header fields are copied in both modes, Year and the comparative type only in
				// header-only mode. Rows are copied only in a full read, with each IsNull flag
				// passed negated.
				if (KeyRatioComparativeFileLoad.Count > 0 | aReadOnlyHeader)
				{
					Result = true;
					KeyRatioComparativeFileModel.FileName = aFileName;
					KeyRatioComparativeFileModel.ImportDate = SysUtils.Now();
					KeyRatioComparativeFileModel.GeneratedDate = KeyRatioComparativeFileLoad.GetGenDateAsDateTime();
					KeyRatioComparativeFileModel.SNICode = string.Concat(KeyRatioComparativeFileLoad.GetSNICode(), " ", KeyRatioComparativeFileLoad.GetSNIDesc());
					KeyRatioComparativeFileModel.SelectionNoOfEmpl = KeyRatioComparativeFileLoad.GetSelectionEmployes();
					KeyRatioComparativeFileModel.NumberOfCompanies = KeyRatioComparativeFileLoad.GetNoOfComp();
					KeyRatioComparativeFileModel.Region = KeyRatioComparativeFileLoad.GetRegion();
					KeyRatioComparativeFileModel.SourceStatistics = KeyRatioComparativeFileLoad.GetSourceStatistics();
					if (aReadOnlyHeader)
					{
						KeyRatioComparativeFileModel.Year = KeyRatioComparativeFileLoad.GetSYearAsInt();
						KeyRatioComparativeFileModel.TypeOfComparativeValues = KeyRatioComparativeFileLoad.GetTypeOfComparativeValues();
					}
					if (!aReadOnlyHeader)
					{
						for (RowNumber = 0; RowNumber < KeyRatioComparativeFileLoad.Count; RowNumber++)
						{
							KeyRatioComparativeRow = KeyRatioComparativeFileLoad.get_Items(RowNumber) as TRecordData;
							KeyRatioComparativeFileModel.AddComparativeRow(KeyRatioComparativeRow.ID, KeyRatioComparativeRow.Description, KeyRatioComparativeRow.Units, KeyRatioComparativeRow.Median, KeyRatioComparativeRow.LowerQuartile, KeyRatioComparativeRow.HigherQuartile, !KeyRatioComparativeRow.MedianIsNull, !KeyRatioComparativeRow.LowerQuartileIsNull, !KeyRatioComparativeRow.HigherQuartileIsNull);
						}
					}
				}
				else
					CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.kCyveviaGuiFault, 1400, SysUtils.Format(KeyRatioResourceStrings.Units.KeyRatioResourceStrings.rsComparativeValuesWrongFileFormat, new object[] { aFileName }), "", "");
				KeyRatioComparativeFileLoad.Free();
			}
			FileContent.Free();
			return Result;
		} // TKeyRatioComparativeFileLoad.ReadFile

		/// <summary>
		/// Both '.' and ',' become the locale decimal separator before parsing, so "1.5" and "1,5"
		/// both give 1.5. Text such as "1,234.5" or any other non-number returns Default.
		/// </summary>
		private static double StrToFloatAnySeparatorDef(string S, [In] double Default)
		{
			S = StrUtils.AnsiReplaceStr(S, ".", SysUtils.DecimalSeparator.ToString());
			S = StrUtils.AnsiReplaceStr(S, ",", SysUtils.DecimalSeparator.ToString());
			return SysUtils.StrToFloatDef(S, Default);
		} // StrToFloatAnySeparatorDef
	} // TKeyRatioComparativeFileLoad

	/// <summary>
	/// Holds the header values from the keyword lines; NoOfComp and StatType come through
	/// TryStrToInt, Flag from FLAGGA, and the rest is text.
	/// </summary>
	public struct THeaderRecord
	{
		public bool Flag;
		public int NoOfComp;
		public string SNICode;
		public string SNIDesc;
		public string CompName;
		public string CompanyID;
		public string CompNo;
		public string Format;
		public string GenDate;
		public string GenNo;
		public string Info;
		public string ProgramGen;
		public string ProgramVer;
		public string Poetry;
		public string SYear;
		public string Language;
		public byte StatType;
		public string Selection;
		public string Processed;
	} // THeaderRecord

	public class TRecordData
	{
		public string ID;
		public double LowerQuartile;
		public double Median;
		public double HigherQuartile;
		public bool LowerQuartileIsNull;
		public bool MedianIsNull;
		public bool HigherQuartileIsNull;
		public string Units;
		public string Description;
	} // TRecordData

}
