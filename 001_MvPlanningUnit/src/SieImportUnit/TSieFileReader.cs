/*
 * Imports a SIE accounting file into an audit book's storage. Import takes a file name from the
 * caller or from a selection dialog (GetFileName). A closing-of-books archive (.bks or .pbs) is
 * first unpacked to a temporary SIE file by ExtractSieFromClosingOfBooks, and the file is then
 * passed to Read. Read parses the file into a TSieModel, shows the reader's messages, compares the
 * company identity with the book and asks the user how to proceed, and lines up the model's
 * financial years with the stored ones (GetAutomaticallyAddNewFinancialYears,
 * AddNewFinancialYears, IsFinancialYearsMissing). It then runs the control-service checks,
 * transfers the data, writes company information (TransferInfoFromSieModelToAuditModel) and
 * records import history with per-journal summaries from GetJournalInfoList. Stored year numbers
 * count backwards: number 1 holds the model's last year and each higher number holds the year
 * before it.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using ISieImportControlServiceUnit;
using AccountsManagerInterfaceUnit;
using AuditBasicUnit;

namespace SieImportUnit
{
    [TUnitName("SieImportUnit")]
    public partial class TSieFileReader
    {
        /// <summary>
        /// Builds one IJournalImportInfo per journal of the financial year whose unique id is
        /// FinancialYearUniqueIdSM, in collection order. It returns an empty list when the model
        /// has no year collection, the year is not found or the year has no journals. Each entry
        /// carries the id interval, the entry counts, the debit and credit sums and, where
        /// possible, the lists of missing and duplicate original ids.
        /// </summary>
        internal static System.Collections.Generic.List<ISieImportControlServiceUnit.IJournalImportInfo> GetJournalInfoList(SieModelUnit.TSieModel SieModel, int FinancialYearUniqueIdSM)
        {
            System.Collections.Generic.List<ISieImportControlServiceUnit.IJournalImportInfo> RetVal = new System.Collections.Generic.List<ISieImportControlServiceUnit.IJournalImportInfo>();
            if (SieModel.FinancialYearCollection != null)
            {
                SieModelPart2Unit.TFinancialYear FinancialYearSM = SieModel.FinancialYearCollection.FindFinancialYearByUniqueId(FinancialYearUniqueIdSM);
                if (FinancialYearSM != null && FinancialYearSM.JournalCollection != null)
                {
                    for (int idxSMJR = 0; idxSMJR <= FinancialYearSM.JournalCollection.Count - 1; idxSMJR++)
                    {
                        SieModelPart2Unit.TJournal Journal = FinancialYearSM.JournalCollection[idxSMJR];
                        // Each info object comes from the control services of the service-provider
                        // singleton and is keyed by the journal id. The remaining fields are
                        // filled here before it is added to the result.
                        var JournalInfo = ServiceProviderUnit.TServiceProvider.GetInstance().SieImportControlServices.NewJournalImportInfo(Journal.JournalId);
                        string IntervallStartLocal, IntervallEndLocal;
                        Journal.GetOrginalJournalEntryIdIntervall(out IntervallStartLocal, out IntervallEndLocal);
                        JournalInfo.IntervallStart = IntervallStartLocal;
                        JournalInfo.IntervallEnd = IntervallEndLocal;
                        JournalInfo.NoOfJournalEntries = Journal.GetNoOfJournalEntries();
                        JournalInfo.NoOfLedgerEntries = Journal.GetNoOfLedgerEntries();
                        JournalInfo.SumDebit = (double)Journal.GetSumDebit();
                        JournalInfo.SumCredit = (double)Journal.GetSumCredit();
                        // Original ids are parsed and sorted ascending, which GetMissingIds and
                        // GetDuplicateIds both require.
                        System.Collections.Generic.List<int> OrginalIdsAsSortedList = GetJournalEntriesOrginalIdsAsSortedList(Journal);
                        // Ids that do not parse become -1 and sort to the front. So a single
                        // non-numeric original id makes the first element negative, and both gap
                        // and duplicate detection are skipped for that whole journal. An empty
                        // journal is skipped as well.
                        if (OrginalIdsAsSortedList.Count > 0 && OrginalIdsAsSortedList[0] >= 0)
                        {
                            GetMissingIds(JournalInfo.MissingJournalEntryIds, OrginalIdsAsSortedList);
                            GetDuplicateIds(JournalInfo.DoubbleJournalEntryIds, OrginalIdsAsSortedList);
                        }
                        RetVal.Add(JournalInfo);
                    }
                }
            }
            return RetVal;
        }

        /// <summary>
        /// Appends a text for each gap between neighbouring values of an ascending list; it never
        /// clears AddToList. Example: for [1,2,5,9,11], the pair 2→5 adds "3" and "4", 5→9 adds
        /// "6-8", and 9→11 adds "10". Equal neighbours (difference 0) and consecutive ids add
        /// nothing, and a list with fewer than two items adds nothing.
        /// </summary>
        internal static void GetMissingIds(System.Collections.Generic.List<string> AddToList, System.Collections.Generic.List<int> OrginalIds)
        {
            for (int idxOIds = 1; idxOIds <= OrginalIds.Count - 1; idxOIds++)
            {
                // The difference minus one is the number of missing ids between the two
                // neighbours.
                int DiffIdsMissingBetween = OrginalIds[idxOIds] - OrginalIds[idxOIds - 1];
                if (DiffIdsMissingBetween > 1)
                {
                    // Three or more missing ids (difference above 3) become one "first-last"
                    // range. Exactly two missing ids (difference 3) are listed one by one. A
                    // single missing id (difference 2) falls to the final else.
                    if (DiffIdsMissingBetween > 3)
                        AddToList.Add(SysUtils.IntToStr(OrginalIds[idxOIds - 1] + 1) + "-" + SysUtils.IntToStr(OrginalIds[idxOIds] - 1));
                    else if (DiffIdsMissingBetween == 3)
                    {
                        AddToList.Add(SysUtils.IntToStr(OrginalIds[idxOIds - 1] + 1));
                        AddToList.Add(SysUtils.IntToStr(OrginalIds[idxOIds - 1] + 2));
                    }
                    else
                        AddToList.Add(SysUtils.IntToStr(OrginalIds[idxOIds - 1] + 1));
                }
            }
        }

        /// <summary>
        /// Appends one entry per run of equal values in an ascending list. A pair adds the bare id,
        /// and a longer run adds the id with its count in brackets. Example: [3,3,5,5,5,7] adds "3"
        /// and "5(3)". Runs are only reported when their value is 0 or more, so repeated -1 values
        /// from unparsable ids never appear.
        /// </summary>
        internal static void GetDuplicateIds(System.Collections.Generic.List<string> AddToList, System.Collections.Generic.List<int> OrginalIds)
        {
            int PrevId, FoundCnt;

            // PrevId starts at -1 so that the first element always opens a new run. The PrevId >=
            // 0 test keeps that starting value from being reported.
            PrevId = -1;
            FoundCnt = 0;
            for (int idxOIds = 0; idxOIds <= OrginalIds.Count - 1; idxOIds++)
            {
                if (PrevId != OrginalIds[idxOIds])
                {
                    // A run is reported only when a different value ends it. This is why the same
                    // test is repeated after the loop.
                    if (PrevId >= 0 && FoundCnt > 1)
                    {
                        if (FoundCnt == 2)
                            AddToList.Add(SysUtils.IntToStr(PrevId));
                        else
                            AddToList.Add(SysUtils.IntToStr(PrevId) + "(" + SysUtils.IntToStr(FoundCnt) + ")");
                    }
                    PrevId = OrginalIds[idxOIds];
                    FoundCnt = 1;
                }
                else
                    FoundCnt = FoundCnt + 1;
            }
            // Flushes the last run, which no following value closed.
            if (PrevId >= 0 && FoundCnt > 1)
            {
                if (FoundCnt == 2)
                    AddToList.Add(SysUtils.IntToStr(PrevId));
                else
                    AddToList.Add(SysUtils.IntToStr(PrevId) + "(" + SysUtils.IntToStr(FoundCnt) + ")");
            }
        }

        /// <summary>
        /// Returns the original ids of all entries in the journal as integers, sorted ascending.
        /// Texts that StrToIntDef cannot parse become -1. A journal with no entry collection gives
        /// an empty list.
        /// </summary>
        internal static System.Collections.Generic.List<int> GetJournalEntriesOrginalIdsAsSortedList(SieModelPart2Unit.TJournal Journal)
        {
            System.Collections.Generic.List<int> RetVal = new System.Collections.Generic.List<int>();
            if (Journal.JournalEntryCollection != null)
            {
                for (int idxJE = 0; idxJE <= Journal.JournalEntryCollection.Count - 1; idxJE++)
                {
                    RetVal.Add(SysUtils.StrToIntDef(Journal.JournalEntryCollection[idxJE].JournalEntryOriginalId, -1));
                }
                RetVal.Sort();
            }
            return RetVal;
        }

        /// <summary>
        /// Probes stored year numbers 1, 2, 3, … until GetStartFinancialYear returns an empty
        /// string, and returns the last number that had a start. Example: years 1 to 3 stored means
        /// the probe stops at 4 and 3 is returned. An empty book returns 0, and a gap in the
        /// numbering stops the count at the gap.
        /// </summary>
        internal static int GetAuditMYearNumberForOldestExistingYear(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
        {
            int RetVal = 1;

            while (CompDataUnit.TCompData.GetStartFinancialYear(AppStorageUnit, RetVal) != "")
                RetVal = RetVal + 1;

            RetVal = RetVal - 1;

            return RetVal;
        }

        /// <summary>
        /// Decides whether the model's years may be written into stored year slots, and validates
        /// them. If the book has no year 1, the answer starts as true. Otherwise the model's years
        /// are walked from the last one backwards alongside stored numbers 1, 2, …. The answer
        /// becomes true only if every compared pair has the same begin and end dates and the stored
        /// years run out first. On a mismatch, or when the model runs out first, it stays false.
        /// When true, the years still to be added must fit before the oldest stored year and must
        /// each be valid. Any failed check shows a warning, returns false and sets ErrorDetected.
        /// </summary>
        internal static bool GetAutomaticallyAddNewFinancialYears(SieModelUnit.TSieModel ASieModel, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, out bool ErrorDetected)
        {
            bool RetVal = (CompDataUnit.TCompData.GetStartFinancialYear(AppStorageUnit, 1) == "");
            ErrorDetected = false;

            // After the walk below, FinancialDocumentee points at the first model year that has no
            // stored slot. With an empty book it is still the model's last year. The checks
            // further down start from it.
            SieModelPart2Unit.TFinancialYear FinancialDocumentee = ASieModel.FinancialYearCollection.GetLastFinancialYear();
            if (!RetVal)
            {
                int y = 1;
                if (FinancialDocumentee != null)
                {
                    do
                    {
                        // The stored years ended while every compared year matched, so the current
                        // model year and all earlier ones are new.
                        if (CompDataUnit.TCompData.GetStartFinancialYear(AppStorageUnit, y) == "")
                        {
                            RetVal = true;
                            break;
                        }
                        else if (FinancialDocumentee.BeginningDate != CompDataUnit.TCompData.GetStartFinancialYearTDateTime(AppStorageUnit, y) ||
                                 FinancialDocumentee.EndDate != CompDataUnit.TCompData.GetEndFinancialYearTDateTime(AppStorageUnit, y))
                        {
                            // Dates differ from the stored year with the same number. The result
                            // stays false and no error is flagged.
                            break;
                        }

                        FinancialDocumentee = ASieModel.FinancialYearCollection.GetPreviousFinancialYear(FinancialDocumentee);
                        y = y + 1;
                    } while (FinancialDocumentee != null);
                }
            }

            if (RetVal)
            {
                int AuditMYearsOld = GetAuditMYearNumberForOldestExistingYear(AppStorageUnit);
                TDateTime AuditMYearsOldStartDateOfFirstDay = (TDateTime)0;
                // When AuditMYearsOld is 0 the book has no years, the start date stays 0 and the
                // adjacency check below is skipped.
                if (AuditMYearsOld != 0)
                {
                    AuditMYearsOldStartDateOfFirstDay = CompDataUnit.TCompData.GetStartFinancialYearTDateTime(AppStorageUnit, AuditMYearsOld);
                }

                // The first year to be added must end exactly one day before the oldest stored
                // year starts. Subtracting 1 from a TDateTime goes back one day. Example: with the
                // oldest stored year starting 2021-01-01, the model year must end 2020-12-31, or
                // warning 1397 shows both ranges.
                if (AuditMYearsOld != 0 && FinancialDocumentee.EndDate != AuditMYearsOldStartDateOfFirstDay - 1)
                {
                    CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.ekWarning, 1397, AuditBasicUnit.TAuditBasic.GetMsgText(1397, SysUtils.DateToStr(FinancialDocumentee.BeginningDate), SysUtils.DateToStr(FinancialDocumentee.EndDate), SysUtils.DateToStr(AuditMYearsOldStartDateOfFirstDay), SysUtils.DateToStr(CompDataUnit.TCompData.GetEndFinancialYearTDateTime(AppStorageUnit, AuditMYearsOld))));
                    RetVal = false;
                    ErrorDetected = true;
                }
                else if (FinancialDocumentee != null)
                {
                    // Checks every remaining model year back to the first one, and stops at the
                    // first invalid year.
                    do
                    {
                        if (FinancialDocumentee.BeginningDate > FinancialDocumentee.EndDate)
                        {
                            CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.ekWarning, 1398, AuditBasicUnit.TAuditBasic.GetMsgText(1398, SysUtils.DateToStr(FinancialDocumentee.BeginningDate), SysUtils.DateToStr(FinancialDocumentee.EndDate)));
                            RetVal = false;
                            ErrorDetected = true;
                            break;
                        }
                        else if (FinancialDocumentee.EndDate > SysUtils.IncMonth(FinancialDocumentee.BeginningDate, 18) - 1)
                        {
                            CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.ekWarning, 1399, AuditBasicUnit.TAuditBasic.GetMsgText(1399, SysUtils.DateToStr(FinancialDocumentee.BeginningDate), SysUtils.DateToStr(FinancialDocumentee.EndDate)));
                            RetVal = false;
                            ErrorDetected = true;
                            break;
                        }
                        FinancialDocumentee = ASieModel.FinancialYearCollection.GetPreviousFinancialYear(FinancialDocumentee);
                    } while (FinancialDocumentee != null);
                }
            }

            return RetVal;
        }

        /// <summary>
        /// Writes the model's years into stored year slots, moving back one model year and one slot
        /// number per step. In an empty book, the model's last year goes to slot 1. Otherwise the
        /// model year found by the oldest stored year's start date is rewritten into that same
        /// slot, and its earlier years go to the following numbers. Example: with 2 stored years,
        /// slot 2 is rewritten and the model year before it becomes slot 3. Read calls it only when
        /// GetAutomaticallyAddNewFinancialYears returned true.
        /// </summary>
        internal static void AddNewFinancialYears(SieModelUnit.TSieModel ASieModel, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
        {
            SieModelPart2Unit.TFinancialYear FinancialDocumentee;
            int y = GetAuditMYearNumberForOldestExistingYear(AppStorageUnit);
            if (y == 0)
            {
                FinancialDocumentee = ASieModel.FinancialYearCollection.GetLastFinancialYear();
                y = 1;
            }
            else
            {
                // If no model year matches that start date, FinancialDocumentee is null and
                // nothing is written.
                FinancialDocumentee = ASieModel.FinancialYearCollection.FindFinancialYearByDate(CompDataUnit.TCompData.GetStartFinancialYearTDateTime(AppStorageUnit, y));
            }

            if (FinancialDocumentee != null)
            {
                do
                {
                    CompDataUnit.TCompData.SetFinancialYear(AppStorageUnit, FinancialDocumentee.BeginningDate, FinancialDocumentee.EndDate, y);
                    FinancialDocumentee = ASieModel.FinancialYearCollection.GetPreviousFinancialYear(FinancialDocumentee);
                    y = y + 1;
                } while (FinancialDocumentee != null);
            }
        }

        /// <summary>
        /// Returns true, after showing warning 1400 for the year concerned, when a model year has
        /// no stored year with exactly the same begin and end dates (FindFinancialYearIndex returns
        /// -1). Years are checked from the model's last year backwards. With ALookOnlyAtLastYear
        /// only the last year is checked. Read passes the unique-numbers option as that flag. A
        /// model without years returns false.
        /// </summary>
        internal static bool IsFinancialYearsMissing(SieModelUnit.TSieModel ASieModel, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, bool ALookOnlyAtLastYear)
        {
            bool RetVal = false;

            SieModelPart2Unit.TFinancialYear FinancialDocumentee = ASieModel.FinancialYearCollection.GetLastFinancialYear();

            if (FinancialDocumentee != null)
            {
                do
                {
                    if (CompDataUnit.TCompData.FindFinancialYearIndex(AppStorageUnit, FinancialDocumentee.BeginningDate, FinancialDocumentee.EndDate) == -1)
                    {
                        RetVal = true;
                        break;
                    }
                    else if (ALookOnlyAtLastYear)
                    {
                        break;
                    }

                    FinancialDocumentee = ASieModel.FinancialYearCollection.GetPreviousFinancialYear(FinancialDocumentee);
                } while (FinancialDocumentee != null);
            }
            if (RetVal)
            {
                // RetVal is true only after a break on a missing year, so FinancialDocumentee
                // still refers to that year here.
                CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.ekWarning, 1400, AuditBasicUnit.TAuditBasic.GetMsgText(1400, SysUtils.DateToStr(FinancialDocumentee.BeginningDate), SysUtils.DateToStr(FinancialDocumentee.EndDate)));
            }

            return RetVal;
        }

        /// <summary>
        /// Normalises a company number for comparison: it upper-cases the text and removes every
        /// space and dash, so "556677-8899" and "5566 778899" compare equal.
        /// </summary>
        internal static string RemoveSpacesAndDashs(string AString)
        {
            return SysUtils.StringReplace(SysUtils.StringReplace(SysUtils.AnsiUpperCase(AString), " ", SysUtils.EmptyStr, TReplaceFlags.rfReplaceAll), "-", SysUtils.EmptyStr, TReplaceFlags.rfReplaceAll);
        }

        /// <summary>
        /// Shows each collected reader message as a modal dialog with an OK button, in message
        /// order. The first and last groups of codes show as errors and the middle group as
        /// warnings. Codes not listed show nothing. The function only displays messages and does
        /// not stop the import.
        /// </summary>
        internal static void ShowPossiblyErrorMessages(SieReaderMessagesUnit.TSieReaderMessages ASieReaderMessages)
        {
            for (int idx = 0; idx <= ASieReaderMessages.MessageCount - 1; idx++)
            {
                switch (ASieReaderMessages.MessageCodeByMessageIndex(idx))
                {
                    case SieReaderMessagesUnit.TSieMessageCode.um00003:
                    case SieReaderMessagesUnit.TSieMessageCode.um00004:
                    case SieReaderMessagesUnit.TSieMessageCode.um00005:
                    case SieReaderMessagesUnit.TSieMessageCode.um00006:
                    case SieReaderMessagesUnit.TSieMessageCode.um00007:
                    case SieReaderMessagesUnit.TSieMessageCode.um00014:
                    case SieReaderMessagesUnit.TSieMessageCode.um00027:
                        AuditMessageDlg.Units.AuditMessageDlg.AuMessageDlg(ASieReaderMessages.MessageTextByMessageIndex(idx), TMsgDlgType.mtError, new TMsgDlgBtn[] { TMsgDlgBtn.mbOK }, 0);
                        break;
                    case SieReaderMessagesUnit.TSieMessageCode.um00020:
                    case SieReaderMessagesUnit.TSieMessageCode.um00039:
                    case SieReaderMessagesUnit.TSieMessageCode.um00047:
                    case SieReaderMessagesUnit.TSieMessageCode.um00049:
                    case SieReaderMessagesUnit.TSieMessageCode.um00050:
                        AuditMessageDlg.Units.AuditMessageDlg.AuMessageDlg(ASieReaderMessages.MessageTextByMessageIndex(idx), TMsgDlgType.mtWarning, new TMsgDlgBtn[] { TMsgDlgBtn.mbOK }, 0);
                        break;
                    case SieReaderMessagesUnit.TSieMessageCode.um00041:
                    case SieReaderMessagesUnit.TSieMessageCode.um00045:
                    case SieReaderMessagesUnit.TSieMessageCode.um00046:
                        AuditMessageDlg.Units.AuditMessageDlg.AuMessageDlg(ASieReaderMessages.MessageTextByMessageIndex(idx), TMsgDlgType.mtError, new TMsgDlgBtn[] { TMsgDlgBtn.mbOK }, 0);
                        break;
                }
            }
        }

        /// <summary>
        /// Splits a telephone text at its dashes; all four outputs start empty and every part is
        /// trimmed. With no dash, the whole text is the number. With one dash the parts are area
        /// code and number, with two they are country code, area code and number. With three or
        /// more, the fourth part onward is the extension. Example: "46-8-123 45-67" gives "46",
        /// "8", "123 45" and "67". Pos and Copy use 1-based positions as in Delphi.
        /// </summary>
        internal static void SplitTelephoneNumber(string AWholeTelephoneNumber, out string CountryCode, out string AreaCode, out string Number, out string Extension)
        {
            CountryCode = SysUtils.EmptyStr;
            AreaCode = SysUtils.EmptyStr;
            Number = SysUtils.EmptyStr;
            Extension = SysUtils.EmptyStr;

            switch (AuditBasicUnit.TStrUtils.CharCount(AWholeTelephoneNumber, '-'))
            {
                case 0:
                    Number = SysUtils.Trim(AWholeTelephoneNumber);
                    break;
                case 1:
                    int MaxLen1 = Borland.Delphi.Units.System.Pos("-", AWholeTelephoneNumber);
                    AreaCode = SysUtils.Trim(Borland.Delphi.Units.System.Copy(AWholeTelephoneNumber, 1, MaxLen1 - 1));
                    // Passing the full length as count makes Copy take everything after the dash.
                    Number = SysUtils.Trim(Borland.Delphi.Units.System.Copy(AWholeTelephoneNumber, MaxLen1 + 1, AWholeTelephoneNumber?.Length ?? 0));
                    break;
                case 2:
                    int P1_2 = Borland.Delphi.Units.System.Pos("-", AWholeTelephoneNumber);
                    int P2_2 = 0;
                    // The Copy calls below treat P2_2 as the position of the second dash.
                    // StrWithin is called to fill it by searching from just after the first dash.
                    AuditBasicUnit.TStrUtils.StrWithin(AWholeTelephoneNumber, "-", P1_2 + 1, ref P2_2);
                    CountryCode = SysUtils.Trim(Borland.Delphi.Units.System.Copy(AWholeTelephoneNumber, 1, P1_2 - 1));
                    AreaCode = SysUtils.Trim(Borland.Delphi.Units.System.Copy(AWholeTelephoneNumber, P1_2 + 1, P2_2 - P1_2 - 1));
                    Number = SysUtils.Trim(Borland.Delphi.Units.System.Copy(AWholeTelephoneNumber, P2_2 + 1, AWholeTelephoneNumber?.Length ?? 0));
                    break;
                default:
                    int P1_3 = Borland.Delphi.Units.System.Pos("-", AWholeTelephoneNumber);
                    int P2_3 = 0;
                    AuditBasicUnit.TStrUtils.StrWithin(AWholeTelephoneNumber, "-", P1_3 + 1, ref P2_3);
                    int P3_3 = P2_3;
                    // P3_3 is prefilled with the second dash position and then filled by a search
                    // from just after it. The Copy calls use it as the third dash. Text after any
                    // fourth dash stays inside the extension.
                    AuditBasicUnit.TStrUtils.StrWithin(AWholeTelephoneNumber, "-", P2_3 + 1, ref P3_3);
                    CountryCode = SysUtils.Trim(Borland.Delphi.Units.System.Copy(AWholeTelephoneNumber, 1, P1_3 - 1));
                    AreaCode = SysUtils.Trim(Borland.Delphi.Units.System.Copy(AWholeTelephoneNumber, P1_3 + 1, P2_3 - P1_3 - 1));
                    Number = SysUtils.Trim(Borland.Delphi.Units.System.Copy(AWholeTelephoneNumber, P2_3 + 1, P3_3 - P2_3 - 1));
                    Extension = SysUtils.Trim(Borland.Delphi.Units.System.Copy(AWholeTelephoneNumber, P3_3 + 1, AWholeTelephoneNumber?.Length ?? 0));
                    break;
            }
        }

        /// <summary>
        /// Writes company and file information from the model into the book. Client number, contact
        /// person and business code are only filled when the book's value is empty. Name, company
        /// number, street, post code, town and telephone are replaced when the SIE value is
        /// non-empty and OverwriteCompanyInfo is set. They are also filled whenever the book's
        /// value is empty, even with an empty SIE value. It then stores the application name, the
        /// chart-of-accounts metadata, a checksum, the file name and today's date as the import
        /// date.
        /// </summary>
        internal static void TransferInfoFromSieModelToAuditModel(string AFileName, SieModelUnit.TSieModel ASieModel, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, bool OverwriteCompanyInfo, string OrginalFileName = "")
        {
            // The cast requires the storage unit to be an audit storage unit; the metadata setter
            // below needs it.
            AuditStorageUnit.TAuditStorageUnit AppStorageUnitAsAudit = (AuditStorageUnit.TAuditStorageUnit)AppStorageUnit;
            // Transfer Company Information
            SieModelPart2Unit.TSieCompany SieCompanySM = ASieModel.SieCompany;
            if (CompDataUnit.TCompData.GetClientNo(AppStorageUnit) == "")
                CompDataUnit.TCompData.SetClientNo(AppStorageUnit, SieCompanySM.Id);
            // The single & evaluates both sides but gives the same result as && here, since both
            // operands are plain booleans.
            if ((SieCompanySM.Name != "" & OverwriteCompanyInfo) || CompDataUnit.TCompData.GetFirmName(AppStorageUnit) == "")
                CompDataUnit.TCompData.SetFirmName(AppStorageUnit, SieCompanySM.Name);
            if ((SieCompanySM.OrganizationalNumber != "" & OverwriteCompanyInfo) || CompDataUnit.TCompData.GetCompanyIdNo(AppStorageUnit) == "")
                CompDataUnit.TCompData.SetCompanyIdNo(AppStorageUnit, SieCompanySM.OrganizationalNumber);
            if (CompDataUnit.TCompData.GetContactPerson(AppStorageUnit) == "")
                CompDataUnit.TCompData.SetContactPerson(AppStorageUnit, SieCompanySM.Contact);
            if ((SieCompanySM.AddressLine1 != "" & OverwriteCompanyInfo) || CompDataUnit.TCompData.GetFirmAddress_2_Street(AppStorageUnit) == "")
                CompDataUnit.TCompData.SetFirmAddress_2_Street(AppStorageUnit, SieCompanySM.AddressLine1);
            if ((SieCompanySM.PostCode != "" & OverwriteCompanyInfo) || CompDataUnit.TCompData.GetFirmAddress_ZipCode(AppStorageUnit) == "")
                CompDataUnit.TCompData.SetFirmAddress_ZipCode(AppStorageUnit, SieCompanySM.PostCode);
            if ((SieCompanySM.City != "" & OverwriteCompanyInfo) || CompDataUnit.TCompData.GetFirmAddress_Town(AppStorageUnit) == "")
                CompDataUnit.TCompData.SetFirmAddress_Town(AppStorageUnit, SieCompanySM.City);

            // The number is split before the test so that all four telephone parts are written
            // together. The test only looks at the book's main number part.
            SplitTelephoneNumber(SieCompanySM.Telephone, out string bCountryCode, out string bAreaCode, out string bNumber, out string bExtension);
            if ((SieCompanySM.Telephone != "" & OverwriteCompanyInfo) || CompDataUnit.TCompData.GetFirmTelephone_Number(AppStorageUnit) == "")
            {
                CompDataUnit.TCompData.SetFirmTelephone_Prefix(AppStorageUnit, bCountryCode);
                CompDataUnit.TCompData.SetFirmTelephone_AC(AppStorageUnit, bAreaCode);
                CompDataUnit.TCompData.SetFirmTelephone_Number(AppStorageUnit, bNumber);
                CompDataUnit.TCompData.SetFirmTelephone_Ext(AppStorageUnit, bExtension);
            }

            if (CompDataUnit.TCompData.GetBusinessCode(AppStorageUnit) == "")
                CompDataUnit.TCompData.SetBusinessCode(AppStorageUnit, SysUtils.IntToStr(SieCompanySM.BranchCode));

            // Transfer SIE File Information 
            SieModelPart2Unit.TSieFileInfo SieFileInfo = ASieModel.SieFileInfo;
            // Builds "product version", with the space only when both parts are non-empty, or
            // whichever part exists.
            string ApplicationName = SieFileInfo.SoftwareProduct;
            if (SieFileInfo.SoftwareVersion != SysUtils.EmptyStr)
            {
                if (ApplicationName != SysUtils.EmptyStr)
                    ApplicationName += " ";
                ApplicationName += SieFileInfo.SoftwareVersion;
            }
            CompDataUnit.TCompData.SetFileImport_ApplicationName(AppStorageUnit, ApplicationName);

            switch (ASieModel.ChartOfAccountsType)
            {
            // K1 to K3 and unknown charts share one metadata value, and K4 and K5 share the other.
            // Read compares the book's stored value against the K4/K5 one.
            case SieModelPart2Unit.TChartOfAccountsType.catUnknown:
            case SieModelPart2Unit.TChartOfAccountsType.catK1:
            case SieModelPart2Unit.TChartOfAccountsType.catK2:
            case SieModelPart2Unit.TChartOfAccountsType.catK3:
                AppStorageUnitAsAudit.SetMetadataValue(BaseAppStorageUnit.TReMetaData.mdChartOfAccounts, "{8B553F4E-3A1E-4A35-A598-23FE092199C4}");
                break;
            case SieModelPart2Unit.TChartOfAccountsType.catK4:
            case SieModelPart2Unit.TChartOfAccountsType.catK5:
                AppStorageUnitAsAudit.SetMetadataValue(BaseAppStorageUnit.TReMetaData.mdChartOfAccounts, "{49CA4231-9E8F-4146-BFDB-3D2636DDB83B}");
                break;
            }

            // The checksum is taken over AFileName before it is swapped for OrginalFileName. For
            // closing-of-books imports, the checksum therefore covers the extracted temporary SIE
            // file, while the stored name is the archive's.
            CompDataUnit.TCompData.SetFileImport_CheckSum(AppStorageUnit, Cyvevia.Security.Crc32.Crc(AFileName));

            if (OrginalFileName != "")
                AFileName = OrginalFileName;

            CompDataUnit.TCompData.SetFileImport_FileName(AppStorageUnit, AFileName);

            CompDataUnit.TCompData.SetFileImport_DateOfFileImport(AppStorageUnit, DateUtils.Today());
        }

        /// <summary>
        /// Runs the whole import of one SIE file into the book and returns true only when every
        /// step completes. Each user cancel, failed check or refused chart type returns false
        /// early. The outer finally then clears the import status flag, restarts observers,
        /// restores the cursor and frees the reader messages and the model. Changes already made to
        /// the book before an early return, such as added years, a cleared year or template
        /// changes, stay in place.
        /// </summary>
        internal static bool Read(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, string AFileName, string OrginalFileName = "")
        {
            bool RetVal = false;

            LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{18878F66-B416-4C26-8574-BDA9AD3D712D}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "=> TSieFileReader.Read");
            AuditStorageUnit.TAuditStorageUnit AuditStorageUnitLocal = (AuditStorageUnit.TAuditStorageUnit)AppStorageUnit;
            SieModelUnit.TSieModel SieModels = new SieModelUnit.TSieModel(null);

            SieReaderMessagesUnit.TSieReaderMessages SieReaderMessage = null;

            TCursor SaveCursor = Forms.Screen.Cursor;
            Forms.Screen.Cursor = TCursor.crHourGlass;

            // Observers are stopped before the try, and the outer finally restarts them. Every
            // return path below therefore restarts them.
            AuditStorageUnitLocal.AccountsManager.StopObservers();
            // Adds asSieImport to the application status set for the duration of the import; the
            // outer finally removes it again.
            AuditAppUnit.Units.AuditAppUnit.AuditApp.AppStatusSet = AuditAppUnit.Units.AuditAppUnit.AuditApp.AppStatusSet | AuditAppUnit.TAppStatusSet.asSieImport;

            ISieImportControlServiceUnit.ISieImportControlService SieImportControlService;
            System.Collections.Generic.List<ISieImportControlServiceUnit.TSieImportError> ErrorMessages = new System.Collections.Generic.List<ISieImportControlServiceUnit.TSieImportError>();

            try
            {
            SieReaderUnit.TSieReader SieReaderLocal;

            // The reader is freed in its own finally right after reading. The model and the
            // messages it produced outlive it and are freed by the outer finally.
            SieReaderLocal = new SieReaderUnit.TSieReader();
            try
            {
                    SieImportControlService = ServiceProviderUnit.TServiceProvider.GetInstance().SieImportControlServices;

                    SieReaderLocal.SieFileName = AFileName;
                    // Same SIE type set that GetFileName gives the selection dialog.
                    SieReaderLocal.ExpectedSieTypes = SieReaderTypesUnit.TSetOfSieTypes.stObject | SieReaderTypesUnit.TSetOfSieTypes.stProject | SieReaderTypesUnit.TSetOfSieTypes.stJournalEntryCurrencyAndQuantity | SieReaderTypesUnit.TSetOfSieTypes.stCurrencyExchangeRate;

                    SieReaderLocal.Read(ref SieModels, out SieReaderMessage);

                    // A cancel during reading returns false without showing any reader messages.
                    if (SieReaderMessage.ReadingCancelledByUser())
                        return RetVal; // == false;

                    ShowPossiblyErrorMessages(SieReaderMessage);
                }
        finally
        {
                    SieReaderLocal.Free(); SieReaderLocal = null;
                }

        // A book whose chart metadata already holds the K4/K5 value refuses a K1 to K3 or unknown
        // model with error 8876. K4 and K5 models pass.
        if (AuditStorageUnitLocal.GetMetadataValue(BaseAppStorageUnit.TReMetaData.mdChartOfAccounts) == "{49CA4231-9E8F-4146-BFDB-3D2636DDB83B}")
                {
                    switch (SieModels.ChartOfAccountsType)
                    {
                        case SieModelPart2Unit.TChartOfAccountsType.catK1:
                        case SieModelPart2Unit.TChartOfAccountsType.catK2:
                        case SieModelPart2Unit.TChartOfAccountsType.catK3:
                        case SieModelPart2Unit.TChartOfAccountsType.catUnknown:
                            CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.ekError, 8876, AuditBasicUnit.TAuditBasic.GetMsgText(101));
                            return RetVal; // = false;

                        case SieModelPart2Unit.TChartOfAccountsType.catK4:
                        case SieModelPart2Unit.TChartOfAccountsType.catK5:
                            break;
                    }
                }
                // If the reader judges the model unusable, nothing else runs and the result stays
                // false.
                if (SieReaderMessage.IsAllowedToUse())
                {
                    // Check if company information in sie-file differs from
                    // information in current book 
                    bool BookHasOrgNumber = (SysUtils.Trim(CompDataUnit.TCompData.GetCompanyIdNo(AppStorageUnit)) != "");
                    bool BookHasName = (SysUtils.Trim(CompDataUnit.TCompData.GetFirmName(AppStorageUnit)) != "");
                    bool OrgNrEqual = (RemoveSpacesAndDashs(SieModels.SieCompany.OrganizationalNumber) == RemoveSpacesAndDashs(CompDataUnit.TCompData.GetCompanyIdNo(AppStorageUnit)));
                    bool NameEqual = (SysUtils.Trim(SieModels.SieCompany.Name) == SysUtils.Trim(CompDataUnit.TCompData.GetFirmName(AppStorageUnit)));
                    bool GuidOk = false;
                    bool OverwriteCompanyInfo;
                    bool Proceed = true;
                    // Choice of confirmation. If the book has no company number, message 1385 is
                    // asked only when the book has a different name. If the numbers differ, 1383
                    // is asked when the book has no name, 1381 when the name also differs, and
                    // 1382 when the name matches. If the numbers match, 1384 is asked when the
                    // name differs. Any answer other than OK aborts.
                    if (!BookHasOrgNumber)
                    {
                        if (BookHasName && !NameEqual)
                        {
                            Proceed = (CYVEVIAMessagesUnit.TMEPMessages.AskMsg(1385, AuditBasicUnit.TAuditBasic.GetMsgText(1385, CompDataUnit.TCompData.GetFirmName(AppStorageUnit), SieModels.SieCompany.Name, SieModels.SieCompany.OrganizationalNumber), CYVEVIAMessagesUnit.TAskMsgBtn.amOK_Cancel) == CYVEVIAMessagesUnit.TAskMsgResult.amOK);
                        }
                    }
                    else if (!OrgNrEqual)
                    {
                        if (!BookHasName)
                        {
                            Proceed = (CYVEVIAMessagesUnit.TMEPMessages.AskMsg(1383, AuditBasicUnit.TAuditBasic.GetMsgText(1383, CompDataUnit.TCompData.GetCompanyIdNo(AppStorageUnit), SieModels.SieCompany.OrganizationalNumber, SieModels.SieCompany.Name), CYVEVIAMessagesUnit.TAskMsgBtn.amOK_Cancel) == CYVEVIAMessagesUnit.TAskMsgResult.amOK);
                        }
                        else if (!NameEqual)
                        {
                            Proceed = (CYVEVIAMessagesUnit.TMEPMessages.AskMsg(1381, AuditBasicUnit.TAuditBasic.GetMsgText(1381, CompDataUnit.TCompData.GetCompanyIdNo(AppStorageUnit), CompDataUnit.TCompData.GetFirmName(AppStorageUnit), SieModels.SieCompany.OrganizationalNumber, SieModels.SieCompany.Name), CYVEVIAMessagesUnit.TAskMsgBtn.amOK_Cancel) == CYVEVIAMessagesUnit.TAskMsgResult.amOK);
                        }
                        else
                        {
                            Proceed = (CYVEVIAMessagesUnit.TMEPMessages.AskMsg(1382, AuditBasicUnit.TAuditBasic.GetMsgText(1382, CompDataUnit.TCompData.GetCompanyIdNo(AppStorageUnit), SieModels.SieCompany.OrganizationalNumber, SieModels.SieCompany.Name), CYVEVIAMessagesUnit.TAskMsgBtn.amOK_Cancel) == CYVEVIAMessagesUnit.TAskMsgResult.amOK);
                        }
                    }
                    else if (BookHasName && !NameEqual)
                    {
                        Proceed = (CYVEVIAMessagesUnit.TMEPMessages.AskMsg(1384, AuditBasicUnit.TAuditBasic.GetMsgText(1384, CompDataUnit.TCompData.GetFirmName(AppStorageUnit), SieModels.SieCompany.Name, SieModels.SieCompany.OrganizationalNumber), CYVEVIAMessagesUnit.TAskMsgBtn.amOK_Cancel) == CYVEVIAMessagesUnit.TAskMsgResult.amOK);
                    }
                    if (!Proceed)
                    {
                        return RetVal; // = false;
                    }

                    // When the number or the name differs from what the book holds, question 1416
                    // decides whether TransferInfoFromSieModelToAuditModel may overwrite the
                    // book's non-empty company fields; Cancel aborts the import.
                    if ((BookHasOrgNumber && !OrgNrEqual) || (BookHasName && !NameEqual))
                    {
                        CYVEVIAMessagesUnit.TAskMsgResult qr = CYVEVIAMessagesUnit.TMEPMessages.AskMsg(1416, AuditBasicUnit.TAuditBasic.GetMsgText(1416), CYVEVIAMessagesUnit.TAskMsgBtn.amYes_No_Cancel);
                        if (qr == CYVEVIAMessagesUnit.TAskMsgResult.amCancel)
                        {
                            return RetVal; // = false;
                        }
                        OverwriteCompanyInfo = (qr == CYVEVIAMessagesUnit.TAskMsgResult.amOK ? true : false);
                    }
                    else
                    {
                        // Nothing differs, so overwriting only writes values the book already has
                        // or fills empty ones.
                        OverwriteCompanyInfo = true;
                    }

                    // Read before any year or data change, and used later as the default for the
                    // unique-numbers option.
                    bool CurrentBookContainAdditionalObjectAndProjects = AuditStorageUnitLocal.AccountsManager.ContainsOtherAccountsInfoThanYearsAndPeriods();

                    SieModelPart2Unit.TFinancialYear SMLastFinancialYear = SieModels.FinancialYearCollection.GetLastFinancialYear();

                    // True when the model's last year starts on or after the start of stored year
                    // 1. It is passed to the transfer.
                    bool UnknownFiscalYear = (SMLastFinancialYear.BeginningDate >= CompDataUnit.TCompData.GetStartFinancialYearTDateTime(AppStorageUnit, 1));

                    // Must run before AddNewFinancialYears, which it gates. It runs while the book
                    // still has its original years.
                    bool AutomaticallyAddNewFinancialYears = GetAutomaticallyAddNewFinancialYears(SieModels, AppStorageUnit, out bool ErrorDetected);

                    if (ErrorDetected)
                    {
                        return RetVal; // = false;
                    }

                    int SMLastFinancialYearIndex = CompDataUnit.TCompData.FindFinancialYearIndex(AppStorageUnit, SMLastFinancialYear.BeginningDate, SMLastFinancialYear.EndDate);

                    // If the model's last year already exists in the book and has non-zero closing
                    // balances, that year's data is cleared and recreated before transfer. For an
                    // index of 1 or less the user must confirm with message 1401; higher indexes
                    // proceed without a question.
                    if (SMLastFinancialYearIndex != -1 && AuditStorageUnitLocal.AccountsManager.AnyNonZeroFinancialYearClosingBalancesExist(SMLastFinancialYear.BeginningDate, SMLastFinancialYear.EndDate))
                    {
                        // QRes1 is 1 for proceed and 0 for a declined 1401; any index above 1
                        // yields 1 directly.
                        int QRes1 = (SMLastFinancialYearIndex <= 1) ? (CYVEVIAMessagesUnit.TMEPMessages.AskMsg(1401, AuditBasicUnit.TAuditBasic.GetMsgText(1401, SysUtils.DateToStr(SMLastFinancialYear.BeginningDate), SysUtils.DateToStr(SMLastFinancialYear.EndDate)), CYVEVIAMessagesUnit.TAskMsgBtn.amOK_Cancel) == CYVEVIAMessagesUnit.TAskMsgResult.amOK) ? 1 : 0 : 1;
                        Proceed = (QRes1 != 0);
                        if (Proceed)
                        {
                            IFinancialYear FinancialYear;
                            FinancialYear = AMUtilitiesUnit.TAMUtilities.GetFinancialYearByDates(SMLastFinancialYear.BeginningDate, SMLastFinancialYear.EndDate, AuditStorageUnitLocal.AccountsManager);

                            switch (SieModels.ChartOfAccountsType)
                            {
                            case SieModelPart2Unit.TChartOfAccountsType.catK1:
                            case SieModelPart2Unit.TChartOfAccountsType.catK2:
                            case SieModelPart2Unit.TChartOfAccountsType.catK3:
                                break;

                            case SieModelPart2Unit.TChartOfAccountsType.catK4:
                            case SieModelPart2Unit.TChartOfAccountsType.catK5:
                                // A K4 or K5 model imported into a book marked with the K1 to K3
                                // chart value runs the template guide first, and cancelling it
                                // aborts. GuidOk records that this happened so the same guide is
                                // not run again below.
                                if (AuditStorageUnitLocal.GetMetadataValue(BaseAppStorageUnit.TReMetaData.mdChartOfAccounts) == "{8B553F4E-3A1E-4A35-A598-23FE092199C4}")
                                {
                                    GuidOk = true;
                                    if (!TemplateGuideFormUnit.Units.TemplateGuideFormUnit.ExecTemplateGuide(AppStorageUnit, true, TemplateGuideFormUnit.TCalledFromType.cftSieImport))
                                    {
                                        return RetVal; // = false;
                                    }
                                }
                                break;
                            }

                            // Open views are closed before the year's data is cleared and
                            // recreated.
                            ViewUtils.TViewUtils.CloseAllViews();
                            AuditStorageUnitLocal.AccountsManager.ClearAndNewFinancialYear(FinancialYear, SMLastFinancialYear.BeginningDate, SMLastFinancialYear.EndDate);
                        }
                        else
                        {
                            return RetVal; // = false;
                        }
                    }

                    LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{B2419A94-4F61-42EA-8A1B-03DACCD318AD}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "GuidOk " + StrUtils.IfThen(GuidOk, "t", "f"));
                    // When the guide did not run above, the same chart-type test is made here.
                    // Views are then closed in every case before years and data change.
                    if (!GuidOk)
                    {
                        switch (SieModels.ChartOfAccountsType)
                        {
                        case SieModelPart2Unit.TChartOfAccountsType.catK1:
                        case SieModelPart2Unit.TChartOfAccountsType.catK2:
                        case SieModelPart2Unit.TChartOfAccountsType.catK3:
                            break;

                        case SieModelPart2Unit.TChartOfAccountsType.catK4:
                        case SieModelPart2Unit.TChartOfAccountsType.catK5:
                            if (AuditStorageUnitLocal.GetMetadataValue(BaseAppStorageUnit.TReMetaData.mdChartOfAccounts) == "{8B553F4E-3A1E-4A35-A598-23FE092199C4}")
                            {
                                if (!TemplateGuideFormUnit.Units.TemplateGuideFormUnit.ExecTemplateGuide(AppStorageUnit, true, TemplateGuideFormUnit.TCalledFromType.cftSieImport))
                                {
                                    return RetVal; // = false;
                                }
                            }
                            break;
                        }
                        ViewUtils.TViewUtils.CloseAllViews();
                    }
                    // Adds or rewrites stored years only when GetAutomaticallyAddNewFinancialYears
                    // allowed it.
                    if (AutomaticallyAddNewFinancialYears)
                    {
                        AddNewFinancialYears(SieModels, AppStorageUnit);
                    }

                    bool SieConvertOptionUniqueNumbers = CurrentBookContainAdditionalObjectAndProjects;

                    // Options text list for the dialog, in a fixed order: name, company number,
                    // last year range, previous year range or an empty line when the model has
                    // only one year, id, street, post code and town.
                    TStringList UserOptions = new TStringList();

                    UserOptions.Add(SieModels.SieCompany.Name);
                    UserOptions.Add(SieModels.SieCompany.OrganizationalNumber);
                    // Starts at the last year and steps back once to reach the year before it.
                    SieModelPart2Unit.TFinancialYear PreviousFinancialYear = SieModels.FinancialYearCollection.GetLastFinancialYear();
                    UserOptions.Add(SysUtils.DateToStr(SMLastFinancialYear.BeginningDate) + " - " + SysUtils.DateToStr(SMLastFinancialYear.EndDate));
                    PreviousFinancialYear = SieModels.FinancialYearCollection.GetPreviousFinancialYear(PreviousFinancialYear);
                    if (PreviousFinancialYear != null)
                    {
                        UserOptions.Add(SysUtils.DateToStr(PreviousFinancialYear.BeginningDate) + " - " + SysUtils.DateToStr(PreviousFinancialYear.EndDate));
                    }
                    else
                    {
                        UserOptions.Add("");
                    }
                    UserOptions.Add(SieModels.SieCompany.Id);
                    UserOptions.Add(SieModels.SieCompany.AddressLine1);
                    UserOptions.Add(SieModels.SieCompany.PostCode);
                    UserOptions.Add(SieModels.SieCompany.City);

                    // The dialog works on the inverted flag. Its result is turned back into
                    // SieConvertOptionUniqueNumbers, and cancelling the dialog aborts.
                    bool SwUniqueNumbersHasFalse = !SieConvertOptionUniqueNumbers;
                    if (!TemporarySveSieOptionDlgUnit.TTmpSieOptionsForm.ShowDlg(TemporarySveSieOptionDlgUnit.TTmpSieOptionsForm.pw.bwu, UserOptions, ref SwUniqueNumbersHasFalse))
                        return RetVal; // = false;
                    SieConvertOptionUniqueNumbers = !SwUniqueNumbersHasFalse;

                    // The list is freed only on this path; the dialog-cancel return above leaves
                    // before it.
                    UserOptions.Free();

                    LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{5F435E5A-4D16-4930-9F17-C0551F1AD811}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "After TTmpSieOptionsForm.ShowDlg");

                    // Runs after the dialog because the chosen unique-numbers option decides
                    // whether only the last year must already exist in the book.
                    if (IsFinancialYearsMissing(SieModels, AppStorageUnit, SieConvertOptionUniqueNumbers))
                    {
                        return RetVal; // = false;
                    }
                    // The control checks run in this order and share ErrorMessages, and the first
                    // one that returns false aborts the import. The list later goes to the import
                    // history and the info dialog.
                    if (!SieImportControlService.CheckSIEModelKTYP(ErrorMessages, AppStorageUnit, SieModels))
                    {
                        return RetVal; // = false;
                    }
                    if (!SieImportControlService.CheckSieModelBalance(ErrorMessages, AppStorageUnit, SieModels))
                    {
                        return RetVal; // = false;
                    }
                    if (!SieImportControlService.CheckJournalEntriesBalances(ErrorMessages, AppStorageUnit, SieModels))
                    {
                        return RetVal; // = false;
                    }

                    LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{150DDB24-D438-437E-8371-5F1A742DBD6C}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "Before SetFinancialYearClosingBalancesToZero");
                    // Closing balances of the model's last year are set to zero before the
                    // transfer writes the new data.
                    AMUtilitiesUnit.TAMUtilities.SetFinancialYearClosingBalancesToZero(AuditStorageUnitLocal.AccountsManager, SMLastFinancialYear.BeginningDate, SMLastFinancialYear.EndDate);
                    LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{E4330728-3446-4B2B-A36D-EFCF961EC214}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "Before TSieToAccountsManager.Transfer");
                    // Moves the model's data into the accounts manager for Sweden, using the
                    // chosen numbering option and the UnknownFiscalYear flag.
                    SieToAccountsManagerUnit.TSieToAccountsManager.Transfer(SieModels, AuditStorageUnitLocal.AccountsManager, SieToAccountsManagerUnit.TCountry.tcSweden, SieConvertOptionUniqueNumbers, UnknownFiscalYear);
                    LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{30B1310B-5191-4C23-AB1D-CDB5D58B9DC9}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "Before TransferInfoFromSieModelToAuditModel");
                    // Company and file information is written after the accounts transfer. The
                    // original archive name, when there is one, is recorded as the file name.
                    TransferInfoFromSieModelToAuditModel(AFileName, SieModels, AppStorageUnit, OverwriteCompanyInfo, OrginalFileName);
                    LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "[{CB73E526-24F8-4094-B704-A1A5055B3606}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "After TransferInfoFromSieModelToAuditModel");
                    // Its result is not used to stop the import; it runs with the same
                    // ErrorMessages list that is stored and shown below.
                    SieImportControlService.CheckBalanceError(ErrorMessages, AppStorageUnit, SieModels);

                    TDateTime LastLedgerEntryDate = default(TDateTime);
                    // The date is looked up for the model's last year only, as are the counts and
                    // journal list in the history entry.
                    SieModels.FindLastLedgerEntryDate(SMLastFinancialYear.UniqueId2, out LastLedgerEntryDate);

                    // The history entry records the inverted unique-numbers flag, the user, the
                    // program name and version, the year range, the entry counts, the last ledger
                    // date and journal summaries from this class's GetJournalInfoList. The dialog
                    // below instead uses the control service's own GetJournalInfoList.
                    AuditStorageUnitLocal.AuditManager.ImportHistory.Add(ErrorMessages, !SieConvertOptionUniqueNumbers, SieModels.SourceFileName, CyveviaSystemTypes.TMEPGlobal.GetInstance().UserName, SieModels.SieFileInfo.SoftwareProduct + " " + SieModels.SieFileInfo.SoftwareVersion, ISieImportControlServiceUnit.TImportMethod.imSieImport, "", SMLastFinancialYear.BeginningDate, SMLastFinancialYear.EndDate, SieModels.GetJournalEntryCount(SMLastFinancialYear.UniqueId2), SieModels.GetLedgerEntryCount(SMLastFinancialYear.UniqueId2), LastLedgerEntryDate, GetJournalInfoList(SieModels, SMLastFinancialYear.UniqueId2));

                    SieImportControlService.ShowImportInfoDlg(AppStorageUnit, ErrorMessages, AFileName, SieImportControlService.GetJournalInfoList(SieModels, SMLastFinancialYear.UniqueId2));

                    RetVal = true;
                }
            }
            finally
            {
                // Clears only the asSieImport bit, keeping any other status bits set meanwhile.
                AuditAppUnit.Units.AuditAppUnit.AuditApp.AppStatusSet = AuditAppUnit.Units.AuditAppUnit.AuditApp.AppStatusSet & ~AuditAppUnit.TAppStatusSet.asSieImport;
                AuditStorageUnitLocal.AccountsManager.StartObservers();
                Forms.Screen.Cursor = SaveCursor;

                // Freed last, after observers and status are restored.
                SieReaderMessage.Free(); SieReaderMessage = null;
                SieModels.Free(); SieModels = null;

                LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{F6CBFF2D-3BF6-458A-85C3-064690803AAF}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "TSieFileReader.Read =>" + StrUtils.IfThen(RetVal, "t", "f"));
            }

            return RetVal;
        }

        /// <summary>
        /// Opens a closing-of-books archive and extracts its SIE export. On success, aSieFileName
        /// is replaced with the path of the temporary file produced by reading the first
        /// "BkSieExport" entry, and true is returned. A locked archive shows error 2237, a readable
        /// archive without such an entry shows 2238, and any other status shows 2239. In those
        /// cases the name is left unchanged and false is returned.
        /// </summary>
        public static bool ExtractSieFromClosingOfBooks(ref string aSieFileName)
        {
            bool RetVal = false;

            TObjectList MyStorageList = new TObjectList();
            StorageXmlIndexUnit.IXMLFileType XmlFileType = null;
            try
            {
                bool InitOk = false;

                StorageTypes.IReadManager ReadManager = StorageManagerUnit.TStorageManager.GetReadManager(aSieFileName);
                switch (ReadManager.GetArchiveStatus())
                {
                case StorageTypes.TArchiveStatus.asLocked:
                    CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.ekError, 2237, "Filen är låst av en annan användare.");
                    break;

                case StorageTypes.TArchiveStatus.asReadCompressed:
                case StorageTypes.TArchiveStatus.asReadOk:
                case StorageTypes.TArchiveStatus.asReadWrite:
                    {
                        // Creates one reader object per "BkSieExport" entry in MyStorageList. Only
                        // the first one is read below.
                        ReadManager.CreateEntriesWithClass("BkSieExport", typeof(ClosingOfBooksImportUnit.TStorageReadClosingOfBooks), MyStorageList, out XmlFileType);

                        if (MyStorageList.Count > 0)
                        {
                            ReadManager.ReadEntry((ClosingOfBooksImportUnit.TStorageReadClosingOfBooks)MyStorageList[0], null);
                            // The temporary file name is only known after ReadEntry. Import
                            // deletes this file when the import ends.
                            aSieFileName = ((ClosingOfBooksImportUnit.TStorageReadClosingOfBooks)MyStorageList[0]).TempFileName;
                            InitOk = true;
                            RetVal = true;
                        }
                        else
                        {
                            CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.ekError, 2238, "Filen saknar information . Spara om den i Bokslut och importera igen");
                        }
                        break;
                    }

                default:
                    CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.ekError, 2239, "Filen är inte en läsbar Bokslut-fil. Den är antingen korrupt eller av gammalt format.");
                    break;
                }

                if (!InitOk)
                    RetVal = false;
            }
            finally
            {
                // The list is freed in every case, including an exception from the read manager.
                MyStorageList.Free();
            }
            return RetVal;
        }

        /// <summary>
        /// Public entry point for an import. A caller-supplied name ending in .bks or .pbs (any
        /// case) forces the closing-of-books type, and .00a forces the default type. Other
        /// extensions keep the caller's type. An empty name opens the selection dialog. A
        /// closing-of-books file is extracted first and its original name kept for the record. The
        /// result is true only when Read succeeds, and the import form is then recorded as
        /// "ImportAccSIE".
        /// </summary>
        public static bool Import(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, TSieImportType ASieImportType = TSieImportType.sitDefault, string aFileName = "")
        {
            string ResultText = "Error";
            LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{D1363462-601F-45A1-BC93-11666B7F3653}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "TSieFileReader.Import START [" + AuditBasicUnit.TAuditBasic.StorageUnitToString(AuditBasicUnit.TAuditBasic.fd.Invoked, AppStorageUnit) + "] [" + aFileName + "]");

            string OrginalFileName = "";
            try
            {
                bool ErrorDetected = false;
                if (SysUtils.AnsiSameText(SysUtils.ExtractFileExt(aFileName), ".bks") || SysUtils.AnsiSameText(SysUtils.ExtractFileExt(aFileName), ".pbs"))
                {
                    LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{FFDD1AE2-2F3C-4107-96E0-0283F9123020}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "TSieFileReader.Import Is ifInternalClosingOfBooks [" + AuditBasicUnit.TAuditBasic.StorageUnitToString(AuditBasicUnit.TAuditBasic.fd.Invoked, AppStorageUnit) + "] [" + aFileName + "]");
                    ASieImportType = TSieImportType.sitBokslut;
                }
                else if (SysUtils.AnsiSameText(SysUtils.ExtractFileExt(aFileName), ".00a"))
                    ASieImportType = TSieImportType.sitDefault;


                // The extension test above only sees the caller's name. A file picked in the
                // dialog keeps the type that was passed in, whatever its extension.
                if (aFileName == "")
                    aFileName = GetFileName(ASieImportType);

                if (ASieImportType == TSieImportType.sitBokslut && aFileName != "")
                {
                    // Kept for the stored file name and as the marker that a temporary file exists
                    // to be deleted.
                    OrginalFileName = aFileName;
                    if (!ExtractSieFromClosingOfBooks(ref aFileName))
                    {
                        // Resetting it stops the finally block from deleting aFileName, which is
                        // still the user's archive when extraction fails.
                        OrginalFileName = "";
                        return false;
                    }
                }

                if (aFileName != "")
                {
                    if (!Read(AppStorageUnit, aFileName, OrginalFileName))
                        ErrorDetected = true;
                }
                else
                    ErrorDetected = true;

                if (!ErrorDetected)
                {
                    ResultText = "Ok";

                    CompDataUnit.TCompData.SetAccImport_FormOfImport(AppStorageUnit, "ImportAccSIE");
                }
            }
            finally
            {
                LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{3ABB7ADE-B396-4D3B-B424-819152A381A4}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "TSieFileReader.Import END [" + ResultText + "] [" + AuditBasicUnit.TAuditBasic.StorageUnitToString(AuditBasicUnit.TAuditBasic.fd.Invoked, AppStorageUnit) + "]");

                // Deletes the temporary SIE file extracted from the archive, whether Read
                // succeeded or not.
                if (ASieImportType == TSieImportType.sitBokslut && OrginalFileName != "")
                    SysUtils.DeleteFile(aFileName);
            }

            return (ResultText == "Ok");
        }

        /// <summary>
        /// Shows the SIE file selection dialog and returns the chosen full path, or an empty string
        /// when no file was chosen. The start path, help texts and expected creating program depend
        /// on the import type; the default type uses the general SIE path and no custom help. The
        /// active book's company number, when it has one, is passed in as the wanted one. A new
        /// default path chosen in the dialog is stored for that import type even when no file is
        /// returned.
        /// </summary>
        public static string GetFileName(TSieImportType ASieImportType)
        {
            string RetVal = "";
            SieFileSelectionUnit.TSieFileSelection SieFileSelectionForm = new SieFileSelectionUnit.TSieFileSelection();
            try
            {
                switch (ASieImportType)
                {
                    case TSieImportType.sitBokslut:
                        SieFileSelectionForm.Path = RePaths.Units.RePaths.GetBokslutImportPath(true);
                        break;

                    case TSieImportType.sitCompact:
                        SieFileSelectionForm.Path = RePaths.Units.RePaths.GetCompactImportPath(true);
                        break;

                    default:
                        SieFileSelectionForm.Path = RePaths.Units.RePaths.GetSIEPath(true);
                        break;
                }
                // Same SIE type set that Read expects from the reader.
                SieFileSelectionForm.WantedSieTypes = SieReaderTypesUnit.TSetOfSieTypes.stObject | SieReaderTypesUnit.TSetOfSieTypes.stProject | SieReaderTypesUnit.TSetOfSieTypes.stJournalEntryCurrencyAndQuantity | SieReaderTypesUnit.TSetOfSieTypes.stCurrencyExchangeRate;
                switch (ASieImportType)
                {
                    case TSieImportType.sitBokslut:
                        SieFileSelectionForm.CustomEmbeddedHelpHeader = "Import från Bokslut";
                        SieFileSelectionForm.CustomEmbeddedHelpText = "Välj filen du vill läsa";
                        SieFileSelectionForm.WantedSieFileCreationProgramsLookAtFileExtension = SieFileSelectionUnit.TSieFileCreationProgramsWhenLookingAtFileExtension.cfAuditBookClosing;
                        break;

                    case TSieImportType.sitCompact:
                        SieFileSelectionForm.CustomEmbeddedHelpHeader = "Import från Compact";
                        SieFileSelectionForm.CustomEmbeddedHelpText = "Välj filen du vill läsa";
                        SieFileSelectionForm.WantedSieFileCreationProgramsLookAtFileExtension = SieFileSelectionUnit.TSieFileCreationProgramsWhenLookingAtFileExtension.cfCompact;
                        break;
                }

                BaseAppStorageUnit.TBaseAppStorageUnit ActiveAuditStorageUnit = AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit;
                // Skipped when no storage unit is active or its company number is empty.
                if (ActiveAuditStorageUnit != null && CompDataUnit.TCompData.GetCompanyIdNo(ActiveAuditStorageUnit) != "")
                    SieFileSelectionForm.WantedOrgRegNo = CompDataUnit.TCompData.GetCompanyIdNo(ActiveAuditStorageUnit);

                SieFileSelectionForm.ShowDialog();

                if (SieFileSelectionForm.UserChosedAFile)
                    RetVal = SieFileSelectionForm.FileNameInclusivePath;
                // Saved independently of UserChosedAFile, so browsing to another folder changes
                // the remembered path.
                if (SieFileSelectionForm.NewDefaultPath != SysUtils.EmptyStr)
                {
                    switch (ASieImportType)
                    {
                        case TSieImportType.sitBokslut:
                            RePaths.Units.RePaths.SetBokslutImportPath(SieFileSelectionForm.NewDefaultPath);
                            break;

                        case TSieImportType.sitCompact:
                            RePaths.Units.RePaths.SetCompactImportPath(SieFileSelectionForm.NewDefaultPath);
                            break;

                        default:
                            RePaths.Units.RePaths.SetSIEPath(SieFileSelectionForm.NewDefaultPath);
                            break;
                    }
                }
            }
            finally
            {
                SieFileSelectionForm.Free(); SieFileSelectionForm = null;
            }
            return RetVal;
        }

        //*************************** Generated body (don't edit) *****************************

        public void Free() => TObjectHelper.Free(this);

        /// <summary>
        /// These members give the class TObject-style behaviour by forwarding each call to
        /// TObjectHelper with this instance or the given Self.
        /// </summary>
        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public __na21253d601aa31a4612b438b ClassType() => TObjectHelper.ClassType(this);

        [TMethod(4u)]
        public static string ClassName(pn Self) => TObjectHelper.ClassName(Self);

        [TMethod(4u)]
        public static bool ClassNameIs(pn Self, string Name) => TObjectHelper.ClassNameIs(Self, Name);

        [TMethod(4u)]
        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(pn Self) => TObjectHelper.ClassParent(Self);

        [TMethod(4u)]
        public static Type ClassInfo(pn Self) => TObjectHelper.ClassInfo(Self);

        [TMethod(4u)]
        public static bool InheritsFrom(pn Self, __na21253d601aa31a4612b438b AClass) => TObjectHelper.InheritsFrom(Self, AClass);

        [TMethod(4u)]
        public static MemberInfo MethodAddress(pn Self, string AName) => TObjectHelper.MethodAddress(Self, AName);

        [TMethod(4u)]
        public static string MethodName(pn Self, MemberInfo ACode) => TObjectHelper.MethodName(Self, ACode);

        public object FieldAddress(string AName) => TObjectHelper.FieldAddress(this, AName);

        public void Dispatch(ref object Message) => TObjectHelper.Dispatch(this, ref Message);

        /// <summary>
        /// Forces the class constructor of SieImportUnit.Units.SieImportUnit to run before any
        /// member of this class is first used, so that type's static setup is always in place.
        /// </summary>
        static TSieFileReader()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SieImportUnit.Units.SieImportUnit).TypeHandle);
        }
    }
}
