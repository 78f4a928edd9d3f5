/*
 * Holds a list of calculated-value term models and applies operations across all of them. Terms
 * are found by address through GetModelWithAddress, while position-based access through GetModel
 * and ModelCount drives the operations sent to every term: year insertion, year deletion, observer
 * setup and year conversion. AddTerms and UpdateTerms merge term definitions from an XML defaults
 * source into the list, adding terms that are not there and overwriting the changed fields of
 * those that are. UpdateAll recalculates every term year by year, and the query methods report the
 * selected terms or whether any value has been manually overridden. Each child is cast to
 * TKeyRatioCalculatedValueModel when used.
 */
using System;
using Borland.Delphi;
using KeyRatioXml;
using MvModelUnit;
using Borland.Vcl;
using Borland.Vcl.Units;


namespace KeyRatioEngineModelUnit
{
    [global::Borland.Delphi.TUnitNameAttribute("KeyRatioEngineModelUnit")]
    public partial class TKeyRatioTermsModel : global::MvModelUnit.TMd
    {

        
        /// <summary>
        /// True when a child model exists at the given address; AddTerms and UpdateTerms use it to
        /// choose between adding and updating.
        /// </summary>
        internal bool FindTerm(string aTerm)
        {
            return (this.GetModelWithAddress(aTerm)!=null);
        }

        
        /// <summary>
        /// Asks each term, in list order, to set up its observers; with an empty list the loop body
        /// never runs.
        /// </summary>
        internal void InitObservers()
        {
            int i = 0;
            int StopIndex = ModelCount() - 1;
            int index = i;
            if (StopIndex >= index)
            {
                StopIndex += 1;
                do
                {
                    ((global::KeyRatioCalculatedValueModelUnit.TKeyRatioCalculatedValueModel)(this.GetModel(index))).InitObservers();
                    index++;
                }
                while (index != StopIndex);
            }
        }

        /// <summary>
        /// Inserts the year at YearIndex into every term, so all terms keep the same year layout.
        /// </summary>
        internal void AddYear(int YearIndex)
        {
            int i = 0;
            int StopIndex = ModelCount() - 1;
            int index = i;
            if (StopIndex >= index)
            {
                StopIndex += 1;
                do
                {
                    ((global::KeyRatioCalculatedValueModelUnit.TKeyRatioCalculatedValueModel)(this.GetModel(index))).AddYear(YearIndex);
                    index++;
                }
                while (index != StopIndex);
            }
        }

        /// <summary>
        /// Removes the year at YearIndex from every term, so the terms stay aligned.
        /// </summary>
        internal void DeleteYear(int YearIndex)
        {
            int i = 0;
            int StopIndex = ModelCount() - 1;
            int index = i;
            if (StopIndex >= index)
            {
                StopIndex += 1;
                do
                {
                    ((global::KeyRatioCalculatedValueModelUnit.TKeyRatioCalculatedValueModel)(this.GetModel(index))).DeleteYear(YearIndex);
                    index++;
                }
                while (index != StopIndex);
            }
        }

        /// <summary>
        /// The outer loop runs over years and the inner loop over terms. For NumberOfYears 2 and
        /// terms A and B, the order is A0, B0, A1, B1. Each stored value is replaced with what
        /// Calculate returns for that year.
        /// </summary>
        internal void UpdateAll(int NumberOfYears)
        {
            global::KeyRatioCalculatedValueModelUnit.TKeyRatioCalculatedValueModel Value;
            int ModelIndex;
            int YearIndex;
            int i = 0;
            int StopIndex = NumberOfYears - 1;
            YearIndex = i;
            if (StopIndex >= YearIndex)
            {
                StopIndex += 1;
                do
                {
                    int i0 = 0;
                    int StopIndex2 = ModelCount() - 1;
                    ModelIndex = i0;
                    if (StopIndex2 >= ModelIndex)
                    {
                        StopIndex2 += 1;
                        do
                        {
                            Value = ((global::KeyRatioCalculatedValueModelUnit.TKeyRatioCalculatedValueModel)(this.GetModel(ModelIndex)));
                            Value.set_Value(YearIndex, Value.Calculate(YearIndex, false));
                            ModelIndex++;
                        }
                        while (ModelIndex != StopIndex2);
                    }
                    YearIndex++;
                }
                while (YearIndex != StopIndex);
            }
        }


        /// <summary>
        /// Creates an empty list under the id "term-list".
        /// </summary>
        public TKeyRatioTermsModel()
            : base("term-list")
        {
        }


        /// <summary>
        /// Builds the list from an XML node through the base class, passing the file version and
        /// mode on unchanged.
        /// </summary>
        [global::Borland.Delphi.TIdentifierAttribute("CreateXml")]
        public TKeyRatioTermsModel(Borland.Vcl.IXMLNode ModelElement, string FileVersion, [global::System.Runtime.InteropServices.OptionalAttribute, global::System.Runtime.InteropServices.DefaultParameterValueAttribute(default(MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa))] MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa Mode)
            : base(ModelElement, FileVersion, Mode)
        {
        }


        /// <summary>
        /// Adds a new term model for each entry whose Term is not yet present, and leaves existing
        /// terms untouched, so a second call with the same source adds nothing. The index
        /// arithmetic runs in a checked block, so an overflow raises an exception instead of
        /// wrapping.
        /// </summary>
        public void AddTerms(IXMLKeyRatioDefaultType Terms)
        {
            int i = 0;
            int StopIndex = Terms.Count - 1;
            int i0 = i;
            checked
            {
                // The loop starts only when Terms.Count is at least 1, so an empty source adds
                // nothing.
                if (StopIndex >= i0)
                {
                    StopIndex += 1;
                    do
                    {
                        if (!FindTerm(Terms[i0].Term))
                        {
                            AddModel(new global::KeyRatioCalculatedValueModelUnit.TKeyRatioCalculatedValueModel(Terms[i0]), true);
                        }
                        i0++;
                    }
                    while (i0 != StopIndex);
                }
            }
        }


        /// <summary>
        /// Merges a defaults source into the list. For an existing term, each field that differs is
        /// overwritten; a changed default value is also written into the year at aYearIndex when
        /// that year exists. A missing term gets a new model, which is marked selected when its
        /// Term appears in the comma list aDefaultTerms, then added and given years 0 through
        /// aMaxYears - 1.
        /// </summary>
        public void UpdateTerms(IXMLKeyRatioDefaultType Terms, int aYearIndex, int aMaxYears, string aDefaultTerms)
        {
            global::KeyRatioCalculatedValueModelUnit.TKeyRatioCalculatedValueModel term;
            int i;
            int i0;
            TStringList SelectTerms = new TStringList();
            // Matching ignores case, so "abc" in aDefaultTerms selects a term "ABC"; CommaText
            // splits the text at commas into separate entries.
            SelectTerms.CaseSensitive = false;
            SelectTerms.CommaText = aDefaultTerms;
            int i2 = 0;
            int StopIndex = Terms.Count - 1;
            i = i2;
            checked
            {
                if (StopIndex >= i)
                {
                    StopIndex += 1;
                    do
                    {
                        if (FindTerm(Terms[i].Term))
                        {
                            term = FindModel(Terms[i].Term);
                            // An exact floating-point comparison, so any difference, however
                            // small, replaces the default.
                            if (term.DefaultValue != Terms[i].DefaultValue)
                            {
                                term.DefaultValue = Terms[i].DefaultValue;
                                if (term.YearExists(aYearIndex))
                                {
                                    term.set_Value(aYearIndex, Terms[i].DefaultValue);
                                }
                            }
                            // CompareStr is case-sensitive, so a change in letter case alone is
                            // enough to update the field.
                            if (SysUtils.CompareStr(term.Name, Terms[i].Name) != 0)
                            {
                                term.Name = Terms[i].Name;
                            }

                            // Names, and later definitions, are passed on every time without a
                            // comparison, unlike the single-valued fields around them.
                            term.SetNames(Terms[i].Names);
                            if (SysUtils.CompareStr(term.Formula, Terms[i].Formula) != 0)
                            {
                                term.Formula = Terms[i].Formula;
                            }
                            if (SysUtils.CompareStr(term.AltFormula, Terms[i].AltFormula) != 0)
                            {
                                term.AltFormula = Terms[i].AltFormula;
                            }
                            if (SysUtils.CompareStr(term.AverageFormula, Terms[i].AverageFormula) != 0)
                            {
                                term.AverageFormula = Terms[i].AverageFormula;
                            }
                            if (SysUtils.CompareStr(term.Units, Terms[i].Units) != 0)
                            {
                                term.Units = Terms[i].Units;
                            }
                            if (SysUtils.CompareStr(term.TypeOfUnit, Terms[i].TypeOfUnit) != 0)
                            {
                                term.TypeOfUnit = Terms[i].TypeOfUnit;
                            }
                            if (SysUtils.CompareStr(term.Definition, Terms[i].Definition) != 0)
                            {
                                term.Definition = Terms[i].Definition;
                            }

                            term.SetDefinitions(Terms[i].Definitions);
                            if (SysUtils.CompareStr(term.Meaning, Terms[i].Meaning) != 0)
                            {
                                term.Meaning = Terms[i].Meaning;
                            }
                            if (SysUtils.CompareStr(term.Comments, Terms[i].Comments) != 0)
                            {
                                term.Comments = Terms[i].Comments;
                            }
                            if (SysUtils.CompareStr(term.OurComments, Terms[i].OurComments) != 0)
                            {
                                term.OurComments = Terms[i].OurComments;
                            }
                            if (term.ValueAlwaysReadOnly != Terms[i].AlwaysReadOnly)
                            {
                                term.ValueAlwaysReadOnly = Terms[i].AlwaysReadOnly;
                            }
                            if (term.Divider != Terms[i].Divider)
                            {
                                term.Divider = Terms[i].Divider;
                            }
                        }
                        else
                        {
                            term = new global::KeyRatioCalculatedValueModelUnit.TKeyRatioCalculatedValueModel(Terms[i]);
                            // Selection is decided only for newly added terms; existing terms keep
                            // their current selection.
                            term.Selected = SelectTerms.IndexOf(term.Term) >= 0;
                            AddModel(term, true);

                            // A new term starts with aMaxYears years, indexes 0 to aMaxYears - 1;
                            // with aMaxYears of 0 or less it gets none.
                            int i3 = 0;
                            int StopIndex2 = aMaxYears - 1;
                            i0 = i3;
                            if (StopIndex2 >= i0)
                            {
                                StopIndex2 += 1;
                                do
                                {
                                    term.AddYear(i0);
                                    i0++;
                                }
                                while (i0 != StopIndex2);
                            }
                        }
                        i++;
                    }
                    while (i != StopIndex);
                }
            }
            // Releases the temporary list of default term names once the merge is done.
            SelectTerms.Free();
        }

        /// <summary>
        /// Returns the term at the given address, cast to the calculated-value type; FindTerm
        /// treats a null result here as not found.
        /// </summary>
        public global::KeyRatioCalculatedValueModelUnit.TKeyRatioCalculatedValueModel FindModel(string aTerm)
        {
            return ((global::KeyRatioCalculatedValueModelUnit.TKeyRatioCalculatedValueModel)(this.GetModelWithAddress(aTerm)));
        }


        /// <summary>
        /// Joins the Term of every selected model, in list order, with commas and no spaces.
        /// Selected A and C out of A, B and C give "A,C", and no selection gives "".
        /// </summary>
        public string GetSelectedTermsAsCommaList()
        {
            int i0;
            string result = "";
            int i2 = 0;
            int StopIndex = ModelCount() - 1;
            i0 = i2;
            if (StopIndex >= i0)
            {
                StopIndex += 1;
                do
                {
                    if (((global::KeyRatioCalculatedValueModelUnit.TKeyRatioCalculatedValueModel)(this.GetModel(i0))).Selected)
                    {
                        // The first match starts the string and later matches are appended after a
                        // comma, so no leading comma appears.
                        if (SysUtils.CompareStr(result, "") == 0)
                        {
                            result = ((global::KeyRatioCalculatedValueModelUnit.TKeyRatioCalculatedValueModel)(this.GetModel(i0))).Term;
                        }
                        else
                        {
                            result = result + ',' + ((global::KeyRatioCalculatedValueModelUnit.TKeyRatioCalculatedValueModel)(this.GetModel(i0))).Term;
                        }
                    }
                    i0++;
                }
                while (i0 != StopIndex);
            }
            return result;

        }

        /// <summary>
        /// Returns false as soon as Term matches an entry exactly, case included; a null array
        /// counts as empty.
        /// </summary>
        private static bool IsNotInTerms(string Term, params string[]  Terms)
        {
            int i0;
            bool result = true;
            int TermCount = Terms != null ? Terms.Length : 0;
            // With no terms in Terms the loop is skipped and the result stays true.
            if (TermCount != 0)
            {
                int i2 = 0;
                int StopIndex = TermCount - 1;
                i0 = i2;
                if (StopIndex >= i0)
                {
                    StopIndex += 1;
                    do
                    {
                        if (SysUtils.CompareStr(Terms[i0], Term) == 0)
                        {
                            result = false;
                            break;
                        }
                        i0++;
                    }
                    while (i0 != StopIndex);
                }
            }
            return result;
        }
        
        
        /// <summary>
        /// True when any term not named in Terms has at least one year whose calculation override
        /// is set. Both loops stop at the first hit. With no Terms given, every term is checked,
        /// and null models are skipped.
        /// </summary>
        public bool IsThereManualValues(params string[]  Terms)

        {

            global::KeyRatioCalculatedValueModelUnit.TKeyRatioCalculatedValueModel CalcTerm;
                int YearIndex;
                int ModelIndex ;
            bool result = false;
            for (ModelIndex = 0; ModelIndex < ModelCount() && !result; ModelIndex ++)
            {

                YearIndex = 0;
                CalcTerm = ((global::KeyRatioCalculatedValueModelUnit.TKeyRatioCalculatedValueModel)(this.GetModel(ModelIndex)));
                if (CalcTerm != null && IsNotInTerms(CalcTerm.Term, Terms))
                {
                    while (YearIndex < CalcTerm.YearCount() && !result)
                    {
                        if (CalcTerm.get_CalculationOverride(YearIndex))
                        {
                            result = true;
                        }
                        YearIndex++;
                    }
                }

            }
            return result;
        }
        
        
        
        /// <summary>
        /// Has each term convert itself to a new year, in list order.
        /// </summary>
        public void ConvertToNewYear()

        {

            int i0 ;
            int StopIndex = ModelCount() - 1;
            i0 = 0;
            if (StopIndex >= i0)
            {
                StopIndex += 1;
                do
                {
                    ((global::KeyRatioCalculatedValueModelUnit.TKeyRatioCalculatedValueModel)(this.GetModel(i0))).ConvertToNewYear();
                    i0++;
                }
                while (i0 != StopIndex);
            }
        }


        /// <summary>
        /// Forces the unit's class constructor to run before this type is used.
        /// </summary>
        static TKeyRatioTermsModel()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::KeyRatioEngineModelUnit.Units.KeyRatioEngineModelUnit).TypeHandle);
        }
    }
}
