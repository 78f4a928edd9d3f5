/*
 * Keeps a log of diagnostic messages raised while a file is read, and turns each logged message
 * into display text with its parameters filled in. The constructor fills a lookup table that gives
 * each message code a message-database id, a line-number flag, a severity type, a priority within
 * that type and an event kind. AddMessage appends log items with rising ids, but only for codes
 * whose looked-up type is not smtIgnore. The count properties, IsAllowedToUse and the text and
 * line-number getters all read the log through that table. Sort orders the log through a shared
 * static comparer. The MessageDBTest methods check stored message texts and report each problem in
 * a dialog.
 */
using System;
using Borland.Vcl;
using Borland.Vcl.Units;
using SieReaderMessagesUnit.Units;

namespace SieReaderMessagesUnit
{
  [Borland.Delphi.TUnitName("SieReaderMessagesUnit")]
  public partial class TSieReaderMessages : IDisposable
  {
    /// <summary>
    /// Chooses which line of a multi-line record-type text RecordTypeIdToText returns.
    /// ExtractRecordTypeTag sets it from the index (0 to 7) of the symbol table entry that matched,
    /// and value n selects line n + 1 of the text.
    /// </summary>
    internal enum TWhatFormAndNumber : byte
    {
      wfanContentsIndefiniteFormSingular = 0, wfanContentsDefiniteFormSingular = 1, wfanContentsIndefiniteFormPlural = 2, wfanContentsDefiniteFormPlural = 3, wfanNameIndefiniteFormSingular = 4, wfanNameDefiniteFormSingular = 5, wfanNameIndefiniteFormPlural = 6,
      wfanNameDefiniteFormPlural = 7
    }
    
    /// <summary>
    /// The message log. It holds TMessageItem objects, each with an Id, a MessageCode and a
    /// ParameterList. Items stay in the order they were added until Sort reorders them, so an
    /// item's index can change while its Id stays the same.
    /// </summary>
    internal TObjectList FMessageLogList;
    /// <summary>
    /// Rows of TStaticMessageItem added by the constructor. Every lookup scans from the start and
    /// uses the first row whose code matches, so a second row for the same code would never be
    /// read.
    /// </summary>
    internal TObjectList FStaticMessageLookupList;
    /// <summary>
    /// Id given to the next logged message. As an int field it starts at 0 and goes up by one per
    /// logged message, so ids stay unique and do not change when Sort moves items.
    /// </summary>
    internal int FMessageItemIdToAssign;
    /// <summary>
    /// Makes Dispose free the two lists at most once, however many times it is called.
    /// </summary>
    protected internal bool Disposed_;
    
    internal bool StaticMessageExists(TSieMessageCode AMessageCode)
    {
      return true;
    }
    
    /// <summary>
    /// Finds the code of the log item with the given Id by a linear scan. The result is first set
    /// to the code of item 0, so an unknown Id returns that code, and the log must not be empty
    /// because index 0 is read before the scan.
    /// </summary>
    internal TSieMessageCode GetMessageCodeByMessageItemId(int AMessageItemId)
    {
      TMessageItem LMessageItem = (TMessageItem)(FMessageLogList[0]);
      TSieMessageCode Result = LMessageItem.MessageCode;
      {
        // Inclusive for-loop over 0..Count-1: stop is raised back to Count and the body runs until
        // the index reaches it. With an empty list stop is -1 and the body is skipped. The same
        // pattern recurs throughout the file.
        int stop = checked(FMessageLogList.Count - 1);
        int stopValue = 0;
        if (stop >= stopValue)
        {
          stop++;
          do
          {
            LMessageItem = (TMessageItem)(FMessageLogList[stopValue]);
            if (LMessageItem.Id == AMessageItemId)
            {
              Result = LMessageItem.MessageCode;
              break;
            }
            stopValue++;
          }
          while (stopValue != stop);
        }
      }
      return Result;
    }
    
    /// <summary>
    /// Returns the message-database id of the first lookup row with the given code. If no row
    /// matches it returns 0 and leaves the out flag true; the flag is set true before the scan, so
    /// an empty table also reports the code as missing.
    /// </summary>
    internal int GetMessageIdByMessageCode(TSieMessageCode AMessageCode, out bool ErrGivenMessageCodeDoesNotExist)
    {
      TStaticMessageItem LStaticMessageItem;
      Int32 Result = Convert.ToInt32(0);
      ErrGivenMessageCodeDoesNotExist = true;
      {
        int stop = checked(FStaticMessageLookupList.Count - 1);
        int stopValue = 0;
        if (stop >= stopValue)
        {
          stop++;
          do
          {
            LStaticMessageItem = (TStaticMessageItem)(FStaticMessageLookupList[stopValue]);
            if (LStaticMessageItem.MessageCode == AMessageCode)
            {
              Result = LStaticMessageItem.MessageId;
              ErrGivenMessageCodeDoesNotExist = false;
              break;
            }
            stopValue++;
          }
          while (stopValue != stop);
        }
      }
      return Result;
    }
    
    /// <summary>
    /// Returns the log position of the item with the given Id. An unknown Id returns 0, the same as
    /// a hit on the first item. Positions change after Sort, so an index taken before sorting may
    /// point at a different item afterwards.
    /// </summary>
    internal int GetMessageIndexByMessageItemId(int AMessageItemId)
    {
      int Result;
      TMessageItem LMessageItem;
      int Result_ = Convert.ToInt32(0);
      {
        int stop = checked(FMessageLogList.Count - 1);
        int stopValue = 0;
        if (stop >= stopValue)
        {
          stop++;
          do
          {
            LMessageItem = (TMessageItem)(FMessageLogList[stopValue]);
            if (LMessageItem.Id == AMessageItemId)
            {
              Result_ = stopValue;
              break;
            }
            stopValue++;
          }
          while (stopValue != stop);
        }
      }
      Result = Result_;
      return Result;
    }
    
    /// <summary>
    /// Reads the line-number flag of the first lookup row for the code, or returns false when the
    /// code has no row.
    /// </summary>
    internal bool GetIsLineNumberAvailableByMessageCode(TSieMessageCode AMessageCode)
    {
      TStaticMessageItem LStaticMessageItem;
      bool Result = false;
      {
        int stop = checked(FStaticMessageLookupList.Count - 1);
        int stopValue = 0;
        if (stop >= stopValue)
        {
          stop++;
          do
          {
            LStaticMessageItem = (TStaticMessageItem)(FStaticMessageLookupList[stopValue]);
            if (LStaticMessageItem.MessageCode == AMessageCode)
            {
              Result = LStaticMessageItem.IsLineNumberAvailable;
              break;
            }
            stopValue++;
          }
          while (stopValue != stop);
        }
      }
      return Result;
    }
    
    /// <summary>
    /// Returns the severity of the first lookup row for the code. The smtIgnore default means a
    /// code with no row is treated as ignored, so AddMessage drops it.
    /// </summary>
    internal TSieMessageType GetMessageTypeByMessageCode(TSieMessageCode AMessageCode)
    {
      TStaticMessageItem LStaticMessageItem;
      TSieMessageType Result = TSieMessageType.smtIgnore;
      {
        int stop = checked(FStaticMessageLookupList.Count - 1);
        int stopValue = 0;
        if (stop >= stopValue)
        {
          stop++;
          do
          {
            LStaticMessageItem = (TStaticMessageItem)(FStaticMessageLookupList[stopValue]);
            if (LStaticMessageItem.MessageCode == AMessageCode)
            {
              Result = LStaticMessageItem.MessageType;
              break;
            }
            stopValue++;
          }
          while (stopValue != stop);
        }
      }
      return Result;
    }
    
    /// <summary>
    /// Priority of the first matching lookup row, or 0 when the code has no row. Rows set it in the
    /// constructor, for example 10, 20 or 1000.
    /// </summary>
    internal int GetPriorityWithinMessageTypeByMessageCode(TSieMessageCode AMessageCode)
    {
      TStaticMessageItem LStaticMessageItem;
      Int32 Result = Convert.ToInt32(0);
      {
        int stop = checked(FStaticMessageLookupList.Count - 1);
        int stopValue = 0;
        if (stop >= stopValue)
        {
          stop++;
          do
          {
            LStaticMessageItem = (TStaticMessageItem)(FStaticMessageLookupList[stopValue]);
            if (LStaticMessageItem.MessageCode == AMessageCode)
            {
              Result = LStaticMessageItem.PriorityWithinMessageType;
              break;
            }
            stopValue++;
          }
          while (stopValue != stop);
        }
      }
      return Result;
    }
    
    internal int GetMessageCount()
    {
      return FMessageLogList.Count;
    }
    
    internal int GetCriticalErrorsCount()
    {
      return GetMessageCountByMessageType(TSieMessageType.smtCriticalError);
    }
    
    /// <summary>
    /// Sum of two full log scans, one for high-importance errors and one for critical errors. The
    /// addition is checked, so an overflow throws instead of wrapping.
    /// </summary>
    internal int GetHighImportanceAndCriticalErrorsCount()
    {
      return checked(GetHighImportanceErrorsCount() + GetMessageCountByMessageType(TSieMessageType.smtCriticalError));
    }
    
    internal int GetHighImportanceErrorsCount()
    {
      return GetMessageCountByMessageType(TSieMessageType.smtHighImportanceError);
    }
    
    internal int GetLowImportanceErrorsCount()
    {
      return GetMessageCountByMessageType(TSieMessageType.smtLowImportanceError);
    }
    
    internal int GetInformationCount()
    {
      return GetMessageCountByMessageType(TSieMessageType.smtInformation);
    }
    
    /// <summary>
    /// Counts log items whose code resolves to the given type. Each item costs one scan of the
    /// lookup table, so the work is log size times table size. Codes with no row resolve to
    /// smtIgnore, but such codes never reach the log.
    /// </summary>
    internal int GetMessageCountByMessageType(TSieMessageType AMessageType)
    {
      int Result;
      TMessageItem LMessageItem;
      Int32 Result_ = Convert.ToInt32(0);
      {
        int stop = checked(FMessageLogList.Count - 1);
        int stopValue = 0;
        if (stop >= stopValue)
        {
          stop++;
          do
          {
            LMessageItem = (TMessageItem)(FMessageLogList[stopValue]);
            if (GetMessageTypeByMessageCode(LMessageItem.MessageCode) == AMessageType)
            {
              Result_ = checked(Result_ + 1);
            }
            stopValue++;
          }
          while (stopValue != stop);
        }
      }
      Result = Result_;
      return Result;
    }
    
    /// <summary>
    /// Builds one lookup row from the arguments and appends it. Duplicates are not checked, and
    /// because lookups take the first match, the order of calls decides which row is used for a
    /// code.
    /// </summary>
    internal void AddStaticMessage(TSieMessageCode AMessageCode, int AMessageId, bool AIsLineNumberAvailable, TSieMessageType AMessageType, int APriorityWithinMessageType, TSieMessageEvent AEvent)
    {
      TStaticMessageItem LStaticMessageItem = new TStaticMessageItem();
      LStaticMessageItem.MessageCode = AMessageCode;
      LStaticMessageItem.MessageId = AMessageId;
      LStaticMessageItem.IsLineNumberAvailable = AIsLineNumberAvailable;
      LStaticMessageItem.MessageType = AMessageType;
      LStaticMessageItem.PriorityWithinMessageType = APriorityWithinMessageType;
      LStaticMessageItem.Event = AEvent;
      FStaticMessageLookupList.Add(LStaticMessageItem);
    }
    
    /// <summary>
    /// Maps a message-database id to its display text through a fixed switch over string constants.
    /// Any id without a case gives the literal "&lt;Error&gt;", which the MessageDBTest methods
    /// check for. Codes registered with 10526, for example, get "&lt;Error&gt;" because there is no
    /// case for that id.
    /// </summary>
    internal string GetTextFromMessId(int AMessIdInMessDB)
    {
      string Result = SysUtils.EmptyStr;
      switch (AMessIdInMessDB)
      {
        case 10556:
        {
          Result = SieStringsUnit.Units.SieStringsUnit.smcProgramErrorSieModelParameterNotAssignedStr;
          break;
        }
        case 10557:
        {
          Result = SieStringsUnit.Units.SieStringsUnit.smcProgramErrorInvalidExpectedSieTypesParameterStr;
          break;
        }
        case 10558:
        {
          Result = SieStringsUnit.Units.SieStringsUnit.smcCannotReadSieFileStr;
          break;
        }
        case 10559:
        {
          Result = SieStringsUnit.Units.SieStringsUnit.smcSieFileDoesNotExistStr;
          break;
        }
        case 10560:
        {
          Result = SieStringsUnit.Units.SieStringsUnit.smcSieFileIsEmptyStr;
          break;
        }
        case 10561:
        {
          // Some texts are stored as two constants and joined here with no separator, so any space
          // between the parts has to be inside the constants.
          Result = SieStringsUnit.Units.SieStringsUnit.smcBothCodePagesACodePageConversionWasDoneStr1 + SieStringsUnit.Units.SieStringsUnit.smcBothCodePagesACodePageConversionWasDoneStr2;
          break;
        }
        case 10562:
        {
          Result = SieStringsUnit.Units.SieStringsUnit.smcBothCodePagesACodePageConversionWasNotDoneStr1 + SieStringsUnit.Units.SieStringsUnit.smcBothCodePagesACodePageConversionWasNotDoneStr2;
          break;
        }
        case 10563:
        {
          Result = SieStringsUnit.Units.SieStringsUnit.smcBothCodePagesByRequestOfTheUserWasACodePageConversionDoneStr1 + SieStringsUnit.Units.SieStringsUnit.smcBothCodePagesByRequestOfTheUserWasACodePageConversionDoneStr2;
          break;
        }
        case 10564:
        {
          Result = SieStringsUnit.Units.SieStringsUnit.smcBothCodePagesByRequestOfTheUserWasNotACodePageConversionDoneStr1 + SieStringsUnit.Units.SieStringsUnit.smcBothCodePagesByRequestOfTheUserWasNotACodePageConversionDoneStr2;
          break;
        }
        case 10565:
        {
          Result = SieStringsUnit.Units.SieStringsUnit.smcBothCodePagesByRequestOfTheUserWasTheReadingCancelledStr1 + SieStringsUnit.Units.SieStringsUnit.smcBothCodePagesByRequestOfTheUserWasTheReadingCancelledStr2;
          break;
        }
        case 10566:
        {
          Result = SieStringsUnit.Units.SieStringsUnit.smcWrongCodePageButWeHandledThatStr1 + SieStringsUnit.Units.SieStringsUnit.smcWrongCodePageButWeHandledThatStr2;
          break;
        }
        case 10567:
        {
          Result = SieStringsUnit.Units.SieStringsUnit.smcWrongSieTypeNoSieTypeRecordItIsSieType1Str;
          break;
        }
        case 10568:
        {
          Result = SieStringsUnit.Units.SieStringsUnit.smcPartOfFileMissingEndsInTheMiddleOfAJournalEntryStr;
          break;
        }
        case 10569:
        {
          Result = SieStringsUnit.Units.SieStringsUnit.smcPartOfFileMissingStr;
          break;
        }
        case 10570:
        {
          Result = SieStringsUnit.Units.SieStringsUnit.smcCheckSumExaminedIsInvalidStr1 + SieStringsUnit.Units.SieStringsUnit.smcCheckSumExaminedIsInvalidStr2;
          break;
        }
        case 10571:
        {
          Result = SieStringsUnit.Units.SieStringsUnit.smcCheckSumExaminedIsCorrectStr;
          break;
        }
        case 10572:
        {
          Result = SieStringsUnit.Units.SieStringsUnit.smcCheckSumDoesNotLookLikeACheckSumStr;
          break;
        }
        case 10573:
        {
          Result = SieStringsUnit.Units.SieStringsUnit.smcNoSecondCheckSumRecordDespiteAFirstStr1 + SieStringsUnit.Units.SieStringsUnit.smcNoSecondCheckSumRecordDespiteAFirstStr2;
          break;
        }
        case 10574:
        {
          Result = SieStringsUnit.Units.SieStringsUnit.smcNoFirstCheckSumRecordDespiteASecondStr1 + SieStringsUnit.Units.SieStringsUnit.smcNoFirstCheckSumRecordDespiteASecondStr2;
          break;
        }
        case 10575:
        {
          Result = SieStringsUnit.Units.SieStringsUnit.smcNoCheckSumExistsStr;
          break;
        }
        case 10576:
        {
          Result = SieStringsUnit.Units.SieStringsUnit.smcLineBeginsWithNonSieValidCharacterStr;
          break;
        }
        case 10577:
        {
          Result = SieStringsUnit.Units.SieStringsUnit.smcSpecifiedNumberOfNonSieLinesReachedStr;
          break;
        }
        case 10578:
        {
          Result = SieStringsUnit.Units.SieStringsUnit.smcLineBeginsWithJournalEntryEndDelimiterInWrongPlaceStr;
          break;
        }
        case 10579:
        {
          Result = SieStringsUnit.Units.SieStringsUnit.smcLineBeginsWithJournalEntryBeginningDelimiterInWrongPlaceStr;
          break;
        }
        case 10580:
        {
          Result = SieStringsUnit.Units.SieStringsUnit.smcLineJournalEntryBeginningDelimiterWasExpectedStr;
          break;
        }
        case 10581:
        {
          Result = SieStringsUnit.Units.SieStringsUnit.smcLineBeginsWithJournalEntryBeginningDelimiterInWrongPlaceInJournalEntryStr;
          break;
        }
        case 10582:
        {
          Result = SieStringsUnit.Units.SieStringsUnit.smcLineJournalEntryEndDelimiterWasExpectedStr;
          break;
        }
        case 10583:
        {
          Result = SieStringsUnit.Units.SieStringsUnit.smcObjectListBeginningDelimiterIsMissingStr;
          break;
        }
        case 10584:
        {
          Result = SieStringsUnit.Units.SieStringsUnit.smcObjectListEndDelimiterIsMissingStr;
          break;
        }
        case 10585:
        {
          Result = SieStringsUnit.Units.SieStringsUnit.smcObjectListDelimitersInWrongOrderStr;
          break;
        }
        case 10586:
        {
          Result = SieStringsUnit.Units.SieStringsUnit.smcOddNumberOfQuotationMarksNoSieSymbolForDoubleQuteExistsStr;
          break;
        }
        case 10587:
        {
          Result = SieStringsUnit.Units.SieStringsUnit.smcOddNumberOfQuotationMarksSieSymbolForDoubleQuteExistsStr1 + SieStringsUnit.Units.SieStringsUnit.smcOddNumberOfQuotationMarksSieSymbolForDoubleQuteExistsStr2;
          break;
        }
        case 10588:
        {
          Result = SieStringsUnit.Units.SieStringsUnit.smcOddNumberOfItemsInObjectListStr;
          break;
        }
        case 10589:
        {
          Result = SieStringsUnit.Units.SieStringsUnit.smcSieTypeInvalidStr;
          break;
        }
        case 10590:
        {
          Result = SieStringsUnit.Units.SieStringsUnit.smcWrongSieTypeStr;
          break;
        }
        case 10591:
        {
          Result = SieStringsUnit.Units.SieStringsUnit.smcNotSieType4ButContainsJournalEntriesHasBeenReadStr;
          break;
        }
        case 10592:
        {
          Result = SieStringsUnit.Units.SieStringsUnit.smcNoSieTypeRecordContainsJournalEntriesConsideredAsSieType4Str;
          break;
        }
        case 10595:
        {
          Result = SieStringsUnit.Units.SieStringsUnit.smcNoJournalEntriesExistSoTheReadingWasCancelledStr;
          break;
        }
        case 10596:
        {
          Result = SieStringsUnit.Units.SieStringsUnit.smcLastFinancialYearDatesByRequestOfTheUserWasTheReadingCancelledStr;
          break;
        }
        case 10597:
        {
          Result = SieStringsUnit.Units.SieStringsUnit.smcChartOfAccountsTypeByRequestOfTheUserWasTheReadingCancelledStr;
          break;
        }
        case 10598:
        {
          Result = SieStringsUnit.Units.SieStringsUnit.smcFileIsNotASieFileStr;
          break;
        }
        case 10599:
        {
          Result = SieStringsUnit.Units.SieStringsUnit.smcNoFinancialYearsExistStr;
          break;
        }
        case 10600:
        {
          Result = SieStringsUnit.Units.SieStringsUnit.smcLastFinancialYearDoesNotExistStr;
          break;
        }
        case 10601:
        {
          Result = SieStringsUnit.Units.SieStringsUnit.smcFinancialYearNumberInterruptionStr;
          break;
        }
        case 10602:
        {
          Result = SieStringsUnit.Units.SieStringsUnit.smcFinancialYearNumberInterruptionButWeHandledThatStr;
          break;
        }
        case 10603:
        {
          Result = SieStringsUnit.Units.SieStringsUnit.smcSeveralEqualFinancialYearNumbersStr;
          break;
        }
        case 10604:
        {
          Result = SieStringsUnit.Units.SieStringsUnit.smcFileContainsAsciiCodeZeroStr1 + SieStringsUnit.Units.SieStringsUnit.smcFileContainsAsciiCodeZeroStr2;
          break;
        }
        case 10605:
        {
          Result = SieStringsUnit.Units.SieStringsUnit.smcTooLongAccountNumbersExistStr;
          break;
        }
        case 10606:
        {
          Result = SieStringsUnit.Units.SieStringsUnit.smcMultipleOccurrencesOfSameObjectTypeInLedgerEntryStr1 + SieStringsUnit.Units.SieStringsUnit.smcMultipleOccurrencesOfSameObjectTypeInLedgerEntryStr2;
          break;
        }
        // Marker text for unknown ids. MessageDBTest, MessageDBTest2 and MessageDBTest3 compare
        // the trimmed text against exactly this value.
        default:
        {
          Result = "<Error>";
          break;
        }
      }
      return Result;
    }
    
    /// <summary>
    /// Creates both lists and then registers one lookup row per message code. The arguments of each
    /// row are: code, message-database id, whether the first parameter is a line number, severity
    /// type, priority within that type, and event kind. The log starts empty.
    /// </summary>
    public TSieReaderMessages()
    {
      FMessageLogList = new TObjectList();
      FStaticMessageLookupList = new TObjectList();
      //                                                     StaticMessages START
      AddStaticMessage(TSieMessageCode.smcTempSlask, 10526, false, TSieMessageType.smtIgnore, 1000, TSieMessageEvent.meFileProcessingAborted); // No Sie message for this message.
      // Critical-error rows feed CriticalErrorsCount, and any logged critical error makes
      // IsAllowedToUse return false.
      AddStaticMessage(TSieMessageCode.smcProgramErrorSieModelParameterNotAssigned, 10556, false, TSieMessageType.smtCriticalError, 10, TSieMessageEvent.meFileProcessingAborted);
      AddStaticMessage(TSieMessageCode.smcProgramErrorInvalidExpectedSieTypesParameter, 10557, false, TSieMessageType.smtCriticalError, 10, TSieMessageEvent.meFileProcessingAborted);
      AddStaticMessage(TSieMessageCode.smcFileIsNotASieFile, 10598, false, TSieMessageType.smtCriticalError, 20, TSieMessageEvent.meFileProcessingAborted);
      AddStaticMessage(TSieMessageCode.smcFileContainsAsciiCodeZero, 10604, false, TSieMessageType.smtCriticalError, 20, TSieMessageEvent.meFileProcessingAborted);
      AddStaticMessage(TSieMessageCode.smcCannotReadSieFile, 10558, false, TSieMessageType.smtCriticalError, 20, TSieMessageEvent.meFileProcessingAborted);
      AddStaticMessage(TSieMessageCode.smcSieFileDoesNotExist, 10559, false, TSieMessageType.smtCriticalError, 20, TSieMessageEvent.meFileProcessingAborted);
      AddStaticMessage(TSieMessageCode.smcSieFileIsEmpty, 10560, false, TSieMessageType.smtCriticalError, 20, TSieMessageEvent.meFileProcessingAborted);
      AddStaticMessage(TSieMessageCode.smcBothCodePagesACodePageConversionWasDone, 10561, false, TSieMessageType.smtLowImportanceError, 1000, TSieMessageEvent.meOther);
      AddStaticMessage(TSieMessageCode.smcBothCodePagesACodePageConversionWasNotDone, 10562, false, TSieMessageType.smtLowImportanceError, 1000, TSieMessageEvent.meOther);
      AddStaticMessage(TSieMessageCode.smcBothCodePagesByRequestOfTheUserWasACodePageConversionDone, 10563, false, TSieMessageType.smtInformation, 1000, TSieMessageEvent.meOther);
      AddStaticMessage(TSieMessageCode.smcBothCodePagesByRequestOfTheUserWasNotACodePageConversionDone, 10564, false, TSieMessageType.smtInformation, 1000, TSieMessageEvent.meOther);
      AddStaticMessage(TSieMessageCode.smcBothCodePagesByRequestOfTheUserWasTheReadingCancelled, 10565, false, TSieMessageType.smtCriticalError, 1000, TSieMessageEvent.meFileProcessingAborted);
      AddStaticMessage(TSieMessageCode.smcWrongCodePageButWeHandledThat, 10566, false, TSieMessageType.smtInformation, 1000, TSieMessageEvent.meInformation);
      AddStaticMessage(TSieMessageCode.smcWrongSieTypeNoSieTypeRecordItIsSieType1, 10567, false, TSieMessageType.smtCriticalError, 30, TSieMessageEvent.meFileProcessingAborted);
      // Uses the same message-database id as the row above, so the two codes show the same text.
      AddStaticMessage(TSieMessageCode.smcWrongSieTypeNoSieTypeRecordItIsSieType4, 10567, false, TSieMessageType.smtCriticalError, 30, TSieMessageEvent.meFileProcessingAborted);
      AddStaticMessage(TSieMessageCode.smcNoSieTypeRecordContainsJournalEntriesConsideredAsSieType4, 10592, false, TSieMessageType.smtInformation, 1000, TSieMessageEvent.meOther);
      AddStaticMessage(TSieMessageCode.smcNoJournalEntriesExistSoTheReadingWasCancelled, 10595, false, TSieMessageType.smtCriticalError, 30, TSieMessageEvent.meFileProcessingAborted);
      AddStaticMessage(TSieMessageCode.smcPartOfFileMissingEndsInTheMiddleOfAJournalEntry, 10568, false, TSieMessageType.smtHighImportanceError, 1000, TSieMessageEvent.meOther);
      AddStaticMessage(TSieMessageCode.smcPartOfFileMissing, 10569, false, TSieMessageType.smtHighImportanceError, 1000, TSieMessageEvent.meOther);
      // For rows whose third argument is true, the LineNumberIfAvailable methods return
      // ParameterList[0]. The first string passed to AddMessage for these codes is therefore what
      // is reported as the line number.
      AddStaticMessage(TSieMessageCode.smcCheckSumExaminedIsInvalid, 10570, true, TSieMessageType.smtHighImportanceError, 90, TSieMessageEvent.meOther);
      AddStaticMessage(TSieMessageCode.smcCheckSumExaminedIsCorrect, 10571, true, TSieMessageType.smtInformation, 1000, TSieMessageEvent.meOther);
      AddStaticMessage(TSieMessageCode.smcCheckSumDoesNotLookLikeACheckSum, 10572, true, TSieMessageType.smtHighImportanceError, 91, TSieMessageEvent.meOther);
      AddStaticMessage(TSieMessageCode.smcNoSecondCheckSumRecordDespiteAFirst, 10573, true, TSieMessageType.smtHighImportanceError, 91, TSieMessageEvent.meOther);
      AddStaticMessage(TSieMessageCode.smcNoFirstCheckSumRecordDespiteASecond, 10574, false, TSieMessageType.smtHighImportanceError, 91, TSieMessageEvent.meOther);
      AddStaticMessage(TSieMessageCode.smcNoCheckSumExists, 10575, false, TSieMessageType.smtInformation, 1000, TSieMessageEvent.meOther);
      // Most line-level rows here share type smtLowImportanceError with priority 900. They differ
      // in event kind, for example meCouldNotProcessLineAtAll versus meOther.
      AddStaticMessage(TSieMessageCode.smcLineBeginsWithNonSieValidCharacter, 10576, true, TSieMessageType.smtLowImportanceError, 900, TSieMessageEvent.meCouldNotProcessLineAtAll);
      AddStaticMessage(TSieMessageCode.smcSpecifiedNumberOfNonSieLinesReached, 10577, true, TSieMessageType.smtCriticalError, 900, TSieMessageEvent.meFileProcessingAborted);
      AddStaticMessage(TSieMessageCode.smcLineBeginsWithJournalEntryEndDelimiterInWrongPlace, 10578, true, TSieMessageType.smtLowImportanceError, 900, TSieMessageEvent.meCouldNotProcessLineAtAll);
      AddStaticMessage(TSieMessageCode.smcLineBeginsWithJournalEntryBeginningDelimiterInWrongPlace, 10579, true, TSieMessageType.smtLowImportanceError, 900, TSieMessageEvent.meCouldNotProcessLineAtAll);
      AddStaticMessage(TSieMessageCode.smcLineJournalEntryBeginningDelimiterWasExpected, 10580, true, TSieMessageType.smtLowImportanceError, 900, TSieMessageEvent.meOther);
      AddStaticMessage(TSieMessageCode.smcLineBeginsWithJournalEntryBeginningDelimiterInWrongPlaceInJournalEntry, 10581, true, TSieMessageType.smtLowImportanceError, 900, TSieMessageEvent.meCouldNotProcessLineAtAll);
      AddStaticMessage(TSieMessageCode.smcLineJournalEntryEndDelimiterWasExpected, 10582, true, TSieMessageType.smtLowImportanceError, 900, TSieMessageEvent.meOther);
      AddStaticMessage(TSieMessageCode.smcObjectListBeginningDelimiterIsMissing, 10583, true, TSieMessageType.smtLowImportanceError, 900, TSieMessageEvent.meCouldNotProcessLineAtAll);
      AddStaticMessage(TSieMessageCode.smcObjectListEndDelimiterIsMissing, 10584, true, TSieMessageType.smtLowImportanceError, 900, TSieMessageEvent.meCouldNotProcessLineAtAll);
      AddStaticMessage(TSieMessageCode.smcObjectListDelimitersInWrongOrder, 10585, true, TSieMessageType.smtLowImportanceError, 900, TSieMessageEvent.meCouldNotProcessLineAtAll);
      AddStaticMessage(TSieMessageCode.smcOddNumberOfQuotationMarksNoSieSymbolForDoubleQuteExists, 10586, true, TSieMessageType.smtLowImportanceError, 900, TSieMessageEvent.meOther);
      AddStaticMessage(TSieMessageCode.smcOddNumberOfQuotationMarksSieSymbolForDoubleQuteExists, 10587, true, TSieMessageType.smtLowImportanceError, 900, TSieMessageEvent.meOther);
      AddStaticMessage(TSieMessageCode.smcOddNumberOfItemsInObjectList, 10588, false, TSieMessageType.smtLowImportanceError, 900, TSieMessageEvent.meCouldNotProcessLineAtAll);
      AddStaticMessage(TSieMessageCode.smcMultipleOccurrencesOfSameObjectTypeInLedgerEntry, 10606, true, TSieMessageType.smtLowImportanceError, 900, TSieMessageEvent.meProcessedLineDespiteSomeInvalidData);
      AddStaticMessage(TSieMessageCode.smcSieTypeInvalid, 10589, true, TSieMessageType.smtLowImportanceError, 30, TSieMessageEvent.meCouldNotProcessLineAtAll);
      AddStaticMessage(TSieMessageCode.smcWrongSieType, 10590, true, TSieMessageType.smtCriticalError, 30, TSieMessageEvent.meFileProcessingAborted);
      AddStaticMessage(TSieMessageCode.smcNotSieType4ButContainsJournalEntriesHasBeenRead, 10591, true, TSieMessageType.smtInformation, 1000, TSieMessageEvent.meOther);
      AddStaticMessage(TSieMessageCode.smcLastFinancialYearDatesByRequestOfTheUserWasTheReadingCancelled, 10596, false, TSieMessageType.smtCriticalError, 1000, TSieMessageEvent.meFileProcessingAborted);
      AddStaticMessage(TSieMessageCode.smcChartOfAccountsTypeByRequestOfTheUserWasTheReadingCancelled, 10597, false, TSieMessageType.smtCriticalError, 1000, TSieMessageEvent.meFileProcessingAborted);
      // Critical errors paired with event meOther: severity and event kind are set independently,
      // so a critical row does not have to use meFileProcessingAborted.
      AddStaticMessage(TSieMessageCode.smcNoFinancialYearsExist, 10599, false, TSieMessageType.smtCriticalError, 50, TSieMessageEvent.meOther);
      AddStaticMessage(TSieMessageCode.smcLastFinancialYearDoesNotExist, 10600, false, TSieMessageType.smtCriticalError, 50, TSieMessageEvent.meOther);
      AddStaticMessage(TSieMessageCode.smcFinancialYearNumberInterruption, 10601, false, TSieMessageType.smtHighImportanceError, 95, TSieMessageEvent.meOther);
      AddStaticMessage(TSieMessageCode.smcFinancialYearNumberInterruptionButWeHandledThat, 10602, false, TSieMessageType.smtInformation, 1000, TSieMessageEvent.meInformation);
      AddStaticMessage(TSieMessageCode.smcSeveralEqualFinancialYearNumbers, 10603, false, TSieMessageType.smtHighImportanceError, 95, TSieMessageEvent.meOther);
      AddStaticMessage(TSieMessageCode.smcTooLongAccountNumbersExist, 10605, false, TSieMessageType.smtHighImportanceError, 100, TSieMessageEvent.meOther);
      // These rows use id 10526 like the first row, so their text comes out as "<Error>". Their
      // high-importance type still counts them in HighImportanceErrorsCount.
      AddStaticMessage(TSieMessageCode.smcMoreThanOneObjectInObjectList, 10526, false, TSieMessageType.smtHighImportanceError, 1000, TSieMessageEvent.meOther); // No Sie message for this message.
      AddStaticMessage(TSieMessageCode.smcOneItemInsteadOfTwoInObjectList, 10526, false, TSieMessageType.smtHighImportanceError, 1000, TSieMessageEvent.meOther); // No Sie message for this message.
      AddStaticMessage(TSieMessageCode.smcImportFlagInvalid, 10526, false, TSieMessageType.smtHighImportanceError, 1000, TSieMessageEvent.meCouldNotProcessLineAtAll); // No Sie message for this message.
      AddStaticMessage(TSieMessageCode.smcImportFlagInWrongPartOfFile, 10526, false, TSieMessageType.smtHighImportanceError, 1000, TSieMessageEvent.meOther); // No Sie message for this message.
      AddStaticMessage(TSieMessageCode.smcFileGenerationSignatureTooLong, 10526, false, TSieMessageType.smtHighImportanceError, 1000, TSieMessageEvent.meOther); // No Sie message for this message.
      //                                                     StaticMessages STOP
      for (var MessageRow = TSieMessageCode.smcTempSlask; MessageRow <= TSieMessageCode.smcFileGenerationSignatureTooLong; MessageRow++) // '<=', inte '<' för att få med heltalet hos smcFileGeneration i jämförelsen!
      {
        // Checks every code in the enum range from smcTempSlask to
        // smcFileGenerationSignatureTooLong inclusive. A failed check shows a dialog and
        // construction goes on; nothing is thrown.
        if (StaticMessageExists(MessageRow) == false)
        {
          Dialogs.ShowMessage("Error.");
        }
      }
    }
    
    /// <summary>
    /// Frees the lookup list and the log once. Calls after the first one do nothing.
    /// </summary>
    public virtual void Dispose()
    {
      if (Disposed_ == false)
      {
        FStaticMessageLookupList.Free();
        FMessageLogList.Free();
        Disposed_ = true;
      }
    }
    
    /// <summary>
    /// True while no logged message resolves to smtCriticalError. Logged errors of lower severity
    /// do not change the result.
    /// </summary>
    public bool IsAllowedToUse()
    {
      return Convert.ToBoolean(CriticalErrorsCount == 0);
    }
    
    /// <summary>
    /// Returns true as soon as any logged code belongs to the 64-bit set
    /// MessageCodesForMessagesIndicatingReadingIsCancelledByUser. Returns false for an empty log.
    /// </summary>
    public bool ReadingCancelledByUser()
    {
      int stop;
      TMessageItem LMessageItemBegin;
      int stopValue;
      bool Result = Convert.ToBoolean(false);
      {
        stop = checked(FMessageLogList.Count - 1);
        stopValue = 0;
        if (stop >= stopValue)
        {
          stop++;
          do
          {
            LMessageItemBegin = (TMessageItem)(FMessageLogList[stopValue]);
            TSieMessageCode LMessageCode = LMessageItemBegin.MessageCode;
            // Tests the code's ordinal as a bit position. For example, ordinal 5 tests 1UL << 5 =
            // 32. The < 64 guard matters because C# masks a ulong shift count to six bits: without
            // it, ordinal 64 would test bit 0 and give a false match.
            if ((Convert.ToByte(LMessageCode) < 64) && ((Convert.ToUInt64(SieReaderMessagesUnit.Units.SieReaderMessagesUnit.MessageCodesForMessagesIndicatingReadingIsCancelledByUser) & (1UL << Convert.ToByte(LMessageCode))) != 0))
            {
              Result = true;
              break;
            }
            stopValue++;
          }
          while (stopValue != stop);
        }
      }
      return Result;
    }
    
    /// <summary>
    /// Logs a message unless its code resolves to smtIgnore; this includes codes with no lookup
    /// row. A skipped message uses up no id. At most nine parameters are stored, and a null array
    /// is treated as empty.
    /// </summary>
    public void AddMessage(TSieMessageCode AMessageCode, [System.Runtime.InteropServices.In] params string[] AParameterList)
    {
      if (GetMessageTypeByMessageCode(AMessageCode) != TSieMessageType.smtIgnore)
      {
        int stop;
        TMessageItem LMessageItemBegin = new TMessageItem();
        LMessageItemBegin.Id = FMessageItemIdToAssign;
        // The id is taken before the increment, so the first logged message has id 0. The
        // increment is checked and throws once int.MaxValue is passed.
        FMessageItemIdToAssign = checked(FMessageItemIdToAssign + 1);
        LMessageItemBegin.MessageCode = AMessageCode;
        Int32 stopValue = Convert.ToInt32(0);
        // Last parameter index to copy, capped at 8. Example: 12 strings gives Min(11, 8) = 8, so
        // indexes 0 to 8 are copied; 0 strings gives -1 and nothing is copied. The cap keeps
        // placeholders to one digit (%1 to %9), which the tag position arithmetic later in this
        // file depends on.
        stop = Borland.Vcl.Units.Math.Min(checked((AParameterList != null ? AParameterList.Length : 0) - 1), 8);
        if (stop >= stopValue)
        {
          stop++;
          do
          {
            LMessageItemBegin.ParameterList.Add(AParameterList[stopValue]);
            stopValue++;
          }
          while (stopValue != stop);
        }
        // Appended at the end of the log, so until Sort runs the log is in the order messages were
        // added.
        FMessageLogList.Add(LMessageItemBegin);
      }
    }

    /// <summary>
    /// Overload for messages without parameters. It passes an empty array, so nothing is copied and
    /// text retrieval skips tag and placeholder handling.
    /// </summary>
    public void AddMessage(TSieMessageCode AMessageCode)
    {
      AddMessage(AMessageCode, new string[] {});
    }
    
    /// <summary>
    /// Browsable(false) hides these read-only count properties from design-time property grids.
    /// Each getter walks the log on every read; nothing is cached.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public int MessageCount
    {
      get
      {
        return Convert.ToInt32(GetMessageCount());
      }
    }
    
    [System.ComponentModel.Browsable(false)]
    public int CriticalErrorsCount
    {
      get
      {
        return Convert.ToInt32(GetCriticalErrorsCount());
      }
    }
    
    [System.ComponentModel.Browsable(false)]
    public int HighImportanceAndCriticalErrorsCount
    {
      get
      {
        return Convert.ToInt32(GetHighImportanceAndCriticalErrorsCount());
      }
    }
    
    [System.ComponentModel.Browsable(false)]
    public int HighImportanceErrorsCount
    {
      get
      {
        return Convert.ToInt32(GetHighImportanceErrorsCount());
      }
    }
    
    [System.ComponentModel.Browsable(false)]
    public int LowImportanceErrorsCount
    {
      get
      {
        return Convert.ToInt32(GetLowImportanceErrorsCount());
      }
    }
    
    [System.ComponentModel.Browsable(false)]
    public int InformationCount
    {
      get
      {
        return Convert.ToInt32(GetInformationCount());
      }
    }
    
    /// <summary>
    /// SortRuleForMessages is static and receives only the two items. This instance is put in the
    /// shared GlobalTemp field for the length of the sort and cleared afterwards, so the comparer
    /// can reach it. Because the field is shared, only one sort can use it at a time. After
    /// sorting, indexes change but ids do not.
    /// </summary>
    public void Sort()
    {
      SieReaderMessagesUnit.Units.SieReaderMessagesUnit.GlobalTemp = this;
      FMessageLogList.Sort(delegate(object Item1, object Item2)
      {
        return SieReaderMessagesUnit.Units.SieReaderMessagesUnit.SortRuleForMessages(Item1, Item2);
      });
      SieReaderMessagesUnit.Units.SieReaderMessagesUnit.GlobalTemp = null;
    }
    
    /// <summary>
    /// Turns the id into a log index and reads the text at that index. An unknown id maps to index
    /// 0 and so returns the first item's text.
    /// </summary>
    public string MessageTextByMessageItemId(int AMessageItemId)
    {
      return Convert.ToString(MessageTextByMessageIndex(GetMessageIndexByMessageItemId(AMessageItemId)));
    }
    
    /// <summary>
    /// Returns the first stored parameter of the item with this id, or an empty string when the
    /// item's code has no line-number flag or the item has no parameters. The flag check resolves
    /// the code first (an unknown id falls back to item 0's code), and then the log is scanned
    /// again to find the item's parameters.
    /// </summary>
    public string LineNumberIfAvailableByMessageItemId(int AMessageItemId)
    {
      TMessageItem LMessageItem;
      int stop;
      TStringList LParameterList;
      string Result = SysUtils.EmptyStr;
      if (GetIsLineNumberAvailableByMessageCode(GetMessageCodeByMessageItemId(AMessageItemId)))
      {
        Int32 stopValue = Convert.ToInt32(0);
        {
          stop = checked(FMessageLogList.Count - 1);
          stopValue = 0;
          if (stop >= stopValue)
          {
            stop++;
            do
            {
              LMessageItem = (TMessageItem)(FMessageLogList[stopValue]);
              if (LMessageItem.Id == AMessageItemId)
              {
                LParameterList = LMessageItem.ParameterList;
                if (LParameterList.Count > 0)
                {
                  // The first parameter is returned as stored; it is not checked to be numeric.
                  Result = Convert.ToString(LParameterList[0]);
                }
                break;
              }
              stopValue++;
            }
            while (stopValue != stop);
          }
        }
      }
      return Result;
    }
    
    public TSieMessageType MessageTypeByMessageItemId(int AMessageItemId)
    {
      return GetMessageTypeByMessageCode(GetMessageCodeByMessageItemId(AMessageItemId));
    }
    
    /// <summary>
    /// Builds the display text of the log item at this index. Steps: code, then message-database
    /// id, then raw text; then, when the item has parameters and the text is not blank, tags are
    /// resolved and %n placeholders are filled. A code with no lookup row returns an empty string.
    /// Without parameters, any %n in the text stays literal.
    /// </summary>
    public string MessageTextByMessageIndex(int AMessageIndex)
    {
      TMessageItem LMessageItem;
      int LMessIdInMessDB;
      string Result = SysUtils.EmptyStr;
      LMessageItem = (TMessageItem)(FMessageLogList[AMessageIndex]);
      string LMessage;
      bool ErrGivenMessageCodeDoesNotExist;
      LMessIdInMessDB = GetMessageIdByMessageCode(LMessageItem.MessageCode, out ErrGivenMessageCodeDoesNotExist);
      if (ErrGivenMessageCodeDoesNotExist == false)
      {
        LMessage = GetTextFromMessId(LMessIdInMessDB);
        TStringList LParameterList = LMessageItem.ParameterList;
        if ((LParameterList.Count > 0) && SysUtils.Trim(LMessage) != SysUtils.EmptyStr)
        {
          // Tags are resolved first because they follow a placeholder directly ("%1" plus a
          // bracketed tag). Removing them leaves bare %n for InsertParameters. LParameterList is
          // the item's own list, so converted values (numerals, record-type names) overwrite the
          // stored parameters.
          ResolveParameterTags(ref LParameterList, ref LMessage, LMessIdInMessDB);
          InsertParameters(ref LMessage, LParameterList);
        }
        Result = LMessage;
      }
      return Result;
    }
    
    public string LineNumberIfAvailableByMessageIndex(int AMessageIndex)
    {
      TStringList LParameterList;
      TMessageItem LMessageItem;
      string Result = SysUtils.EmptyStr;
      // Bounds check: an out-of-range index returns an empty string instead of falling through to
      // MessageCodeByMessageIndex's item-0 fallback.
      if ((AMessageIndex >= 0) && (AMessageIndex <= checked(FMessageLogList.Count - 1)) && GetIsLineNumberAvailableByMessageCode(MessageCodeByMessageIndex(AMessageIndex)))
      {
        LMessageItem = (TMessageItem)(FMessageLogList[AMessageIndex]);
        LParameterList = LMessageItem.ParameterList;
        if (LParameterList.Count > 0)
        {
          Result = Convert.ToString(LParameterList[0]);
        }
      }
      return Result;
    }
    
    public TSieMessageType MessageTypeByMessageIndex(int AMessageIndex)
    {
      return GetMessageTypeByMessageCode(MessageCodeByMessageIndex(AMessageIndex));
    }
    
    /// <summary>
    /// Returns the code at the index. An out-of-range index returns the code of item 0 instead, so
    /// the log must not be empty.
    /// </summary>
    public TSieMessageCode MessageCodeByMessageIndex(int AMessageIndex)
    {
      TMessageItem LMessageItem;
      TSieMessageCode Result;
      if ((AMessageIndex >= 0) && (AMessageIndex <= checked(FMessageLogList.Count - 1)))
      {
        LMessageItem = (TMessageItem)(FMessageLogList[AMessageIndex]);
        Result = LMessageItem.MessageCode;
      }
      else
      {
        LMessageItem = (TMessageItem)(FMessageLogList[0]);
        Result = LMessageItem.MessageCode;
      }
      return Result;
    }
    
    /// <summary>
    /// Checks the text for one message id. Fails with a dialog if the id is unknown
    /// ("&lt;Error&gt;") or the text is blank. Otherwise, every "%n[" for n = 1 to 9 must be
    /// followed by a known numeral tag or record-type symbol. Each bad occurrence shows a dialog
    /// and makes the result false.
    /// </summary>
    public bool MessageDBTest(int AMessageId)
    {
      int LPos;
      bool LBool;
      string LMessage;
      bool Result = Convert.ToBoolean(true);
      LMessage = SysUtils.Trim(GetTextFromMessId(AMessageId));
      if (LMessage == "<Error>")
      {
        Dialogs.ShowMessage("An error has unfortunately occured.\r" + "\n" + "Message number " + SysUtils.IntToStr(AMessageId) + " don't exist.");
        Result = false;
      }
      else
      {
        if (LMessage == SysUtils.EmptyStr)
        {
          Dialogs.ShowMessage("An error has unfortunately occured.\r" + "\n" + "Incorrect information in the message database.\r" + "\n" + "Message number " + SysUtils.IntToStr(AMessageId) + " is empty.");
          Result = false;
        }
        else
        {
          // n runs from 1 to 9, matching the nine parameters AddMessage keeps. The loop ends when
          // the counter reaches 10.
          int stopValue = Convert.ToInt32(1);
          do
          {
            string LStrParamNum = SysUtils.IntToStr(stopValue);
            do
            {
              // Pos is 1-based and returns 0 when there is no match. The inner loop repeats for
              // this n until no "%n[" remains, because each pass either removes a tag or breaks
              // the match.
              LPos = Borland.Delphi.Units.System.Pos("%" + LStrParamNum + "[", LMessage);
              if (LPos != 0)
              {
                LBool = false;
                // LPos + 1 + 1 is the position of '[': LPos is the '%', then one digit, then the
                // bracket. Example: '%' at 5, '1' at 6, '[' at 7. Removing the recognised tag
                // turns "%n[" into plain "%n", so the next Pos moves on to a later occurrence.
                if (CopyStr(LMessage, checked(LPos + 1 + 1), 9) == "[numeral]")
                {
                  DeleteStr(ref LMessage, checked(LPos + 1 + 1), 9);
                  LBool = true;
                }
                if ((LBool == false) && CopyStr(LMessage, checked(LPos + 1 + 1), 16) == "[numeral/neuter]")
                {
                  DeleteStr(ref LMessage, checked(LPos + 1 + 1), 16);
                  LBool = true;
                }
                if ((LBool == false) && CopyStr(LMessage, checked(LPos + 1 + 1), 20) == "[numeral/non-neuter]")
                {
                  DeleteStr(ref LMessage, checked(LPos + 1 + 1), 20);
                  LBool = true;
                }
                if ((LBool == false) && CopyStr(LMessage, checked(LPos + 1 + 1), 10) == "[räkneord]")
                {
                  DeleteStr(ref LMessage, checked(LPos + 1 + 1), 10);
                  LBool = true;
                }
                if ((LBool == false) && CopyStr(LMessage, checked(LPos + 1 + 1), 12) == "[räkneord/t]")
                {
                  DeleteStr(ref LMessage, checked(LPos + 1 + 1), 12);
                  LBool = true;
                }
                if ((LBool == false) && CopyStr(LMessage, checked(LPos + 1 + 1), 12) == "[räkneord/n]")
                {
                  DeleteStr(ref LMessage, checked(LPos + 1 + 1), 12);
                  LBool = true;
                }
                // Further 12-character bracketed tags are checked the same way, by exact
                // comparison at the bracket position.
                if ((LBool == false) && CopyStr(LMessage, checked(LPos + 1 + 1), 12) == "[??????????]")
                {
                  DeleteStr(ref LMessage, checked(LPos + 1 + 1), 12);
                  LBool = true;
                }
                if ((LBool == false) && CopyStr(LMessage, checked(LPos + 1 + 1), 12) == "[??????????]")
                {
                  DeleteStr(ref LMessage, checked(LPos + 1 + 1), 12);
                  LBool = true;
                }
                if ((LBool == false) && CopyStr(LMessage, checked(LPos + 1 + 1), 12) == "[??????????]")
                {
                  DeleteStr(ref LMessage, checked(LPos + 1 + 1), 12);
                  LBool = true;
                }
                if (LBool == false)
                {
                  // If no numeral tag matched, each of the eight record-type indexes is tried in
                  // turn. For each index the symbol tables are tried in order English, Swedish,
                  // Norwegian, number, and the first match is removed.
                  for (int LIndex = 0; LIndex <= 7; LIndex++)
                  {
                    string LEngSymbol = SieReaderMessagesUnit.Units.SieReaderMessagesUnit.EngSymbolForRecordType[LIndex];
                    string LSweSymbol = SieReaderMessagesUnit.Units.SieReaderMessagesUnit.SweSymbolForRecordType[LIndex];
                    string LNorSymbol = SieReaderMessagesUnit.Units.SieReaderMessagesUnit.NorSymbolForRecordType[LIndex];
                    string LNumberSymbol = SieReaderMessagesUnit.Units.SieReaderMessagesUnit.NumberSymbolForRecordType[LIndex];
                    if (CopyStr(LMessage, checked(LPos + 1 + 1), LEngSymbol.Length) == LEngSymbol)
                    {
                      DeleteStr(ref LMessage, checked(LPos + 1 + 1), LEngSymbol.Length);
                      LBool = true;
                      break;
                    }
                    else if (CopyStr(LMessage, checked(LPos + 1 + 1), LSweSymbol.Length) == LSweSymbol)
                    {
                      DeleteStr(ref LMessage, checked(LPos + 1 + 1), LSweSymbol.Length);
                      LBool = true;
                      break;
                    }
                    else if (CopyStr(LMessage, checked(LPos + 1 + 1), LNorSymbol.Length) == LNorSymbol)
                    {
                      DeleteStr(ref LMessage, checked(LPos + 1 + 1), LNorSymbol.Length);
                      LBool = true;
                      break;
                    }
                    else if (CopyStr(LMessage, checked(LPos + 1 + 1), LNumberSymbol.Length) == LNumberSymbol)
                    {
                      DeleteStr(ref LMessage, checked(LPos + 1 + 1), LNumberSymbol.Length);
                      LBool = true;
                      break;
                    }
                  }
                }
                if (LBool == false)
                {
                  // The dialog quotes 22 characters starting at the '%', so the bad tag can be
                  // seen in context.
                  Dialogs.ShowMessage("An error has unfortunately occured.\r" + "\n" + "Incorrect information in the message database.\r" + "\n" + "Message number " + SysUtils.IntToStr(AMessageId) + " is incorrect." + "\r\n" + "After the parameter symbol \"" + "%" + LStrParamNum + "\" follows an incorrect string." + "\r\n" + "It looks like this: \"" + CopyStr(LMessage, LPos, 22) + "\".");
                  // Inserting a space right after "%n" breaks the "%n[" match. Without it, the
                  // loop would find the same bad position forever. Example: "%1[xyz]" becomes "%1
                  // [xyz]" and the search for "%1[" then moves on.
                  InsertStr(" ", ref LMessage, checked(LPos + 1 + 1));
                  Result = false;
                }
              }
            }
            while (LPos != 0);
            stopValue++;
          }
          while (stopValue != 10);
        }
      }
      return Result;
    }
    
    /// <summary>
    /// Runs MessageDBTest for ids 0, 1 and 2. Each call can show its own dialogs, and the value
    /// returned is the one from the call for id 2.
    /// </summary>
    public bool MessageDBTest1()
    {
      int stopValue;
      bool Result;
      stopValue = 0;
      do
      {
        Result = MessageDBTest(stopValue);
        stopValue++;
      }
      while (stopValue != 3);
      return Result;
    }
    
    /// <summary>
    /// Checks the text of message 10502 as a list of lines. An unknown id, blank text or fewer than
    /// 13 lines sets the result to false. Each of the first 13 lines is also checked for being
    /// blank or starting or ending with a comma, but those findings only show dialogs and leave the
    /// result as it is.
    /// </summary>
    public bool MessageDBTest2()
    {
      TStringList LStrings;
      int stopValue;
      bool Result = Convert.ToBoolean(true);
      LStrings = new TStringList();
      try
      {
        LStrings.Clear();
        string LMsg = SysUtils.Trim(GetTextFromMessId(10502));
        // Setting Text splits the string into lines at its line breaks, and Count then gives the
        // number of lines.
        LStrings.Text = LMsg;
        if (LMsg == "<Error>")
        {
          Dialogs.ShowMessage("An error has unfortunately occured.\r" + "\n" + "Message number " + SysUtils.IntToStr(10502) + " don't exist.");
          Result = false;
        }
        else
        {
          if (LMsg == SysUtils.EmptyStr)
          {
            Dialogs.ShowMessage("An error has unfortunately occured.\r" + "\n" + "Incorrect information in the message database.\r" + "\n" + "Message number " + SysUtils.IntToStr(10502) + " is empty.");
            Result = false;
          }
          else
          {
            if (LStrings.Count < 13)
            {
              Dialogs.ShowMessage("An error has unfortunately occured.\r" + "\n" + "Incorrect information in the message database.\r" + "\n" + "Message number " + SysUtils.IntToStr(10502) + " shall contain at least " + SysUtils.IntToStr(13) + " lines, but it only contains " + SysUtils.IntToStr(LStrings.Count) + ".");
              Result = false;
            }
            else
            {
              stopValue = 0;
              do
              {
                if (SysUtils.Trim(LStrings[stopValue]) == SysUtils.EmptyStr)
                {
                  Dialogs.ShowMessage("An error has unfortunately occured.\r" + "\n" + "Incorrect information in the message database.\r" + "\n" + "Message number " + SysUtils.IntToStr(10502) + " is not complete. Line " + SysUtils.IntToStr(checked(stopValue + 1)) + " is empty.");
                }
                else
                {
                  // Only the first character of the trimmed line is compared, so spaces before a
                  // leading comma do not hide it.
                  if (CopyStr(SysUtils.Trim(LStrings[stopValue]), 1, 1) == ",")
                  {
                    Dialogs.ShowMessage("An error has unfortunately occured.\r" + "\n" + "Incorrect information in the message database.\r" + "\n" + "Message number " + SysUtils.IntToStr(10502) + " is not correct. Line " + SysUtils.IntToStr(checked(stopValue + 1)) + " begins with the word delimiter character \"" + "," + "\".");
                  }
                  else
                  {
                    string LTemp = SysUtils.Trim(LStrings[stopValue]);
                    // CopyStr at the last index with count 1 gives the final character of the
                    // trimmed line.
                    if (CopyStr(LTemp, LTemp.Length, 1) == ",")
                    {
                      Dialogs.ShowMessage("An error has unfortunately occured.\r" + "\n" + "Incorrect information in the message database.\r" + "\n" + "Message number " + SysUtils.IntToStr(10502) + " is not correct. Line " + SysUtils.IntToStr(checked(stopValue + 1)) + " ends with the word delimiter character \"" + "," + "\".");
                    }
                  }
                }
                stopValue++;
              }
              while (stopValue != 13);
            }
          }
        }
      }
      finally
      {
        LStrings.Free();
      }
      return Result;
    }
    
    /// <summary>
    /// Checks 32 consecutive ids, 10466 through 10497. Each must exist, be non-blank and have at
    /// least 8 lines; any of these failing sets the result to false. A blank line among the first 8
    /// only shows a dialog.
    /// </summary>
    public bool MessageDBTest3()
    {
      TStringList LStrings;
      bool Result = Convert.ToBoolean(true);
      LStrings = new TStringList();
      try
      {
        Int32 stopValue = Convert.ToInt32(0);
        do
        {
          LStrings.Clear();
          string LMsg = SysUtils.Trim(GetTextFromMessId(checked(10466 + stopValue)));
          LStrings.Text = LMsg;
          if (LMsg == "<Error>")
          {
            Dialogs.ShowMessage("An error has unfortunately occured.\r" + "\n" + "Message number " + SysUtils.IntToStr(checked(10466 + stopValue)) + " don't exist.");
            Result = false;
          }
          else if (LMsg == SysUtils.EmptyStr)
          {
            Dialogs.ShowMessage("An error has unfortunately occured.\r" + "\n" + "Incorrect information in the message database.\r" + "\n" + "Message number " + SysUtils.IntToStr(checked(10466 + stopValue)) + " is empty.");
            Result = false;
          }
          else if (LStrings.Count < 8)
          {
            Dialogs.ShowMessage("An error has unfortunately occured.\r" + "\n" + "Incorrect information in the message database.\r" + "\n" + "Message number " + SysUtils.IntToStr(checked(10466 + stopValue)) + " shall contain at least " + SysUtils.IntToStr(8) + " lines, but it only contains " + SysUtils.IntToStr(LStrings.Count) + ".");
            Result = false;
          }
          else
          {
            {
              // Checks the first 8 lines only, indexes 0 to 7. Lines after the eighth are not
              // checked.
              int stop = checked(8 - 1);
              int stopValue_ = 0;
              if (stop >= stopValue_)
              {
                stop++;
                do
                {
                  if (SysUtils.Trim(LStrings[stopValue_]) == SysUtils.EmptyStr)
                  {
                    Dialogs.ShowMessage("An error has unfortunately occured.\r" + "\n" + "Incorrect information in the message database.\r" + "\n" + "Message number " + SysUtils.IntToStr(checked(10466 + stopValue)) + " is not complete. Line " + SysUtils.IntToStr(checked(stopValue_ + 1)) + " is empty.");
                  }
                  stopValue_++;
                }
                while (stopValue_ != stop);
              }
            }
          }
          stopValue++;
        }
        while (stopValue != 32);
      }
      finally
      {
        LStrings.Free();
      }
      return Result;
    }
    
    public void Free()
    {
      Borland.Delphi.TObjectHelper.Free(this);
    }

    /// <summary>
    /// Substring with 1-based indexing. A null string gives empty; an index below 1 is raised to 1;
    /// an index past the end or a count of 0 or less gives empty; a count that runs past the end is
    /// cut to the rest. Example: "abc", index 2, count 10 returns "bc".
    /// </summary>
    private static string CopyStr(string S, int Index, int Count)
    {
      if (S == null)
      {
        return SysUtils.EmptyStr;
      }
      if (Index < 1)
      {
        Index = 1;
      }
      if ((Index > S.Length) || (Count <= 0))
      {
        return SysUtils.EmptyStr;
      }
      if (Count > S.Length - Index + 1)
      {
        Count = S.Length - Index + 1;
      }
      return S.Substring(Index - 1, Count);
    }

    /// <summary>
    /// Removes characters using 1-based indexing. A null string, an index outside 1..Length or a
    /// count of 0 or less leaves the string unchanged. A count past the end is cut. Example:
    /// "abcdef", index 3, count 10 becomes "ab".
    /// </summary>
    private static void DeleteStr(ref string S, int Index, int Count)
    {
      if ((S != null) && (Index >= 1) && (Index <= S.Length) && (Count > 0))
      {
        if (Count > S.Length - Index + 1)
        {
          Count = S.Length - Index + 1;
        }
        S = S.Remove(Index - 1, Count);
      }
    }

    /// <summary>
    /// Inserts Source before the 1-based position. The index is clamped into 1..Length+1, so
    /// Length+1 appends. A null target becomes empty first, and a null Source inserts nothing.
    /// </summary>
    private static void InsertStr(string Source, ref string S, int Index)
    {
      if (S == null)
      {
        S = SysUtils.EmptyStr;
      }
      if (Index < 1)
      {
        Index = 1;
      }
      if (Index > S.Length + 1)
      {
        Index = S.Length + 1;
      }
      S = S.Insert(Index - 1, Source ?? SysUtils.EmptyStr);
    }

    /// <summary>
    /// Finds the first numeral tag after "%n" and removes it from the message. Sets Gender to
    /// non-neuter for the non-neuter and "/n" variants and for the last bracketed variant;
    /// otherwise Gender stays neuter. Returns false, with the message unchanged, when no numeral
    /// tag follows "%n". Each call removes at most one tag, so callers loop.
    /// </summary>
    private static bool ExtractNumeralTag([System.Runtime.InteropServices.In] string AStrParamNum, ref string AMessage, out TGender Gender)
    {
      int LPos;
      bool Result = Convert.ToBoolean(false);
      Gender = TGender.gNeuter;
      // The search runs on a lowercased copy, so tags match in any case. The deletion uses the
      // same position in the original text, which relies on lowercasing keeping every character at
      // its place.
      string LMessage = Convert.ToString(SysUtils.LowerCase(AMessage, TLocaleOptions.loUserLocale));
      // "[numeral]" is tried first. This cannot swallow the longer variants, because "%1[numeral]"
      // needs ']' where "%1[numeral/neuter]" has '/'.
      LPos = Borland.Delphi.Units.System.Pos("%" + AStrParamNum + "[numeral]", LMessage);
      
      if (LPos != 0)
      {
        // Deletes from the bracket on, keeping "%n" in place for InsertParameters. The +1 +1
        // offset assumes n is a single digit, which AddMessage's nine-parameter cap ensures.
        DeleteStr(ref AMessage, checked(LPos + 1 + 1), 9);
        Result = true;
      }
      else
      {
        LPos = Borland.Delphi.Units.System.Pos("%" + AStrParamNum + "[numeral/neuter]", LMessage);
      
        if (LPos != 0)
        {
          DeleteStr(ref AMessage, checked(LPos + 1 + 1), 16);
          Result = true;
        }
        else
        {
          LPos = Borland.Delphi.Units.System.Pos("%" + AStrParamNum + "[numeral/non-neuter]", LMessage);
          if (LPos != 0)
          {
            DeleteStr(ref AMessage, checked(LPos + 1 + 1), 20);
            Gender = TGender.gNonNeuter;
            Result = true;
          }
          else
          {
            LPos = Borland.Delphi.Units.System.Pos("%" + AStrParamNum + "[räkneord]", LMessage);
            if (LPos != 0)
            {
              DeleteStr(ref AMessage, checked(LPos + 1 + 1), 10);
              Result = true;
            }
            else
            {
              LPos = Borland.Delphi.Units.System.Pos("%" + AStrParamNum + "[räkneord/t]", LMessage);
              if (LPos != 0)
              {
                DeleteStr(ref AMessage, checked(LPos + 1 + 1), 12);
                Result = true;
              }
              else
              {
                LPos = Borland.Delphi.Units.System.Pos("%" + AStrParamNum + "[räkneord/n]", LMessage);
                if (LPos != 0)
                {
                  DeleteStr(ref AMessage, checked(LPos + 1 + 1), 12);
                  Gender = TGender.gNonNeuter;
                  Result = true;
                }
                else
                {
                  LPos = Borland.Delphi.Units.System.Pos("%" + AStrParamNum + "[??????????]", LMessage);
                  if (LPos != 0)
                  {
                    DeleteStr(ref AMessage, checked(LPos + 1 + 1), 12);
                    Result = true;
                  }
                  else
                  {
                    LPos = Borland.Delphi.Units.System.Pos("%" + AStrParamNum + "[??????????]", LMessage);
                    if (LPos != 0)
                    {
                      DeleteStr(ref AMessage, checked(LPos + 1 + 1), 12);
                      Result = true;
                    }
                    else
                    {
                      LPos = Borland.Delphi.Units.System.Pos("%" + AStrParamNum + "[??????????]", LMessage);
                      if (LPos != 0)
                      {
                        DeleteStr(ref AMessage, checked(LPos + 1 + 1), 12);
                        Gender = TGender.gNonNeuter;
                        Result = true;
                      }
                    }
                  }
                }
              }
            }
          }
        }
      }
      return Result;
    }

    /// <summary>
    /// Looks for a record-type symbol right after "%n". Index 0 to 7 is the outer loop and the four
    /// symbol tables are tried inside it, so a lower index wins even when a higher index appears
    /// earlier in the text. On a match the symbol is deleted and WhatFormAndNumber is set to that
    /// index.
    /// </summary>
    private static bool ExtractRecordTypeTag([System.Runtime.InteropServices.In] string AStrParamNum, ref string AMessage, out TWhatFormAndNumber WhatFormAndNumber)
    {
      int LPos;
      bool Result = Convert.ToBoolean(false);
      WhatFormAndNumber = TWhatFormAndNumber.wfanContentsIndefiniteFormSingular;
      // The symbols are searched for in a lowercased copy, so a symbol with uppercase characters
      // in its table can never match here.
      string LMessage = Convert.ToString(SysUtils.LowerCase(AMessage, TLocaleOptions.loUserLocale));

      for (int LIndex = 0; LIndex <= 7; LIndex++)
      {
        string LEngSymbol = SieReaderMessagesUnit.Units.SieReaderMessagesUnit.EngSymbolForRecordType[LIndex];
        LPos = Borland.Delphi.Units.System.Pos("%" + AStrParamNum + LEngSymbol, LMessage);
      
        if (LPos != 0)
        {
          DeleteStr(ref AMessage, checked(LPos + 1 + 1), LEngSymbol.Length);
        }
        else
        {
          string LSweSymbol = SieReaderMessagesUnit.Units.SieReaderMessagesUnit.SweSymbolForRecordType[LIndex];
          LPos = Borland.Delphi.Units.System.Pos("%" + AStrParamNum + LSweSymbol, LMessage);
        
          if (LPos != 0)
          {
            DeleteStr(ref AMessage, checked(LPos + 1 + 1), LSweSymbol.Length);
          }
          else
          {
            string LNorSymbol = SieReaderMessagesUnit.Units.SieReaderMessagesUnit.NorSymbolForRecordType[LIndex];
            LPos = Borland.Delphi.Units.System.Pos("%" + AStrParamNum + LNorSymbol, LMessage);
            if (LPos != 0)
            {
              DeleteStr(ref AMessage, checked(LPos + 1 + 1), LNorSymbol.Length);
            }
            else
            {
              string LNumberSymbol = SieReaderMessagesUnit.Units.SieReaderMessagesUnit.NumberSymbolForRecordType[LIndex];
              LPos = Borland.Delphi.Units.System.Pos("%" + AStrParamNum + LNumberSymbol, LMessage);
              if (LPos != 0)
              {
                DeleteStr(ref AMessage, checked(LPos + 1 + 1), LNumberSymbol.Length);
              }
            }
          }
        }
        // LPos is not zero only if one of the four searches for this index hit. The switch maps
        // index k to the enum value k, and the break stops at the first index that matched.
        if (LPos != 0)
        {
          switch (LIndex)
          {
            case 0:
            {
              WhatFormAndNumber = TWhatFormAndNumber.wfanContentsIndefiniteFormSingular;
              break;
            }
            case 1:
            {
              WhatFormAndNumber = TWhatFormAndNumber.wfanContentsDefiniteFormSingular;
              break;
            }
            case 2:
            {
              WhatFormAndNumber = TWhatFormAndNumber.wfanContentsIndefiniteFormPlural;
              break;
            }
            case 3:
            {
              WhatFormAndNumber = TWhatFormAndNumber.wfanContentsDefiniteFormPlural;
              break;
            }
            case 4:
            {
              WhatFormAndNumber = TWhatFormAndNumber.wfanNameIndefiniteFormSingular;
              break;
            }
            case 5:
            {
              WhatFormAndNumber = TWhatFormAndNumber.wfanNameDefiniteFormSingular;
              break;
            }
            case 6:
            {
              WhatFormAndNumber = TWhatFormAndNumber.wfanNameIndefiniteFormPlural;
              break;
            }
            case 7:
            {
              WhatFormAndNumber = TWhatFormAndNumber.wfanNameDefiniteFormPlural;
              break;
            }
          }
          Result = true;
          break;
        }
      }
      return Result;
    }

    /// <summary>
    /// Turns "0" to "12" into words using line n+1 of NumeralMessageIdStr. If that line has a
    /// comma, the text before it is the non-neuter form and the text after it the neuter form.
    /// ErrCode 0 means converted; 2 means too few lines (a dialog is shown); 3 means the input is
    /// not a numeral or the chosen form is blank. On any error the input is returned unchanged.
    /// </summary>
    private static string NumberToNumeral([System.Runtime.InteropServices.In] string ANumber, TGender AGender, int AMessIdInMessDB, out int ErrCode)
    {
      int LNumeral, LPos;
      TStringList LStrings;
      string Result;
      ErrCode = 3;
      string LResult = Convert.ToString(ANumber);
      LStrings = new TStringList();
      try
      {
        if (IsNumeralNumber(ANumber))
        {
          // +1 turns the number into a 1-based line count: "12" needs 13 lines and reads index 12.
          LNumeral = checked(SysUtils.StrToInt(ANumber) + 1);
          LStrings.Text = SieStringsUnit.Units.SieStringsUnit.NumeralMessageIdStr;
          if (LStrings.Count < LNumeral)
          {
            ErrCode = 2;
            Dialogs.ShowMessage("An error has unfortunately occured.\r" + "\n" + "Incorrect information in message \"NumeralMessageIdStr\".");
            Result = LResult;
            return Result;
          }
          string LString = Convert.ToString(SysUtils.Trim(LStrings[checked(LNumeral - 1)]));
          LPos = Borland.Delphi.Units.System.Pos(",", LString);
          
          if (LPos != 0)
          {
            if (AGender == TGender.gNonNeuter)
            {
              LString = Convert.ToString(SysUtils.Trim(CopyStr(LString, 1, checked(LPos - 1))));
            }
            else
            {
              // Takes the text after the comma. Example: line "a,b" has its comma at 2, so the
              // copy starts at 3 with length 3 - 2 = 1, giving "b".
              LString = Convert.ToString(SysUtils.Trim(CopyStr(LString, checked(LPos + 1), checked(LString.Length - LPos))));
            }
          }
          // A blank form leaves the number text in place and keeps ErrCode 3, so the caller keeps
          // the original parameter.
          if (LString != SysUtils.EmptyStr)
          {
            LResult = LString;
            ErrCode = 0;
          }
        }
      }
      finally
      {
        LStrings.Free();
      }
      
      Result = LResult;
      return Result;
    }

    /// <summary>
    /// True only for text that parses as an integer from 0 to 12. Blank text and text whose first
    /// non-space character is '$' are rejected before parsing, since Delphi's StrToInt reads a '$'
    /// prefix as hexadecimal ("$C" would be 12). Parse errors are caught and give false.
    /// </summary>
    private static bool IsNumeralNumber([System.Runtime.InteropServices.In] string ANumber)
    {
      int LNumeral;
      bool Result = Convert.ToBoolean(false);
      if ((SysUtils.Trim(ANumber) != SysUtils.EmptyStr) && SysUtils.Trim(ANumber)[0].ToString() != "$")
      {
        try
        {
          LNumeral = SysUtils.StrToInt(ANumber);
          if ((LNumeral >= 0) && (LNumeral <= 12))
          {
            Result = true;
          }
        }
        catch (Exception)
        {
        }
      }
      return Result;
    }

    /// <summary>
    /// Turns a record-type id "1" to "36" into text. The id is compared as an exact string, so "01"
    /// or " 1" do not match. The chosen text is split into lines, and the line selected by
    /// AWhatFormAndNumber (1 to 8) is returned trimmed. ErrCode is 0 on success; 1 for an unknown
    /// id and 2 for too few lines, both with a dialog and "&lt;Error&gt;" returned. The finally
    /// block frees the list on the early returns too.
    /// </summary>
    private static string RecordTypeIdToText([System.Runtime.InteropServices.In] string ARecordTypeId, TWhatFormAndNumber AWhatFormAndNumber, int AMessIdInMessDB, out int ErrCode)
    {
      TStringList LStrings;
      int LWhatNumber;
      string Result = Convert.ToString("<Error>");
      ErrCode = 3;
      LStrings = new TStringList();
      try
      {
        string LResult;
        if (ARecordTypeId == "1")
        {
          LResult = Convert.ToString(SieStringsUnit.Units.SieStringsUnit.RtIdFlaggaStr);
        }
        else if (ARecordTypeId == "2")
        {
          LResult = Convert.ToString(SieStringsUnit.Units.SieStringsUnit.RtIdProgramStr1 + SieStringsUnit.Units.SieStringsUnit.RtIdProgramStr2);
        }
        else if (ARecordTypeId == "3")
        {
          LResult = Convert.ToString(SieStringsUnit.Units.SieStringsUnit.RtIdFormatStr1 + SieStringsUnit.Units.SieStringsUnit.RtIdFormatStr2);
        }
        else if (ARecordTypeId == "4")
        {
          LResult = Convert.ToString(SieStringsUnit.Units.SieStringsUnit.RtIdGenStr1 + SieStringsUnit.Units.SieStringsUnit.RtIdGenStr2);
        }
        else if (ARecordTypeId == "5")
        {
          LResult = Convert.ToString(SieStringsUnit.Units.SieStringsUnit.RtIdSieTypStr);
        }
        else if (ARecordTypeId == "6")
        {
          LResult = Convert.ToString(SieStringsUnit.Units.SieStringsUnit.RtIdProsaStr);
        }
        else if (ARecordTypeId == "7")
        {
          LResult = Convert.ToString(SieStringsUnit.Units.SieStringsUnit.RtIdFNrStr);
        }
        else if (ARecordTypeId == "8")
        {
          LResult = Convert.ToString(SieStringsUnit.Units.SieStringsUnit.RtIdOrgNrStr1 + SieStringsUnit.Units.SieStringsUnit.RtIdOrgNrStr2);
        }
        else if (ARecordTypeId == "9")
        {
          LResult = Convert.ToString(SieStringsUnit.Units.SieStringsUnit.RtIdBKodStr1 + SieStringsUnit.Units.SieStringsUnit.RtIdBKodStr2);
        }
        else if (ARecordTypeId == "10")
        {
          LResult = Convert.ToString(SieStringsUnit.Units.SieStringsUnit.RtIdAdressStr);
        }
        else if (ARecordTypeId == "11")
        {
          LResult = Convert.ToString(SieStringsUnit.Units.SieStringsUnit.RtIdFNamnStr);
        }
        else if (ARecordTypeId == "12")
        {
          LResult = Convert.ToString(SieStringsUnit.Units.SieStringsUnit.RtIdRArStr);
        }
        else if (ARecordTypeId == "13")
        {
          LResult = Convert.ToString(SieStringsUnit.Units.SieStringsUnit.RtIdTaxArStr1 + SieStringsUnit.Units.SieStringsUnit.RtIdTaxArStr2);
        }
        else if (ARecordTypeId == "14")
        {
          LResult = Convert.ToString(SieStringsUnit.Units.SieStringsUnit.RtIdOmfattnStr);
        }
        else if (ARecordTypeId == "15")
        {
          LResult = Convert.ToString(SieStringsUnit.Units.SieStringsUnit.RtIdKPTypStr1 + SieStringsUnit.Units.SieStringsUnit.RtIdKPTypStr2);
        }
        else if (ARecordTypeId == "16")
        {
          LResult = Convert.ToString(SieStringsUnit.Units.SieStringsUnit.RtIdKontoStr);
        }
        else if (ARecordTypeId == "17")
        {
          LResult = Convert.ToString(SieStringsUnit.Units.SieStringsUnit.RtIdKTypStr);
        }
        else if (ARecordTypeId == "18")
        {
          LResult = Convert.ToString(SieStringsUnit.Units.SieStringsUnit.RtIdEnhetStr1 + SieStringsUnit.Units.SieStringsUnit.RtIdEnhetStr2);
        }
        else if (ARecordTypeId == "19")
        {
          LResult = Convert.ToString(SieStringsUnit.Units.SieStringsUnit.RtIdSRUStr);
        }
        else if (ARecordTypeId == "20")
        {
          LResult = Convert.ToString(SieStringsUnit.Units.SieStringsUnit.RtIdDimStr1 + SieStringsUnit.Units.SieStringsUnit.RtIdDimStr2);
        }
        else if (ARecordTypeId == "21")
        {
          LResult = Convert.ToString(SieStringsUnit.Units.SieStringsUnit.RtIdUnderdimStr1 + SieStringsUnit.Units.SieStringsUnit.RtIdUnderdimStr2);
        }
        else if (ARecordTypeId == "22")
        {
          LResult = Convert.ToString(SieStringsUnit.Units.SieStringsUnit.RtIdObjektStr);
        }
        else if (ARecordTypeId == "23")
        {
          LResult = Convert.ToString(SieStringsUnit.Units.SieStringsUnit.RtIdIBStr);
        }
        else if (ARecordTypeId == "24")
        {
          LResult = Convert.ToString(SieStringsUnit.Units.SieStringsUnit.RtIdUBStr);
        }
        else if (ARecordTypeId == "25")
        {
          LResult = Convert.ToString(SieStringsUnit.Units.SieStringsUnit.RtIdOIBStr1 + SieStringsUnit.Units.SieStringsUnit.RtIdOIBStr2);
        }
        else if (ARecordTypeId == "26")
        {
          LResult = Convert.ToString(SieStringsUnit.Units.SieStringsUnit.RtIdOUBStr1 + SieStringsUnit.Units.SieStringsUnit.RtIdOUBStr2);
        }
        else if (ARecordTypeId == "27")
        {
          LResult = Convert.ToString(SieStringsUnit.Units.SieStringsUnit.RtIdResStr1 + SieStringsUnit.Units.SieStringsUnit.RtIdResStr2);
        }
        else if (ARecordTypeId == "28")
        {
          LResult = Convert.ToString(SieStringsUnit.Units.SieStringsUnit.RtIdPSaldoStr);
        }
        else if (ARecordTypeId == "29")
        {
          LResult = Convert.ToString(SieStringsUnit.Units.SieStringsUnit.RtIdPBudgetStr);
        }
        else if (ARecordTypeId == "30")
        {
          LResult = Convert.ToString(SieStringsUnit.Units.SieStringsUnit.RtIdVerStr);
        }
        else if (ARecordTypeId == "31")
        {
          LResult = Convert.ToString(SieStringsUnit.Units.SieStringsUnit.RtIdTransStr);
        }
        else if (ARecordTypeId == "32")
        {
          LResult = Convert.ToString(SieStringsUnit.Units.SieStringsUnit.RtIdKSummaStr);
        }
        else if (ARecordTypeId == "33")
        {
          LResult = Convert.ToString(SieStringsUnit.Units.SieStringsUnit.RtIdFTypStr);
        }
        else if (ARecordTypeId == "34")
        {
          LResult = Convert.ToString(SieStringsUnit.Units.SieStringsUnit.RtIdValutaStr);
        }
        else if (ARecordTypeId == "35")
        {
          LResult = Convert.ToString(SieStringsUnit.Units.SieStringsUnit.RtIdRTransStr);
        }
        else if (ARecordTypeId == "36")
        {
          LResult = Convert.ToString(SieStringsUnit.Units.SieStringsUnit.RtIdBTransStr);
        }
        else
        {
          ErrCode = 1;
          Dialogs.ShowMessage("An error has unfortunately occured.\r\n" + "Incorrect call to AddMessage." + "\r\n" + "\"" + ARecordTypeId + "\" is not a valid record type id.");
          return Result;
        }
        // Maps the form to a 1-based line number, from 1 up to 8. The default of 1 is for values
        // outside the enum.
        switch (AWhatFormAndNumber)
        {
          case TWhatFormAndNumber.wfanContentsIndefiniteFormSingular:
          {
            LWhatNumber = 1;
            break;
          }
          case TWhatFormAndNumber.wfanContentsDefiniteFormSingular:
          {
            LWhatNumber = 2;
            break;
          }
          case TWhatFormAndNumber.wfanContentsIndefiniteFormPlural:
          {
            LWhatNumber = 3;
            break;
          }
          case TWhatFormAndNumber.wfanContentsDefiniteFormPlural:
          {
            LWhatNumber = 4;
            break;
          }
          case TWhatFormAndNumber.wfanNameIndefiniteFormSingular:
          {
            LWhatNumber = 5;
            break;
          }
          case TWhatFormAndNumber.wfanNameDefiniteFormSingular:
          {
            LWhatNumber = 6;
            break;
          }
          case TWhatFormAndNumber.wfanNameIndefiniteFormPlural:
          {
            LWhatNumber = 7;
            break;
          }
          case TWhatFormAndNumber.wfanNameDefiniteFormPlural:
          {
            LWhatNumber = 8;
            break;
          }
          default:
          {
            LWhatNumber = 1;
            break;
          }
        }
        LStrings.Text = LResult;
        if (LStrings.Count < LWhatNumber)
        {
          ErrCode = 2;
          Dialogs.ShowMessage("An error has unfortunately occured.\r" + "\n" + "Incorrect information in string \"" + LResult + "\".");
          return Result;
        }
        Result = Convert.ToString(SysUtils.Trim(LStrings[checked(LWhatNumber - 1)]));
        ErrCode = 0;
      }
      finally
      {
        LStrings.Free();
      }
      return Result;
    }

    /// <summary>
    /// Uppercases the first character of a parameter's text when its placeholder starts a sentence.
    /// That is the case when the first "%n" in the message is at position 1, follows exactly a lone
    /// quote, or follows text ending in one of the listed period, quote and CRLF combinations.
    /// Example: "Done. %1 lines" ends with ". " before the placeholder, so "three" becomes "Three".
    /// Only the first occurrence of "%n" decides.
    /// </summary>
    private static string CapitalizeAtSentenceStart([System.Runtime.InteropServices.In] string AParamText, [System.Runtime.InteropServices.In] string AStrParamNum, [System.Runtime.InteropServices.In] string AMessage)
    {
      string Result = AParamText;
      int LPos = Borland.Delphi.Units.System.Pos("%" + AStrParamNum, AMessage);
      // Pos is 1-based, so the LPos - 1 characters before the '%' are exactly the text in front of
      // the placeholder.
      string LTextBefore = (LPos > 1) ? AMessage.Substring(0, LPos - 1) : SysUtils.EmptyStr;
      bool LAtSentenceStart = (LPos == 1)
        || (LTextBefore == "\"")
        || LTextBefore.EndsWith(".", StringComparison.Ordinal)
        || LTextBefore.EndsWith(". ", StringComparison.Ordinal)
        || LTextBefore.EndsWith(".\"", StringComparison.Ordinal)
        || LTextBefore.EndsWith(". \"", StringComparison.Ordinal)
        || LTextBefore.EndsWith(".\r\n", StringComparison.Ordinal)
        || LTextBefore.EndsWith(".\r\n\"", StringComparison.Ordinal)
        || LTextBefore.EndsWith(". \r\n", StringComparison.Ordinal)
        || LTextBefore.EndsWith(". \r\n\"", StringComparison.Ordinal);
      if (LAtSentenceStart)
      {
        // Only the first character is changed. CopyStr from index 2 keeps the rest of the text
        // unchanged.
        Result = SysUtils.UpperCase(AParamText[0].ToString(), TLocaleOptions.loUserLocale) + CopyStr(AParamText, 2, checked(AParamText.Length - 1));
      }
      return Result;
    }
    
    /// <summary>
    /// For each parameter n = 1..Count, removes every numeral or record-type tag after "%n" and
    /// converts the parameter at each one. The numeral tag is tried before the record-type tag on
    /// each pass. The list entries are replaced in place, so a second tag for the same n works on
    /// the value the first tag already produced.
    /// </summary>
    private static void ResolveParameterTags(ref TStringList AParameterList, ref string AMessage, int AMessIdInMessDB)
    {
      bool LBool;
      {
        int stop = checked(AParameterList.Count - 1);
        int stopValue = 0;
        if (stop >= stopValue)
        {
          stop++;
          do
          {
            string LStrParamNum = Convert.ToString(SysUtils.IntToStr(checked(stopValue + 1)));
            do
            {
              LBool = Convert.ToBoolean(false);
              TGender LGender;
              TWhatFormAndNumber LWhatFormAndNumber;
              int LErrCode;
              if (ExtractNumeralTag(LStrParamNum, ref AMessage, out LGender))
              {
                string LStr1 = AParameterList[stopValue];
                string LStr2 = NumberToNumeral(LStr1, LGender, AMessIdInMessDB, out LErrCode);
                if (LErrCode == 0)
                {
                  // Capitalisation is decided on the message after this tag was removed, so the
                  // text in front of the placeholder is what the reader will see.
                  AParameterList[stopValue] = CapitalizeAtSentenceStart(LStr2, LStrParamNum, AMessage);
                }
                // Set even when the conversion failed, because the tag has already been deleted.
                // The loop keeps going until no tag remains after "%n". Each pass removes text, so
                // the loop ends.
                LBool = Convert.ToBoolean(true);
              }
              else if (ExtractRecordTypeTag(LStrParamNum, ref AMessage, out LWhatFormAndNumber))
              {
                string LRecordTypeId = AParameterList[stopValue];
                string LStr2 = RecordTypeIdToText(LRecordTypeId, LWhatFormAndNumber, AMessIdInMessDB, out LErrCode);
                if (LErrCode == 0)
                {
                  AParameterList[stopValue] = CapitalizeAtSentenceStart(LStr2, LStrParamNum, AMessage);
                }
                LBool = Convert.ToBoolean(true);
              }
            }
            while (LBool);
            
            stopValue++;
          }
          while (stopValue != stop);
        }
      }
    }
    
    /// <summary>
    /// Fills placeholders in two passes. First, each %1..%Count is replaced with a unique marker
    /// made of "|^", control characters, line breaks, the number and "~|". Then each marker is
    /// replaced with its value. Because the second pass searches only for markers, a value that
    /// itself contains "%2" is inserted literally and not substituted again. Placeholders above
    /// Count stay as written.
    /// </summary>
    private static void InsertParameters(ref string AMessage, [System.Runtime.InteropServices.In] TStringList AParameterList)
    {
      int LPos;
      int stop, stopValue;
      Int32 stopValue_ = Convert.ToInt32(1);
      {
        stop = checked(AParameterList.Count - 1);
        stopValue = 0;
        if (stop >= stopValue)
        {
          stop++;
          do
          {
            string LParameterSymbol = "%" + SysUtils.IntToStr(stopValue_);
            string LParameterSymbolRandomized = "|^\u0001\n" + SysUtils.IntToStr(stopValue_) + "\r\n\u0002~|";
            // Plain substring replacement: "%1" also matches the start of "%12", which would
            // become the first value followed by "2".
            AMessage = SysUtils.StringReplace(AMessage, LParameterSymbol, LParameterSymbolRandomized, TReplaceFlags.rfReplaceAll);
            stopValue_ = checked(stopValue_ + 1);
            stopValue++;
          }
          while (stopValue != stop);
        }
      }
      // Counter reset so the second pass rebuilds the same markers, numbered from 1 again.
      stopValue_ = Convert.ToInt32(1);
      {
        int stop_ = checked(AParameterList.Count - 1);
        stopValue = 0;
        if (stop_ >= stopValue)
        {
          stop_++;
          do
          {
            string LParameterSymbolRandomized = "|^\u0001\n" + SysUtils.IntToStr(stopValue_) + "\r\n\u0002~|";
            // Every copy of this marker is replaced, searching from the start each time, so a
            // placeholder used several times gets the same value everywhere.
            LPos = Borland.Delphi.Units.System.Pos(LParameterSymbolRandomized, AMessage);
            if (LPos != 0)
            {
              do
              {
                // The marker is deleted and the value inserted at the same 1-based position. This
                // replaces exactly the marker's characters and leaves the text on both sides
                // unchanged.
                DeleteStr(ref AMessage, LPos, LParameterSymbolRandomized.Length);
                InsertStr(AParameterList[stopValue], ref AMessage, LPos);
                LPos = Borland.Delphi.Units.System.Pos(LParameterSymbolRandomized, AMessage);
              }
              while (LPos != 0);
            }
            stopValue_ = checked(stopValue_ + 1);
            stopValue++;
          }
          while (stopValue != stop_);
        }
      }
    }
  }
}
