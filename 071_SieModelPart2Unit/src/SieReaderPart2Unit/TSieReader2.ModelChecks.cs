/*
 * Static helpers and validation steps for the SIE reader. The first four turn raw SIE field text
 * into model values: a year shifted by one hundred, an account type, an SRU arrangement and a
 * chart-of-accounts type. The rest take the reader as Self and inspect Self.FSieModel: financial
 * years, tax year, scope date, objects and object types, SRU coverage and account number lengths.
 * Each of these starts at true, turns false when it posts a message to Self.FSieReaderMessages,
 * and keeps going so one call can report several problems. Some of them also add years, object
 * types or accounts to the model when the matching reader option is set.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using System;
namespace SieReaderPart2Unit
{
    /// <summary>
    /// Unit SieReaderPart2Unit
    /// </summary>
    public partial class TSieReader2 : System.IDisposable
    {
        // ##########################################################

        private static bool hn([System.Runtime.InteropServices.In] string AYear, out string YearAdjustedHundredYears)
        {
            // Returns true and sets YearAdjustedHundredYears only when moving AYear up or down by
            // exactly one hundred lands in a window from nine years before to three years after
            // the current year. Otherwise it returns false and the out value stays empty.
            bool result = false;
            int YearInt = 0;
            int YearAdjustedHundredYearsInt = 0;
            YearAdjustedHundredYears = SysUtils.EmptyStr;
            // Blank input and input whose trimmed text starts with "$" are rejected here and never
            // parsed.
            if ((!string.IsNullOrEmpty(SysUtils.Trim(AYear))) && (StrUtils.LeftStr(SysUtils.Trim(AYear), 1) != 
                "$"))
            {
                // StrToIntDef yields 0 for text that is not a number, and 0 fails the range test
                // below, so such input returns false.
                YearInt = SysUtils.StrToIntDef(AYear, 0);
                if (YearInt >= 1830 && YearInt <= 2130)
                {
                    // The +100 shift is tried first. A value 105 years below the current year
                    // becomes 5 below it and is accepted, while one 85 below becomes 15 above and
                    // falls through to the −100 attempt.
                    YearAdjustedHundredYearsInt = YearInt + 100;
                    if (YearAdjustedHundredYearsInt >= SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.Year(SysUtils.Date()) - 9 && YearAdjustedHundredYearsInt <= SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.Year(SysUtils.Date()) + 3)
                    {
                        result = true;
                        YearAdjustedHundredYears = SysUtils.IntToStr(YearAdjustedHundredYearsInt);
                    }
                    else
                    {
                        // Fallback for years written a century too late. A value 98 above the
                        // current year becomes 2 below it and is accepted.
                        YearAdjustedHundredYearsInt = YearInt - 100;
                        if (YearAdjustedHundredYearsInt >= SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.Year(SysUtils.Date()) - 9 && YearAdjustedHundredYearsInt <= SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.Year(SysUtils.Date()) + 3)
                        {
                            result = true;
                            YearAdjustedHundredYears = SysUtils.IntToStr(YearAdjustedHundredYearsInt);
                        }
                    }
                }
            }
            return result;
        }

        // ##########################################################

        private static SieModelPart2Unit.TAccountType ho([System.Runtime.InteropServices.In] string ASieAccountType)
        {
            // Maps the one-letter type to an enum after upper-casing with the invariant locale, so
            // "t" and "T" both give atAsset. The text is not trimmed, so " T" or any other letter
            // gives atUnknown.
            SieModelPart2Unit.TAccountType result = default(SieModelPart2Unit.TAccountType);
            string SieAccountTypeUpperCase = SysUtils.UpperCase(ASieAccountType, TLocaleOptions.loInvariantLocale);
            if (SieAccountTypeUpperCase == "T")
            {
                result = SieModelPart2Unit.TAccountType.atAsset;
            }
            else if (SieAccountTypeUpperCase == "S")
            {
                result = SieModelPart2Unit.TAccountType.atLiability;
            }
            else if (SieAccountTypeUpperCase == "I")
            {
                result = SieModelPart2Unit.TAccountType.atIncome;
            }
            else if (SieAccountTypeUpperCase == "K")
            {
                result = SieModelPart2Unit.TAccountType.atCost;
            }
            else
            {
                result = SieModelPart2Unit.TAccountType.atUnknown;
            }
            return result;
        }

        /// <summary>
        /// Reads at most the first 20 characters, trims and upper-cases them, then compares them
        /// against the fixed spellings below. Anything unmatched gives afscUnknown.
        /// </summary>
        private static SieModelPart2Unit.TArrangementForSRUCodes hp([System.Runtime.InteropServices.In] string ASieArrangementForSRUCodes)
        {
            SieModelPart2Unit.TArrangementForSRUCodes result = default(SieModelPart2Unit.TArrangementForSRUCodes);
            // Truncation happens before trimming, so leading spaces count toward the 20-character
            // limit.
            string SieArrangementForSRUCodesUpperCase = SysUtils.UpperCase(SysUtils.Trim(StrUtils.LeftStr(ASieArrangementForSRUCodes, 20)), TLocaleOptions.loInvariantLocale);
            if (SieArrangementForSRUCodesUpperCase == "BFL")
            {
                result = SieModelPart2Unit.TArrangementForSRUCodes.afscBFL;
            }
            else if (SieArrangementForSRUCodesUpperCase == new string(new char[] { 'Å', 'R', 'L' }) || SieArrangementForSRUCodesUpperCase == new string(new char[] { '\u008f', 'R', 'L' }) || SieArrangementForSRUCodesUpperCase == new string(new char[] { '†', 'R', 'L' }))
            {
                // Any of the three character sequences listed in the condition above selects
                // afscARL.
                result = SieModelPart2Unit.TArrangementForSRUCodes.afscARL;
            }
            else
            {
                result = SieModelPart2Unit.TArrangementForSRUCodes.afscUnknown;
            }
            return result;
        }

        /// <summary>
        /// Compares the upper-cased, untrimmed text against the known chart names. The prefix rule
        /// below gives a fallback for other names that start with "BAS2".
        /// </summary>
        private static SieModelPart2Unit.TChartOfAccountsType hq([System.Runtime.InteropServices.In] string ASieChartOfAccountsType)
        {
            SieModelPart2Unit.TChartOfAccountsType result = default(SieModelPart2Unit.TChartOfAccountsType);
            string SieChartOfAccountsTypeUpperCase = SysUtils.UpperCase(ASieChartOfAccountsType, TLocaleOptions.loInvariantLocale);
            if (SieChartOfAccountsTypeUpperCase == "BAS95")
            {
                result = SieModelPart2Unit.TChartOfAccountsType.coatBAS95;
            }
            else if (SieChartOfAccountsTypeUpperCase == "BAS96")
            {
                result = SieModelPart2Unit.TChartOfAccountsType.coatBAS96;
            }
            else if (SieChartOfAccountsTypeUpperCase == "EUBAS97")
            {
                result = SieModelPart2Unit.TChartOfAccountsType.coatEUBAS97;
            }
            else if (SieChartOfAccountsTypeUpperCase == "BAS2000")
            {
                result = SieModelPart2Unit.TChartOfAccountsType.coatBAS2000;
            }
            else if (StrUtils.StartsText("BAS2", SieChartOfAccountsTypeUpperCase))
            {
                // StartsText ignores case, so any other value beginning with BAS2, for example
                // "BAS2010", is treated as coatBAS2000.
                result = SieModelPart2Unit.TChartOfAccountsType.coatBAS2000;
            }
            else
            {
                result = SieModelPart2Unit.TChartOfAccountsType.coatUnknown;
            }
            return result;
        }

        /// <summary>
        /// Checks the financial year aliases. Year 0 must exist, every alias from 0 down to the
        /// lowest one must be present, and no alias may appear twice. A missing year other than 0
        /// can be added on the fly when the matching option is set, and then it does not count as a
        /// failure.
        /// </summary>
        private static bool hr([System.Runtime.InteropServices.In] SieReaderPart2Unit.TSieReader2 Self)
        {
            bool result = false;
            int I1 = 0;
            int I2 = 0;
            string N = null;
            result = true;
            // A missing collection is the only case in which this check reports something without
            // looking at any year.
            if (Self.FSieModel.FinancialYearCollection == null)
            {
                Self.FSieReaderMessages.AddMessage(SieReaderMessagesUnit.TSieMessageCode.sm00045);
                result = false;
            }
            else
            {
                // Collects every alias into a comma-delimited list such as ",0,-1,-3,". The
                // leading and trailing commas let the search below match whole numbers only, so
                // ",-1," is not found inside ",-10,".
                string FinancialYearsCheckString = ",";
                // Starts at 0, so positive aliases never lower it and the gap scan below always
                // covers at least alias 0.
                int MinimumFinancialYearAlias = 0;
                for (I1 = 0; I1 <= Self.FSieModel.FinancialYearCollection.Count - 1; I1++)
                {
                    FinancialYearsCheckString = FinancialYearsCheckString + SysUtils.Trim(SysUtils.IntToStr(Self.FSieModel.FinancialYearCollection[I1].YearAlias)) + ",";
                    if (Self.FSieModel.FinancialYearCollection[I1].YearAlias < MinimumFinancialYearAlias)
                    {
                        MinimumFinancialYearAlias = Self.FSieModel.FinancialYearCollection[I1].YearAlias;
                    }
                }
                // Walks from 0 down to the lowest alias. With aliases 0, -1 and -3, it tests 0,
                // -1, -2 and -3, and only -2 is reported or added.
                for (I1 = 0; I1 >= MinimumFinancialYearAlias; I1--)
                {
                    N = SysUtils.Trim(SysUtils.IntToStr(I1));
                    if (Borland.Delphi.Units.System.Pos("," + N + ",", FinancialYearsCheckString) == 0)
                    {
                        // Alias 0 cannot be added automatically. Its absence always fails the
                        // check.
                        if (N == "0")
                        {
                            Self.FSieReaderMessages.AddMessage(SieReaderMessagesUnit.TSieMessageCode.sm00046);
                            result = false;
                        }
                        else
                        {
                            // AddPossiblyYear receives the alias converted to the SIE year-number
                            // form. The delimited list is not rebuilt, so a year added here has no
                            // effect on the rest of this scan.
                            if (Self.FOptionDefineNotDefinedFinancialYearsIfYearNumberInterruptionsExist && Self.AddPossiblyYear
                                (SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.ConvertSieModelYearNumberStringToSieYearNumberString(N))
                            )
                            {
                                Self.FSieReaderMessages.AddMessage(SieReaderMessagesUnit.TSieMessageCode.sm00048, new string[] { N });
                            }
                            else
                            {
                                Self.FSieReaderMessages.AddMessage(SieReaderMessagesUnit.TSieMessageCode.sm00047, new string[] { N });
                                result = false;
                            }
                        }
                    }
                }
                // Compares every pair once. Three years sharing one alias give three messages, for
                // the pairs (0,1), (0,2) and (1,2).
                for (I1 = 0; I1 <= Self.FSieModel.FinancialYearCollection.Count - 1; I1++)
                {
                    for (I2 = I1 + 1; I2 <= Self.FSieModel.FinancialYearCollection.Count - 1; I2++)
                    {
                        if (Self.FSieModel.FinancialYearCollection[I1].YearAlias == Self.FSieModel.FinancialYearCollection[I2].YearAlias)
                        {
                            Self.FSieReaderMessages.AddMessage(SieReaderMessagesUnit.TSieMessageCode.sm00049, new string[] { SysUtils.IntToStr(Self.FSieModel.FinancialYearCollection[I1].YearAlias) });
                            result = false;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Checks the dates of the financial years. No beginning date may lie after the file's
        /// generation date, and consecutive years must meet without overlap or gap. A missing
        /// collection passes.
        /// </summary>
        private static bool hs([System.Runtime.InteropServices.In] SieReaderPart2Unit.TSieReader2 Self)
        {
            bool result = false;
            SieModelPart2Unit.TFinancialYear FinancialYearAttributes = null;
            int I1 = 0;
            Borland.Delphi.TDateTime LastBeginningDate = new Borland.Delphi.TDateTime();
            Borland.Delphi.TDateTime BeginningDate = new Borland.Delphi.TDateTime();
            Borland.Delphi.TDateTime EndDate = new Borland.Delphi.TDateTime();
            result = true;
            if (Self.FSieModel.FinancialYearCollection != null)
            {
                // Visits aliases 0, -1, … down to -(Count-1). An alias with no year is skipped
                // rather than reported, because gaps in aliases are reported elsewhere.
                for (I1 = 0; I1 >= -(Self.FSieModel.FinancialYearCollection.Count - 1); I1--)
                {
                    FinancialYearAttributes = Self.FSieModel.FinancialYearCollection.FindFinancialYearByAlias(I1);
                    if (FinancialYearAttributes != null)
                    {
                        BeginningDate = FinancialYearAttributes.BeginningDate;
                        // There must not be any date in the SIE file, which is
                        // defined in the SIE file, that is after the date/time
                        // the SIE file was generated
                        if (Self.IsDateAfterGenerationDate(BeginningDate))
                        {
                            Self.FSieReaderMessages.AddMessage(SieReaderMessagesUnit.TSieMessageCode.sm00000, new string[] { "@C14@", SysUtils.DateToStr(BeginningDate), SysUtils.DateToStr(Self.FSieModel.SieFileInfo.CreatedDate) });
                            result = false;
                        }
                    }
                } //I1
                // Here we search for any gaps (interuptions) between financial
                // years, starting with the most recent year, which we assume
                // is cureent year
                if (Self.FSieModel.FinancialYearCollection.Count >= 2)
                {
                    // The year returned here serves as the newest year, and its beginning date is
                    // the first value the year before it must meet.
                    FinancialYearAttributes = Self.FSieModel.FinancialYearCollection.GetLastFinancialYear();
                    if (FinancialYearAttributes != null)
                    {
                        LastBeginningDate = FinancialYearAttributes.BeginningDate;
                        // Steps back from alias -1. In each step the older year's end date is
                        // compared with the beginning date of the year just after it.
                        for (I1 = -1; I1 >= -(Self.FSieModel.FinancialYearCollection.Count - 1); I1--)
                        {
                            FinancialYearAttributes = Self.FSieModel.FinancialYearCollection.FindFinancialYearByAlias(I1);
                            if (FinancialYearAttributes == null)
                            {
                                // The walk stops at the first missing alias, so years below a gap
                                // are not date-checked.
                                break;
                            }
                            BeginningDate = FinancialYearAttributes.BeginningDate;
                            EndDate = FinancialYearAttributes.EndDate;
                            // An end date equal to the next beginning date means both years claim
                            // that day. An end date beyond it is reported as an overlap.
                            if (EndDate == LastBeginningDate)
                            {
                                Self.FSieReaderMessages.AddMessage(SieReaderMessagesUnit.TSieMessageCode.sm00000, new string[] { SysUtils.DateToStr(EndDate) });
                                result = false;
                            }
                            else if (EndDate >= LastBeginningDate)
                            {
                                Self.FSieReaderMessages.AddMessage(SieReaderMessagesUnit.TSieMessageCode.sm00000, new string[] { SysUtils.DateToStr(EndDate), SysUtils.DateToStr(LastBeginningDate) });
                                result = false;
                            }
                            else
                            {
                                // TDateTime counts whole days as 1, so a year ending on day D must
                                // be followed by one beginning on day D+1. Anything later leaves a
                                // gap.
                                if (EndDate + 1 != LastBeginningDate)
                                {
                                    Self.FSieReaderMessages.AddMessage(SieReaderMessagesUnit.TSieMessageCode.sm00000, new string[] { SysUtils.DateToStr(EndDate), SysUtils.DateToStr(LastBeginningDate) });
                                    result = false;
                                }
                            }
                            // The older year's beginning date becomes the value the next older
                            // year must meet.
                            LastBeginningDate = BeginningDate;
                        } //I1
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Checks that a tax year given for SRU codes is the year after the last valid date. It is
        /// skipped when there are no financial years or when the tax year is 0, meaning none was
        /// set.
        /// </summary>
        private static bool ht([System.Runtime.InteropServices.In] SieReaderPart2Unit.TSieReader2 Self)
        {
            bool result = false;
            result = true;
            if (Self.FSieModel.FinancialYearCollection != null)
            {
                if (Self.FSieModel.FinancialYearCollection.Count != 0)
                {
                    if (Self.FSieModel.TaxYearForSRUCodes != 0)
                    {
                        // If the last valid date falls in year Y, the tax year must be exactly
                        // Y+1. The message carries the given value, Y and Y+1.
                        if (Self.FSieModel.TaxYearForSRUCodes != SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.Year(Self.FSieModel.GetLastValidDate()) + 1)
                        {
                            Self.FSieReaderMessages.AddMessage(SieReaderMessagesUnit.TSieMessageCode.sm00000, new string[] { "@82@", SysUtils.IntToStr(Self.FSieModel.TaxYearForSRUCodes), SysUtils.IntToStr(SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.Year(Self.FSieModel.GetLastValidDate())), SysUtils.IntToStr(SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.Year(Self.FSieModel.GetLastValidDate()) + 1) });
                            result = false;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Checks the scope date, which is skipped when it is 0. The scope must lie within the
        /// valid date range and must not be after the file creation date, and both faults can be
        /// reported in one call.
        /// </summary>
        private static bool hu([System.Runtime.InteropServices.In] SieReaderPart2Unit.TSieReader2 Self)
        {
            bool result = false;
            Borland.Delphi.TDateTime FirstValidDate = new Borland.Delphi.TDateTime();
            Borland.Delphi.TDateTime LastValidDate = new Borland.Delphi.TDateTime();
            result = true;
            if (Self.FSieModel.Scope != (Borland.Delphi.TDateTime)0)
            {
                FirstValidDate = Self.FSieModel.GetFirstValidDate();
                LastValidDate = Self.FSieModel.GetLastValidDate();
                // The range test needs both limits. If either one is 0, only the creation-date
                // test below runs.
                if (FirstValidDate != (Borland.Delphi.TDateTime)0 && LastValidDate != (Borland.Delphi.TDateTime)0)
                {
                    // Both ends are inclusive, so a scope equal to the first or the last valid
                    // date passes.
                    if (Self.FSieModel.Scope < FirstValidDate || Self.FSieModel.Scope > LastValidDate)
                    {
                        Self.FSieReaderMessages.AddMessage(SieReaderMessagesUnit.TSieMessageCode.sm00000, new string[] { SysUtils.DateToStr(Self.FSieModel.Scope), SysUtils.DateToStr(FirstValidDate), SysUtils.DateToStr(LastValidDate) });
                        result = false;
                    }
                }
                // A creation date of 0 disables this test. The scope may equal the creation date
                // but may not be later than it.
                if (Self.FSieModel.SieFileInfo.CreatedDate != (Borland.Delphi.TDateTime)0 && Self.FSieModel.Scope > Self.FSieModel.SieFileInfo.CreatedDate)
                {
                    Self.FSieReaderMessages.AddMessage(SieReaderMessagesUnit.TSieMessageCode.sm00000, new string[] { SysUtils.DateToStr(Self.FSieModel.Scope), SysUtils.DateToStr(Self.FSieModel.SieFileInfo.CreatedDate) });
                    result = false;
                }
            }
            return result;
        }

        /// <summary>
        /// Makes sure every object refers to a defined object type. An undefined type may be
        /// defined automatically depending on whether it is reserved and on the matching option,
        /// and the object is reported only if the type is still missing afterwards.
        /// </summary>
        private static bool hv([System.Runtime.InteropServices.In] SieReaderPart2Unit.TSieReader2 Self)
        {
            bool result = false;
            int I = 0;
            string NewObjectTypeId = null;
            result = true;
            if (Self.FSieModel.SieObjectCollection != null)
            {
                for (I = 0; I <= Self.FSieModel.SieObjectCollection.Count - 1; I++)
                {
                    NewObjectTypeId = Self.FSieModel.SieObjectCollection[I].ObjectTypeId;
                    // Once a type has been added for one object, later objects with the same type
                    // find it here and are neither added again nor reported.
                    if (!Self.FSieModel.ObjectTypeExists(NewObjectTypeId))
                    {
                        // Reserved and non-reserved types are governed by separate options, so one
                        // kind can be added while the other is reported.
                        if (Self.IsReservedObjectType(NewObjectTypeId))
                        {
                            if (Self.FOptionDefineNotDefinedReservedObjectTypesIfUsed)
                            {
                                Self.AddAutomaticAddedReservedObjectType(NewObjectTypeId, "");
                            }
                        }
                        else
                        {
                            if (Self.FOptionDefineNotDefinedNonReservedObjectTypesIfUsed)
                            {
                                Self.AddAutomaticAddedNonReservedObjectType(NewObjectTypeId, "");
                            }
                        }
                        // Checked again because either option may be off, and then no type was
                        // added.
                        if (!Self.FSieModel.ObjectTypeExists(NewObjectTypeId))
                        {
                            Self.FSieReaderMessages.AddMessage(SieReaderMessagesUnit.TSieMessageCode.sm00000, new string[] { Self.FSieModel.SieObjectCollection[I].ObjectId, NewObjectTypeId });
                            result = false;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Follows each object type's parent chain and reports a chain that leads back to the
        /// starting type, or a direct parent that is not defined. A type whose parent is empty is
        /// not checked.
        /// </summary>
        private static bool hw([System.Runtime.InteropServices.In] SieReaderPart2Unit.TSieReader2 Self)
        {
            SieModelPart2Unit.TSieObjectType SieObjectTypeAttributes = null;
            bool result = false;
            int I = 0;
            int J = 0;
            string OTID = null;
            string OtherOTID = null;
            string ParentOTID = null;
            result = true;
            if (Self.FSieModel.SieObjectTypeCollection != null)
            {
                for (I = 0; I <= Self.FSieModel.SieObjectTypeCollection.Count - 1; I++)
                {
                    OTID = Self.FSieModel.SieObjectTypeCollection[I].ObjectTypeId;
                    ParentOTID = Self.FSieModel.SieObjectTypeCollection[I].ParentObjectTypeId;
                    if (!string.IsNullOrEmpty(ParentOTID))
                    {
                        // J counts how many links have been followed from OTID and is used in the
                        // cycle message.
                        J = 1;
                        do
                        {
                            // On each pass ParentOTID is moved one link further up, so the next
                            // pass looks up the grandparent.
                            SieObjectTypeAttributes = Self.FSieModel.SieObjectTypeCollection.FindObjectTypeById(ParentOTID);
                            if (SieObjectTypeAttributes != null)
                            {
                                OtherOTID = SieObjectTypeAttributes.ObjectTypeId;
                                ParentOTID = SieObjectTypeAttributes.ParentObjectTypeId;
                                // A type that names itself as parent is caught on the first pass,
                                // since the lookup returns OTID and its parent is OTID again.
                                // A→B→A is reported with J = 1 as (A, B), and A→B→C→A with J = 2
                                // as (A, "2", C).
                                if (ParentOTID == OTID)
                                {
                                    if (J == 1)
                                    {
                                        Self.FSieReaderMessages.AddMessage(SieReaderMessagesUnit.TSieMessageCode.sm00000, new string[] { OTID, OtherOTID });
                                    }
                                    else
                                    {
                                        Self.FSieReaderMessages.AddMessage(SieReaderMessagesUnit.TSieMessageCode.sm00000, new string[] { OTID, SysUtils.IntToStr(J), OtherOTID });
                                    }
                                    result = false;
                                    break;
                                }
                            }
                            else
                            {
                                // Only an undefined direct parent is reported. A missing ancestor
                                // further up ends the walk silently, because a null lookup also
                                // ends the loop.
                                if (J == 1)
                                {
                                    Self.FSieReaderMessages.AddMessage(SieReaderMessagesUnit.TSieMessageCode.sm00000, new string[] { OTID, ParentOTID });
                                    result = false;
                                }
                            }
                            // The loop ends at an empty parent, at an undefined parent or after 49
                            // links. The cap also ends a chain that loops without returning to
                            // OTID.
                            J = checked(J + 1);
                        } while (!string.IsNullOrEmpty(ParentOTID) && 
                            SieObjectTypeAttributes != null && J < 50);  // 50 is maximum tested depth 
                    } //If ParentOTID <> EmptyStr Then
                } //I
            }
            return result;
        }

        /// <summary>
        /// Checks SRU coverage. When at least one ordinary account carries an SRU assignment, every
        /// other ordinary account must carry one as well. When no ordinary account does, a single
        /// failure is reported. Internal accounting accounts, class-zero accounts and allowed
        /// special accounts are left out of both steps.
        /// </summary>
        private static bool hx([System.Runtime.InteropServices.In] SieReaderPart2Unit.TSieReader2 Self)
        {
            bool result = false;
            SieModelPart2Unit.TAccount AccountAttributes = null;
            SieModelUnit.TSieModel Model = null;
            int I = 0;
            bool Exists = false;
            result = true;
            if (Self.FSieModel.AccountCollection != null)
            {
                // The chart of accounts format can be verified if there exists
                // at least one account, which has been assigned to an SRU code
                // Moreover, this account cannot be an account/balance/account
                // summation account defined in the SIE file or autoamticly added
                // by the program 
                Model = Self.FSieModel;
                // Exists becomes true at the first account that has SRU assignments and is not one
                // of the three excluded kinds.
                Exists = false;
                for (I = 0; I <= Model.AccountCollection.Count - 1; I++)
                {
                    AccountAttributes = Model.AccountCollection[I];
                    if (AccountAttributes.SRUAssignmentCount != 0)
                    {
                        if (SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.IsValidInternalAccountingAccountNumber(AccountAttributes.AccountId,
                            true, Self.FSieModel)
                        )
                        {
                            continue;
                        }
                        if (SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.IsValidAccountClassZeroAccountNumber(AccountAttributes.AccountId,
                            true, Self.FSieModel)
                        )
                        {
                            continue;
                        }
                        if (Self.IsAllowedSpecialAccountNumber(AccountAttributes.AccountId, false))
                        {
                            continue;
                        }
                        // One qualifying account is enough, so the search stops here.
                        Exists = true;
                        break;
                    }
                } //I
                if (Exists)
                {
                    for (I = 0; I <= Model.AccountCollection.Count - 1; I++)
                    {
                        AccountAttributes = Model.AccountCollection[I];
                        if (AccountAttributes.SRUAssignmentCount == 0)
                        {
                            if (SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.IsValidInternalAccountingAccountNumber(AccountAttributes.AccountId,
                                true, Self.FSieModel)
                            )
                            {
                                continue;
                            }
                            if (SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.IsValidAccountClassZeroAccountNumber(AccountAttributes.AccountId,
                                true, Self.FSieModel)
                            )
                            {
                                continue;
                            }
                            if (Self.IsAllowedSpecialAccountNumber(AccountAttributes.AccountId, false))
                            {
                                continue;
                            }
                            // Accounts the reader added itself have no name from the file, so they
                            // are reported with their number only, while accounts from the file
                            // also carry their name.
                            if (AccountAttributes.IsAutomaticAddedAccount)
                            {
                                Self.FSieReaderMessages.AddMessage(SieReaderMessagesUnit.TSieMessageCode.sm00000, new string[] { "@83@", AccountAttributes.AccountId });
                            }
                            else
                            {
                                Self.FSieReaderMessages.AddMessage(SieReaderMessagesUnit.TSieMessageCode.sm00000, new string[] { "@84@", AccountAttributes.AccountId, AccountAttributes.AccountName });
                            }
                            result = false;
                        }
                    } //I
                }
                else
                {
                    // This case covers accounts with no SRU assignments at all, and also
                    // assignments found only on excluded accounts.
                    Self.FSieReaderMessages.AddMessage(SieReaderMessagesUnit.TSieMessageCode.sm00000, new string[0]);
                    result = false;
                }
            }
            return result;
        }

        /// <summary>
        /// Finds the most common account number length from 3 to 18 characters and reports every
        /// account whose number has a different length. For example, 40 accounts with 4 characters
        /// and 2 with 5 make 4 the expected length, and the two 5-character accounts are reported.
        /// </summary>
        private static bool hy([System.Runtime.InteropServices.In] SieReaderPart2Unit.TSieReader2 Self)
        {
            bool result = false;
            int I1 = 0;
            int ThreeDigitsAccountsCount = 0;
            int FourDigitsAccountsCount = 0;
            int FiveDigitsAccountsCount = 0;
            int SixDigitsAccountsCount = 0;
            int SevenDigitsAccountsCount = 0;
            int EightDigitsAccountsCount = 0;
            int NineDigitsAccountsCount = 0;
            int TenDigitsAccountsCount = 0;
            int ElevenDigitsAccountsCount = 0;
            int TwelveDigitsAccountsCount = 0;
            int ThirteenDigitsAccountsCount = 0;
            int FourteenDigitsAccountsCount = 0;
            int FifteenDigitsAccountsCount = 0;
            int SixteenDigitsAccountsCount = 0;
            int SeventeenDigitsAccountsCount = 0;
            int EighteenDigitsAccountsCount = 0;
            int MaxAccountsCount = 0;
            int ExpectedDigits = 0;
            result = true;
            if (Self.FSieModel.AccountCollection != null)
            {
                ThreeDigitsAccountsCount = 0;
                FourDigitsAccountsCount = 0;
                FiveDigitsAccountsCount = 0;
                SixDigitsAccountsCount = 0;
                SevenDigitsAccountsCount = 0;
                EightDigitsAccountsCount = 0;
                NineDigitsAccountsCount = 0;
                TenDigitsAccountsCount = 0;
                ElevenDigitsAccountsCount = 0;
                TwelveDigitsAccountsCount = 0;
                ThirteenDigitsAccountsCount = 0;
                FourteenDigitsAccountsCount = 0;
                FifteenDigitsAccountsCount = 0;
                SixteenDigitsAccountsCount = 0;
                SeventeenDigitsAccountsCount = 0;
                EighteenDigitsAccountsCount = 0;
                for (I1 = 0; I1 <= Self.FSieModel.AccountCollection.Count - 1; I1++)
                {
                    // A null AccountId counts as length 0. Lengths outside 3–18 are not counted
                    // but are still compared in the reporting loop below.
                    switch (Self.FSieModel.AccountCollection[I1].AccountId?.Length ?? 0)
                    {
                        case 3:
                            ThreeDigitsAccountsCount = checked(ThreeDigitsAccountsCount + 1);
                            break;
                        case 4:
                            FourDigitsAccountsCount = checked(FourDigitsAccountsCount + 1);
                            break;
                        case 5:
                            FiveDigitsAccountsCount = checked(FiveDigitsAccountsCount + 1);
                            break;
                        case 6:
                            SixDigitsAccountsCount = checked(SixDigitsAccountsCount + 1);
                            break;
                        case 7:
                            SevenDigitsAccountsCount = checked(SevenDigitsAccountsCount + 1);
                            break;
                        case 8:
                            EightDigitsAccountsCount = checked(EightDigitsAccountsCount + 1);
                            break;
                        case 9:
                            NineDigitsAccountsCount = checked(NineDigitsAccountsCount + 1);
                            break;
                        case 10:
                            TenDigitsAccountsCount = checked(TenDigitsAccountsCount + 1);
                            break;
                        case 11:
                            ElevenDigitsAccountsCount = checked(ElevenDigitsAccountsCount + 1);
                            break;
                        case 12:
                            TwelveDigitsAccountsCount = checked(TwelveDigitsAccountsCount + 1);
                            break;
                        case 13:
                            ThirteenDigitsAccountsCount = checked(ThirteenDigitsAccountsCount + 1);
                            break;
                        case 14:
                            FourteenDigitsAccountsCount = checked(FourteenDigitsAccountsCount + 1);
                            break;
                        case 15:
                            FifteenDigitsAccountsCount = checked(FifteenDigitsAccountsCount + 1);
                            break;
                        case 16:
                            SixteenDigitsAccountsCount = checked(SixteenDigitsAccountsCount + 1);
                            break;
                        case 17:
                            SeventeenDigitsAccountsCount = checked(SeventeenDigitsAccountsCount + 1);
                            break;
                        case 18:
                            EighteenDigitsAccountsCount = checked(EighteenDigitsAccountsCount + 1);
                            break;
                    }
                } //I1
                // Nested two-argument Max calls give the largest of the sixteen counts.
                MaxAccountsCount = Borland.Vcl.Units.Math.Max(Borland.Vcl.Units.Math.Max(Borland.Vcl.Units.Math.Max(Borland.Vcl.Units.Math.Max(Borland.Vcl.Units.Math.Max(
                    Borland.Vcl.Units.Math.Max(Borland.Vcl.Units.Math.Max(Borland.Vcl.Units.Math.Max(Borland.Vcl.Units.Math.Max(Borland.Vcl.Units.Math.Max(
                    Borland.Vcl.Units.Math.Max(Borland.Vcl.Units.Math.Max(Borland.Vcl.Units.Math.Max(Borland.Vcl.Units.Math.Max(Borland.Vcl.Units.Math.Max(
                    ThreeDigitsAccountsCount, FourDigitsAccountsCount), FiveDigitsAccountsCount), SixDigitsAccountsCount), SevenDigitsAccountsCount),
                    EightDigitsAccountsCount), NineDigitsAccountsCount), TenDigitsAccountsCount), ElevenDigitsAccountsCount), TwelveDigitsAccountsCount),
                    ThirteenDigitsAccountsCount), FourteenDigitsAccountsCount), FifteenDigitsAccountsCount), SixteenDigitsAccountsCount),
                    SeventeenDigitsAccountsCount), EighteenDigitsAccountsCount);
                // Ties go to the shortest length starting at 4, so equal counts for 4 and 5 give
                // 4. When every count is 0, for an empty collection or only unusual lengths, 4 is
                // also chosen.
                if (MaxAccountsCount == FourDigitsAccountsCount)
                {
                    ExpectedDigits = 4;
                }
                else if (MaxAccountsCount == FiveDigitsAccountsCount)
                {
                    ExpectedDigits = 5;
                }
                else if (MaxAccountsCount == SixDigitsAccountsCount)
                {
                    ExpectedDigits = 6;
                }
                else if (MaxAccountsCount == SevenDigitsAccountsCount)
                {
                    ExpectedDigits = 7;
                }
                else if (MaxAccountsCount == EightDigitsAccountsCount)
                {
                    ExpectedDigits = 8;
                }
                else if (MaxAccountsCount == NineDigitsAccountsCount)
                {
                    ExpectedDigits = 9;
                }
                else if (MaxAccountsCount == TenDigitsAccountsCount)
                {
                    ExpectedDigits = 10;
                }
                else if (MaxAccountsCount == ElevenDigitsAccountsCount)
                {
                    ExpectedDigits = 11;
                }
                else if (MaxAccountsCount == TwelveDigitsAccountsCount)
                {
                    ExpectedDigits = 12;
                }
                else if (MaxAccountsCount == ThirteenDigitsAccountsCount)
                {
                    ExpectedDigits = 13;
                }
                else if (MaxAccountsCount == FourteenDigitsAccountsCount)
                {
                    ExpectedDigits = 14;
                }
                else if (MaxAccountsCount == FifteenDigitsAccountsCount)
                {
                    ExpectedDigits = 15;
                }
                else if (MaxAccountsCount == SixteenDigitsAccountsCount)
                {
                    ExpectedDigits = 16;
                }
                else if (MaxAccountsCount == SeventeenDigitsAccountsCount)
                {
                    ExpectedDigits = 17;
                }
                else if (MaxAccountsCount == EighteenDigitsAccountsCount)
                {
                    ExpectedDigits = 18;
                }
                else
                {
                    // Reached only when the 3-character count is strictly larger than every other
                    // count.
                    ExpectedDigits = 3;
                }
                // Each mismatching account is reported with its number, its name, its actual
                // length and the expected length.
                for (I1 = 0; I1 <= Self.FSieModel.AccountCollection.Count - 1; I1++)
                {
                    if ((Self.FSieModel.AccountCollection[I1].AccountId?.Length ?? 0) != ExpectedDigits)
                    {
                        Self.FSieReaderMessages.AddMessage(SieReaderMessagesUnit.TSieMessageCode.sm00000, new string[] { Self.FSieModel.AccountCollection[I1].AccountId, Self.FSieModel.AccountCollection[I1].AccountName, SysUtils.IntToStr(Self.FSieModel.AccountCollection[I1].AccountId?.Length ?? 0), SysUtils.IntToStr(ExpectedDigits) });
                        result = false;
                    }
                } //I1
            } //If Self.FSieModel.AccountCollection <> Nil Then
            return result;
        }
    }
}
