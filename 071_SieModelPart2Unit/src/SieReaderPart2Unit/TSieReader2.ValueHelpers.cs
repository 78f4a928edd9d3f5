/*
 * Helper routines that the reader's record handlers call to check tokens, normalise numeric text,
 * register object types in FSieModel and infer missing financial years. Object types and years are
 * written into FSieModel. Object-type changes post information messages to FSieReaderMessages,
 * quoting the record type and the current FTokenList text. IsValidAmount, IsValidQuantity and
 * NumberOfDecimals all pass text through AdjustDecimalSymbolAndDeleteThousandSeparators. That
 * routine keeps a one-entry cache in FAdjustDecimalSymbolLastIn and FAdjustDecimalSymbolLastOut.
 * AddPossiblyYear relies on IsValidYearNumber, and the reserved object-type check compares names
 * after RemoveSpacesPointsAndHyphens.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using DelphiSystem = Borland.Delphi.Units.System;

namespace SieReaderPart2Unit {
  public partial class TSieReader2 : IDisposable {
    /// <summary>
    /// Picks the numeric or the non-numeric check by
    /// FAllowedSpecialAccountNumbersAreRestrictedToNumericalValues and passes both arguments on
    /// unchanged; the second defaults to true.
    /// </summary>
    internal bool IsAllowedSpecialAccountNumber(string AAccountNumber, [DefaultParameterValue(true)] bool ADoesNotMatterIfItReturnsTrueForNonSpecialAccountNumbers) {
      bool __result;
      if (FAllowedSpecialAccountNumbersAreRestrictedToNumericalValues) {
        __result = IsAllowedNumericalSpecialAccountNumber(AAccountNumber, ADoesNotMatterIfItReturnsTrueForNonSpecialAccountNumbers);
      } else {
        __result = IsAllowedNonNumericalSpecialAccountNumber(AAccountNumber, ADoesNotMatterIfItReturnsTrueForNonSpecialAccountNumbers);
      }
      return __result;
    }
    /// <summary>
    /// True only for the ids 1, 2, 6, 7, 8, 9 and 10. The id is wrapped in commas so it matches a
    /// whole entry: "1" finds ",1," while "" (",,") and "0" do not. The second test rejects ids
    /// holding a comma, since "1,2" would otherwise match inside the list. The match is on exact
    /// text, so "01" or " 1" is not reserved.
    /// </summary>
    internal bool IsReservedObjectType(string AObjectTypeId) {
      return DelphiSystem.Pos("," + AObjectTypeId + ",", ",1,2,6,7,8,9,10,") > 0 && !(DelphiSystem.Pos(",", AObjectTypeId) > 0);
    }
    /// <summary>
    /// Adds one of the reserved object types to FSieModel under its fixed name and posts an
    /// information message built from ARecordTypeId and FTokenList.Text. Ids starting with "$"
    /// after trimming, ids StrToInt rejects, and numbers other than 1, 2 and 6 to 10 add nothing
    /// and post no message.
    /// </summary>
    internal void AddAutomaticAddedReservedObjectType(string AObjectTypeId, [DefaultParameterValue("")] string ARecordTypeId) {
      if (!(SysUtils.Trim(AObjectTypeId) ?? string.Empty).StartsWith("$", StringComparison.Ordinal)) {
        int PreviousLineNumber;
        bool UnknownObjectTypeIdAlreadyRegistered;
        bool AlreadyObjectType1MappedToCostCarrierObject;
        int ObjectTypeIdAsNumeric;
        int AddObjectTypeResult;
        try {
          ObjectTypeIdAsNumeric = SysUtils.StrToInt(AObjectTypeId);
        }
        catch (System.Exception) {
          // A non-integer id is ignored silently.
          return;
        }
        // PreviousLineNumber only receives a value when case 2 has to add type 1 itself. It stays
        // 0 otherwise, so its message test below cannot fire.
        PreviousLineNumber = 0;
        UnknownObjectTypeIdAlreadyRegistered = false;
        AlreadyObjectType1MappedToCostCarrierObject = false;
        switch (ObjectTypeIdAsNumeric) {
          case 1:
            AddObjectTypeResult = FSieModel.AddObjectType(AObjectTypeId, "Kostnadsställe", SysUtils.EmptyStr);
            break;
          // Type 2 depends on type 1. When type 1 is missing it is added first and its
          // AddObjectType result is kept. When it exists, its name and parent are inspected
          // instead.
          case 2: {
            SieModelPart2Unit.TSieObjectType ObjectType1;
            bool IsTopLevel = true;
            if (!FSieModel.ObjectTypeExists("1")) {
              PreviousLineNumber = FSieModel.AddObjectType("1", "Kostnadsställe", SysUtils.EmptyStr);
            }
            else {
              ObjectType1 = FSieModel.SieObjectTypeCollection.FindObjectTypeById("1");
              if (ObjectType1 != null) {
                // The stored name is uppercased, stripped of spaces, points and hyphens, and
                // wrapped in newlines. It is then searched in the uppercased list of known names
                // followed by FAdjustedObjectType1NameNonStandardVariants. Commas become newlines,
                // so every variant, whether comma- or newline-separated, is a whole
                // newline-bounded entry. "Cost-Centre" becomes "\nCOSTCENTRE\n" and is found; a
                // name not in the list sets UnknownObjectTypeIdAlreadyRegistered.
                if (DelphiSystem.Pos(string.Concat("\n", SysUtils.UpperCase(RemoveSpacesPointsAndHyphens(ObjectType1.ObjectTypeName), TLocaleOptions.loUserLocale), "\n"), SysUtils.UpperCase(string.Concat("\n", SysUtils.StringReplace(string.Concat("CostCentre,CostCentres,CstCentre,CstCentres,CCentre,CCentres,CostCent,CstCent,CCent,CostC,CstC,CC,Kostnadsställe,Kostnadsställen,Kostnställe,Kostnställen,Kstnställe,Kstnställen,Kostställe,Kostställen,Kstställe,Kstställen,Kställe,Kställen,Kostnadsst,Kostnst,Kstnst,Kostst,Kstst,Kst,Kostnadsst„lle,Kostnadsst„llen,Kostnst„lle,Kostnst„llen,Kstnst„lle,Kstnst„llen,Kostst„lle,Kostst„llen,Kstst„lle,Kstst„llen,Kst„lle,Kst„llen,KostnadsstŽlle,KostnadsstŽllen,KostnstŽlle,KostnstŽllen,KstnstŽlle,KstnstŽllen,KoststŽlle,KoststŽllen,KststŽlle,KststŽllen,KstŽlle,KstŽllen,Kostnadssted,Cost center\nProfitCentre,ProfitCentres,ProfCentre,ProfCentres,PrftCentre,PrftCentres,PrCentre,PrCentres,PCentre,PCentres,ProfitCent,ProfCent,PrftCent,PrCent,PCent,ProfitC,ProfC,PrftC,PC,Resultatenhet,Resultatenheter,Resenhet,Resenheter,Renhet,Renheter,Resultatenh,Resenh,Renh,Resultatenhet,Profit center\n", FAdjustedObjectType1NameNonStandardVariants), ",", "\n", TReplaceFlags.rfReplaceAll), "\n"), TLocaleOptions.loUserLocale)) == 0) {
                  UnknownObjectTypeIdAlreadyRegistered = true;
                }
                // A type 1 whose parent is already "2" sets the mapping flag and clears
                // IsTopLevel. Type 2 is then added with no parent; otherwise it is added with
                // parent "1".
                if (ObjectType1.ParentObjectTypeId == "2") {
                  AlreadyObjectType1MappedToCostCarrierObject = true;
                  IsTopLevel = false;
                }
              }
            }
            if (IsTopLevel) {
              AddObjectTypeResult = FSieModel.AddObjectType(AObjectTypeId, "Kostnadsbärare", "1");
            }
            else {
              AddObjectTypeResult = FSieModel.AddObjectType(AObjectTypeId, "Kostnadsbärare", SysUtils.EmptyStr);
            }
            break;
          }
          case 6:
            AddObjectTypeResult = FSieModel.AddObjectType(AObjectTypeId, "Projekt", SysUtils.EmptyStr);
            break;
          case 7:
            AddObjectTypeResult = FSieModel.AddObjectType(AObjectTypeId, "Anställd", SysUtils.EmptyStr);
            break;
          case 8:
            AddObjectTypeResult = FSieModel.AddObjectType(AObjectTypeId, "Kund", SysUtils.EmptyStr);
            break;
          case 9:
            AddObjectTypeResult = FSieModel.AddObjectType(AObjectTypeId, "Leverantör", SysUtils.EmptyStr);
            break;
          case 10:
            AddObjectTypeResult = FSieModel.AddObjectType(AObjectTypeId, "Faktura", SysUtils.EmptyStr);
            break;
          // Other numbers, including 3 to 5, zero and negatives, leave the model untouched.
          default:
            return;
        }
        // Each of the four tests posts the same information message, so one call can add up to
        // four identical messages. Both AddObjectType results are compared with 4: the first for
        // the requested type, the second for type 1 when case 2 added it.
        if (AddObjectTypeResult == 4) {
          FSieReaderMessages.AddMessage(SieReaderMessagesUnit.TSieMessageCode.mscGeneralMessagesObjectTypeAutomaticallyAddedInformation, new string[] { ARecordTypeId, FTokenList.Text });
        }
        if (PreviousLineNumber == 4) {
          FSieReaderMessages.AddMessage(SieReaderMessagesUnit.TSieMessageCode.mscGeneralMessagesObjectTypeAutomaticallyAddedInformation, new string[] { ARecordTypeId, FTokenList.Text });
        }
        if (UnknownObjectTypeIdAlreadyRegistered) {
          FSieReaderMessages.AddMessage(SieReaderMessagesUnit.TSieMessageCode.mscGeneralMessagesObjectTypeAutomaticallyAddedInformation, new string[] { ARecordTypeId, FTokenList.Text });
        }
        if (AlreadyObjectType1MappedToCostCarrierObject) {
          FSieReaderMessages.AddMessage(SieReaderMessagesUnit.TSieMessageCode.mscGeneralMessagesObjectTypeAutomaticallyAddedInformation, new string[] { ARecordTypeId, FTokenList.Text });
        }
      }
    }
    /// <summary>
    /// Unlike the reserved variant, adds any id under the shared generic name with no parent. It
    /// makes no "$" or numeric check and posts the message whatever AddObjectType returns.
    /// </summary>
    internal void AddAutomaticAddedNonReservedObjectType(string AObjectTypeId, [DefaultParameterValue("")] string ARecordTypeId) {
      FSieModel.AddObjectType(AObjectTypeId, SieStringsUnit.Units.SieStringsUnit.NameToGiveToAutomaticAddedNonReservedObjectTypesStr, SysUtils.EmptyStr);
      FSieReaderMessages.AddMessage(SieReaderMessagesUnit.TSieMessageCode.mscGeneralMessagesObjectTypeAutomaticallyAddedInformation, new string[] { ARecordTypeId, FTokenList.Text });
    }
    /// <summary>
    /// Accepts non-blank text not starting with "$" that StrToInt turns into a number from -69 to 0
    /// inclusive. "0" and "-5" pass, "1" and "-70" fail, and a conversion exception is swallowed as
    /// false.
    /// </summary>
    internal bool IsValidYearNumber(string AYearNumber) {
      int DummyInteger;
      bool __result = false;
      if (!string.IsNullOrEmpty(SysUtils.Trim(AYearNumber)) && !SysUtils.Trim(AYearNumber).StartsWith("$", StringComparison.Ordinal)) {
        try {
          DummyInteger = SysUtils.StrToInt(AYearNumber);
          if (DummyInteger <= 0 && DummyInteger >= -69) {
            __result = true;
          }
        }
        catch (System.Exception) {
        }
      }
      return __result;
    }
    /// <summary>
    /// Creates a financial year that a valid year number refers to, returning true only when one is
    /// added. The number is converted by ConvertSieYearNumberToSieModelYearNumber, and a converted
    /// 0 adds nothing. Nothing happens either when the model has no FinancialYearCollection.
    /// </summary>
    internal bool AddPossiblyYear(string AYearNumber) {
      int DummyInteger;
      bool __result = false;
      SieModelPart2Unit.TFinancialYear FinancialYear, DummyFinancialYear;
      TDateTime BeginningDate, EndingDate;
      string TmpStr1 = default(string), TmpStr2 = default(string);
      if (IsValidYearNumber(AYearNumber) && !(FSieModel.FinancialYearCollection == null)) {
        DummyInteger = SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.ConvertSieYearNumberToSieModelYearNumber(SysUtils.StrToInt(AYearNumber));
        if (DummyInteger != 0) {
          // First choice is the year whose alias is one higher. When it exists, the new year is
          // the twelve months just before it: a neighbour starting on the first of July gives a
          // year from the first of July twelve months earlier to the thirtieth of June.
          FinancialYear = FSieModel.FinancialYearCollection.FindFinancialYearByAlias(DummyInteger + 1);
          if (FinancialYear != null) {
            BeginningDate = SysUtils.IncMonth(FinancialYear.BeginningDate, -12);
            EndingDate = FinancialYear.BeginningDate - 1;
            // Both dates are formatted as yyyymmdd text through AdjustDateFormat and must pass
            // IsValidDate before the year is added. Dates that check refuses add nothing. The
            // closed state is recorded as unknown.
            SysUtils.DateTimeToString(ref TmpStr1, SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.AdjustDateFormat("yyyymmdd"), BeginningDate);
            SysUtils.DateTimeToString(ref TmpStr2, SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.AdjustDateFormat("yyyymmdd"), EndingDate);
            if (SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.IsValidDate(TmpStr1) && SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.IsValidDate(TmpStr2)) {
              FSieModel.AddFinancialYear(DummyInteger, BeginningDate, EndingDate, SieModelPart2Unit.TFinancialYearClosed.fycUnknown);
              __result = true;
            }
          }
          else if (DummyInteger != -1) {
            DummyFinancialYear = FSieModel.FinancialYearCollection.GetLastFinancialYear();
            if (DummyFinancialYear != null) {
              // With DummyInteger = -3 the year begins 36 months before the last year's beginning.
              // It ends one day before the point 24 months before it, spanning exactly twelve
              // months.
              BeginningDate = SysUtils.IncMonth(DummyFinancialYear.BeginningDate, 12 * DummyInteger);
              EndingDate = SysUtils.IncMonth(DummyFinancialYear.BeginningDate, 12 * (DummyInteger + 1)) - 1;
              SysUtils.DateTimeToString(ref TmpStr1, SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.AdjustDateFormat("yyyymmdd"), BeginningDate);
              SysUtils.DateTimeToString(ref TmpStr2, SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.AdjustDateFormat("yyyymmdd"), EndingDate);
              if (SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.IsValidDate(TmpStr1) && SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.IsValidDate(TmpStr2)) {
                FSieModel.AddFinancialYear(DummyInteger, BeginningDate, EndingDate, SieModelPart2Unit.TFinancialYearClosed.fycUnknown);
                __result = true;
              }
            }
          }
        }
      }
      return __result;
    }
    /// <summary>
    /// Uppercases with the user locale before stripping, so "Cost centre" and "cost-centre." both
    /// become "COSTCENTRE"; callers compare against uppercased lists.
    /// </summary>
    internal string RemoveSpacesPointsAndHyphens(string AName) {
      return SysUtils.StringReplace(SysUtils.StringReplace(SysUtils.StringReplace(SysUtils.UpperCase(AName, TLocaleOptions.loUserLocale), " ", SysUtils.EmptyStr, TReplaceFlags.rfReplaceAll), ".", SysUtils.EmptyStr, TReplaceFlags.rfReplaceAll), "-", SysUtils.EmptyStr, TReplaceFlags.rfReplaceAll);
    }
    /// <summary>
    /// Builds a readable list of the types set in FExpectedSieTypes, such as "1, 2 and 4I (...)". A
    /// first pass records one letter, A to E, per set flag so the first and last set flags are
    /// known. The second pass appends each label with no separator before the first,
    /// AndMessageIdStr in spaces before the last, and ", " before the rest. An empty set gives an
    /// empty string; one flag gives its label alone.
    /// </summary>
    internal string ExpectedSieTypesFormattedForPresentation() {
      string __result = SysUtils.EmptyStr;
      string ExpectedSieTypesFormattedForPresentationStr = default(string);
      if ((FExpectedSieTypes & SieReaderTypesUnit.TSetOfSieTypes.stSieType1) != 0) {
        ExpectedSieTypesFormattedForPresentationStr = "A";
      }
      if ((FExpectedSieTypes & SieReaderTypesUnit.TSetOfSieTypes.stSieType2) != 0) {
        ExpectedSieTypesFormattedForPresentationStr += "B";
      }
      if ((FExpectedSieTypes & SieReaderTypesUnit.TSetOfSieTypes.stSieType3) != 0) {
        ExpectedSieTypesFormattedForPresentationStr += "C";
      }
      if ((FExpectedSieTypes & SieReaderTypesUnit.TSetOfSieTypes.stSieType4E) != 0) {
        ExpectedSieTypesFormattedForPresentationStr += "D";
      }
      if ((FExpectedSieTypes & SieReaderTypesUnit.TSetOfSieTypes.stSieType4I) != 0) {
        ExpectedSieTypesFormattedForPresentationStr += "E";
      }
      string TmpStr1 = string.IsNullOrEmpty(ExpectedSieTypesFormattedForPresentationStr) ? string.Empty : ExpectedSieTypesFormattedForPresentationStr.Substring(0, 1);
      string TmpStr2 = string.IsNullOrEmpty(ExpectedSieTypesFormattedForPresentationStr) ? string.Empty : ExpectedSieTypesFormattedForPresentationStr.Substring(ExpectedSieTypesFormattedForPresentationStr.Length - 1, 1);
      string TmpStr3 = SysUtils.EmptyStr;
      // TmpStr3 starts empty, and the first set flag in this order is always the one matching
      // TmpStr1, so nothing precedes it. Every later flag overwrites TmpStr3 before it is used.
      if ((FExpectedSieTypes & SieReaderTypesUnit.TSetOfSieTypes.stSieType1) != 0) {
        if (TmpStr1 != "A") {
          if (TmpStr2 == "A") {
            TmpStr3 = string.Concat(" ", SieStringsUnit.Units.SieStringsUnit.AndMessageIdStr, " ");
          }
          else {
            TmpStr3 = ", ";
          }
        }
        __result = string.Concat(__result, TmpStr3, "1");
      }
      if ((FExpectedSieTypes & SieReaderTypesUnit.TSetOfSieTypes.stSieType2) != 0) {
        if (TmpStr1 != "B") {
          if (TmpStr2 == "B") {
            TmpStr3 = string.Concat(" ", SieStringsUnit.Units.SieStringsUnit.AndMessageIdStr, " ");
          }
          else {
            TmpStr3 = ", ";
          }
        }
        __result = string.Concat(__result, TmpStr3, "2");
      }
      if ((FExpectedSieTypes & SieReaderTypesUnit.TSetOfSieTypes.stSieType3) != 0) {
        if (TmpStr1 != "C") {
          if (TmpStr2 == "C") {
            TmpStr3 = string.Concat(" ", SieStringsUnit.Units.SieStringsUnit.AndMessageIdStr, " ");
          }
          else {
            TmpStr3 = ", ";
          }
        }
        __result = string.Concat(__result, TmpStr3, "3");
      }
      if ((FExpectedSieTypes & SieReaderTypesUnit.TSetOfSieTypes.stSieType4E) != 0) {
        if (TmpStr1 != "D") {
          if (TmpStr2 == "D") {
            TmpStr3 = string.Concat(" ", SieStringsUnit.Units.SieStringsUnit.AndMessageIdStr, " ");
          }
          else {
            TmpStr3 = ", ";
          }
        }
        // The 4E and 4I labels carry an explanation text in parentheses.
        __result = string.Concat(__result, TmpStr3, "4E ", "(", SieStringsUnit.Units.SieStringsUnit.ExplanationOf4EMessageIdStr, ")");
      }
      if ((FExpectedSieTypes & SieReaderTypesUnit.TSetOfSieTypes.stSieType4I) != 0) {
        if (TmpStr1 != "E") {
          if (TmpStr2 == "E") {
            TmpStr3 = string.Concat(" ", SieStringsUnit.Units.SieStringsUnit.AndMessageIdStr, " ");
          }
          else {
            TmpStr3 = ", ";
          }
        }
        __result = string.Concat(__result, TmpStr3, "4I ", "(", SieStringsUnit.Units.SieStringsUnit.ExplanationOf4IMessageIdStr, ")");
      }
      return __result;
    }
    /// <summary>
    /// An empty or null string never counts as after the generation date. Any other text is parsed
    /// with StringToDate and compared by the TDateTime overload.
    /// </summary>
    internal bool IsDateAfterGenerationDate(string ADate) {
      bool __result;
      if (!string.IsNullOrEmpty(ADate)) {
        __result = IsDateAfterGenerationDate(SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.StringToDate(ADate));
      }
      else {
        __result = false;
      }
      return __result;
    }
    /// <summary>
    /// A CreatedDate of 0 is treated as absent and gives false. Otherwise only a strictly later
    /// value gives true, so a value equal to CreatedDate gives false.
    /// </summary>
    internal bool IsDateAfterGenerationDate(TDateTime ADate) {
      bool __result;
      TDateTime CreatedDate = FSieModel.SieFileInfo.CreatedDate;
      if (CreatedDate != 0 && ADate > CreatedDate) {
        __result = true;
      }
      else {
        __result = false;
      }
      return __result;
    }
    /// <summary>
    /// Rewrites amount text for StrToCurr under the current DecimalSeparator. Thousand separators
    /// (comma, space or non-breaking space) are removed from three-digit groups, and the decimal
    /// mark becomes DecimalSeparator. Only the last input and output are cached, so repeating the
    /// same text returns the stored result; null and empty count as the same input.
    /// </summary>
    internal string AdjustDecimalSymbolAndDeleteThousandSeparators(string AValue) {
      int StartAtThisCharacter, PointAt, CommaAt;
      bool PointAsCostumaryDecimalSymbol;
      string __result;
      if ((AValue ?? string.Empty) == (FAdjustDecimalSymbolLastIn ?? string.Empty)) {
        __result = FAdjustDecimalSymbolLastOut;
      }
      else {
        FAdjustDecimalSymbolLastIn = AValue;
        __result = AValue;
        PointAsCostumaryDecimalSymbol = false;
        // Text of four characters or fewer skips separator removal and goes straight to the
        // decimal-mark step. Only the first separator kind found is handled, checked in the order
        // comma, space, non-breaking space.
        if ((AValue?.Length ?? 0) > 4) {
          if ("," != SysUtils.EmptyStr && DelphiSystem.Pos(",", AValue) > 0) {
            PointAt = DelphiSystem.Pos(".", AValue);
            // Without a point, a comma with exactly two or four characters after it reads as a
            // decimal comma. If an earlier comma also exists, the text is marked point-decimal and
            // its commas stay. For "1,000,00" the comma at position 6 has two characters after it
            // and the first comma is at 2, so the flag is set and the text is kept.
            if (PointAt == 0 && (AValue[(AValue?.Length ?? 0) - 2 - 1] == ',' || AValue[(AValue?.Length ?? 0) - 4 - 1] == ',')) {
              if (DelphiSystem.Pos(",", AValue) != (AValue?.Length ?? 0) - 2 && AValue[(AValue?.Length ?? 0) - 2 - 1] == ',' || DelphiSystem.Pos(",", AValue) != (AValue?.Length ?? 0) - 4 && AValue[(AValue?.Length ?? 0) - 4 - 1] == ',') {
                PointAsCostumaryDecimalSymbol = true;
              }
            }
            else {
              // Otherwise commas are thousand separators. Scanning starts just before the last
              // three integer digits (three before the end, or four before the point) and walks
              // left. It steps four places after removing a comma and three places when none is
              // found. Going right to left keeps the original positions valid in __result after
              // each removal. "1,234.50" has its point at 6, so position 2 is checked and its
              // comma removed, giving "1234.50".
              PointAsCostumaryDecimalSymbol = true;
              if (PointAt == 0) {
                StartAtThisCharacter = (AValue?.Length ?? 0) - 3;
              }
              else {
                StartAtThisCharacter = PointAt - 4;
              }
              if (StartAtThisCharacter > 0) {
                do {
                  if (AValue[StartAtThisCharacter - 1] == ',') {
                    __result = __result.Remove(StartAtThisCharacter - 1, 1);
                    StartAtThisCharacter = StartAtThisCharacter - 4;
                  }
                  else {
                    StartAtThisCharacter = StartAtThisCharacter - 3;
                  }
                } while (StartAtThisCharacter > 0);
              }
            }
          }
          else if (" " != SysUtils.EmptyStr && DelphiSystem.Pos(" ", AValue) > 0) {
            // Spaces are grouped the same way: for "1 234 567" positions 6 and 2 are checked and
            // both removed, giving "1234567".
            PointAt = DelphiSystem.Pos(".", AValue);
            PointAsCostumaryDecimalSymbol = true;
            if (PointAt == 0) {
              StartAtThisCharacter = (AValue?.Length ?? 0) - 3;
            }
            else {
              StartAtThisCharacter = PointAt - 4;
            }
            if (StartAtThisCharacter > 0) {
              do {
                if (AValue[StartAtThisCharacter - 1] == ' ') {
                  __result = __result.Remove(StartAtThisCharacter - 1, 1);
                  StartAtThisCharacter = StartAtThisCharacter - 4;
                }
                else {
                  StartAtThisCharacter = StartAtThisCharacter - 3;
                }
              } while (StartAtThisCharacter > 0);
            }
          }
          else if ("\u00A0" != SysUtils.EmptyStr && DelphiSystem.Pos("\u00A0", AValue) > 0) {
            // Same group removal for non-breaking spaces.
            PointAt = DelphiSystem.Pos(".", AValue);
            PointAsCostumaryDecimalSymbol = true;
            if (PointAt == 0) {
              StartAtThisCharacter = (AValue?.Length ?? 0) - 3;
            }
            else {
              StartAtThisCharacter = PointAt - 4;
            }
            if (StartAtThisCharacter > 0) {
              do {
                if (AValue[StartAtThisCharacter - 1] == '\u00A0') {
                  __result = __result.Remove(StartAtThisCharacter - 1, 1);
                  StartAtThisCharacter = StartAtThisCharacter - 4;
                }
                else {
                  StartAtThisCharacter = StartAtThisCharacter - 3;
                }
              } while (StartAtThisCharacter > 0);
            }
          }
        }
        // Only the first point is replaced (no rfReplaceAll), so "1234.50" becomes "1234,50" when
        // DecimalSeparator is a comma.
        if (PointAsCostumaryDecimalSymbol) {
          __result = SysUtils.StringReplace(__result, ".", SysUtils.DecimalSeparator, default(TReplaceFlags));
        }
        else if (DelphiSystem.Pos(".", __result) > 0) {
          __result = SysUtils.StringReplace(__result, ".", SysUtils.DecimalSeparator, default(TReplaceFlags));
        }
        else if ("," != SysUtils.EmptyStr) {
          CommaAt = DelphiSystem.Pos(",", __result);
          if (CommaAt != 0) {
            if ((__result?.Length ?? 0) - CommaAt == 2 || (__result?.Length ?? 0) - CommaAt == 4) {
              __result = SysUtils.StringReplace(__result, ",", SysUtils.DecimalSeparator, default(TReplaceFlags));
            }
          }
        }
        // Stored with the input so that the next identical call returns it directly.
        FAdjustDecimalSymbolLastOut = __result;
      }
      return __result;
    }
    /// <summary>
    /// Counts the characters after the first point in the trimmed text, so "12.345" gives 3.
    /// Without a point, text with a comma is normalised first and the characters after
    /// DecimalSeparator are counted. Text with no mark gives 0, because Pos returns 0.
    /// </summary>
    internal int NumberOfDecimals(string AValue) {
      int __result;
      string TmpStr1 = SysUtils.Trim(AValue);
      __result = DelphiSystem.Pos(".", TmpStr1);
      if (__result != 0) {
        __result = (TmpStr1?.Length ?? 0) - __result;
      }
      else if ("," != SysUtils.EmptyStr) {
        __result = DelphiSystem.Pos(",", TmpStr1);
        if (__result != 0) {
          // This call also replaces the one-entry cache shared with IsValidAmount and
          // IsValidQuantity.
          TmpStr1 = AdjustDecimalSymbolAndDeleteThousandSeparators(TmpStr1);
          __result = DelphiSystem.Pos(SysUtils.DecimalSeparator, TmpStr1);
          if (__result != 0) {
            __result = (TmpStr1?.Length ?? 0) - __result;
          }
        }
      }
      return __result;
    }
    /// <summary>
    /// Formats the value with CurrToStr, which writes DecimalSeparator, and counts the decimals in
    /// that text, so the count follows CurrToStr's output rather than the stored scale.
    /// </summary>
    internal int NumberOfDecimals(Currency AValue) {
      return NumberOfDecimals(SysUtils.CurrToStr(AValue));
    }
    /// <summary>
    /// True when the trimmed text is non-blank and StrToCurr accepts it after normalisation; any
    /// conversion exception gives false. The parsed value is discarded.
    /// </summary>
    internal bool IsValidAmount(string AAmount) {
      bool __result = false;
      Currency DummyCurrency;
      if (!string.IsNullOrEmpty(SysUtils.Trim(AAmount))) {
        try {
          DummyCurrency = SysUtils.StrToCurr(AdjustDecimalSymbolAndDeleteThousandSeparators(AAmount));
          __result = true;
        }
        catch (System.Exception) {
        }
      }
      return __result;
    }
    /// <summary>
    /// Same test as IsValidAmount, applied to a quantity.
    /// </summary>
    internal bool IsValidQuantity(string AQuantity) {
      bool __result = false;
      Currency DummyCurrency;
      if (!string.IsNullOrEmpty(SysUtils.Trim(AQuantity))) {
        try {
          DummyCurrency = SysUtils.StrToCurr(AdjustDecimalSymbolAndDeleteThousandSeparators(AQuantity));
          __result = true;
        }
        catch (System.Exception) {
        }
      }
      return __result;
    }
  }
}
