/*
 * Writes one SIE export from the settings held by a TSieWriter and the data served by its accounts
 * manager. WriteFile is the entry point. It stores the settings, shows a busy cursor and an
 * optional wait form, and calls PrepareWriting to build the account and object-type lookups and
 * the journal-entry filters. It then opens a buffered stream and runs the WritePart methods in a
 * fixed order, closing the stream and restoring the UI in finally blocks. Each record writer picks
 * its separators from FieldSeparatorType, inline or through PAFS, and, when WriteCheckSum is set,
 * feeds the record without separators into the shared FCRCCalculator, whose total the closing
 * #KSUMMA record carries.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using SieModelPart2Unit;
using SieWriterMiscellaneousRoutinesUnit;
using SieWriterTypesUnit;
using SieWriterUnit;
using SieWriterWaitFormUnit;

namespace SieWriterPart2Unit
{
  [Borland.Delphi.TUnitName("SieWriterPart2Unit")]
  public partial class TSieWriter2 : System.IDisposable
  {
    /// <summary>
    /// Settings object for the current export, assigned at the start of WriteFile. Every record
    /// writer reads its options from it: separator type, checksum flag, ANSI flag, the date range
    /// and the optional callbacks.
    /// </summary>
    internal SieWriterUnit.TSieWriter FSieWriter;
    /// <summary>
    /// Progress form, created only when ShowWaitForm is set and left null otherwise; the wait-form
    /// step helpers check for null before using it.
    /// </summary>
    internal SieWriterWaitFormUnit.TSieWriterWaitForm FSieWriterWaitForm;
    /// <summary>
    /// Created in the constructor and freed in Dispose. Each record writer feeds it while
    /// WriteCheckSum is set, and WritePart6_SecondCheckSumRecord reads its CRC.
    /// </summary>
    internal TCRCCalculator FCRCCalculator;
    /// <summary>
    /// Full output path: the settings Path with a trailing delimiter ensured, followed by FileName.
    /// </summary>
    internal string FFileName;
    /// <summary>
    /// Output stream, open only inside WriteFile's inner try block and freed in its finally, so
    /// record writers may only run within that block.
    /// </summary>
    internal FsStream.TFsBufStream FSieFile;
    /// <summary>
    /// Copy of the settings' SieType, taken before PrepareWriting. It decides which record groups
    /// are written and which financial years are loaded.
    /// </summary>
    internal SieWriterTypesUnit.TSieType FSieType;
    /// <summary>
    /// Cleared at the start of each WriteFile; when true, the auto-created #PROSA comment gains a
    /// note about non-numeric account ids.
    /// </summary>
    internal bool FNonNumericalAccountIdsExist;
    /// <summary>
    /// Start of the journal-entry date window. It stays 0 (unset) unless the SIE type is 4I or 4E,
    /// as set by PrepareJournalEntryDateAsFrom.
    /// </summary>
    internal Borland.Delphi.TDateTime FJournalEntryDateAsFrom;
    /// <summary>
    /// End of the journal-entry date window, filled by PrepareJournalEntryDateUpTo for types 4I and
    /// 4E only.
    /// </summary>
    internal Borland.Delphi.TDateTime FJournalEntryDateUpTo;
    /// <summary>
    /// Caller-supplied flags copied in WriteFile and passed unchanged to the journal and ledger
    /// entry count query.
    /// </summary>
    internal bool FJournalIdAsFromIsSet;
    internal bool FJournalIdUpToIsSet;
    /// <summary>
    /// Journal-entry origin filter. It is empty after construction, and
    /// PrepareArrayOfJournalEntryOriginUniqueId replaces it when the settings name origins.
    /// </summary>
    internal int[] FArrayOfJournalEntryOriginUniqueId;
    /// <summary>
    /// Accounts sorted by account id, loaded by PrepareAccounts; the index stored in
    /// FAccountUniqueIdToIndexList refers to positions in this list.
    /// </summary>
    internal AccountsManagerInterfaceUnit.IAccountList FAccounts;
    /// <summary>
    /// Maps each account's unique id, as decimal text, to its index in FAccounts, stored as
    /// "uniqueid=index" lines.
    /// </summary>
    internal Borland.Vcl.THashedStringList FAccountUniqueIdToIndexList;
    /// <summary>
    /// Maps each accounting object type's unique id, as decimal text, to its object type id; ledger
    /// entries use it to turn type unique ids into ids for the file.
    /// </summary>
    internal Borland.Vcl.THashedStringList FAccountingObjectTypeUniqueIdToIdList;
    /// <summary>
    /// Finds an account from the unique id a ledger entry carries. The id is looked up as text in
    /// the name=value map and its index is converted back with StrToInt. For example, unique id 57
    /// stored as "57=3" returns FAccounts item 3. An id absent from the map gives an empty value,
    /// and Delphi's StrToInt raises on empty text.
    /// </summary>
    internal AccountsManagerInterfaceUnit.IAccount GetAccountByUniqueId(int AUniqueId)
    {
      return FAccounts.GetAccount(SysUtils.StrToInt(FAccountUniqueIdToIndexList.get_Values(SysUtils.IntToStr(AUniqueId)))
      	);
    }
    
    /// <summary>
    /// Builds all state the record writers read. FSieType and FSieWriter must already be set, as
    /// WriteFile does. This must run before any part is written, because ledger, balance and object
    /// records rely on FAccounts and the two lookup lists.
    /// </summary>
    internal void PrepareWriting()
    {
      PrepareJournalEntryDateAsFrom();
      PrepareJournalEntryDateUpTo();
      PrepareArrayOfJournalEntryOriginUniqueId();
      PrepareAccounts();
      PrepareAccountingObjectTypes();
    }
    
    /// <summary>
    /// Writes the first line of the export. The flag field is fixed at 0, and nothing is added to
    /// the checksum.
    /// </summary>
    internal void WritePart1_FlagRecord()
    {
      string FieldSeparator = default(string);
      // Separator rule used throughout: fstNormal gives the layout's own spacing (two tabs after
      // short keywords here), fstSolelyOneSpace gives one space, and any other value a single tab.
      switch (FSieWriter.FieldSeparatorType)
      {
        case SieWriterTypesUnit.TFieldSeparatorType.fstNormal:
        {
          FieldSeparator = "\t\t";
        }
        break;
        
        case SieWriterTypesUnit.TFieldSeparatorType.fstSolelyOneSpace:
        {
          FieldSeparator = " ";
        }
        break;
        
        default:
        {
          FieldSeparator = "\t";
        }
        break;
      }
      SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.WriteLineTextFile(FSieFile, "#FLAGGA" + FieldSeparator + "0");
    }
    
    /// <summary>
    /// Bare #KSUMMA line that opens the checksummed section; WriteFile calls this only when
    /// WriteCheckSum is set, paired with the closing record of part 6.
    /// </summary>
    internal void WritePart2_FirstCheckSumRecord()
    {
      SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.WriteLineTextFile(FSieFile, "#KSUMMA");
    }
    
    /// <summary>
    /// Identification records in the order they appear in the export. Several writers emit nothing
    /// when their input is empty or invalid: comment, company type, company id, organisation
    /// number, branch code, address and reporting currency.
    /// </summary>
    internal void WritePart3_IdentificationRecords(string aFixedGenDate)
    {
      WriteProgramRecord();
      WriteCodePageRecord();
      WriteGenerationRecord(aFixedGenDate);
      WriteSieTypeRecord();
      WriteCommentRecord();
      WriteCompanyTypeRecord();
      WriteCompanyIdRecord();
      WriteOrgRegNoRecord();
      WriteBranchCodeRecord();
      WriteAddressRecord();
      WriteCompanyNameRecord();
      WriteFinancialYearRecords();
      WriteTaxYearForSRUCodesRecord();
      WriteScopeRecord();
      WriteChartOfAccountsTypeRecord();
      WiteReportingCurrencyRecord();
    }
    
    /// <summary>
    /// Writes the program name and version on one line. Under fstNormal, a tab follows the keyword
    /// and a single space separates name from version.
    /// </summary>
    internal void WriteProgramRecord()
    {
      string ProgramName = SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.PrepareStringForWriting(SysUtils.Trim(FSieWriter.ProgramName), FSieWriter.AnsiInsteadOfOem, false, true);

      string ProgramVersion = SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.PrepareStringForWriting(SysUtils.Trim(FSieWriter.ProgramVersion), FSieWriter.AnsiInsteadOfOem, false, true);

      string FieldSeparator = default(string);
      switch (FSieWriter.FieldSeparatorType)
      {
        case SieWriterTypesUnit.TFieldSeparatorType.fstNormal:
        {
          FieldSeparator = "\t";
        }
        break;
        
        case SieWriterTypesUnit.TFieldSeparatorType.fstSolelyOneSpace:
        {
          FieldSeparator = " ";
        }
        break;
        
        default:
        {
          FieldSeparator = "\t";
        }
        break;
      }
      string FieldSeparator2 = default(string);
      switch (FSieWriter.FieldSeparatorType)
      {
        case SieWriterTypesUnit.TFieldSeparatorType.fstNormal:
        {
          FieldSeparator2 = " ";
        }
        break;
        
        case SieWriterTypesUnit.TFieldSeparatorType.fstSolelyOneSpace:
        {
          FieldSeparator2 = " ";
        }
        break;
        
        default:
        {
          FieldSeparator2 = "\t";
        }
        break;
      }
      // Both fields are written even when empty; PrepareStringForWriting shapes each value for
      // output.
      SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.WriteLineTextFile(FSieFile, "#PROGRAM" + FieldSeparator + ProgramName + FieldSeparator2 + ProgramVersion);
      if (FSieWriter.WriteCheckSum)
      {
        // The checksum text is the keyword followed directly by each adjusted field with no
        // separators, so the CRC does not depend on the chosen separator type.
        FCRCCalculator.Accumulate(ToAnsiString("#PROGRAM" + SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.AdjustForCRCCalculation(ProgramName) + SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.AdjustForCRCCalculation(ProgramVersion)));
      }
    }
    
    /// <summary>
    /// Writes the character-set record with the fixed value PC8. The value does not change when
    /// AnsiInsteadOfOem is set; that case is reported in the #PROSA comment instead.
    /// </summary>
    internal void WriteCodePageRecord()
    {
      string FieldSeparator = default(string);
      switch (FSieWriter.FieldSeparatorType)
      {
        case SieWriterTypesUnit.TFieldSeparatorType.fstNormal:
        {
          FieldSeparator = "\t\t";
        }
        break;
        
        case SieWriterTypesUnit.TFieldSeparatorType.fstSolelyOneSpace:
        {
          FieldSeparator = " ";
        }
        break;
        
        default:
        {
          FieldSeparator = "\t";
        }
        break;
      }
      SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.WriteLineTextFile(FSieFile, "#FORMAT" + FieldSeparator + "PC8");
      if (FSieWriter.WriteCheckSum)
      {
        FCRCCalculator.Accumulate(ToAnsiString("#FORMAT" + "PC8"));
      }
      
    }
    
    /// <summary>
    /// Writes #GEN with the creation date and, optionally, the creator on the same line.
    /// </summary>
    internal void WriteGenerationRecord(string aFixedGenDate)
    {
      string FruitTightCreatedDateStr = default(string);
      // A caller-supplied fixed date is used as given, without PrepareStringForWriting, so it must
      // already be a finished field value.
      if (!string.IsNullOrEmpty(aFixedGenDate))
      {
        FruitTightCreatedDateStr = aFixedGenDate;
      }
      else if ((DateUtils.YearOf(FSieWriter.CreatedDate) >= 1930) && (DateUtils.YearOf(FSieWriter.CreatedDate) <= 2030))
      {
        // CreatedDate is used only when its year lies in 1930..2030; anything else, such as an
        // unset zero TDateTime whose year is before 1930, falls back to today's date.
        FruitTightCreatedDateStr = SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.PrepareStringForWriting(SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.DateToDateStrInSieFile(FSieWriter.CreatedDate), FSieWriter.AnsiInsteadOfOem, false, true);
      }
      else
      {
        FruitTightCreatedDateStr = SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.PrepareStringForWriting(SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.DateToDateStrInSieFile(DateUtils.Today()), FSieWriter.AnsiInsteadOfOem, false, true);
      }

      string FieldSeparator = default(string);
      switch (FSieWriter.FieldSeparatorType)
      {
        case SieWriterTypesUnit.TFieldSeparatorType.fstNormal:
        {
          FieldSeparator = "\t\t";
        }
        break;
        
        case SieWriterTypesUnit.TFieldSeparatorType.fstSolelyOneSpace:
        {
          FieldSeparator = " ";
        }
        break;
        
        default:
        {
          FieldSeparator = "\t";
        }
        break;
      }
      // WriteTextFile leaves the line open; one of the two branches below always ends it, either
      // with the creator or with an empty line.
      SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.WriteTextFile(FSieFile, "#GEN" + FieldSeparator + FruitTightCreatedDateStr);
      if (FSieWriter.WriteCheckSum)
      {
        FCRCCalculator.Accumulate(ToAnsiString("#GEN" + SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.AdjustForCRCCalculation(FruitTightCreatedDateStr)));
      }
      string CreatedBy = SysUtils.Trim(FSieWriter.CreatedBy);
      if (!string.IsNullOrEmpty(CreatedBy))
      {
        // Unlike the other fields, this call passes false where the others pass AnsiInsteadOfOem,
        // and true for the following flag.
        CreatedBy = SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.PrepareStringForWriting(CreatedBy, false, true, true);
        string FieldSeparator2 = default(string);
        switch (FSieWriter.FieldSeparatorType)
        {
          case SieWriterTypesUnit.TFieldSeparatorType.fstNormal:
          {
            FieldSeparator2 = " ";
          }
          break;
          
          case SieWriterTypesUnit.TFieldSeparatorType.fstSolelyOneSpace:
          {
            FieldSeparator2 = " ";
          }
          break;
          
          default:
          {
            FieldSeparator2 = "\t";
          }
          break;
        }
        SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.WriteLineTextFile(FSieFile, FieldSeparator2 + CreatedBy);
        if (FSieWriter.WriteCheckSum)
        {
          FCRCCalculator.Accumulate(ToAnsiString(SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.AdjustForCRCCalculation(CreatedBy)));
        }
      }
      else
      {
        // No creator: only the line ending is written, so the record holds just the date.
        SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.WriteLineTextFile(FSieFile, SysUtils.EmptyStr);
      }
    }
    
    /// <summary>
    /// Writes the SIE type number that readers use to know which record groups to expect.
    /// </summary>
    internal void WriteSieTypeRecord()
    {
      string SieType = default(string);
      switch (FSieType)
      {
        case SieWriterTypesUnit.TSieType.stSieType1:
        {
          SieType = "1";
        }
        break;
        
        case SieWriterTypesUnit.TSieType.stSieType2:
        {
          SieType = "2";
        }
        break;
        
        case SieWriterTypesUnit.TSieType.stSieType3:
        {
          SieType = "3";
        }
        break;
        
        case SieWriterTypesUnit.TSieType.stSieType4I:
        // Types 4I and 4E both write "4"; the difference only affects which records other methods
        // emit.
        case SieWriterTypesUnit.TSieType.stSieType4E:
        {
          SieType = "4";
        }
        break;
      }
      string FieldSeparator = default(string);
      switch (FSieWriter.FieldSeparatorType)
      {
        case SieWriterTypesUnit.TFieldSeparatorType.fstNormal:
        {
          FieldSeparator = "\t\t";
        }
        break;
        
        case SieWriterTypesUnit.TFieldSeparatorType.fstSolelyOneSpace:
        {
          FieldSeparator = " ";
        }
        break;
        
        default:
        {
          FieldSeparator = "\t";
        }
        break;
      }
      SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.WriteLineTextFile(FSieFile, "#SIETYP" + FieldSeparator + SieType);
      if (FSieWriter.WriteCheckSum)
      {
        FCRCCalculator.Accumulate(ToAnsiString("#SIETYP" + SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.AdjustForCRCCalculation(SieType)));
      }
    }
    
    internal void WriteCommentRecord()
    {
      string Comment;
      // Auto mode builds the text from the program name and appends notes for deviations from the
      // standard; manual mode uses the settings Comment trimmed.
      if (FSieWriter.AutocreateComment)
      {

        Comment = "Exporterat av " + SysUtils.Trim(FSieWriter.ProgramName);
        if (FNonNumericalAccountIdsExist)
        {
          if (!string.IsNullOrEmpty(Comment))
          {
            // A period is appended unless the text already ends with ")." For example, "Exporterat
            // av X" becomes "Exporterat av X." before the first note. When both notes apply, the
            // second follows the first directly, since that note ends with ")."
            if (!Comment.EndsWith(".", StringComparison.Ordinal)
            || !Comment.EndsWith(").", StringComparison.Ordinal))
            {
              Comment += ".";
            }
          }
          Comment += " " + "Innehåller ickenumeriska kontonummer. (Ej SIE-standard.)";
        }
        
        if (FSieWriter.AnsiInsteadOfOem)
        {
          if (!string.IsNullOrEmpty(Comment))
          {
            if (!Comment.EndsWith(".", StringComparison.Ordinal)
            || !Comment.EndsWith(").", StringComparison.Ordinal))
            {
              Comment += ".";
            }
          }
          Comment += " " + "Teckenuppsättningen Ansi används. (Ej SIE-standard.)";
        }
      }
      else
      {
        Comment = SysUtils.Trim(FSieWriter.Comment);
      }
      
      // An empty manual comment writes no #PROSA record at all.
      if (!string.IsNullOrEmpty(Comment))
      {
        Comment = SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.PrepareStringForWriting(Comment, FSieWriter.AnsiInsteadOfOem, false, true);
        string FieldSeparator = default(string);
        switch (FSieWriter.FieldSeparatorType)
        {
          case SieWriterTypesUnit.TFieldSeparatorType.fstNormal:
          {
            FieldSeparator = "\t\t";
          }
          break;
          
          case SieWriterTypesUnit.TFieldSeparatorType.fstSolelyOneSpace:
          {
            FieldSeparator = " ";
          }
          break;
          
          default:
          {
            FieldSeparator = "\t";
          }
          break;
        }
        SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.WriteLineTextFile(FSieFile, "#PROSA" + FieldSeparator + Comment);
        if (FSieWriter.WriteCheckSum)
        {
          FCRCCalculator.Accumulate(ToAnsiString("#PROSA" + SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.AdjustForCRCCalculation(Comment)));
        }
      }
    }
    
    /// <summary>
    /// Writes the company type only when it is non-empty and, uppercased with the user locale,
    /// appears in IsValidCompanyType's list. For example, "ab" is written as "AB", while an unknown
    /// type is skipped without any message.
    /// </summary>
    internal void WriteCompanyTypeRecord()
    {
      string CompanyType = SysUtils.Trim(FSieWriter.CompanyType);
      if (!string.IsNullOrEmpty(CompanyType) && IsValidCompanyType(SysUtils.UpperCase(CompanyType, Borland.Vcl.TLocaleOptions.loUserLocale)))
      {
        CompanyType = SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.PrepareStringForWriting(SysUtils.UpperCase(CompanyType, Borland.Vcl.TLocaleOptions.loUserLocale), FSieWriter.AnsiInsteadOfOem, false, true);
        string FieldSeparator = default(string);
        switch (FSieWriter.FieldSeparatorType)
        {
          case SieWriterTypesUnit.TFieldSeparatorType.fstNormal:
          {
            FieldSeparator = "\t\t";
          }
          break;
          
          case SieWriterTypesUnit.TFieldSeparatorType.fstSolelyOneSpace:
          {
            FieldSeparator = " ";
          }
          break;
          
          default:
          {
            FieldSeparator = "\t";
          }
          break;
        }
        SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.WriteLineTextFile(FSieFile, "#FTYP" + FieldSeparator + CompanyType);
        if (FSieWriter.WriteCheckSum)
        {
          FCRCCalculator.Accumulate(ToAnsiString("#FTYP" + SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.AdjustForCRCCalculation(CompanyType)));
        }
      }
    }
    
    /// <summary>
    /// Writes the company id, trimmed, or nothing when it is empty.
    /// </summary>
    internal void WriteCompanyIdRecord()
    {
      string CompanyId = SysUtils.Trim(FSieWriter.CompanyId);
      if (!string.IsNullOrEmpty(CompanyId))
      {
        CompanyId = SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.PrepareStringForWriting(SysUtils.Trim(CompanyId), FSieWriter.AnsiInsteadOfOem, false, true);
        string FieldSeparator = default(string);
        switch (FSieWriter.FieldSeparatorType)
        {
          case SieWriterTypesUnit.TFieldSeparatorType.fstNormal:
          {
            FieldSeparator = "\t\t";
          }
          break;
          
          case SieWriterTypesUnit.TFieldSeparatorType.fstSolelyOneSpace:
          {
            FieldSeparator = " ";
          }
          break;
          
          default:
          {
            FieldSeparator = "\t";
          }
          break;
        }
        SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.WriteLineTextFile(FSieFile, "#FNR" + FieldSeparator + CompanyId);
        if (FSieWriter.WriteCheckSum)
        {
          FCRCCalculator.Accumulate(ToAnsiString("#FNR" + SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.AdjustForCRCCalculation(CompanyId)));
        }
      }
    }
    
    /// <summary>
    /// Writes #ORGNR with the formatted organisation number. Acquisition and activity numbers
    /// follow on the same line when present; the record is skipped when the organisation number is
    /// empty.
    /// </summary>
    internal void WriteOrgRegNoRecord()
    {
      string OrgRegNo = SysUtils.Trim(FSieWriter.CompanyOrganizationalNumber);
      if (!string.IsNullOrEmpty(OrgRegNo))
      {
        OrgRegNo = SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.PrepareStringForWriting(FormatOrgRegNo(OrgRegNo), FSieWriter.AnsiInsteadOfOem, false, true);
        string FieldSeparator = default(string);
        switch (FSieWriter.FieldSeparatorType)
        {
          case SieWriterTypesUnit.TFieldSeparatorType.fstNormal:
          {
            FieldSeparator = "\t\t";
          }
          break;
          
          case SieWriterTypesUnit.TFieldSeparatorType.fstSolelyOneSpace:
          {
            FieldSeparator = " ";
          }
          break;
          
          default:
          {
            FieldSeparator = "\t";
          }
          break;
        }
        // The line is left open so optional extra fields can follow; every path below ends it.
        SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.WriteTextFile(FSieFile, "#ORGNR" + FieldSeparator + OrgRegNo);
        if (FSieWriter.WriteCheckSum)
        {
          FCRCCalculator.Accumulate(ToAnsiString("#ORGNR" + SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.AdjustForCRCCalculation(OrgRegNo)));
        }
        string CompanyAcquisitionNumber = SysUtils.Trim(FSieWriter.CompanyAcquisitionNumber);
        string CompanyActivityNumber = SysUtils.Trim(FSieWriter.CompanyActivityNumber);
        // The acquisition number is written, even as an empty field, whenever the activity number
        // exists, so the activity number always stays in the third position.
        if (!string.IsNullOrEmpty(CompanyAcquisitionNumber) || !string.IsNullOrEmpty(CompanyActivityNumber))
        {
          CompanyAcquisitionNumber = SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.PrepareStringForWriting(CompanyAcquisitionNumber, FSieWriter.AnsiInsteadOfOem, false, true);
          string FieldSeparator2 = default(string);
          switch (FSieWriter.FieldSeparatorType)
          {
            case SieWriterTypesUnit.TFieldSeparatorType.fstNormal:
            {
              FieldSeparator2 = " ";
            }
            break;
            
            case SieWriterTypesUnit.TFieldSeparatorType.fstSolelyOneSpace:
            {
              FieldSeparator2 = " ";
            }
            break;
            
            default:
            {
              FieldSeparator2 = "\t";
            }
            break;
          }
          SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.WriteTextFile(FSieFile, FieldSeparator2 + CompanyAcquisitionNumber);
          if (FSieWriter.WriteCheckSum)
          {
            FCRCCalculator.Accumulate(ToAnsiString(SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.AdjustForCRCCalculation(CompanyAcquisitionNumber)));
          }
        }
        // When the activity number is empty, the line is ended without it. This covers both
        // "acquisition only" and "neither" cases.
        if (!string.IsNullOrEmpty(CompanyActivityNumber))
        {
          CompanyActivityNumber = SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.PrepareStringForWriting(CompanyActivityNumber, FSieWriter.AnsiInsteadOfOem, false, true);
          string FieldSeparator3 = default(string);
          switch (FSieWriter.FieldSeparatorType)
          {
            case SieWriterTypesUnit.TFieldSeparatorType.fstNormal:
            {
              FieldSeparator3 = " ";
            }
            break;
            
            case SieWriterTypesUnit.TFieldSeparatorType.fstSolelyOneSpace:
            {
              FieldSeparator3 = " ";
            }
            break;
            
            default:
            {
              FieldSeparator3 = "\t";
            }
            break;
          }
          SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.WriteLineTextFile(FSieFile, FieldSeparator3 + CompanyActivityNumber);
          if (FSieWriter.WriteCheckSum)
          {
            FCRCCalculator.Accumulate(ToAnsiString(SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.AdjustForCRCCalculation(CompanyActivityNumber)));
          }
        }
        else
        {
          SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.WriteLineTextFile(FSieFile, SysUtils.EmptyStr);
        }
        
      }
    }
    
    /// <summary>
    /// Writes the branch code. Nothing is written for type 4I, or when the numeric code is 0, which
    /// serves as "no code".
    /// </summary>
    internal void WriteBranchCodeRecord()
    {
      string BranchCode = SysUtils.IntToStr(FSieWriter.CompanyBranchCode);
      if ((FSieType != SieWriterTypesUnit.TSieType.stSieType4I) && (BranchCode != "0"))
      {
        BranchCode = SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.PrepareStringForWriting(BranchCode, FSieWriter.AnsiInsteadOfOem, false, true);
        string FieldSeparator = default(string);
        switch (FSieWriter.FieldSeparatorType)
        {
          case SieWriterTypesUnit.TFieldSeparatorType.fstNormal:
          {
            FieldSeparator = "\t\t";
          }
          break;
          
          case SieWriterTypesUnit.TFieldSeparatorType.fstSolelyOneSpace:
          {
            FieldSeparator = " ";
          }
          break;
          
          default:
          {
            FieldSeparator = "\t";
          }
          break;
        }
        SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.WriteLineTextFile(FSieFile, "#BKOD" + FieldSeparator + BranchCode);
        if (FSieWriter.WriteCheckSum)
        {
          FCRCCalculator.Accumulate(ToAnsiString("#BKOD" + SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.AdjustForCRCCalculation(BranchCode)));
        }
      }
    }
    
    /// <summary>
    /// Writes #ADRESS when any of contact, delivery address, postal address or telephone is
    /// non-empty. All four are then written in that fixed order, with empty ones kept as
    /// placeholders so the positions stay stable.
    /// </summary>
    internal void WriteAddressRecord()
    {
      string CompanyContact = SysUtils.Trim(FSieWriter.CompanyContact);
      string CompanyDeliveryAddress = SysUtils.Trim(FSieWriter.CompanyDeliveryAddress);
      string CompanyPostalAddress = SysUtils.Trim(FSieWriter.CompanyPostalAddress);
      string CompanyTelephone = SysUtils.Trim(FSieWriter.CompanyTelephone);
      if (!string.IsNullOrEmpty(CompanyContact) || !string.IsNullOrEmpty(CompanyDeliveryAddress) || !string.IsNullOrEmpty(CompanyPostalAddress) || !string.IsNullOrEmpty(CompanyTelephone))
      {
        CompanyContact = SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.PrepareStringForWriting(CompanyContact, FSieWriter.AnsiInsteadOfOem, false, true);
        string FieldSeparator = default(string);
        switch (FSieWriter.FieldSeparatorType)
        {
          case SieWriterTypesUnit.TFieldSeparatorType.fstNormal:
          {
            FieldSeparator = "\t\t";
          }
          break;
          
          case SieWriterTypesUnit.TFieldSeparatorType.fstSolelyOneSpace:
          {
            FieldSeparator = " ";
          }
          break;
          
          default:
          {
            FieldSeparator = "\t";
          }
          break;
        }
        // Each part is written with WriteTextFile to keep one line; only the telephone write below
        // ends it.
        SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.WriteTextFile(FSieFile, "#ADRESS" + FieldSeparator + CompanyContact);
        if (FSieWriter.WriteCheckSum)
        {
          FCRCCalculator.Accumulate(ToAnsiString("#ADRESS" + SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.AdjustForCRCCalculation(CompanyContact)));
        }
        CompanyDeliveryAddress = SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.PrepareStringForWriting(CompanyDeliveryAddress, FSieWriter.AnsiInsteadOfOem, false, true);
        string FieldSeparator2 = default(string);
        switch (FSieWriter.FieldSeparatorType)
        {
          case SieWriterTypesUnit.TFieldSeparatorType.fstNormal:
          {
            FieldSeparator2 = " ";
          }
          break;
          
          case SieWriterTypesUnit.TFieldSeparatorType.fstSolelyOneSpace:
          {
            FieldSeparator2 = " ";
          }
          break;
          
          default:
          {
            FieldSeparator2 = "\t";
          }
          break;
        }
        SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.WriteTextFile(FSieFile, FieldSeparator2 + CompanyDeliveryAddress);
        if (FSieWriter.WriteCheckSum)
        {
          FCRCCalculator.Accumulate(ToAnsiString(SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.AdjustForCRCCalculation(CompanyDeliveryAddress)));
        }
        CompanyPostalAddress = SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.PrepareStringForWriting(CompanyPostalAddress, FSieWriter.AnsiInsteadOfOem, false, true);
        string FieldSeparator3 = default(string);
        switch (FSieWriter.FieldSeparatorType)
        {
          case SieWriterTypesUnit.TFieldSeparatorType.fstNormal:
          {
            FieldSeparator3 = " ";
          }
          break;
          
          case SieWriterTypesUnit.TFieldSeparatorType.fstSolelyOneSpace:
          {
            FieldSeparator3 = " ";
          }
          break;
          
          default:
          {
            FieldSeparator3 = "\t";
          }
          break;
        }
        SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.WriteTextFile(FSieFile, FieldSeparator3 + CompanyPostalAddress);
        if (FSieWriter.WriteCheckSum)
        {
          FCRCCalculator.Accumulate(ToAnsiString(SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.AdjustForCRCCalculation(CompanyPostalAddress)));
        }
        CompanyTelephone = SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.PrepareStringForWriting(CompanyTelephone, FSieWriter.AnsiInsteadOfOem, false, true);
        string FieldSeparator4 = default(string);
        switch (FSieWriter.FieldSeparatorType)
        {
          case SieWriterTypesUnit.TFieldSeparatorType.fstNormal:
          {
            FieldSeparator4 = " ";
          }
          break;
          
          case SieWriterTypesUnit.TFieldSeparatorType.fstSolelyOneSpace:
          {
            FieldSeparator4 = " ";
          }
          break;
          
          default:
          {
            FieldSeparator4 = "\t";
          }
          break;
        }
        SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.WriteLineTextFile(FSieFile, FieldSeparator4 + CompanyTelephone);
        if (FSieWriter.WriteCheckSum)
        {
          FCRCCalculator.Accumulate(ToAnsiString(SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.AdjustForCRCCalculation(CompanyTelephone)));
        }
      }
    }
    
    /// <summary>
    /// Writes the company name unconditionally, even when it trims to empty.
    /// </summary>
    internal void WriteCompanyNameRecord()
    {
      // CompanyName is a mandatory field
      string CompanyName = SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.PrepareStringForWriting(SysUtils.Trim(FSieWriter.CompanyName), FSieWriter.AnsiInsteadOfOem, false, true);

      string FieldSeparator = default(string);
      switch (FSieWriter.FieldSeparatorType)
      {
        case SieWriterTypesUnit.TFieldSeparatorType.fstNormal:
        {
          FieldSeparator = "\t\t";
        }
        break;
        
        case SieWriterTypesUnit.TFieldSeparatorType.fstSolelyOneSpace:
        {
          FieldSeparator = " ";
        }
        break;
        
        default:
        {
          FieldSeparator = "\t";
        }
        break;
      }
      SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.WriteLineTextFile(FSieFile, "#FNAMN" + FieldSeparator + CompanyName);
      if (FSieWriter.WriteCheckSum)
      {
        FCRCCalculator.Accumulate(ToAnsiString("#FNAMN" + SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.AdjustForCRCCalculation(CompanyName)));
      }
    }
    
    /// <summary>
    /// Writes one #RAR record per financial year, walking backwards from the year that ends at the
    /// settings EndDate. It stops at the first year that begins before BeginDate, or when no
    /// earlier year exists.
    /// </summary>
    internal void WriteFinancialYearRecords()
    {
      string BeginDate = default(string);
      string EndDate = default(string);
      AccountsManagerInterfaceUnit.IFinancialYear FinancialYear = default(AccountsManagerInterfaceUnit.IFinancialYear);
      int YearNumber = default(int);
      string FieldSeparator = default(string);
      string FieldSeparator2 = default(string);
      string FieldSeparator3 = default(string);
      // Year numbers count down from 0: the year ending at EndDate is 0, the one before it -1,
      // then -2, and so on.
      YearNumber = 0;
      FinancialYear = AMUtilitiesUnit.TAMUtilities.GetFinancialYearByEndDate(FSieWriter.EndDate, FSieWriter.AccountsManager);
      while ((FinancialYear != null) && (FinancialYear.GetBeginDate() >= FSieWriter.BeginDate))
      {
        BeginDate = SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.PrepareStringForWriting(SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.DateToDateStrInSieFile(FinancialYear.GetBeginDate()), FSieWriter.AnsiInsteadOfOem, false, true);
        EndDate = SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.PrepareStringForWriting(SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.DateToDateStrInSieFile(FinancialYear.GetEndDate()), FSieWriter.AnsiInsteadOfOem, false, true);
        switch (FSieWriter.FieldSeparatorType)
        {
          case SieWriterTypesUnit.TFieldSeparatorType.fstNormal:
          {
            FieldSeparator = "\t";
          }
          break;
          
          case SieWriterTypesUnit.TFieldSeparatorType.fstSolelyOneSpace:
          {
            FieldSeparator = " ";
          }
          break;
          
          default:
          {
            FieldSeparator = "\t";
          }
          break;
        }
        switch (FSieWriter.FieldSeparatorType)
        {
          case SieWriterTypesUnit.TFieldSeparatorType.fstNormal:
          {
            FieldSeparator2 = "\t";
          }
          break;
          
          case SieWriterTypesUnit.TFieldSeparatorType.fstSolelyOneSpace:
          {
            FieldSeparator2 = " ";
          }
          break;
          
          default:
          {
            FieldSeparator2 = "\t";
          }
          break;
        }
        switch (FSieWriter.FieldSeparatorType)
        {
          case SieWriterTypesUnit.TFieldSeparatorType.fstNormal:
          {
            FieldSeparator3 = "\t";
          }
          break;
          
          case SieWriterTypesUnit.TFieldSeparatorType.fstSolelyOneSpace:
          {
            FieldSeparator3 = " ";
          }
          break;
          
          default:
          {
            FieldSeparator3 = "\t";
          }
          break;
        }
        SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.WriteLineTextFile(FSieFile, "#RAR" + FieldSeparator + SysUtils.IntToStr(YearNumber) + FieldSeparator2 + BeginDate + FieldSeparator3 + EndDate);
        if (FSieWriter.WriteCheckSum)
        {
          FCRCCalculator.Accumulate(ToAnsiString("#RAR" + SysUtils.IntToStr(YearNumber) + SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.AdjustForCRCCalculation(BeginDate) + SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.AdjustForCRCCalculation(EndDate)));
        }
        YearNumber--;
        // The previous year is found by the end date one day before the current year's start,
        // since TDateTime counts whole days as 1.
        FinancialYear = AMUtilitiesUnit.TAMUtilities.GetFinancialYearByEndDate(FinancialYear.GetBeginDate() - 1, FSieWriter.AccountsManager);
      }
    }
    
    /// <summary>
    /// Writes the tax year the SRU codes refer to.
    /// </summary>
    internal void WriteTaxYearForSRUCodesRecord()
    {
      string TaxYear = default(string);
      // Zero means unset; a set value is used only when TMiscRoutines accepts it for the export's
      // date range and accounts manager.
      if ((FSieWriter.TaxYearForSRUCodes == 0) || !SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.IsValidTaxYearForSRUCodes(FSieWriter.TaxYearForSRUCodes, FSieWriter.BeginDate, FSieWriter.EndDate, FSieWriter.AccountsManager))
      {
        // Fallback is the year after EndDate's year; for example, an EndDate in year N writes N+1.
        TaxYear = SysUtils.IntToStr(DateUtils.YearOf(FSieWriter.EndDate) + 1);
      }
      else
      {
        TaxYear = SysUtils.IntToStr(FSieWriter.TaxYearForSRUCodes);
      }
      string FieldSeparator = default(string);
      switch (FSieWriter.FieldSeparatorType)
      {
        case SieWriterTypesUnit.TFieldSeparatorType.fstNormal:
        {
          FieldSeparator = "\t";
        }
        break;
        
        case SieWriterTypesUnit.TFieldSeparatorType.fstSolelyOneSpace:
        {
          FieldSeparator = " ";
        }
        break;
        
        default:
        {
          FieldSeparator = "\t";
        }
        break;
      }
      SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.WriteLineTextFile(FSieFile, "#TAXAR" + FieldSeparator + TaxYear);
      if (FSieWriter.WriteCheckSum)
      {
        FCRCCalculator.Accumulate(ToAnsiString("#TAXAR" + TaxYear));
      }
      
    }
    
    internal void WriteScopeRecord()
    {
    }
    
    /// <summary>
    /// Writes the chart-of-accounts type, normalised to one of three values.
    /// </summary>
    internal void WriteChartOfAccountsTypeRecord()
    {
      string ChartOfAccountsType = default(string);
      string FieldSeparator = default(string);
      ChartOfAccountsType = FSieWriter.ChartOfAccountsType;
      // Matching ignores case, and the spaced and unspaced forms are treated alike, so "bas 96"
      // becomes "BAS96". Any other text, including empty, becomes "EUBAS97".
      if ((SysUtils.SameText(ChartOfAccountsType, "BAS 96", Borland.Vcl.TLocaleOptions.loUserLocale) || SysUtils.SameText(ChartOfAccountsType, "BAS96", Borland.Vcl.TLocaleOptions.loUserLocale)))
      {
        ChartOfAccountsType = "BAS96";
      }
      else if ((SysUtils.SameText(ChartOfAccountsType, "BAS 95", Borland.Vcl.TLocaleOptions.loUserLocale) || SysUtils.SameText(ChartOfAccountsType, "BAS95", Borland.Vcl.TLocaleOptions.loUserLocale)))
      {
        ChartOfAccountsType = "BAS95";
      }
      else
      {
        ChartOfAccountsType = "EUBAS97";
      }
      ChartOfAccountsType = SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.PrepareStringForWriting(ChartOfAccountsType, FSieWriter.AnsiInsteadOfOem, false, true);
      switch (FSieWriter.FieldSeparatorType)
      {
        case SieWriterTypesUnit.TFieldSeparatorType.fstNormal:
        {
          FieldSeparator = "\t\t";
        }
        break;
        
        case SieWriterTypesUnit.TFieldSeparatorType.fstSolelyOneSpace:
        {
          FieldSeparator = " ";
        }
        break;
        
        default:
        {
          FieldSeparator = "\t";
        }
        break;
      }
      SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.WriteLineTextFile(FSieFile, "#KPTYP" + FieldSeparator + ChartOfAccountsType);
      if (FSieWriter.WriteCheckSum)
      {
        FCRCCalculator.Accumulate(ToAnsiString("#KPTYP" + SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.AdjustForCRCCalculation(ChartOfAccountsType)));
      }
      
    }
    
    /// <summary>
    /// Writes #VALUTA only for a non-empty currency other than "SEK".
    /// </summary>
    internal void WiteReportingCurrencyRecord()
    {
      string ReportingCurrency = SysUtils.Trim(FSieWriter.ReportingCurrency);
      // The comparison with "SEK" is case-sensitive and runs before uppercasing, so "sek" is not
      // skipped and is written as "SEK".
      if (!string.IsNullOrEmpty(ReportingCurrency) && (ReportingCurrency != "SEK"))
      {
        // Only three-letter codes are uppercased, for example "eur" to "EUR"; longer text is
        // written as given after trimming.
        if ((ReportingCurrency?.Length ?? 0) == 3)
        {
          ReportingCurrency = SysUtils.UpperCase(ReportingCurrency, Borland.Vcl.TLocaleOptions.loUserLocale);
        }
        ReportingCurrency = SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.PrepareStringForWriting(SysUtils.Trim(ReportingCurrency), FSieWriter.AnsiInsteadOfOem, false, true);
        string FieldSeparator = default(string);
        switch (FSieWriter.FieldSeparatorType)
        {
          case SieWriterTypesUnit.TFieldSeparatorType.fstNormal:
          {
            FieldSeparator = "\t\t";
          }
          break;
          
          case SieWriterTypesUnit.TFieldSeparatorType.fstSolelyOneSpace:
          {
            FieldSeparator = " ";
          }
          break;
          
          default:
          {
            FieldSeparator = "\t";
          }
          break;
        }
        SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.WriteLineTextFile(FSieFile, "#VALUTA" + FieldSeparator + ReportingCurrency);
        if (FSieWriter.WriteCheckSum)
        {
          FCRCCalculator.Accumulate(ToAnsiString("#VALUTA" + SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.AdjustForCRCCalculation(ReportingCurrency)));
        }
      }
    }
    
    /// <summary>
    /// Chart-of-accounts section in output order: dimensions, sub-dimensions, objects, account
    /// names, account types, then SRU codes.
    /// </summary>
    internal void WritePart4_ChartOfAccountsRecords()
    {
      WriteAccountingObjectTypeRecords();
      WriteAccountingObjectSubTypeRecords();
      WriteAccountingObjectRecords();
      WriteAccountNameRecords();
      WriteAccountTypeRecords();
      WriteUnitOfMeasurementRecords();
      WriteSRUCodeRecords();
    }
    
    /// <summary>
    /// Writes #KONTO for every account in FAccounts, then for any extra accounts the optional
    /// callback yields.
    /// </summary>
    internal void WriteAccountNameRecords()
    {
      int AccountIndex = default(int);
      string ExtraAccountId = default(string);
      string ExtraAccountName = default(string);
      for (AccountIndex = 0; AccountIndex <= FAccounts.GetCount() - 1; AccountIndex++)
      {
        WriteAccountNameRecord(FAccounts.GetAccount(AccountIndex).AccountId, FAccounts.GetAccount(AccountIndex).GetAccountName());
      }
      if (FSieWriter.GetExtraAccountName != null)
      {
        // The callback is called repeatedly until it returns false; each true result supplies one
        // more id and name pair.
        while (FSieWriter.GetExtraAccountName(out ExtraAccountId, out ExtraAccountName))
        {
          WriteAccountNameRecord(ExtraAccountId, ExtraAccountName);
        }
      }
    }
    
    internal void WriteAccountTypeRecords()
    {
      //
      // This method can only write the most basic of information about account types,
      // since THIS PROGRAM has no sense of the real meaning of the accounts.
      // The user must, if he/she wants, for example point out the first account 2xxx as a
      // liability account etc., if this is not set by the accounts manager component.
      //
      int AccountIndex = default(int);
      string AccountIdFtc = default(string);
      SieModelPart2Unit.TAccountType AccountType = default(SieModelPart2Unit.TAccountType);
      string AccountType_Str = default(string);
      string FieldSeparator = default(string);
      string FieldSeparator2 = default(string);
      AccountsManagerInterfaceUnit.IAccount Account = default(AccountsManagerInterfaceUnit.IAccount);
      // Without ExtendedTypeInfo no #KTYP records are written. When it is set, it decides each
      // account's type from the account id and the accounts manager's own type.
      if (FSieWriter.ExtendedTypeInfo != null)
      {
        for (AccountIndex = 0; AccountIndex <= FAccounts.GetCount() - 1; AccountIndex++)
        {
          Account = FAccounts.GetAccount(AccountIndex);
          AccountIdFtc = SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.PrepareStringForWriting(SysUtils.Trim(Account.AccountId), FSieWriter.AnsiInsteadOfOem, false, true);
          AccountType = FSieWriter.ExtendedTypeInfo.GetType(Account.AccountId, Account.GetAccountType());
          switch (AccountType)
          {
            case SieModelPart2Unit.TAccountType.atAsset:
            {
              AccountType_Str = "T";
            }
            break;
            
            case SieModelPart2Unit.TAccountType.atLiability:
            {
              AccountType_Str = "S";
            }
            break;
            
            case SieModelPart2Unit.TAccountType.atIncome:
            {
              AccountType_Str = "I";
            }
            break;
            
            case SieModelPart2Unit.TAccountType.atCost:
            {
              AccountType_Str = "K";
            }
            break;
            
            default:
            {
              AccountType_Str = "";
            }
            break;
          }
          if (AccountType_Str != "")
          {
            AccountType_Str = SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.PrepareStringForWriting(AccountType_Str, FSieWriter.AnsiInsteadOfOem, false, true);
            switch (FSieWriter.FieldSeparatorType)
            {
              case SieWriterTypesUnit.TFieldSeparatorType.fstNormal:
              {
                FieldSeparator = "\t";
              }
              break;
              
              case SieWriterTypesUnit.TFieldSeparatorType.fstSolelyOneSpace:
              {
                FieldSeparator = " ";
              }
              break;
              
              default:
              {
                FieldSeparator = "\t";
              }
              break;
            }
            switch (FSieWriter.FieldSeparatorType)
            {
              case SieWriterTypesUnit.TFieldSeparatorType.fstNormal:
              {
                FieldSeparator2 = "\t";
              }
              break;
              
              case SieWriterTypesUnit.TFieldSeparatorType.fstSolelyOneSpace:
              {
                FieldSeparator2 = " ";
              }
              break;
              
              default:
              {
                FieldSeparator2 = "\t";
              }
              break;
            }
            SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.WriteLineTextFile(FSieFile, "#KTYP" + FieldSeparator + AccountIdFtc + FieldSeparator2 + AccountType_Str);
            if (FSieWriter.WriteCheckSum)
            {
              FCRCCalculator.Accumulate(ToAnsiString("#KTYP" + SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.AdjustForCRCCalculation(AccountIdFtc) + SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.AdjustForCRCCalculation(AccountType_Str)));
            }
          }
        }
      }
    }
    
    internal void WriteUnitOfMeasurementRecords()
    {
      // Not implemented
    }
    
    internal void WriteSRUCodeRecords()
    {
      int AccountIndex = default(int);
      AccountsManagerInterfaceUnit.IAccountQuery Query = default(AccountsManagerInterfaceUnit.IAccountQuery);
      AccountsManagerInterfaceUnit.IAccountList AccountList = default(AccountsManagerInterfaceUnit.IAccountList);
      AccountsManagerInterfaceUnit.IBalanceQuery BalanceQuery = default(AccountsManagerInterfaceUnit.IBalanceQuery);
      AccountsManagerInterfaceUnit.IBalanceList BalanceList = default(AccountsManagerInterfaceUnit.IBalanceList);
      string AccountId = default(string);
      int UseSRUCodeProcedure = default(int);
      int SRUCode1 = default(int);
      int SRUCode2 = default(int);
      int SRUCode3 = default(int);
      int ExtraSRUCode = default(int);
      // SRU codes use a separate query of all accounts sorted by id with no financial-year list.
      // This list is not FAccounts, so its content can differ from the #KONTO list.
      Query = FSieWriter.AccountsManager.NewAccountQuery();
      Query.SetSortOrder(AccountsManagerInterfaceUnit.TAccountSortOrder.asoAccountId);
      AccountList = FSieWriter.AccountsManager.GetAccountList(Query);
      UseSRUCodeProcedure = 0;
      // When the GetSRUCodeProcedure callback is assigned, it supplies all three codes for every
      // account, and balance data is not read.
      if (FSieWriter.GetSRUCodeProcedure != null)
      {
        UseSRUCodeProcedure = 1;
      }
      SRUCode1 = 0;
      for (AccountIndex = 0; AccountIndex <= AccountList.GetCount() - 1; AccountIndex++)
      {
        if (UseSRUCodeProcedure != 0)
        {
          FSieWriter.GetSRUCodeProcedure(AccountList.GetAccount(AccountIndex).AccountId, out SRUCode1, out SRUCode2, out SRUCode3);
        }
        else
        {
          SRUCode1 = 0;
          SRUCode2 = 0;
          SRUCode3 = 0;
          // Otherwise the codes come from the first balance returned for this account and
          // financial-year unique id 1. When no balance exists, all three stay 0 and the account
          // gets no #SRU record.
          BalanceQuery = FSieWriter.AccountsManager.NewBalanceQuery();
          BalanceQuery.SetAccountUniqueId(AccountList.GetAccount(AccountIndex).GetUniqueId());
          BalanceQuery.SetFinancialYearUniqueId(1);
          BalanceList = FSieWriter.AccountsManager.GetBalanceList(BalanceQuery);
          if (BalanceList.GetCount() != 0)
          {
            SRUCode1 = AMUtilities_sveUnit.TAMUtilities_sve.GetSruCode1(BalanceList.GetBalance(0));
            SRUCode2 = AMUtilities_sveUnit.TAMUtilities_sve.GetSruCode2(BalanceList.GetBalance(0));
            SRUCode3 = AMUtilities_sveUnit.TAMUtilities_sve.GetSruCode3(BalanceList.GetBalance(0));
          }
          
        }
        // Zero codes are squeezed out so the non-zero ones come first. For example, (0, 5, 7)
        // becomes (5, 7, 0), (0, 0, 7) becomes (7, 0, 0), and (5, 0, 7) becomes (5, 7, 0); then
        // one #SRU line is written per remaining non-zero code.
        if ((SRUCode1 != 0) || (SRUCode2 != 0) || (SRUCode3 != 0))
        {
          if (SRUCode1 == 0)
          {
            SRUCode1 = SRUCode2;
            SRUCode2 = SRUCode3;
            SRUCode3 = 0;
            if (SRUCode1 == 0)
            {
              SRUCode1 = SRUCode2;
              SRUCode2 = 0;
            }
          }
          else if (SRUCode3 != 0)
          {
            if (SRUCode2 == 0)
            {
              SRUCode2 = SRUCode3;
              SRUCode3 = 0;
            }
          }
          // The first code is always non-zero here, and later codes are written only while the
          // chain stays non-zero.
          WriteLineOfSRU(AccountList.GetAccount(AccountIndex).AccountId, SRUCode1);
          if (SRUCode2 != 0)
          {
            WriteLineOfSRU(AccountList.GetAccount(AccountIndex).AccountId, SRUCode2);
            if (SRUCode3 != 0)
            {
              WriteLineOfSRU(AccountList.GetAccount(AccountIndex).AccountId, SRUCode3);
            }
          }
        }
      }
      if (FSieWriter.GetExtraSRUCode != null)
      {
        // Extra SRU lines come from the callback until it returns false; each is written as
        // supplied, with no zero check.
        while (FSieWriter.GetExtraSRUCode(out AccountId, out ExtraSRUCode))
        {
          WriteLineOfSRU(AccountId, ExtraSRUCode);
        }
      }
    }
    
    /// <summary>
    /// Writes #DIM for each top-level accounting object type, sorted by object type id.
    /// </summary>
    internal void WriteAccountingObjectTypeRecords()
    {
      int ObjectTypeIndex = default(int);
      AccountsManagerInterfaceUnit.IAccountingObjectTypeQuery Query = default(AccountsManagerInterfaceUnit.IAccountingObjectTypeQuery);
      AccountsManagerInterfaceUnit.IAccountingObjectTypeList AccountingObjectTypeList = default(AccountsManagerInterfaceUnit.IAccountingObjectTypeList);
      string ObjectTypeId = default(string);
      string ObjectTypeName = default(string);
      string FieldSeparator = default(string);
      string FieldSeparator2 = default(string);
      // Object records are written for type 3 always, and for types 4I and 4E only when
      // ExportObjects is set; types 1 and 2 never get them. The sub-dimension and object writers
      // use the same test.
      if ((FSieType == SieWriterTypesUnit.TSieType.stSieType3) || (((FSieType == SieWriterTypesUnit.TSieType.stSieType4I) || (FSieType == SieWriterTypesUnit.TSieType.stSieType4E)) && FSieWriter.ExportObjects))
      {
        Query = FSieWriter.AccountsManager.NewAccountingObjectTypeQuery();
        // Parent unique id -1 marks a type with no parent, so only top-level types become #DIM
        // records.
        Query.SetParentObjectTypeUniqueId(-1);
        Query.SetSortOrder(AccountsManagerInterfaceUnit.TAccountingObjectTypeSortOrder.aotsoObjectTypeId);
        AccountingObjectTypeList = FSieWriter.AccountsManager.GetAccountingObjectTypeList(Query);
        for (ObjectTypeIndex = 0; ObjectTypeIndex <= AccountingObjectTypeList.GetCount() - 1; ObjectTypeIndex++)
        {
          ObjectTypeId = SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.PrepareStringForWriting(SysUtils.Trim(AccountingObjectTypeList.GetAccountingObjectType(ObjectTypeIndex).GetObjectTypeId()), FSieWriter.AnsiInsteadOfOem, false, true);
          ObjectTypeName = SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.PrepareStringForWriting(SysUtils.Trim(AccountingObjectTypeList.GetAccountingObjectType(ObjectTypeIndex).GetObjectTypeName()), FSieWriter.AnsiInsteadOfOem, false, true);
          switch (FSieWriter.FieldSeparatorType)
          {
            case SieWriterTypesUnit.TFieldSeparatorType.fstNormal:
            {
              FieldSeparator = "\t\t";
            }
            break;
            
            case SieWriterTypesUnit.TFieldSeparatorType.fstSolelyOneSpace:
            {
              FieldSeparator = " ";
            }
            break;
            
            default:
            {
              FieldSeparator = "\t";
            }
            break;
          }
          switch (FSieWriter.FieldSeparatorType)
          {
            case SieWriterTypesUnit.TFieldSeparatorType.fstNormal:
            {
              FieldSeparator2 = "\t";
            }
            break;
            
            case SieWriterTypesUnit.TFieldSeparatorType.fstSolelyOneSpace:
            {
              FieldSeparator2 = " ";
            }
            break;
            
            default:
            {
              FieldSeparator2 = "\t";
            }
            break;
          }
          SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.WriteLineTextFile(FSieFile, "#DIM" + FieldSeparator + ObjectTypeId + FieldSeparator2 + ObjectTypeName);
          if (FSieWriter.WriteCheckSum)
          {
            FCRCCalculator.Accumulate(ToAnsiString("#DIM" + SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.AdjustForCRCCalculation(ObjectTypeId) + SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.AdjustForCRCCalculation(ObjectTypeName)));
          }
        }
      }
    }
    
    /// <summary>
    /// Writes #UNDERDIM for each object type that has a parent. Each record holds the type's id and
    /// name plus the parent's object type id, fetched with a second query by the parent's unique
    /// id.
    /// </summary>
    internal void WriteAccountingObjectSubTypeRecords()
    {
      int ObjectTypeIndex = default(int);
      AccountsManagerInterfaceUnit.IAccountingObjectTypeQuery Query = default(AccountsManagerInterfaceUnit.IAccountingObjectTypeQuery);
      AccountsManagerInterfaceUnit.IAccountingObjectTypeList AccountingObjectTypeList = default(AccountsManagerInterfaceUnit.IAccountingObjectTypeList);
      string ObjectTypeId = default(string);
      string ObjectTypeName = default(string);
      AccountsManagerInterfaceUnit.IAccountingObjectTypeQuery Query2 = default(AccountsManagerInterfaceUnit.IAccountingObjectTypeQuery);
      AccountsManagerInterfaceUnit.IAccountingObjectTypeList AccountingObjectTypeList2 = default(AccountsManagerInterfaceUnit.IAccountingObjectTypeList);
      string ParentObjectTypeId = default(string);
      string FieldSeparator = default(string);
      string FieldSeparator2 = default(string);
      string FieldSeparator3 = default(string);
      if ((FSieType == SieWriterTypesUnit.TSieType.stSieType3) || (((FSieType == SieWriterTypesUnit.TSieType.stSieType4I) || (FSieType == SieWriterTypesUnit.TSieType.stSieType4E)) && FSieWriter.ExportObjects))
      {
        Query = FSieWriter.AccountsManager.NewAccountingObjectTypeQuery();
        Query.SetSortOrder(AccountsManagerInterfaceUnit.TAccountingObjectTypeSortOrder.aotsoObjectTypeId);
        AccountingObjectTypeList = FSieWriter.AccountsManager.GetAccountingObjectTypeList(Query);
        for (ObjectTypeIndex = 0; ObjectTypeIndex <= AccountingObjectTypeList.GetCount() - 1; ObjectTypeIndex++)
        {
          if (AccountingObjectTypeList.GetAccountingObjectType(ObjectTypeIndex).GetParentObjectTypeUniqueId() != -1)
          {
            Query2 = FSieWriter.AccountsManager.NewAccountingObjectTypeQuery();
            Query2.SetObjectTypeUniqueId(AccountingObjectTypeList.GetAccountingObjectType(ObjectTypeIndex).GetParentObjectTypeUniqueId());
            AccountingObjectTypeList2 = FSieWriter.AccountsManager.GetAccountingObjectTypeList(Query2);
            // A parent unique id that matches no type yields an empty list, and that sub-type is
            // skipped.
            if (AccountingObjectTypeList2.GetCount() != 0)
            {
              ObjectTypeId = SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.PrepareStringForWriting(SysUtils.Trim(AccountingObjectTypeList.GetAccountingObjectType(ObjectTypeIndex).GetObjectTypeId()), FSieWriter.AnsiInsteadOfOem, false, true);
              ObjectTypeName = SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.PrepareStringForWriting(SysUtils.Trim(AccountingObjectTypeList.GetAccountingObjectType(ObjectTypeIndex).GetObjectTypeName()), FSieWriter.AnsiInsteadOfOem, false, true);
              ParentObjectTypeId = SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.PrepareStringForWriting(SysUtils.Trim(AccountingObjectTypeList2.GetAccountingObjectType(0).GetObjectTypeId()), FSieWriter.AnsiInsteadOfOem, false, true);
              switch (FSieWriter.FieldSeparatorType)
              {
                case SieWriterTypesUnit.TFieldSeparatorType.fstNormal:
                {
                  FieldSeparator = "\t";
                }
                break;
                
                case SieWriterTypesUnit.TFieldSeparatorType.fstSolelyOneSpace:
                {
                  FieldSeparator = " ";
                }
                break;
                
                default:
                {
                  FieldSeparator = "\t";
                }
                break;
              }
              switch (FSieWriter.FieldSeparatorType)
              {
                case SieWriterTypesUnit.TFieldSeparatorType.fstNormal:
                {
                  FieldSeparator2 = "\t";
                }
                break;
                
                case SieWriterTypesUnit.TFieldSeparatorType.fstSolelyOneSpace:
                {
                  FieldSeparator2 = " ";
                }
                break;
                
                default:
                {
                  FieldSeparator2 = "\t";
                }
                break;
              }
              switch (FSieWriter.FieldSeparatorType)
              {
                case SieWriterTypesUnit.TFieldSeparatorType.fstNormal:
                {
                  FieldSeparator3 = "\t";
                }
                break;
                
                case SieWriterTypesUnit.TFieldSeparatorType.fstSolelyOneSpace:
                {
                  FieldSeparator3 = " ";
                }
                break;
                
                default:
                {
                  FieldSeparator3 = "\t";
                }
                break;
              }
              SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.WriteLineTextFile(FSieFile, "#UNDERDIM" + FieldSeparator + ObjectTypeId + FieldSeparator2 + ObjectTypeName + FieldSeparator3 + ParentObjectTypeId);
              if (FSieWriter.WriteCheckSum)
              {
                FCRCCalculator.Accumulate(ToAnsiString("#UNDERDIM" + SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.AdjustForCRCCalculation(ObjectTypeId) + SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.AdjustForCRCCalculation(ObjectTypeName) + SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.AdjustForCRCCalculation(ParentObjectTypeId)));
              }
            }
          }
        }
      }
    }
    
    /// <summary>
    /// Writes #OBJEKT for every accounting object, sorted by object type id and then object id,
    /// each with its type id, object id and name.
    /// </summary>
    internal void WriteAccountingObjectRecords()
    {
      int ObjectIndex = default(int);
      AccountsManagerInterfaceUnit.IAccountingObjectQuery Query = default(AccountsManagerInterfaceUnit.IAccountingObjectQuery);
      AccountsManagerInterfaceUnit.IAccountingObjectList AccountingObjectList = default(AccountsManagerInterfaceUnit.IAccountingObjectList);
      string ObjectTypeId = default(string);
      string ObjectId = default(string);
      string ObjectName = default(string);
      string FieldSeparator = default(string);
      string FieldSeparator2 = default(string);
      string FieldSeparator3 = default(string);
      if ((FSieType == SieWriterTypesUnit.TSieType.stSieType3) || (((FSieType == SieWriterTypesUnit.TSieType.stSieType4I) || (FSieType == SieWriterTypesUnit.TSieType.stSieType4E)) && FSieWriter.ExportObjects))
      {
        Query = FSieWriter.AccountsManager.NewAccountingObjectQuery();
        Query.SetSortOrder(AccountsManagerInterfaceUnit.TAccountingObjectSortOrder.aosoObjectTypeIdObjectId);
        // Fetching the object types along with the objects is what lets GetObjectType below return
        // the type whose id is written.
        Query.SetFetchAccountingObjectTypes(true);
        AccountingObjectList = FSieWriter.AccountsManager.GetAccountingObjectList(Query);
        for (ObjectIndex = 0; ObjectIndex <= AccountingObjectList.GetCount() - 1; ObjectIndex++)
        {
          ObjectTypeId = SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.PrepareStringForWriting(SysUtils.Trim(AccountingObjectList.GetAccountingObject(ObjectIndex).GetObjectType().GetObjectTypeId()), FSieWriter.AnsiInsteadOfOem, false, true);
          ObjectId = SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.PrepareStringForWriting(SysUtils.Trim(AccountingObjectList.GetAccountingObject(ObjectIndex).GetObjectId()), FSieWriter.AnsiInsteadOfOem, false, true);
          ObjectName = SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.PrepareStringForWriting(SysUtils.Trim(AccountingObjectList.GetAccountingObject(ObjectIndex).GetObjectName()), FSieWriter.AnsiInsteadOfOem, false, true);
          switch (FSieWriter.FieldSeparatorType)
          {
            case SieWriterTypesUnit.TFieldSeparatorType.fstNormal:
            {
              FieldSeparator = "\t";
            }
            break;
            
            case SieWriterTypesUnit.TFieldSeparatorType.fstSolelyOneSpace:
            {
              FieldSeparator = " ";
            }
            break;
            
            default:
            {
              FieldSeparator = "\t";
            }
            break;
          }
          switch (FSieWriter.FieldSeparatorType)
          {
            case SieWriterTypesUnit.TFieldSeparatorType.fstNormal:
            {
              FieldSeparator2 = "\t";
            }
            break;
            
            case SieWriterTypesUnit.TFieldSeparatorType.fstSolelyOneSpace:
            {
              FieldSeparator2 = " ";
            }
            break;
            
            default:
            {
              FieldSeparator2 = "\t";
            }
            break;
          }
          switch (FSieWriter.FieldSeparatorType)
          {
            case SieWriterTypesUnit.TFieldSeparatorType.fstNormal:
            {
              FieldSeparator3 = "\t";
            }
            break;
            
            case SieWriterTypesUnit.TFieldSeparatorType.fstSolelyOneSpace:
            {
              FieldSeparator3 = " ";
            }
            break;
            
            default:
            {
              FieldSeparator3 = "\t";
            }
            break;
          }
          SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.WriteLineTextFile(FSieFile, "#OBJEKT" + FieldSeparator + ObjectTypeId + FieldSeparator2 + ObjectId + FieldSeparator3 + ObjectName);
          if (FSieWriter.WriteCheckSum)
          {
            FCRCCalculator.Accumulate(ToAnsiString("#OBJEKT" + SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.AdjustForCRCCalculation(ObjectTypeId) + SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.AdjustForCRCCalculation(ObjectId) + SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.AdjustForCRCCalculation(ObjectName)));
          }
        }
      }
    }
    
    /// <summary>
    /// Balance and journal section: shows the balances step on the wait form, then writes balances,
    /// period balances, budgets and journal entries in that order.
    /// </summary>
    internal void WritePart5_BalanceAndJournalEntryRecords()
    {
      WriteBalanceWaitFormIsActiveStep();
      WriteOpeningAndClosingBalanceAndIncomeAccountBalanceRecords();
      WritePeriodBalanceRecords();
      WritePeriodBudgetRecords();
      WriteJournalEntryAndLedgerEntryRecords();
    }
    
    /// <summary>
    /// For each financial year in the #RAR walk, writes #IB opening balances, then #UB closing
    /// balances, then #RES income results, and finally any extras from the callbacks. Nothing is
    /// written for type 4I.
    /// </summary>
    internal void WriteOpeningAndClosingBalanceAndIncomeAccountBalanceRecords()
    {
      AccountsManagerInterfaceUnit.IFinancialYear FinancialYear = default(AccountsManagerInterfaceUnit.IFinancialYear);
      string AccountIdTrimmed = default(string);
      int YearNumber = default(int);
      int AccountIndex = default(int);
      int ExtraYearNumber = default(int);
      string ExtraAccountIdTrimmed = default(string);
      Borland.Delphi.Currency ExtraOpeningClosingAmount = default(Borland.Delphi.Currency);
      if (FSieType != SieWriterTypesUnit.TSieType.stSieType4I)
      {
        YearNumber = 0;
        FinancialYear = AMUtilitiesUnit.TAMUtilities.GetFinancialYearByEndDate(FSieWriter.EndDate, FSieWriter.AccountsManager);
        // Same walk as WriteFinancialYearRecords, so the year numbers here match the #RAR numbers:
        // 0 for the year ending at EndDate, then -1 and so on.
        while ((FinancialYear != null) && (FinancialYear.GetBeginDate() >= FSieWriter.BeginDate))
        {
          for (AccountIndex = 0; AccountIndex <= FAccounts.GetCount() - 1; AccountIndex++)
          {
            AccountIdTrimmed = SysUtils.Trim(FAccounts.GetAccount(AccountIndex).AccountId);
            // Only balance-type accounts get #IB and #UB records, and amounts of exactly zero are
            // left out.
            if (FAccounts.GetAccount(AccountIndex).GetAccountType() == AccountsManagerInterfaceUnit.TAccountType.atBalance)
            {
              ExtraOpeningClosingAmount = FAccounts.GetAccount(AccountIndex).GetFinancialYearBalance(FinancialYear.GetUniqueId()).GetOpening();
              if (ExtraOpeningClosingAmount != 0)
              {
                WriteOpeningBalanceRecord(YearNumber, AccountIdTrimmed, ExtraOpeningClosingAmount);
              }
            }
          }
          for (AccountIndex = 0; AccountIndex <= FAccounts.GetCount() - 1; AccountIndex++)
          {
            AccountIdTrimmed = SysUtils.Trim(FAccounts.GetAccount(AccountIndex).AccountId);
            if (FAccounts.GetAccount(AccountIndex).GetAccountType() == AccountsManagerInterfaceUnit.TAccountType.atBalance)
            {
              ExtraOpeningClosingAmount = FAccounts.GetAccount(AccountIndex).GetFinancialYearBalance(FinancialYear.GetUniqueId()).GetClosing();
              if (ExtraOpeningClosingAmount != 0)
              {
                WriteClosingBalanceRecord(YearNumber, AccountIdTrimmed, ExtraOpeningClosingAmount);
              }
            }
          }
          for (AccountIndex = 0; AccountIndex <= FAccounts.GetCount() - 1; AccountIndex++)
          {
            AccountIdTrimmed = SysUtils.Trim(FAccounts.GetAccount(AccountIndex).AccountId);
            // Income-type accounts get a #RES record with their closing amount for the year, again
            // skipping zero.
            if (FAccounts.GetAccount(AccountIndex).GetAccountType() == AccountsManagerInterfaceUnit.TAccountType.atIncome)
            {
              ExtraOpeningClosingAmount = FAccounts.GetAccount(AccountIndex).GetFinancialYearBalance(FinancialYear.GetUniqueId()).GetClosing();
              if (ExtraOpeningClosingAmount != 0)
              {
                WriteIncomeAccountBalanceRecord(YearNumber, AccountIdTrimmed, ExtraOpeningClosingAmount);
              }
            }
          }
          FinancialYear = AMUtilitiesUnit.TAMUtilities.GetFinancialYearByEndDate(FinancialYear.GetBeginDate() - 1, FSieWriter.AccountsManager);
          YearNumber--;
        }
        // All amounts from the extra-balance callbacks are written as year 0, whatever year they
        // belong to.
        ExtraYearNumber = 0;
        if (FSieWriter.GetExtraOpeningBalance != null)
        {
          while (FSieWriter.GetExtraOpeningBalance(out ExtraAccountIdTrimmed, out ExtraOpeningClosingAmount))
          {
            WriteOpeningBalanceRecord(ExtraYearNumber, ExtraAccountIdTrimmed, ExtraOpeningClosingAmount);
          }
        }
        if (FSieWriter.GetExtraClosingBalance != null)
        {
          while (FSieWriter.GetExtraClosingBalance(out ExtraAccountIdTrimmed, out ExtraOpeningClosingAmount))
          {
            WriteClosingBalanceRecord(ExtraYearNumber, ExtraAccountIdTrimmed, ExtraOpeningClosingAmount);
          }
        }
        if (FSieWriter.GetExtraIncomeAccountBalance != null)
        {
          while (FSieWriter.GetExtraIncomeAccountBalance(out ExtraAccountIdTrimmed, out ExtraOpeningClosingAmount))
          {
            WriteIncomeAccountBalanceRecord(ExtraYearNumber, ExtraAccountIdTrimmed, ExtraOpeningClosingAmount);
          }
        }
      }
    }
    
    internal void WriteAccountingObjectOpeningAndClosingBalanceRecords()
    {
      // Never implemented.
    }
    
    internal void WritePeriodBalanceRecords()
    {
    }
    
    internal void WritePeriodBudgetRecords()
    {
      // Never implemented.
    }
    
    /// <summary>
    /// Closing #KSUMMA record carrying the CRC accumulated since the opening #KSUMMA; WriteFile
    /// writes it only when WriteCheckSum is set.
    /// </summary>
    internal void WritePart6_SecondCheckSumRecord()
    {
      // The CRC is written as decimal text; the closing record itself is never added to the
      // accumulator.
      string CRC_Str = SysUtils.IntToStr((long)(ulong)FCRCCalculator.CRC);
      string FieldSeparator = default(string);
      switch (FSieWriter.FieldSeparatorType)
      {
        case SieWriterTypesUnit.TFieldSeparatorType.fstNormal:
        {
          FieldSeparator = "\t\t";
        }
        break;
        
        case SieWriterTypesUnit.TFieldSeparatorType.fstSolelyOneSpace:
        {
          FieldSeparator = " ";
        }
        break;
        
        default:
        {
          FieldSeparator = "\t";
        }
        break;
      }
      SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.WriteLineTextFile(FSieFile, "#KSUMMA" + FieldSeparator + CRC_Str);
    }
    
    /// <summary>
    /// Applies the separator setting to a separator the layout asks for. fstNormal returns the
    /// requested text unchanged, fstSolelyOneSpace always returns one space, and any other value
    /// returns one tab. For example, PAFS(" " + two-space padding) gives three spaces under
    /// fstNormal but a single space otherwise, so amount padding only survives in normal mode.
    /// </summary>
    internal string PAFS([System.Runtime.InteropServices.In] string AFieldSeparator)
    {
      string Result = default(string);
      switch (FSieWriter.FieldSeparatorType)
      {
        case SieWriterTypesUnit.TFieldSeparatorType.fstNormal:
        {
          Result = AFieldSeparator;
        }
        break;
        
        case SieWriterTypesUnit.TFieldSeparatorType.fstSolelyOneSpace:
        {
          Result = " ";
        }
        break;
        
        default:
        {
          Result = "\t";
        }
        break;
      }
      return Result;
    }
    
    /// <summary>
    /// Zero dates and the empty origin array mean "unset" for the prepare methods. Both lookup
    /// lists compare names exactly and ignore duplicates.
    /// </summary>
    public TSieWriter2()
    {
      FCRCCalculator = new TCRCCalculator();
      FJournalEntryDateAsFrom = (Borland.Delphi.TDateTime) 0;
      FJournalEntryDateUpTo = (Borland.Delphi.TDateTime) 0;
      FArrayOfJournalEntryOriginUniqueId = new int[0];
      FAccountUniqueIdToIndexList = new Borland.Vcl.THashedStringList();
      {
        FAccountUniqueIdToIndexList.CaseSensitive = true;
        FAccountUniqueIdToIndexList.Duplicates = Borland.Vcl.TDuplicates.dupIgnore;
      }
      FAccountingObjectTypeUniqueIdToIdList = new Borland.Vcl.THashedStringList();
      {
        FAccountingObjectTypeUniqueIdToIdList.CaseSensitive = true;
        FAccountingObjectTypeUniqueIdToIdList.Duplicates = Borland.Vcl.TDuplicates.dupIgnore;
      }
    }
    /// <summary>
    /// Set once Dispose has freed the owned objects, so repeated Dispose calls do nothing.
    /// </summary>
    protected internal bool Disposed_;

    /// <summary>
    /// Frees the two lookup lists and the CRC calculator, which this class owns; FSieFile and the
    /// wait form are freed inside WriteFile instead.
    /// </summary>
    public virtual void Dispose()
    {
      if (!Disposed_)
      {
        FAccountUniqueIdToIndexList.Free();
        FAccountingObjectTypeUniqueIdToIdList.Free();
        FCRCCalculator.Free();
        Disposed_ = true;
      }
    }

    /// <summary>
    /// Writes the whole export for ASieWriter. The journal-id flags are passed on to the entry
    /// count query. A non-empty aFixedGenDate replaces the generated #GEN date.
    /// </summary>
    public void WriteFile(SieWriterUnit.TSieWriter ASieWriter, bool AJournalIdAsFromIsSet, bool AJournalIdUpToIsSet, string aFixedGenDate)
    {
      Borland.Vcl.TCursor SaveCursor = 0;
      bool DisableEnabledOfMainForm = false;
      this.FSieWriter = ASieWriter;
      // Without an accounts manager, nothing can be queried: a message is shown and the method
      // returns before the cursor or main form are touched.
      if (this.FSieWriter.AccountsManager == null)
      {
        Borland.Vcl.Units.Dialogs.ShowMessage("Fel. Ingen Accounts manager.");
        return;
      }
      this.FNonNumericalAccountIdsExist = false;
      FFileName = Borland.Vcl.Units.SysUtils.IncludeTrailingPathDelimiter(this.FSieWriter.Path) + this.FSieWriter.FileName;
      SaveCursor = Borland.Vcl.Units.Forms.Screen.Cursor;
      Borland.Vcl.Units.Forms.Screen.Cursor = Borland.Vcl.TCursor.crHourGlass;
      // The main form is disabled only when it exists, is enabled, and no modal dialog is open.
      // The flag records this so the outer finally re-enables only what was disabled here.
      if ((Borland.Vcl.Units.Forms.Application.MainForm != null) && Borland.Vcl.Units.Forms.Application.MainForm.Enabled && (Borland.Vcl.Units.Forms.Application.ModalLevel == 0))
      {
        Borland.Vcl.Units.Forms.Application.MainForm.Enabled = false;
        DisableEnabledOfMainForm = true;
      }
      else
      {
        DisableEnabledOfMainForm = false;
      }
      
      try
      {
        this.FJournalIdAsFromIsSet = AJournalIdAsFromIsSet;
        this.FJournalIdUpToIsSet = AJournalIdUpToIsSet;
        this.FSieType = this.FSieWriter.SieType;
        // FSieType and the journal flags are set first because PrepareWriting's date and account
        // steps read them.
        this.PrepareWriting();
        if (this.FSieWriter.ShowWaitForm)
        {
          this.FSieWriterWaitForm = new SieWriterWaitFormUnit.TSieWriterWaitForm(null);
        }
        else
        {
          this.FSieWriterWaitForm = null;
        }
        
        try
        {
          int JournalEntryCount = 0;
          int LedgerEntryCount = 0;
          if (this.FSieWriterWaitForm != null)
          {
            // Entry counts are fetched only for types 4I and 4E, which carry journal entries; for
            // other types the wait form is initialised with zero counts.
            if ((FSieType == SieWriterTypesUnit.TSieType.stSieType4I) || (FSieType == SieWriterTypesUnit.TSieType.stSieType4E))
            {
              FSieWriter.AccountsManager.GetJournalEntryCountAndLedgerEntryCount(FJournalEntryDateAsFrom, FJournalEntryDateUpTo, FSieWriter.JournalIdAsFrom, FSieWriter.JournalIdUpTo, FJournalIdAsFromIsSet, FJournalIdUpToIsSet, FSieWriter.JournalEntryOriginalIdAsFrom, FSieWriter.JournalEntryOriginalIdUpTo, FArrayOfJournalEntryOriginUniqueId, out JournalEntryCount, out LedgerEntryCount);
            }
            
            this.FSieWriterWaitForm.Init(JournalEntryCount, LedgerEntryCount);
            this.FSieWriterWaitForm.Show();
            this.FSieWriterWaitForm.Refresh();
          }
          // Opens the output file through a buffered stream; the stream is freed in the finally
          // below even when writing fails.
          this.FSieFile = new FsStream.TFsBufStream(FFileName, 65535, 8192);
          try
          {
            // Part order matters for the checksum: the opening #KSUMMA must come before all
            // accumulated records, and the closing one must come after them.
            this.WritePart1_FlagRecord();
            if (this.FSieWriter.WriteCheckSum)
            {
              this.WritePart2_FirstCheckSumRecord();
            }
            
            this.WritePart3_IdentificationRecords(aFixedGenDate);
            this.WritePart4_ChartOfAccountsRecords();
            this.WritePart5_BalanceAndJournalEntryRecords();
            if (this.FSieWriter.WriteCheckSum)
            {
              this.WritePart6_SecondCheckSumRecord();
            }
            
          }
          finally
          {
            this.FSieFile.Free();
          }
        }
        finally
        {
          // The form is hidden and pending messages are processed so the screen repaints before
          // the form is freed.
          if (this.FSieWriterWaitForm != null)
          {
            this.FSieWriterWaitForm.Hide();
            Borland.Vcl.Units.Forms.Application.ProcessMessages();
            this.FSieWriterWaitForm.Free();
          }
        }
      }
      finally
      {
        // Re-enables the main form only if this call disabled it and it still exists, then
        // restores the cursor saved at the start.
        if (DisableEnabledOfMainForm && (Borland.Vcl.Units.Forms.Application.MainForm != null))
        {
          Borland.Vcl.Units.Forms.Application.MainForm.Enabled = true;
        }
        Borland.Vcl.Units.Forms.Screen.Cursor = SaveCursor;
      }
    }

    /// <summary>
    /// Delphi-style release that hands this object to the runtime's TObject.Free helper.
    /// </summary>
    public void Free()
    {
      Borland.Delphi.TObjectHelper.Free(this);
    }

    /// <summary>
    /// Converts record text to bytes with Encoding.Default for the CRC, so the checksum bytes
    /// depend on that encoding; null text becomes an empty array.
    /// </summary>
    private static Borland.Delphi.AnsiString ToAnsiString(string AText)
    {
      Borland.Delphi.AnsiString Result = default(Borland.Delphi.AnsiString);
      Result.Data = System.Text.Encoding.Default.GetBytes(AText ?? string.Empty);
      return Result;
    }

    /// <summary>
    /// Sets the journal-entry start date for types 4I and 4E. A requested date is kept only when it
    /// is set and not before BeginDate; otherwise the start of the financial year ending at EndDate
    /// is used, or BeginDate when no such year exists.
    /// </summary>
    private void PrepareJournalEntryDateAsFrom()
    {
      AccountsManagerInterfaceUnit.IFinancialYear FinancialYear = default(AccountsManagerInterfaceUnit.IFinancialYear);
      if ((FSieType == SieWriterTypesUnit.TSieType.stSieType4I) || (FSieType == SieWriterTypesUnit.TSieType.stSieType4E))
      {
        if ((FSieWriter.JournalEntryDateAsFrom != (Borland.Delphi.TDateTime) 0) && (FSieWriter.JournalEntryDateAsFrom >= FSieWriter.BeginDate))
        {
          FJournalEntryDateAsFrom = FSieWriter.JournalEntryDateAsFrom;
        }
        else
        {
          FinancialYear = AMUtilitiesUnit.TAMUtilities.GetFinancialYearByEndDate(FSieWriter.EndDate, FSieWriter.AccountsManager);
          if (FinancialYear != null)
          {
            FJournalEntryDateAsFrom = FinancialYear.GetBeginDate();
          }
          else
          {
            FJournalEntryDateAsFrom = FSieWriter.BeginDate;
          }
        }
      }
    }

    /// <summary>
    /// Sets the journal-entry end date for types 4I and 4E. A requested date is kept only when it
    /// is set and not after EndDate; otherwise EndDate is used.
    /// </summary>
    private void PrepareJournalEntryDateUpTo()
    {
      if ((FSieType == SieWriterTypesUnit.TSieType.stSieType4I) || (FSieType == SieWriterTypesUnit.TSieType.stSieType4E))
      {
        if ((FSieWriter.JournalEntryDateUpTo != (Borland.Delphi.TDateTime) 0) && (FSieWriter.JournalEntryDateUpTo <= FSieWriter.EndDate))
        {
          FJournalEntryDateUpTo = FSieWriter.JournalEntryDateUpTo;
        }
        else
        {
          FJournalEntryDateUpTo = FSieWriter.EndDate;
        }
      }
    }

    /// <summary>
    /// Explicit origin unique ids take precedence. Otherwise, application ids are converted to
    /// origin unique ids; when neither is given, the field keeps its current value.
    /// </summary>
    private void PrepareArrayOfJournalEntryOriginUniqueId()
    {
      int[] OriginUniqueIds = FSieWriter.JournalEntryOriginUniqueIds;
      if ((OriginUniqueIds != null ? OriginUniqueIds.Length : 0) != 0)
      {
        FArrayOfJournalEntryOriginUniqueId = FSieWriter.JournalEntryOriginUniqueIds;
      }
      else
      {
        string[] OriginApplicationIds = FSieWriter.JournalEntryOriginApplicationIds;
        if ((OriginApplicationIds != null ? OriginApplicationIds.Length : 0) != 0)
        {
          FArrayOfJournalEntryOriginUniqueId = AMUtilitiesUnit.TAMUtilities.GetArrayOfJournalEntryOriginUniqueIdByArrayOfApplicationId(FSieWriter.JournalEntryOriginApplicationIds, FSieWriter.AccountsManager);
          if ((FArrayOfJournalEntryOriginUniqueId != null ? FArrayOfJournalEntryOriginUniqueId.Length : 0) == 0)
          {
            // No origin matches the application ids; use an id that matches nothing.
            FArrayOfJournalEntryOriginUniqueId = new int[1];
            FArrayOfJournalEntryOriginUniqueId[0] = -1;
          }
        }
      }
    }

    /// <summary>
    /// Loads the accounts sorted by account id and builds the unique-id-to-index map that
    /// GetAccountByUniqueId reads.
    /// </summary>
    private void PrepareAccounts()
    {
      int AccountIndex = default(int);
      AccountsManagerInterfaceUnit.IAccountQuery Query = FSieWriter.AccountsManager.NewAccountQuery();
      Query.SetSortOrder(AccountsManagerInterfaceUnit.TAccountSortOrder.asoAccountId);
      if (FSieType != SieWriterTypesUnit.TSieType.stSieType4I)
      {
        // For every type except 4I, the query also carries the two financial years ending at
        // EndDate, so the balances loaded with the accounts cover those years.
        Query.SetFinancialYearList(FSieWriter.AccountsManager.GetXFinancialYearListByLastYearEndDate(2, FSieWriter.EndDate));
      }
      FAccounts = FSieWriter.AccountsManager.GetAccountList(Query);
      // Sorting is switched off while adding and on afterwards, so the list is sorted once at the
      // end rather than on every insert.
      FAccountUniqueIdToIndexList.Sorted = false;
      for (AccountIndex = 0; AccountIndex <= FAccounts.GetCount() - 1; AccountIndex++)
      {
        FAccountUniqueIdToIndexList.Add(SysUtils.IntToStr(FAccounts.GetAccount(AccountIndex).GetUniqueId()) + FAccountUniqueIdToIndexList.NameValueSeparator + SysUtils.IntToStr(AccountIndex));
      }
      FAccountUniqueIdToIndexList.Sorted = true;
    }

    /// <summary>
    /// Builds the object-type map that GetAccountingObjectsStr uses to turn a type unique id into
    /// its object type id.
    /// </summary>
    private void PrepareAccountingObjectTypes()
    {
      int ObjectTypeIndex = default(int);
      AccountsManagerInterfaceUnit.IAccountingObjectTypeQuery Query = FSieWriter.AccountsManager.NewAccountingObjectTypeQuery();
      Query.SetSortOrder(AccountsManagerInterfaceUnit.TAccountingObjectTypeSortOrder.aotsoObjectTypeId);
      AccountsManagerInterfaceUnit.IAccountingObjectTypeList AccountingObjectTypeList = FSieWriter.AccountsManager.GetAccountingObjectTypeList(Query);
      FAccountingObjectTypeUniqueIdToIdList.Sorted = false;
      for (ObjectTypeIndex = 0; ObjectTypeIndex <= AccountingObjectTypeList.GetCount() - 1; ObjectTypeIndex++)
      {
        // set_Values replaces the value of an existing name, so a repeated unique id keeps the
        // last object type id read.
        FAccountingObjectTypeUniqueIdToIdList.set_Values(SysUtils.IntToStr(AccountingObjectTypeList.GetAccountingObjectType(ObjectTypeIndex).GetUniqueId()), AccountingObjectTypeList.GetAccountingObjectType(ObjectTypeIndex).GetObjectTypeId());
      }
      FAccountingObjectTypeUniqueIdToIdList.Sorted = true;
    }

    /// <summary>
    /// Writes one #KONTO line with the trimmed account id and name, using PAFS so the layout
    /// follows the separator setting.
    /// </summary>
    private void WriteAccountNameRecord(string AAccountId, string AAccountName)
    {
      string AccountId = SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.PrepareStringForWriting(SysUtils.Trim(AAccountId), FSieWriter.AnsiInsteadOfOem, false, true);
      string AccountName = SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.PrepareStringForWriting(SysUtils.Trim(AAccountName), FSieWriter.AnsiInsteadOfOem, false, true);
      SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.WriteLineTextFile(FSieFile, "#KONTO" + PAFS("\t") + AccountId + PAFS("\t") + AccountName);
      if (FSieWriter.WriteCheckSum)
      {
        FCRCCalculator.Accumulate(ToAnsiString("#KONTO" + SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.AdjustForCRCCalculation(AccountId) + SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.AdjustForCRCCalculation(AccountName)));
      }
    }

    /// <summary>
    /// Accepts only the codes in the comma-wrapped list. Wrapping the input in commas matches whole
    /// entries only: "HB" matches ",HB," while "H" does not. Input that contains a comma is
    /// rejected, so "AB,E", which would match across two entries, fails.
    /// </summary>
    private static bool IsValidCompanyType(string ACompanyType)
    {
      bool Result = default(bool);
      if (!StrUtils.ContainsStr(",AB,E,HB,KB,EK,KHF,BRF,BF,SF,I,S,FL,BAB,MB,SB,BFL,FAB,OFB,SE,SCE,TSF,X,", "," + ACompanyType + ",") || StrUtils.ContainsStr(ACompanyType, ","))
      {
        Result = false;
      }
      else
      {
        Result = true;
      }
      return Result;
    }

    /// <summary>
    /// Opens a #VER journal entry with journal id, entry id, entry date and text. The registered
    /// date and signature are optional trailing fields; the method ends by writing the "{" line
    /// that opens the ledger-entry block.
    /// </summary>
    private void WriteJournalEntryRecord(AccountsManagerInterfaceUnit.IJournal AJournal, AccountsManagerInterfaceUnit.IJournalEntry AJournalEntry)
    {
      string JournalId = SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.PrepareStringForWriting(AJournal.GetJournalId(), FSieWriter.AnsiInsteadOfOem, false, true);
      string JournalEntryId = SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.PrepareStringForWriting(AJournalEntry.GetJournalEntryId(), FSieWriter.AnsiInsteadOfOem, false, true);
      string JournalEntryDate = SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.PrepareStringForWriting(SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.DateToDateStrInSieFile(AJournalEntry.GetJournalEntryDate()), FSieWriter.AnsiInsteadOfOem, false, true);
      string JournalEntryText = SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.PrepareStringForWriting(AJournalEntry.GetJournalEntryText(), FSieWriter.AnsiInsteadOfOem, false, true);
      string RegisteredDate = SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.PrepareStringForWriting(SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.DateToDateStrInSieFile(AJournalEntry.GetJournalEntryRegisteredDate()), FSieWriter.AnsiInsteadOfOem, false, true);
      string Signature = SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.PrepareStringForWriting(AJournalEntry.GetJournalEntrySignature(), FSieWriter.AnsiInsteadOfOem, false, true);
      SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.WriteTextFile(FSieFile, "#VER" + PAFS("\t") + JournalId + PAFS(" ") + JournalEntryId + PAFS(" ") + JournalEntryDate + PAFS(" ") + JournalEntryText);
      // The two-character text "" is how an empty prepared field looks. The registered date is
      // written when it or the signature is present, so the signature always lands in its own
      // position.
      if ((RegisteredDate != "\"\"") || (Signature != "\"\""))
      {
        SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.WriteTextFile(FSieFile, PAFS(" ") + RegisteredDate);
      }
      if (Signature != "\"\"")
      {
        SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.WriteLineTextFile(FSieFile, PAFS(" ") + Signature);
      }
      else
      {
        SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.WriteLineTextFile(FSieFile, SysUtils.EmptyStr);
      }
      if (FSieWriter.WriteCheckSum)
      {
        // The checksum includes all six fields, even those omitted from the line because they were
        // empty.
        FCRCCalculator.Accumulate(ToAnsiString("#VER" + SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.AdjustForCRCCalculation(JournalId) + SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.AdjustForCRCCalculation(JournalEntryId) + SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.AdjustForCRCCalculation(JournalEntryDate) + SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.AdjustForCRCCalculation(JournalEntryText) + SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.AdjustForCRCCalculation(RegisteredDate) + SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.AdjustForCRCCalculation(Signature)));
      }
      SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.WriteLineTextFile(FSieFile, "{");
    }

    /// <summary>
    /// Writes the "}" line that closes the block opened by WriteJournalEntryRecord.
    /// </summary>
    private void WriteJournalEntryEndRecord()
    {
      SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.WriteLineTextFile(FSieFile, "}");
    }

    /// <summary>
    /// Writes one #TRANS line, or #RTRANS for any status other than normal. The line holds the
    /// account id, the object list in braces, the amount, and the optional date, text and
    /// signature. AObjectIdAndObjectTypeIdList is a scratch list handed on to
    /// GetAccountingObjectsStr.
    /// </summary>
    private void WriteLedgerEntryRecord(Borland.Vcl.TList AObjectIdAndObjectTypeIdList, AccountsManagerInterfaceUnit.ILedgerEntry ALedgerEntry, AccountsManagerInterfaceUnit.TLedgerEntryStatus ALedgerEntryStatusToWrite, bool AWriteBlankTransDate = false)
    {
      string RecordName;
      if (ALedgerEntryStatusToWrite == AccountsManagerInterfaceUnit.TLedgerEntryStatus.lesNormal)
      {
        RecordName = "TRANS";
      }
      else
      {
        RecordName = "RTRANS";
      }
      // The account is found by the ledger entry's unique id through the map built in
      // PrepareAccounts.
      AccountsManagerInterfaceUnit.IAccount Account = GetAccountByUniqueId(ALedgerEntry.GetAccountUniqueId());
      // Ledger fields pass true as the third PrepareStringForWriting flag, unlike header and
      // balance records, which pass false.
      string AccountId = SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.PrepareStringForWriting(Account.AccountId, FSieWriter.AnsiInsteadOfOem, true, true);
      string AmountPaddingBefore;
      string AmountPaddingAfter;
      string Amount = SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.AmountToAmountStrInSieFile(ALedgerEntry.GetAmount(), out AmountPaddingBefore, out AmountPaddingAfter);
      string TransDate;
      if (AWriteBlankTransDate)
      {
        TransDate = SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.PrepareStringForWriting(SysUtils.EmptyStr, FSieWriter.AnsiInsteadOfOem, true, true);
      }
      else
      {
        TransDate = SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.PrepareStringForWriting(SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.DateToDateStrInSieFile(ALedgerEntry.GetLedgerEntryDate()), FSieWriter.AnsiInsteadOfOem, true, true);
      }
      string TransText = SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.PrepareStringForWriting(ALedgerEntry.GetLedgerEntryText(), FSieWriter.AnsiInsteadOfOem, true, true);
      string Signature = SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.PrepareStringForWriting(ALedgerEntry.GetLedgerEntrySignature(), FSieWriter.AnsiInsteadOfOem, true, true);
      // The CRC is fed in two parts around the object list: keyword and account first, then
      // GetAccountingObjectsStr adds each object pair, then amount and trailing fields. This keeps
      // the checksum in the same field order as the written line.
      if (FSieWriter.WriteCheckSum)
      {
        FCRCCalculator.Accumulate(ToAnsiString("#" + RecordName + SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.AdjustForCRCCalculation(AccountId)));
      }
      string AccountingObjects;
      if (FSieWriter.ExportObjects)
      {
        AccountingObjects = GetAccountingObjectsStr(AObjectIdAndObjectTypeIdList, ALedgerEntry);
      }
      else
      {
        AccountingObjects = "";
      }
      // The line starts with a separator, indenting it inside the journal entry's braces; the
      // amount's leading padding only survives under fstNormal.
      SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.WriteTextFile(FSieFile, PAFS("\t") + "#" + RecordName + PAFS("\t") + AccountId + PAFS(" ") + "{" + AccountingObjects + "}" + PAFS(" " + AmountPaddingBefore) + Amount);
      // Trailing fields are written only up to the last non-empty one: the date appears when the
      // date, text or signature is present, and the text appears when it or the signature is
      // present.
      if ((TransDate != "\"\"") || (TransText != "\"\"") || (Signature != "\"\""))
      {
        SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.WriteTextFile(FSieFile, PAFS(AmountPaddingAfter + " ") + TransDate);
      }
      if ((TransText != "\"\"") || (Signature != "\"\""))
      {
        SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.WriteTextFile(FSieFile, PAFS(" ") + TransText);
      }
      if (Signature != "\"\"")
      {
        // With a signature, an empty quoted field is written between text and signature to fill
        // the position before it; that placeholder is not part of the checksum.
        SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.WriteLineTextFile(FSieFile, PAFS(" ") + "\"\"" + PAFS(" ") + Signature);
      }
      else
      {
        SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.WriteLineTextFile(FSieFile, SysUtils.EmptyStr);
      }
      if (FSieWriter.WriteCheckSum)
      {
        // The amount enters the checksum as formatted, without AdjustForCRCCalculation.
        FCRCCalculator.Accumulate(ToAnsiString(Amount + SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.AdjustForCRCCalculation(TransDate) + SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.AdjustForCRCCalculation(TransText) + SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.AdjustForCRCCalculation(Signature)));
      }
    }

    /// <summary>
    /// Builds the text that goes inside a ledger entry's braces: pairs of object type id and object
    /// id. No objects gives an empty string. With one object, for example type "1" and id "A", the
    /// result under fstNormal is "1 A"; more objects are joined pair after pair.
    /// </summary>
    private string GetAccountingObjectsStr(Borland.Vcl.TList AObjectIdAndObjectTypeIdList, AccountsManagerInterfaceUnit.ILedgerEntry ALedgerEntry)
    {
      int Index = default(int);
      TObjectIdAndObjectTypeId ObjectIdAndObjectTypeId = default(TObjectIdAndObjectTypeId);
      string Result = SysUtils.EmptyStr;
      string ObjectTypeId;
      string ObjectId;
      switch (ALedgerEntry.GetAccountingObjectList().GetCount())
      {
        case 0:
        break;

        case 1:
        {
          // Type ids come from FAccountingObjectTypeUniqueIdToIdList; a unique id not in that map
          // yields an empty type id.
          ObjectTypeId = SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.PrepareStringForWriting(FAccountingObjectTypeUniqueIdToIdList.get_Values(SysUtils.IntToStr(ALedgerEntry.GetAccountingObjectList().GetAccountingObject(0).GetAccountingObjectTypeUniqueId())), FSieWriter.AnsiInsteadOfOem, true, true);
          ObjectId = SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.PrepareStringForWriting(ALedgerEntry.GetAccountingObjectList().GetAccountingObject(0).GetObjectId(), FSieWriter.AnsiInsteadOfOem, true, true);
          Result = Result + ObjectTypeId + PAFS(" ") + ObjectId;
          if (FSieWriter.WriteCheckSum)
          {
            FCRCCalculator.Accumulate(ToAnsiString(SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.AdjustForCRCCalculation(ObjectTypeId) + SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.AdjustForCRCCalculation(ObjectId)));
          }
        }
        break;

        default:
        {
          // The caller's list is cleared and refilled with one type and id pair per object, then
          // read back in the same order to build the text.
          AObjectIdAndObjectTypeIdList.Clear();
          for (Index = 0; Index <= ALedgerEntry.GetAccountingObjectList().GetCount() - 1; Index++)
          {
            ObjectIdAndObjectTypeId = new TObjectIdAndObjectTypeId();
            ObjectIdAndObjectTypeId.AccountingObjectId = ALedgerEntry.GetAccountingObjectList().GetAccountingObject(Index).GetObjectId();
            ObjectIdAndObjectTypeId.AccountingObjectTypeId = FAccountingObjectTypeUniqueIdToIdList.get_Values(SysUtils.IntToStr(ALedgerEntry.GetAccountingObjectList().GetAccountingObject(Index).GetAccountingObjectTypeUniqueId()));
            AObjectIdAndObjectTypeIdList.Add(ObjectIdAndObjectTypeId);
          }
          for (Index = 0; Index <= AObjectIdAndObjectTypeIdList.Count - 1; Index++)
          {
            ObjectTypeId = SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.PrepareStringForWriting((AObjectIdAndObjectTypeIdList.get_Items(Index) as TObjectIdAndObjectTypeId).AccountingObjectTypeId, FSieWriter.AnsiInsteadOfOem, true, true);
            ObjectId = SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.PrepareStringForWriting((AObjectIdAndObjectTypeIdList.get_Items(Index) as TObjectIdAndObjectTypeId).AccountingObjectId, FSieWriter.AnsiInsteadOfOem, true, true);
            if (Index != 0)
            {
              // A separator goes between pairs but not before the first, so two objects give "1 A
              // 6 B" under fstNormal.
              Result += PAFS(" ");
            }
            Result = Result + ObjectTypeId + PAFS(" ") + ObjectId;
            if (FSieWriter.WriteCheckSum)
            {
              FCRCCalculator.Accumulate(ToAnsiString(SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.AdjustForCRCCalculation(ObjectTypeId) + SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.AdjustForCRCCalculation(ObjectId)));
            }
          }
        }
        break;
      }
      return Result;
    }

    /// <summary>
    /// Moves the wait form, when shown, to the first journal-entry step.
    /// </summary>
    private void WriteJournalEntriesFirstPartWaitFormIsActiveStep()
    {
      if (FSieWriterWaitForm != null)
      {
        FSieWriterWaitForm.ShowStep(SieWriterWaitFormUnit.TSieWriterStep.swsJournalEntriesFirstPart);
      }
    }

    /// <summary>
    /// Moves the wait form, when shown, to the last journal-entry step.
    /// </summary>
    private void WriteJournalEntriesLastPartWaitFormIsActiveStep()
    {
      if (FSieWriterWaitForm != null)
      {
        FSieWriterWaitForm.ShowStep(SieWriterWaitFormUnit.TSieWriterStep.swsJournalEntriesLastPart);
      }
    }

    /// <summary>
    /// Writes an #IB opening-balance line with the year number (0, -1, …), account id and amount;
    /// the #UB and #RES writers below share this layout and checksum form.
    /// </summary>
    private void WriteOpeningBalanceRecord(int ASieFileYearNumber, string AAccountId, Borland.Delphi.Currency AAmount)
    {
      string AccountId = SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.PrepareStringForWriting(AAccountId, FSieWriter.AnsiInsteadOfOem, false, true);
      string AmountPaddingBefore;
      string AmountPaddingAfter;
      string Amount = SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.AmountToAmountStrInSieFile(AAmount, out AmountPaddingBefore, out AmountPaddingAfter);
      SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.WriteLineTextFile(FSieFile, "#IB" + PAFS("\t") + SysUtils.IntToStr(ASieFileYearNumber) + PAFS("\t") + AccountId + PAFS("\t" + AmountPaddingBefore) + Amount);
      if (FSieWriter.WriteCheckSum)
      {
        FCRCCalculator.Accumulate(ToAnsiString("#IB" + SysUtils.IntToStr(ASieFileYearNumber) + SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.AdjustForCRCCalculation(AccountId) + SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.AdjustForCRCCalculation(Amount)));
      }
    }

    private void WriteClosingBalanceRecord(int ASieFileYearNumber, string AAccountId, Borland.Delphi.Currency AAmount)
    {
      string AccountId = SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.PrepareStringForWriting(AAccountId, FSieWriter.AnsiInsteadOfOem, false, true);
      string AmountPaddingBefore;
      string AmountPaddingAfter;
      string Amount = SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.AmountToAmountStrInSieFile(AAmount, out AmountPaddingBefore, out AmountPaddingAfter);
      SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.WriteLineTextFile(FSieFile, "#UB" + PAFS("\t") + SysUtils.IntToStr(ASieFileYearNumber) + PAFS("\t") + AccountId + PAFS("\t" + AmountPaddingBefore) + Amount);
      if (FSieWriter.WriteCheckSum)
      {
        FCRCCalculator.Accumulate(ToAnsiString("#UB" + SysUtils.IntToStr(ASieFileYearNumber) + SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.AdjustForCRCCalculation(AccountId) + SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.AdjustForCRCCalculation(Amount)));
      }
    }

    private void WriteIncomeAccountBalanceRecord(int ASieFileYearNumber, string AAccountId, Borland.Delphi.Currency AAmount)
    {
      string AccountId = SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.PrepareStringForWriting(AAccountId, FSieWriter.AnsiInsteadOfOem, false, true);
      string AmountPaddingBefore;
      string AmountPaddingAfter;
      string Amount = SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.AmountToAmountStrInSieFile(AAmount, out AmountPaddingBefore, out AmountPaddingAfter);
      SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.WriteLineTextFile(FSieFile, "#RES" + PAFS("\t") + SysUtils.IntToStr(ASieFileYearNumber) + PAFS("\t") + AccountId + PAFS("\t" + AmountPaddingBefore) + Amount);
      if (FSieWriter.WriteCheckSum)
      {
        FCRCCalculator.Accumulate(ToAnsiString("#RES" + SysUtils.IntToStr(ASieFileYearNumber) + SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.AdjustForCRCCalculation(AccountId) + SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.AdjustForCRCCalculation(Amount)));
      }
    }

    /// <summary>
    /// Normalises an organisation number by length. Ten characters without a dash at index 6 get
    /// one: "1234567890" becomes "123456-7890". Eleven characters with neither space nor dash there
    /// get a space inserted. Twelve characters with a dash there have it replaced by a space. Any
    /// other input is returned trimmed.
    /// </summary>
    private static string FormatOrgRegNo(string AOrgRegNo)
    {
      string Result = SysUtils.Trim(AOrgRegNo);
      int Length = (Result?.Length ?? 0);
      if ((Length == 10) && (Result[6] != '-'))
      {
        Result = Result.Insert(6, "-");
      }
      else if ((Length == 11) && (Result[6] != ' ') && (Result[6] != '-'))
      {
        Result = Result.Insert(6, " ");
      }
      else if ((Length == 12) && (Result[6] == '-'))
      {
        Result = Result.Substring(0, 6) + " " + Result.Substring(7, 5);
      }
      return Result;
    }

    /// <summary>
    /// Moves the wait form, when shown, to the balances step; part 5 calls this before any balance
    /// is written.
    /// </summary>
    private void WriteBalanceWaitFormIsActiveStep()
    {
      if (FSieWriterWaitForm != null)
      {
        FSieWriterWaitForm.ShowStep(SieWriterWaitFormUnit.TSieWriterStep.swsBalances);
      }
    }

    /// <summary>
    /// Writes one #SRU line pairing an account id with an SRU code. The code is written as plain
    /// digits and enters the checksum unadjusted.
    /// </summary>
    private void WriteLineOfSRU(string AAccountId, int ASRUCode)
    {
      string AccountId = SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.PrepareStringForWriting(SysUtils.Trim(AAccountId), FSieWriter.AnsiInsteadOfOem, false, true);
      string SRUCode = SysUtils.IntToStr(ASRUCode);
      SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.WriteLineTextFile(FSieFile, "#SRU" + PAFS("\t") + AccountId + PAFS("\t") + SRUCode);
      if (FSieWriter.WriteCheckSum)
      {
        FCRCCalculator.Accumulate(ToAnsiString("#SRU" + SieWriterMiscellaneousRoutinesUnit.TMiscRoutines.AdjustForCRCCalculation(AccountId) + SRUCode));
      }
    }
  }
}
