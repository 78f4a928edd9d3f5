/*
 * Provides the root "key-ratio-engine" model, which owns child models for a code string, two
 * boolean options, the term list, the comparative-file list, the financial-year list and a
 * template selection. The getters find each child by its address once, cache it in a field and
 * reuse it after that. Every change to the year list is mirrored into the term list with AddYear
 * or DeleteYear at the same index, so both lists stay aligned by year position. Recalculation goes
 * through Terms.UpdateAll with the current year count, and CalculateOn controls when a pending
 * update runs. The trend methods turn a term's value differences into resource texts, either
 * between two years or against a comparative value.
 */
using System;

using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Delphi;
using Borland.Vcl.Units;
using Borland.Delphi.Classes;
using System.Runtime.InteropServices;
using System.ComponentModel;


namespace KeyRatioEngineModelUnit
{
        [Borland.Delphi.TUnitNameAttribute("KeyRatioEngineModelUnit")]
        public partial class TKeyRatioEngineModel : MvModelUnit.TMd
        {
            /// <summary>
            /// Cached reference to the "SNI-code" child, filled on the first call to GetSNICodeMd.
            /// </summary>
            internal MvModelUnit.TStrMd FSNICode;

            /// <summary>
            /// Cached "func-split" child; GetFuncSplitMd creates the child with default false if it
            /// is missing.
            /// </summary>
            internal MvModelUnit.TBoolMd FFuncSplit;

            /// <summary>
            /// Cached "use-average" child; GetUseAverageFormulaMd creates the child with default
            /// true if it is missing.
            /// </summary>
            internal MvModelUnit.TBoolMd FUseAverageFormula;

            /// <summary>
            /// Cached year list; its positions are the year indexes that Terms and the trend
            /// methods use.
            /// </summary>
            internal TKeyRatioYearsModel FYears;

            /// <summary>
            /// Cached term list, whose year columns are kept in step with FYears by the add and
            /// delete methods.
            /// </summary>
            internal TKeyRatioTermsModel FTerms;

            internal KeyRatioComparativeFileModelUnit.TKeyRatioComparativeFileModels FComparativeFiles;

            /// <summary>
            /// Not stored as a child model, so it starts as false after either constructor and
            /// recalculation stays gated until CalculateOn is set to true.
            /// </summary>
            internal bool FCalculateOn;

            /// <summary>
            /// Marks that a recalculation was put off while FCalculateOn was false. This class only
            /// clears it and reads it; it is set to true through the CalculateOn_UpdateNeeded
            /// property.
            /// </summary>
            internal bool FCalculateOn_UpdateNeeded;

            internal KeyRatioTemplateModelUnit.TKeyRatioTemplateMd FTemplateMd;

            /// <summary>
            /// Looks up the child once and caches it. Unlike the two boolean getters, it creates no
            /// fallback child when the address is missing.
            /// </summary>
            internal MvModelUnit.TStrMd GetSNICodeMd()
            {
                MvModelUnit.TStrMd Result;
                if (FSNICode == (null))
                {
                    FSNICode = ((MvModelUnit.TStrMd)(base.GetModelWithAddress("SNI-code")));
                }
                Result = FSNICode;
                return Result;
            }

            /// <summary>
            /// Resolves the child in two steps: it first looks for a loaded child at "func-split",
            /// and only if none is found does it add a new one. A model loaded from XML without
            /// this child therefore gains it with value false on first access.
            /// </summary>
            internal MvModelUnit.TBoolMd GetFuncSplitMd()
            {
                MvModelUnit.TBoolMd Result;
                if (FFuncSplit == (null))
                {
                    FFuncSplit = ((MvModelUnit.TBoolMd)(base.GetModelWithAddress("func-split")));
                }
                if (FFuncSplit == (null))
                {
                    FFuncSplit = ((MvModelUnit.TBoolMd)(AddModel(new MvModelUnit.TBoolMd("func-split", false, true), true)));
                }
                Result = FFuncSplit;
                return Result;
            }

            /// <summary>
            /// Works like GetFuncSplitMd, but the fallback child it adds has the default value
            /// true. This means older loaded models behave as if the average formula is on.
            /// </summary>
            internal MvModelUnit.TBoolMd GetUseAverageFormulaMd()
            {
                MvModelUnit.TBoolMd Result;
                if (FUseAverageFormula == (null))
                {
                    FUseAverageFormula = ((MvModelUnit.TBoolMd)(base.GetModelWithAddress("use-average")));
                }
                if (FUseAverageFormula == (null))
                {
                    FUseAverageFormula = ((MvModelUnit.TBoolMd)(AddModel(new MvModelUnit.TBoolMd("use-average", true, true), true)));
                }
                Result = FUseAverageFormula;
                return Result;
            }

            /// <summary>
            /// Looks up the term list by "term-list" and caches it. No fallback is created if the
            /// child is missing.
            /// </summary>
            internal TKeyRatioTermsModel GetTermsMd()
            {
                TKeyRatioTermsModel Result;
                if (FTerms == (null))
                {
                    FTerms = ((TKeyRatioTermsModel)(base.GetModelWithAddress("term-list")));
                }
                Result = FTerms;
                return Result;
            }

            internal TKeyRatioYearsModel GetYearsMd()
            {
                TKeyRatioYearsModel Result;
                if (FYears == (null))
                {
                    FYears = ((TKeyRatioYearsModel)(base.GetModelWithAddress("year-list")));
                }
                Result = FYears;
                return Result;
            }

            internal KeyRatioComparativeFileModelUnit.TKeyRatioComparativeFileModels GetComparativeFilesMd()
            {
                KeyRatioComparativeFileModelUnit.TKeyRatioComparativeFileModels Result;
                if (FComparativeFiles == (null))
                {
                    FComparativeFiles = ((KeyRatioComparativeFileModelUnit.TKeyRatioComparativeFileModels)(base.GetModelWithAddress("comp-file-list")));
                }
                Result = FComparativeFiles;
                return Result;
            }

            internal string GetSNICode()
            {
                return GetSNICodeMd().Value;
            }

            internal void SetSNICode(
            [In] String Value)
            {
                GetSNICodeMd().Value = Value;
            }

            internal bool GetUseAverageFormula()
            {
                return GetUseAverageFormulaMd().Value;
            }

            /// <summary>
            /// Changes the option and recalculates only when the value really differs, so setting
            /// the same value again costs nothing. Unlike SetCalculateOn, the recalculation here is
            /// not held back by the CalculateOn flag.
            /// </summary>
            internal void SetUseAverageFormula(
            [In] Boolean Value)
            {
                if ((GetUseAverageFormulaMd().Value != Value))
                {
                    GetUseAverageFormulaMd().Value = Value;
                    // Every term is recalculated with the current number of years, because the
                    // average setting can change each computed value.
                    Terms.UpdateAll(FinancialYearCount());
                }
            }

            /// <summary>
            /// Picks the unit text that is shown after a difference in the trend messages. Delphi's
            /// Pos returns 0 when "%" is absent, and in that case the given unit is replaced by the
            /// percentage-unit text. A unit that already contains "%" is returned unchanged.
            /// </summary>
            internal String GetUnitString(
            String aUnitString,
            Double aDifference)
            {
                String Result = aUnitString;
                if (Borland.Delphi.Units.System.Pos("%", Result) == 0)
                {
                    Result = KeyRatioResourceStrings.Units.KeyRatioResourceStrings.rsPercentageUnit;
                    // The plural suffix is added for every difference except exactly 1 or -1. For
                    // example, 1 gives the singular text, while 2.5 or 0.5 give the plural text.
                    if ((Borland.Delphi.Units.System.Abs(aDifference) != 1))
                    {
                        Result += KeyRatioResourceStrings.Units.KeyRatioResourceStrings.rsPercentageUnitPlural;
                    }
                }
                return Result;
            }

            /// <summary>
            /// Only a change from off to on can start a recalculation, and only if an update was
            /// flagged while calculation was off. Setting true when it is already true does
            /// nothing. Going from on to off clears the pending flag. Turning it back on does not
            /// clear the flag, so a flag set later is still honoured on the next change from off to
            /// on.
            /// </summary>
            internal void SetCalculateOn(
            [In] Boolean Value)
            {
                Boolean tempboolean;
                tempboolean = true;
                if (Value)
                {
                    if ((Value == tempboolean))
                    {
                        if ((!FCalculateOn))
                        {
                            FCalculateOn = Value;
                            // The deferred recalculation runs only here, when calculation is
                            // switched back on after something requested it.
                            if (FCalculateOn_UpdateNeeded)
                            {
                                Terms.UpdateAll(FinancialYearCount());
                            }
                        }
                    }
                }
                else
                {
                    // The pending-update flag is reset only when leaving the on state. A redundant
                    // false keeps any flag that was set while already off.
                    if (FCalculateOn)
                    {
                        FCalculateOn_UpdateNeeded = false;
                    }
                    FCalculateOn = Value;
                }
            }

            internal bool GetFuncSplit()
            {
                return GetFuncSplitMd().Value;
            }

            internal void SetFuncSplit(
            [In] Boolean Value)
            {
                GetFuncSplitMd().Value = Value;
            }

            /// <summary>
            /// Cached lookup of the template child at "sel-template". The XML constructor makes
            /// sure that this child exists.
            /// </summary>
            internal KeyRatioTemplateModelUnit.TKeyRatioTemplateMd GetTemplateMd()
            {
                KeyRatioTemplateModelUnit.TKeyRatioTemplateMd Result;
                if (FTemplateMd == (null))
                {
                    FTemplateMd = ((KeyRatioTemplateModelUnit.TKeyRatioTemplateMd)(base.GetModelWithAddress("sel-template")));
                }
                Result = FTemplateMd;
                return Result;
            }

            /// <summary>
            /// The default-terms text is stored on the comparative-file collection, not on this
            /// model, so it is saved with that child.
            /// </summary>
            internal String GetDefaultTerms()
            {
                return ComparativeFiles.DefaultTerms;
            }

            internal void SetDefaultTerms(
            [In] String Value)
            {
                ComparativeFiles.DefaultTerms = Value;
            }

            internal bool GetCalculateOn()
            {
                return FCalculateOn;
            }

            /// <summary>
            /// Removes the year model first and then the matching column in Terms at the same
            /// index. This keeps year positions and term columns aligned. No recalculation is
            /// triggered here.
            /// </summary>
            internal void DeleteFinancialYearByIndex(
            Int32 aIndex)
            {
                Years.DeleteModel(aIndex, true);
                Terms.DeleteYear(aIndex);
            }

            /// <summary>
            /// Builds a fresh engine with one of each child and its default values. The
            /// "func-split" and "use-average" defaults match the fallbacks created by their
            /// getters.
            /// </summary>
            public TKeyRatioEngineModel() : 
                    base("key-ratio-engine")
            {
                AddModel(new MvModelUnit.TStrMd("SNI-code", ""), true);
                AddModel(new MvModelUnit.TBoolMd("func-split", false, true), true);
                AddModel(new MvModelUnit.TBoolMd("use-average", true, true), true);
                AddModel(new TKeyRatioTermsModel(), true);
                AddModel(new KeyRatioComparativeFileModelUnit.TKeyRatioComparativeFileModels("comp-file-list", ""), true);
                AddModel(new TKeyRatioYearsModel("year-list"), true);
                AddModel(new KeyRatioTemplateModelUnit.TKeyRatioTemplateMd(), true);
            }
            /// <summary>
            /// Restores the engine from an XML element, and the base constructor rebuilds the
            /// children. Only the template child is checked afterwards, so files saved without it
            /// still get a template. Other missing children are handled lazily by their getters or
            /// not at all.
            /// </summary>
            [Borland.Delphi.TIdentifierAttribute("CreateXml")]
            public TKeyRatioEngineModel(
                Borland.Vcl.IXMLNode ModelElement,
            string FileVersion,
            [In][DefaultParameterValue(MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa.nmOpenModelInViewState)]MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa b
            ) : 
                    base(ModelElement, FileVersion, b)
            {
                if (base.FindModel("sel-template", false) == (null))
                {
                    AddModel(new KeyRatioTemplateModelUnit.TKeyRatioTemplateMd(), true);
                }
            }

            /// <summary>
            /// Convenience overload that drops the insert position.
            /// </summary>
            public bool AddFinancialYear(
            Borland.Delphi.TDateTime aStartDate,
            Borland.Delphi.TDateTime aEndDate)
            {
                bool Result;
                Int32 dummyIndex;
                Result = AddFinancialYear(aStartDate, aEndDate, out dummyIndex);
                return Result;
            }

            /// <summary>
            /// Adds a year only if no year has the same start and end date, and reports through
            /// YearIndex where it was placed, or -1 when it was rejected. The new year goes before
            /// the first existing year with an earlier start date. The list therefore stays ordered
            /// from latest to earliest start, provided it was ordered that way before.
            /// </summary>
            public bool AddFinancialYear(
            Borland.Delphi.TDateTime aStartDate,
            Borland.Delphi.TDateTime aEndDate,
            out Int32 YearIndex)
            {
                Int32 i;
                bool Result = FindIndexFromFinancialYear(aStartDate, aEndDate) == -1;
                YearIndex = -1;
                if (Result)
                {
                    // Example: with years starting in 2022 and 2021, a year starting in 2023 is
                    // inserted at index 0. A year starting in 2020 matches no earlier start, so
                    // the fallback below appends it at index 2. A year with an equal start but a
                    // different end goes after the existing one.
                    for (i = 0; i <= Years.ModelCount() - 1; i++)
                    {
                        if ((aStartDate > ((TKeyRatioFinancialYearMd)((Years.GetModel(i)))).StartDate))
                        {
                            Years.InsertModel(i, new TKeyRatioFinancialYearMd(aStartDate, aEndDate), true);
                            YearIndex = i;
                            // Setting i to the count ends the loop after the first insertion, so
                            // the year is inserted only once.
                            i = Years.ModelCount();
                        }
                    }
                    if ((YearIndex == -1))
                    {
                        Years.AddModel(new TKeyRatioFinancialYearMd(aStartDate, aEndDate), true);
                        YearIndex = Years.ModelCount() - 1;
                    }
                    // The term list gets its new column at the same index before all terms are
                    // recalculated with the new year count.
                    Terms.AddYear(YearIndex);
                    Terms.UpdateAll(FinancialYearCount());
                }
                return Result;
            }

            /// <summary>
            /// Deletes only an exact start and end match, and returns false with no change when
            /// none exists.
            /// </summary>
            public bool DeleteFinancialYear(
            Borland.Delphi.TDateTime aStartDate,
            Borland.Delphi.TDateTime aEndDate)
            {
                Int32 YearIndex;
                bool Result;
                YearIndex = FindIndexFromFinancialYear(aStartDate, aEndDate);
                Result = !(YearIndex == -1);
                if (Result)
                {
                    DeleteFinancialYearByIndex(YearIndex);
                }
                return Result;
            }

            /// <summary>
            /// Fails if the old year is not found or if the new dates already belong to a year.
            /// That includes the case where the new dates equal the old ones. The year keeps its
            /// list position, so new dates are not re-sorted into the latest-first order, and no
            /// term recalculation is triggered here.
            /// </summary>
            public bool ChangeFinancialYear(
            Borland.Delphi.TDateTime aOldStartDate,
            Borland.Delphi.TDateTime aOldEndDate,
            Borland.Delphi.TDateTime aNewStartDate,
            Borland.Delphi.TDateTime aNewEndDate)
            {
                Int32 YearIndex;
                bool Result = false;
                YearIndex = FindIndexFromFinancialYear(aOldStartDate, aOldEndDate);
                if ((YearIndex != -1) && (FindIndexFromFinancialYear(aNewStartDate, aNewEndDate) == -1))
                {
                    Result = true;
                    ((TKeyRatioFinancialYearMd)((Years.GetModel(YearIndex)))).StartDate = aNewStartDate;
                    ((TKeyRatioFinancialYearMd)((Years.GetModel(YearIndex)))).EndDate = aNewEndDate;
                }
                return Result;
            }

            public void ConvertToNewYear()
            {
                Terms.ConvertToNewYear();
            }

            /// <summary>
            /// Trims the list from its end so that only the first aMaxNumberOfYears entries remain.
            /// Going backwards means each deletion leaves the lower indexes unchanged. Example:
            /// with 5 years and a maximum of 3, indexes 4 and 3 are deleted; a maximum of 0 removes
            /// every year.
            /// </summary>
            public void DeleteOldYears(Int32 aMaxNumberOfYears)
            {
                Int32 i;
                i = FinancialYearCount() - 1;
                for (; i >= aMaxNumberOfYears; i--)
                {
                    DeleteFinancialYearByIndex(i);
                }
            }

            /// <summary>
            /// Returns a zero date when the index is at or past the end of the list, so callers
            /// cannot tell a missing year apart from a zero date.
            /// </summary>
            public Borland.Delphi.TDateTime FindFinancialYearStartFromIndex(Int32 Index)
            {
                Borland.Delphi.TDateTime Result;
                if ((Years.ModelCount() > Index))
                {
                    Result = ((TKeyRatioFinancialYearMd)((Years.GetModel(Index)))).StartDate;
                }
                else
                {
                    Result = 0;
                }
                return Result;
            }

            public Borland.Delphi.TDateTime FindFinancialYearEndFromIndex(Int32 Index)
            {
                Borland.Delphi.TDateTime Result;
                if ((Years.ModelCount() > Index))
                {
                    Result = ((TKeyRatioFinancialYearMd)((Years.GetModel(Index)))).EndDate;
                }
                else
                {
                    Result = 0;
                }
                return Result;
            }

            /// <summary>
            /// Linear search for the first year that matches both dates exactly, or -1 if none
            /// does. Add, delete, change and GetTrendText all rely on this exact-match identity.
            /// </summary>
            public Int32 FindIndexFromFinancialYear(
            Borland.Delphi.TDateTime aStartDate,
            Borland.Delphi.TDateTime aEndDate)
            {
                Int32 i;
                Int32 Result = -1;
                for (i = 0; i <= Years.ModelCount() - 1; i++)
                {
                    if (((TKeyRatioFinancialYearMd)((Years.GetModel(i)))).StartDate == aStartDate)
                    {
                        if (((TKeyRatioFinancialYearMd)((Years.GetModel(i)))).EndDate == aEndDate)
                        {
                            Result = i;
                            i = Years.ModelCount();
                        }
                    }
                }
                return Result;
            }


            /// <summary>
            /// Returns the first year whose start date matches exactly, even if several years share
            /// that start date.
            /// </summary>
            public Int32 FindIndexFromFinancialYearStartDate(Borland.Delphi.TDateTime aStartDate)
            {
                Int32 i;
                Int32 Result = -1;
                for (i = 0; i <= Years.ModelCount() - 1; i++)
                {
                    if (((TKeyRatioFinancialYearMd)((Years.GetModel(i)))).StartDate == aStartDate)
                    {
                        Result = i;
                        i = Years.ModelCount();
                    }
                }
                return Result;
            }


            /// <summary>
            /// Returns the first year whose end date matches exactly, or -1 if none does.
            /// </summary>
            public Int32 FindIndexFromFinancialYearEndDate(Borland.Delphi.TDateTime aEndDate)
            {
                Int32 i;
                Int32 Result = -1;
                for (i = 0; i <= Years.ModelCount() - 1; i++)
                {
                    if (((TKeyRatioFinancialYearMd)((Years.GetModel(i)))).EndDate == aEndDate)
                    {
                        Result = i;
                        i = Years.ModelCount();
                    }
                }
                return Result;
            }

            /// <summary>
            /// Compares only the calendar year of each start date, so the first year in list order
            /// that starts anywhere in aYear is returned.
            /// </summary>
            public Int32 FindFinancialYearStartingAtYear(Int32 aYear)
            {
                Int32 i;
                Int32 Result = -1;
                CYVEVIADateUnit.TCyveviaDate actDate = new CYVEVIADateUnit.TCyveviaDate();
                try
                {
                    i = 0;
                    while ((i < Years.ModelCount()))
                    {
                        // The helper date object is reused for each year, taking the stored start
                        // date and giving back its calendar year.
                        actDate.DelphiDateFactor = ((TKeyRatioFinancialYearMd)((Years.GetModel(i)))).StartDate;
                        if ((actDate.Year == aYear))
                        {
                            Result = i;
                            i = Years.ModelCount();
                        }
                        else
                        {
                            i = i + 1;
                        }
                    }
                }
                finally
                {
                    // Freed in finally so that the helper is released even if reading a year model
                    // throws.
                    actDate.Free();
                }
                return Result;
            }

            /// <summary>
            /// Same test as FinancialYearCount() &gt; 0.
            /// </summary>
            public bool FinancialYearExists()
            {
                return Years.ModelCount() > 0;
            }

            public Int32 FinancialYearCount()
            {
                return Years.ModelCount();
            }

            /// <summary>
            /// Index 0 is the first entry in the list, which is the latest start date when years
            /// were added through AddFinancialYear. The method returns a zero date when the list is
            /// empty.
            /// </summary>
            public Borland.Delphi.TDateTime GetFirstYearStartDate()
            {
                Borland.Delphi.TDateTime Result;
                if (Years.ModelCount() > 0)
                {
                    Result = ((TKeyRatioFinancialYearMd)((Years.GetModel(0)))).StartDate;
                }
                else
                {
                    Result = 0;
                }
                return Result;
            }

            public Borland.Delphi.TDateTime GetFirstYearEndDate()
            {
                Borland.Delphi.TDateTime Result;
                if (Years.ModelCount() > 0)
                {
                    Result = ((TKeyRatioFinancialYearMd)((Years.GetModel(0)))).EndDate;
                }
                else
                {
                    Result = 0;
                }
                return Result;
            }

            /// <summary>
            /// Describes how a term's value at the given year differs from its value at the entry
            /// one position earlier in the list. The result is empty when the year is not found or
            /// when it is at index 0, since that index has no earlier entry.
            /// </summary>
            public String GetTrendText(
            Borland.Delphi.TDateTime aStartDate,
            Borland.Delphi.TDateTime aEndDate,
            Int32 aNumberOfDecimals,
            String aTerm)
            {
                Int32 YearIndex;
                String Result = "";
                YearIndex = FindIndexFromFinancialYear(aStartDate, aEndDate);
                if (YearIndex != -1)
                {
                    KeyRatioCalculatedValueModelUnit.TKeyRatioCalculatedValueModel LActValue = ((KeyRatioCalculatedValueModelUnit.TKeyRatioCalculatedValueModel)(Terms.GetModelWithAddress(aTerm)));
                    Double LActValueDouble = LActValue.get_Value(YearIndex);
                    // Moves to the neighbouring list position; at index 0 this gives -1, which
                    // skips the comparison.
                    YearIndex = YearIndex - 1;
                    if (YearIndex != -1)
                    {
                        Double LPrevious = LActValue.get_Value(YearIndex);
                        Double difference = LActValueDouble - LPrevious;
                        // ffNumber with precision 12 formats using thousands separators and the
                        // requested number of decimals.
                        String differenceString = Borland.Vcl.Units.SysUtils.FloatToStrF(difference, Borland.Vcl.TFloatFormat.ffNumber, 12, aNumberOfDecimals);
                        // The neutral threshold is fixed at 0.01 and does not depend on
                        // aNumberOfDecimals. A difference of 0.004 counts as neutral even when
                        // three decimals would show it. Otherwise the trend is positive when the
                        // sign of the difference agrees with IncreasePositive. Example: 12.5
                        // against 10.0 gives 2.5, which is positive if increases are good and
                        // negative if they are not.
                        if ((Borland.Delphi.Units.System.Abs(difference) < 0.01))
                        {
                            Result = KeyRatioResourceStrings.Units.KeyRatioResourceStrings.rsTrendIsNeutral;
                        }
                        else if ((difference > 0) && LActValue.IncreasePositive || (difference < 0) && !LActValue.IncreasePositive)
                        {
                            Result = Borland.Vcl.Units.SysUtils.Format(KeyRatioResourceStrings.Units.KeyRatioResourceStrings.rsTrendIsPositive, differenceString, GetUnitString(LActValue.Units, difference));
                        }
                        else
                        {
                            Result = Borland.Vcl.Units.SysUtils.Format(KeyRatioResourceStrings.Units.KeyRatioResourceStrings.rsTrendIsNegative, differenceString, GetUnitString(LActValue.Units, difference));
                        }
                    }
                }
                return Result;
            }


            /// <summary>
            /// Removes every year model and its term column from the last index down to 0, so each
            /// deletion leaves lower indexes in place. The term models themselves stay in Terms,
            /// and no recalculation is triggered.
            /// </summary>
            public void DeleteAllKeyRatiosAndFinancialYears()
            {
                Int32 i;
                if (FinancialYearExists())
                {
                    for (i = Years.ModelCount() - 1; i >= 0; i--)
                    {
                        Years.DeleteModel(i, true);
                        Terms.DeleteYear(i);
                    }
                }
            }

            /// <summary>
            /// Delegates to the comparative-file collection. When that collection is absent it
            /// returns null with FileIndex -1, so the out value is always assigned.
            /// </summary>
            public KeyRatioComparativeFileModelUnit.TKeyRatioComparativeFileModel FindBestMatchOfComparativeFile(Int32 aYear,
            KeyRatioUtilityClassesUnit.TTypeOfComparativeValues aTypeOfComparativeValues,
            out Int32 FileIndex)
            {
                KeyRatioComparativeFileModelUnit.TKeyRatioComparativeFileModel Result;
                if (GetComparativeFilesMd() != (null))
                {
                    Result = GetComparativeFilesMd().FindBestMatchOfComparativeFile(aYear, aTypeOfComparativeValues, out FileIndex);
                }
                else
                {
                    Result = null;
                    FileIndex = -1;
                }
                return Result;
            }

            public String GetSelectedTermsAsCommaList()
            {
                return Terms.GetSelectedTermsAsCommaList();
            }

            /// <summary>
            /// Reads the collection through the property directly, with no null check like the one
            /// in FindBestMatchOfComparativeFile.
            /// </summary>
            public bool ComparativeValuesExists()
            {
                return ComparativeFiles.ModelCount() > 0;
            }

            /// <summary>
            /// Sets each term's Selected flag from the template, unless the template is marked as
            /// the user's own choices, in which case nothing changes. A term is selected when its
            /// name is in the template's comma-separated list. A term that is not selected can
            /// still be added through the high-risk rule when a comparative file matches.
            /// </summary>
            public void UpdateSelectedFromTemplateInfo()
            {
                if (!TemplateMd.OwnChoicesMd.Value)
                {
                    KeyRatioCalculatedValueModelUnit.TKeyRatioCalculatedValueModel ActKeyRatioCalculatedValueModel;
                    Int32 i;
                    Borland.Vcl.TStringList TermList;
                    String Term;
                    Int32 FileIndex;
                    GradientMeterUnit.TGradientMeter dummyGradientMeter;
                    // Year -1 and an unspecified type ask for a best match without constraints.
                    // The file index that comes back is not used, and only the file model feeds
                    // the gradient check.
                    KeyRatioComparativeFileModelUnit.TKeyRatioComparativeFileModel dummyKeyRatioComparativeFileModel = FindBestMatchOfComparativeFile(-1, KeyRatioUtilityClassesUnit.TTypeOfComparativeValues.tcvNotSpecified, out FileIndex);
                    TermList = new Borland.Vcl.TStringList();
                    try
                    {
                        // CommaText splits the template's stored string into separate term names
                        // for IsTermInList.
                        TermList.CommaText = TemplateMd.TermsMd.Value;
                        for (i = 0; i <= Terms.ModelCount() - 1; i++)
                        {
                            ActKeyRatioCalculatedValueModel = ((KeyRatioCalculatedValueModelUnit.TKeyRatioCalculatedValueModel)(Terms.GetModel(i)));
                            Term = ActKeyRatioCalculatedValueModel.Term;
                            // The template list overrides each term's earlier selection, so terms
                            // that are absent become unselected before the high-risk check.
                            ActKeyRatioCalculatedValueModel.Selected = IsTermInList(Term, TermList);
                            if (dummyKeyRatioComparativeFileModel != (null))
                            {
                                if ((!ActKeyRatioCalculatedValueModel.Selected) && TemplateMd.AddHighRiskTermsMd.Value)
                                {
                                    // A temporary gradient meter with no parent and a fixed 100 by
                                    // 100 rectangle is built only to read its Value for this term
                                    // against the best-match file. It is freed right after
                                    // AutoSelectTerm decides.
                                    dummyGradientMeter = KeyRatioComparativeValuesFrameUnit.TComparativeValuesFrame.GenerateGradientMeter(null, null, Borland.Vcl.TRect.Create(0, 0, 100, 100), Term, dummyKeyRatioComparativeFileModel, 0, ActKeyRatioCalculatedValueModel);
                                    ActKeyRatioCalculatedValueModel.Selected = KeyRatioTemplateModelUnit.TKeyRatioTemplateMd.AutoSelectTerm(KeyRatioTemplateModelUnit.TKeyRatioTemplateMd.ad.ew, dummyGradientMeter.Value);
                                    dummyGradientMeter.Free();
                                }
                            }
                        }
                    }
                    finally
                    {
                        TermList.Free();
                    }
                }
            }

            /// <summary>
            /// Scans the comparative files in list order and returns the type of the first one for
            /// aYear, or tcvNotSpecified when none matches.
            /// </summary>
            public KeyRatioUtilityClassesUnit.TTypeOfComparativeValues GetComparativeFileFirstAvailableType(Int32 aYear)
            {
                KeyRatioUtilityClassesUnit.TTypeOfComparativeValues Result = KeyRatioUtilityClassesUnit.TTypeOfComparativeValues.tcvNotSpecified;
                Int32 i;
                KeyRatioComparativeFileModelUnit.TKeyRatioComparativeFileModel aFileModel;
                for (i = 0; i <= ComparativeFiles.ModelCount() - 1; i++)
                {
                    aFileModel = ((KeyRatioComparativeFileModelUnit.TKeyRatioComparativeFileModel)(ComparativeFiles.GetModel(i)));
                    if ((aFileModel.Year == aYear))
                    {
                        Result = aFileModel.TypeOfComparativeValues;
                        break;
                    }
                }
                return Result;
            }

            /// <summary>
            /// Compares a term's value at YearIndex with a comparative value and returns an empty
            /// string if either model is null. The neutral case passes the comparative unit
            /// unchanged instead of going through GetUnitString. Example: 8.0 against 10.0 gives
            /// -2.0, which is labelled under, and worse when a value above the median counts as
            /// positive.
            /// </summary>
            public String GetComparativeTrendText(
            Int32 YearIndex,
            KeyRatioCalculatedValueModelUnit.TKeyRatioCalculatedValueModel KeyRatioCalculatedValueModel,
            KeyRatioComparativeValueModelUnit.TKeyRatioComparativeValueModel KeyRatioComparativeValueModel,
            Int32 aNumberOfDecimals)
            {
                String Result = "";
                if ((KeyRatioCalculatedValueModel != null) && (KeyRatioComparativeValueModel != null))
                {
                    Double difference = KeyRatioCalculatedValueModel.get_Value(YearIndex) - KeyRatioComparativeValueModel.Value;
                    // Uses precision 15 here, compared with 12 in GetTrendText; the decimals still
                    // come from aNumberOfDecimals.
                    String differenceString = Borland.Vcl.Units.SysUtils.FloatToStrF(difference, Borland.Vcl.TFloatFormat.ffNumber, 15, aNumberOfDecimals);
                    if ((Borland.Delphi.Units.System.Abs(difference) < 0.01))
                    {
                        Result = Borland.Vcl.Units.SysUtils.Format(KeyRatioResourceStrings.Units.KeyRatioResourceStrings.rsComparativeTrendIsNeutral, differenceString, KeyRatioComparativeValueModel.Units);
                    }
                    else
                    {
                        String TrendLabel;
                        String BetterWorstLabel;
                        if ((difference > 0))
                        {
                            TrendLabel = KeyRatioResourceStrings.Units.KeyRatioResourceStrings.rsOver;
                        }
                        else
                        {
                            TrendLabel = KeyRatioResourceStrings.Units.KeyRatioResourceStrings.rsUnder;
                        }
                        // The over or under label depends only on the sign, while better or worse
                        // also depends on HigherThanMedianPositive. Both labels are filled into
                        // the same combined resource text.
                        if ((difference > 0) && KeyRatioCalculatedValueModel.HigherThanMedianPositive || (difference < 0) && !KeyRatioCalculatedValueModel.HigherThanMedianPositive)
                        {
                            BetterWorstLabel = KeyRatioResourceStrings.Units.KeyRatioResourceStrings.rsBetter;
                        }
                        else
                        {
                            BetterWorstLabel = KeyRatioResourceStrings.Units.KeyRatioResourceStrings.rsWorse;
                        }
                        Result = Borland.Vcl.Units.SysUtils.Format(KeyRatioResourceStrings.Units.KeyRatioResourceStrings.rsComparativeTrend, differenceString, GetUnitString(KeyRatioComparativeValueModel.Units, difference), TrendLabel, BetterWorstLabel);
                    }
                }
                return Result;
            }

            /// <summary>
            /// Does nothing when no term has the given address.
            /// </summary>
            public void ShowHelp(String aTerm)
            {
                KeyRatioCalculatedValueModelUnit.TKeyRatioCalculatedValueModel LActKeyRatioCalculatedValueModel = ((KeyRatioCalculatedValueModelUnit.TKeyRatioCalculatedValueModel)(Terms.GetModelWithAddress(aTerm)));
                if (LActKeyRatioCalculatedValueModel != null)
                {
                    LActKeyRatioCalculatedValueModel.ShowHelp();
                }
            }

            /// <summary>
            /// Passes observer setup on to the term list.
            /// </summary>
            public void InitObservers()
            {
                Terms.InitObservers();
            }

            [Browsable(false)]
            public String SNICode
            {
                get
                {
                    return GetSNICode();
                }
                [param: In]
                set
                {
                    SetSNICode(value);
                }
            }

            [Browsable(false)]
            public bool FuncSplit
            {
                get
                {
                    return GetFuncSplit();
                }
                [param: In]
                set
                {
                    SetFuncSplit(value);
                }
            }

            [Browsable(false)]
            public bool UseAverageFormula
            {
                get
                {
                    return GetUseAverageFormula();
                }
                [param: In]
                set
                {
                    SetUseAverageFormula(value);
                }
            }

            /// <summary>
            /// Read-only access to the cached year list; GetYearsMd does the lookup.
            /// </summary>
            [Browsable(false)]
            public TKeyRatioYearsModel Years
            {
                get
                {
                    return GetYearsMd();
                }
            }

            [Browsable(false)]
            public TKeyRatioTermsModel Terms
            {
                get
                {
                    return GetTermsMd();
                }
            }

            [Browsable(false)]
            public KeyRatioComparativeFileModelUnit.TKeyRatioComparativeFileModels ComparativeFiles
            {
                get
                {
                    return GetComparativeFilesMd();
                }
            }

            /// <summary>
            /// Assigning through this property applies the deferred-recalculation rules of
            /// SetCalculateOn.
            /// </summary>
            [Browsable(false)]
            public bool CalculateOn
            {
                get
                {
                    return GetCalculateOn();
                }
                [param: In]
                set
                {
                    SetCalculateOn(value);
                }
            }

            /// <summary>
            /// Direct field access with no side effects. Setting it to true only takes effect when
            /// CalculateOn next changes from false to true.
            /// </summary>
            [Browsable(false)]
            public bool CalculateOn_UpdateNeeded
            {
                get
                {
                    return FCalculateOn_UpdateNeeded;
                }
                set
                {
                    FCalculateOn_UpdateNeeded = value;
                }
            }

            [Browsable(false)]
            public KeyRatioTemplateModelUnit.TKeyRatioTemplateMd TemplateMd
            {
                get
                {
                    return GetTemplateMd();
                }
            }

            /// <summary>
            /// Reads and writes go to the comparative-file collection, so that child must exist.
            /// </summary>
            [Browsable(false)]
            public String DefaultTerms
            {
                get
                {
                    return GetDefaultTerms();
                }
                [param: In]
                set
                {
                    SetDefaultTerms(value);
                }
            }
            /// <summary>
            /// Exact membership test through TStringList.IndexOf, which returns -1 when the term is
            /// missing.
            /// </summary>
            private static bool IsTermInList(
            String Term,
            Borland.Vcl.TStringList TermList)
            {
                return TermList.IndexOf(Term) >= 0;
            }
        }

}
