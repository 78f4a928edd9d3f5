/*
 * Keeps one key ratio as a tree of child models, each under a short address key. The children hold
 * the ratio's term, names, formulas, texts, flags and divider, plus a list of per-year values, and
 * the model recomputes those years when terms used by its formulas change. The XML constructor
 * builds the children, the lazy Get...Md accessors find and cache them, and the plain getters and
 * setters read or write through them with fallback values when a child is absent. InitObservers
 * must run once the owner holds all terms: it parses the formulas for referenced terms and year
 * offsets, registers this model as observer on each term it finds, and stores the offsets. Changed
 * then calls Calculate for the affected years and writes each result back through set_Value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using HelpSystemUnit;
using KeyRatioCalculatedValueModelUnit.Units;
using KeyRatioEngineModelUnit;
using KeyRatioEngineModelUnit.Units;
using KeyRatioResourceStrings.Units;
using KeyRatioXml;
using KeyRatioYearModelUnit;
using KeyRatioYearModelUnit.Units;
using CYVEVIAMessagesUnit;
using MvModelUnit;
using PsEval;

namespace KeyRatioCalculatedValueModelUnit
{
    [Borland.Delphi.TUnitName("KeyRatioCalculatedValueModelUnit")]
    public partial class TKeyRatioCalculatedValueModel : TMd, IObserver
    {
        /// <summary>
        /// Cached child models. Each stays null until its Get...Md accessor first finds the child
        /// by address, and is reused after that.
        /// </summary>
        internal TStrMd FTermMd;
        internal TStrMd FNameMd;
        /// <summary>
        /// Language-to-text pairs for the names, kept as Name=Value lines. SetNames fills it, or
        /// GetNames builds it lazily from the "names" child when it is still null.
        /// </summary>
        internal TStringList FNames;
        internal TStrMd FFormulaMd;
        internal TStrMd FAltFormulaMd;
        internal TStrMd FAverageFormulaMd;
        internal TFloatMd FDefaultValueMd;
        internal TStrMd FUnitsMd;
        internal TStrMd FTypeOfUnitMd;
        internal TStrMd FCommentsMd;
        internal TStrMd FDefinitionMd;
        /// <summary>
        /// Language-to-text pairs for the definitions, built the same way as FNames but from the
        /// "defs" child.
        /// </summary>
        internal TStringList FDefinitions;
        internal TStrMd FMeaningMd;
        internal TStrMd FOurCommentsMd;
        internal TKeyRatioYearValuesModel FValuesMd;
        internal TBoolMd FPrintCommentsMd;
        internal TBoolMd FPrintDefinitionMd;
        internal TBoolMd FPrintMeaningMd;
        internal TBoolMd FPrintOurCommentsMd;
        internal TBoolMd FPrintUserCommentsMd;
        internal TBoolMd FSelectedMd;
        internal TBoolMd FValueAlwaysReadOnlyMd;
        internal TBoolMd FIncreasePositiveMd;
        internal TBoolMd FHigherThanMedianPositiveMd;
        internal TFloatMd FDividerMd;
        /// <summary>
        /// Distinct year offsets collected by InitObservers, already negated: SALES(1) stores -1,
        /// while SALES or SALES(X) store 0. Changed subtracts each entry from the changed year to
        /// find the years that must be recomputed.
        /// </summary>
        internal int[] FDeltaYearObservers;
        /// <summary>
        /// The lookup runs only while the cache is null, so a missing child is searched again on
        /// every call instead of being remembered as absent. The cast is direct, so a child of
        /// another type under this address raises InvalidCastException.
        /// </summary>
        internal TStrMd GetTermMd()
        {
            if (FTermMd == null)
            {
                FTermMd = (TStrMd)GetModelWithAddress("term");
            }
            
            return FTermMd;
        }
        
        /// <summary>
        /// Same lazy pattern as GetTermMd, for the display name under "name".
        /// </summary>
        internal TStrMd GetNameMd()
        {
            if (FNameMd == null)
            {
                FNameMd = (TStrMd)GetModelWithAddress("name");
            }
            
            return FNameMd;
        }
        
        /// <summary>
        /// Main formula child. Calculate uses it whenever neither the alternative nor the average
        /// formula is chosen.
        /// </summary>
        internal TStrMd GetFormulaMd()
        {
            if (FFormulaMd == null)
            {
                FFormulaMd = (TStrMd)GetModelWithAddress("formula");
            }
            
            return FFormulaMd;
        }
        
        internal TStrMd GetAltFormulaMd()
        {
            if (FAltFormulaMd == null)
            {
                FAltFormulaMd = (TStrMd)GetModelWithAddress("alt-formula");
            }
            
            return FAltFormulaMd;
        }
        
        /// <summary>
        /// Average formula child. Calculate chooses it only for years before the last one, and only
        /// while the engine's UseAverageFormula is on.
        /// </summary>
        internal TStrMd GetAverageFormulaMd()
        {
            if (FAverageFormulaMd == null)
            {
                FAverageFormulaMd = (TStrMd)GetModelWithAddress("average-formula");
            }
            
            return FAverageFormulaMd;
        }
        
        /// <summary>
        /// The default value lives under "value", separate from the per-year list under
        /// "value-list". AddYear seeds each new year from it.
        /// </summary>
        internal TFloatMd GetDefaultValueMd()
        {
            if (FDefaultValueMd == null)
            {
                FDefaultValueMd = (TFloatMd)GetModelWithAddress("value");
            }
            
            return FDefaultValueMd;
        }
        
        /// <summary>
        /// Returns the per-year list. Every index-based accessor walks this list, as do Changed,
        /// Reset, LockValues, HasValues, AddYear and DeleteYear.
        /// </summary>
        internal TKeyRatioYearValuesModel GetValuesMd()
        {
            if (FValuesMd == null)
            {
                FValuesMd = (TKeyRatioYearValuesModel)GetModelWithAddress("value-list");
            }
            
            return FValuesMd;
        }
        
        internal TStrMd GetUnitsMd()
        {
            if (FUnitsMd == null)
            {
                FUnitsMd = (TStrMd)GetModelWithAddress("units");
            }
            
            return FUnitsMd;
        }
        
        internal TStrMd GetTypeOfUnitMd()
        {
            if (FTypeOfUnitMd == null)
            {
                FTypeOfUnitMd = (TStrMd)GetModelWithAddress("type-of-unit");
            }
            
            return FTypeOfUnitMd;
        }
        
        /// <summary>
        /// Address keys are short forms and must match the ones used in the XML constructor.
        /// Otherwise the lookup returns null, and the plain getters fall back to their defaults
        /// while the setters do nothing.
        /// </summary>
        internal TStrMd GetCommentsMd()
        {
            if (FCommentsMd == null)
            {
                FCommentsMd = (TStrMd)GetModelWithAddress("comts");
            }
            
            return FCommentsMd;
        }
        
        internal TStrMd GetDefinitionMd()
        {
            if (FDefinitionMd == null)
            {
                FDefinitionMd = (TStrMd)GetModelWithAddress("def");
            }
            
            return FDefinitionMd;
        }
        
        internal TStrMd GetMeaningMd()
        {
            if (FMeaningMd == null)
            {
                FMeaningMd = (TStrMd)GetModelWithAddress("mean");
            }
            
            return FMeaningMd;
        }
        
        internal TStrMd GetOurCommentsMd()
        {
            if (FOurCommentsMd == null)
            {
                FOurCommentsMd = (TStrMd)GetModelWithAddress("our-comts");
            }
            
            return FOurCommentsMd;
        }
        
        internal TBoolMd GetPrintCommentsMd()
        {
            if (FPrintCommentsMd == null)
            {
                FPrintCommentsMd = (TBoolMd)GetModelWithAddress("prt-comts");
            }
            
            return FPrintCommentsMd;
        }
        
        internal TBoolMd GetPrintDefinitionMd()
        {
            if (FPrintDefinitionMd == null)
            {
                FPrintDefinitionMd = (TBoolMd)GetModelWithAddress("prt-def");
            }
            
            return FPrintDefinitionMd;
        }
        
        internal TBoolMd GetPrintMeaningMd()
        {
            if (FPrintMeaningMd == null)
            {
                FPrintMeaningMd = (TBoolMd)GetModelWithAddress("prt-mean");
            }
            
            return FPrintMeaningMd;
        }
        
        internal TBoolMd GetPrintOurCommentsMd()
        {
            if (FPrintOurCommentsMd == null)
            {
                FPrintOurCommentsMd = (TBoolMd)GetModelWithAddress("prt-our-comts");
            }
            
            return FPrintOurCommentsMd;
        }
        
        internal TBoolMd GetPrintUserCommentsMd()
        {
            if (FPrintUserCommentsMd == null)
            {
                FPrintUserCommentsMd = (TBoolMd)GetModelWithAddress("prt-user-comts");
            }
            
            return FPrintUserCommentsMd;
        }
        
        /// <summary>
        /// Selection flag under "sel". The XML constructor starts it as true.
        /// </summary>
        internal TBoolMd GetSelectedMd()
        {
            if (FSelectedMd == null)
            {
                FSelectedMd = (TBoolMd)GetModelWithAddress("sel");
            }
            
            return FSelectedMd;
        }
        
        /// <summary>
        /// Flag under "ro", taken from the node's AlwaysReadOnly value.
        /// </summary>
        internal TBoolMd GetValueAlwaysReadOnlyMd()
        {
            if (FValueAlwaysReadOnlyMd == null)
            {
                FValueAlwaysReadOnlyMd = (TBoolMd)GetModelWithAddress("ro");
            }
            
            return FValueAlwaysReadOnlyMd;
        }
        
        internal TBoolMd GetIncreasePositiveMd()
        {
            if (FIncreasePositiveMd == null)
            {
                FIncreasePositiveMd = (TBoolMd)GetModelWithAddress("inc-pos");
            }
            
            return FIncreasePositiveMd;
        }
        
        internal TBoolMd GetHigherThanMedianPositiveMd()
        {
            if (FHigherThanMedianPositiveMd == null)
            {
                FHigherThanMedianPositiveMd = (TBoolMd)GetModelWithAddress("high-pos");
            }
            
            return FHigherThanMedianPositiveMd;
        }
        
        /// <summary>
        /// Divider child. Calculate multiplies and divides currency input values by it.
        /// </summary>
        internal TFloatMd GetDividerMd()
        {
            if (FDividerMd == null)
            {
                FDividerMd = (TFloatMd)GetModelWithAddress("divider");
            }
            
            return FDividerMd;
        }
        
        /// <summary>
        /// Returns an empty string when the term child is absent. InitObservers and Calculate
        /// compare their formulas against this value.
        /// </summary>
        internal string GetTerm()
        {
            string Result;
            if (GetTermMd() != null)
            {
                Result = GetTermMd().Value;
            }
            else
            {
                Result = "";
            }
            
            return Result;
        }
        
        internal string GetName()
        {
            string Result;
            if (GetNameMd() != null)
            {
                Result = GetNameMd().Value;
            }
            else
            {
                Result = "";
            }
            
            return Result;
        }
        
        /// <summary>
        /// Looks up the text stored for a language key. For names "EN=Margin,FR=Marge", Lang "FR"
        /// gives "Marge", and an absent key gives an empty string. StrictDelimiter makes only
        /// commas split entries, so spaces inside a name survive.
        /// </summary>
        internal string GetNames([In] string Lang)
        {
            TStrMd NamesMd;
            if (FNames == null)
            {
                FNames = new TStringList();
                FNames.StrictDelimiter = true;
                // Reached only when SetNames has not left a list in place. The list is then
                // rebuilt from the comma text that SetNames stored in the "names" child.
                NamesMd = (TStrMd)GetModelWithAddress("names");
                if (NamesMd != null)
                {
                    FNames.CommaText = NamesMd.Value;
                }
            }
            
            return FNames.get_Values(Lang);
        }
        
        internal string GetFormula()
        {
            string Result;
            if (GetFormulaMd() != null)
            {
                Result = GetFormulaMd().Value;
            }
            else
            {
                Result = "";
            }
            
            return Result;
        }
        
        internal string GetAltFormula()
        {
            string Result;
            if (GetAltFormulaMd() != null)
            {
                Result = GetAltFormulaMd().Value;
            }
            else
            {
                Result = "";
            }
            
            return Result;
        }
        
        internal string GetAverageFormula()
        {
            string Result;
            if (GetAverageFormulaMd() != null)
            {
                Result = GetAverageFormulaMd().Value;
            }
            else
            {
                Result = "";
            }
            
            return Result;
        }
        
        /// <summary>
        /// Falls back to 0 when the "value" child is absent, so years added by AddYear would then
        /// start at 0.
        /// </summary>
        internal double GetDefaultValue()
        {
            double Result;
            if (GetDefaultValueMd() != null)
            {
                Result = GetDefaultValueMd().Value;
            }
            else
            {
                Result = 0;
            }
            
            return Result;
        }
        
        internal string GetUnits()
        {
            string Result;
            if (GetUnitsMd() != null)
            {
                Result = GetUnitsMd().Value;
            }
            else
            {
                Result = "";
            }
            
            return Result;
        }
        
        internal string GetTypeOfUnit()
        {
            string Result;
            if (GetTypeOfUnitMd() != null)
            {
                Result = GetTypeOfUnitMd().Value;
            }
            else
            {
                Result = "";
            }
            
            return Result;
        }
        
        internal string GetComments()
        {
            string Result;
            if (GetCommentsMd() != null)
            {
                Result = GetCommentsMd().Value;
            }
            else
            {
                Result = "";
            }
            
            return Result;
        }
        
        internal string GetDefinition()
        {
            string Result;
            if (GetDefinitionMd() != null)
            {
                Result = GetDefinitionMd().Value;
            }
            else
            {
                Result = "";
            }
            
            return Result;
        }
        
        /// <summary>
        /// Same lookup as GetNames, for definitions: the list is built lazily from the "defs" child
        /// and read by language key.
        /// </summary>
        internal string GetDefinitions([In] string Lang)
        {
            TStrMd DefinitionsMd;
            if (FDefinitions == null)
            {
                FDefinitions = new TStringList();
                FDefinitions.StrictDelimiter = true;
                DefinitionsMd = (TStrMd)GetModelWithAddress("defs");
                if (DefinitionsMd != null)
                {
                    FDefinitions.CommaText = DefinitionsMd.Value;
                }
            }
            
            return FDefinitions.get_Values(Lang);
        }
        
        internal string GetMeaning()
        {
            string Result;
            if (GetMeaningMd() != null)
            {
                Result = GetMeaningMd().Value;
            }
            else
            {
                Result = "";
            }
            
            return Result;
        }
        
        internal string GetOurComments()
        {
            string Result;
            if (GetOurCommentsMd() != null)
            {
                Result = GetOurCommentsMd().Value;
            }
            else
            {
                Result = "";
            }
            
            return Result;
        }
        
        /// <summary>
        /// The print flags fall back to false when their child is absent, while the XML constructor
        /// starts them as true.
        /// </summary>
        internal bool GetPrintComments()
        {
            bool Result;
            if (GetPrintCommentsMd() != null)
            {
                Result = GetPrintCommentsMd().Value;
            }
            else
            {
                Result = false;
            }
            
            return Result;
        }
        
        internal bool GetPrintDefinition()
        {
            bool Result;
            if (GetPrintDefinitionMd() != null)
            {
                Result = GetPrintDefinitionMd().Value;
            }
            else
            {
                Result = false;
            }
            
            return Result;
        }
        
        internal bool GetPrintMeaning()
        {
            bool Result;
            if (GetPrintMeaningMd() != null)
            {
                Result = GetPrintMeaningMd().Value;
            }
            else
            {
                Result = false;
            }
            
            return Result;
        }
        
        internal bool GetPrintOurComments()
        {
            bool Result;
            if (GetPrintOurCommentsMd() != null)
            {
                Result = GetPrintOurCommentsMd().Value;
            }
            else
            {
                Result = false;
            }
            
            return Result;
        }
        
        internal bool GetPrintUserComments()
        {
            return GetPrintUserCommentsMd().Value;
        }
        
        internal bool GetSelected()
        {
            bool Result;
            if (GetSelectedMd() != null)
            {
                Result = GetSelectedMd().Value;
            }
            else
            {
                Result = false;
            }
            
            return Result;
        }
        
        internal bool GetValueAlwaysReadOnly()
        {
            bool Result;
            if (GetValueAlwaysReadOnlyMd() != null)
            {
                Result = GetValueAlwaysReadOnlyMd().Value;
            }
            else
            {
                Result = false;
            }
            
            return Result;
        }
        
        /// <summary>
        /// An absent flag counts as true here, unlike the print and selection flags, which fall
        /// back to false.
        /// </summary>
        internal bool GetIncreasePositive()
        {
            bool Result;
            if (GetIncreasePositiveMd() != null)
            {
                Result = GetIncreasePositiveMd().Value;
            }
            else
            {
                Result = true;
            }
            
            return Result;
        }
        
        /// <summary>
        /// An absent flag counts as true here as well.
        /// </summary>
        internal bool GetHigherThanMedianPositive()
        {
            bool Result;
            if (GetHigherThanMedianPositiveMd() != null)
            {
                Result = GetHigherThanMedianPositiveMd().Value;
            }
            else
            {
                Result = true;
            }
            
            return Result;
        }
        
        /// <summary>
        /// Falls back to 1, so without a divider child the currency scaling in Calculate leaves
        /// values unchanged.
        /// </summary>
        internal double GetDivider()
        {
            double Result;
            if (GetDividerMd() != null)
            {
                Result = GetDividerMd().Value;
            }
            else
            {
                Result = 1;
            }
            
            return Result;
        }
        
        /// <summary>
        /// Setters write only when the child exists. Without one, the value is silently dropped and
        /// the getter keeps returning its fallback.
        /// </summary>
        internal void SetTerm([In] string Value)
        {
            if (GetTermMd() != null)
            {
                GetTermMd().Value = Value;
            }
        }
        
        internal void SetName([In] string Value)
        {
            if (GetNameMd() != null)
            {
                GetNameMd().Value = Value;
            }
        }
        
        internal void SetFormula([In] string Value)
        {
            if (GetFormulaMd() != null)
            {
                GetFormulaMd().Value = Value;
            }
        }
        
        internal void SetAltFormula([In] string Value)
        {
            if (GetAltFormulaMd() != null)
            {
                GetAltFormulaMd().Value = Value;
            }
        }
        
        internal void SetAverageFormula([In] string Value)
        {
            if (GetAverageFormulaMd() != null)
            {
                GetAverageFormulaMd().Value = Value;
            }
        }
        
        internal void SetUnits([In] string Value)
        {
            if (GetUnitsMd() != null)
            {
                GetUnitsMd().Value = Value;
            }
        }
        
        internal void SetTypeOfUnit([In] string Value)
        {
            if (GetTypeOfUnitMd() != null)
            {
                GetTypeOfUnitMd().Value = Value;
            }
        }
        
        internal void SetComments([In] string Value)
        {
            if (GetCommentsMd() != null)
            {
                GetCommentsMd().Value = Value;
            }
        }
        
        internal void SetDefinition([In] string Value)
        {
            if (GetDefinitionMd() != null)
            {
                GetDefinitionMd().Value = Value;
            }
        }
        
        internal void SetMeaning([In] string Value)
        {
            if (GetMeaningMd() != null)
            {
                GetMeaningMd().Value = Value;
            }
        }
        
        internal void SetOurComments([In] string Value)
        {
            if (GetOurCommentsMd() != null)
            {
                GetOurCommentsMd().Value = Value;
            }
        }
        
        /// <summary>
        /// Changes only the seed for years that AddYear inserts later; this setter does not touch
        /// years already in the list.
        /// </summary>
        internal void SetDefaultValue([In] double Value)
        {
            if (GetDefaultValueMd() != null)
            {
                GetDefaultValueMd().Value = Value;
            }
        }
        
        internal void SetPrintComments([In] bool Value)
        {
            if (GetPrintCommentsMd() != null)
            {
                GetPrintCommentsMd().Value = Value;
            }
        }
        
        internal void SetPrintDefinition([In] bool Value)
        {
            if (GetPrintDefinitionMd() != null)
            {
                GetPrintDefinitionMd().Value = Value;
            }
        }
        
        internal void SetPrintMeaning([In] bool Value)
        {
            if (GetPrintMeaningMd() != null)
            {
                GetPrintMeaningMd().Value = Value;
            }
        }
        
        internal void SetPrintOurComments([In] bool Value)
        {
            if (GetPrintOurCommentsMd() != null)
            {
                GetPrintOurCommentsMd().Value = Value;
            }
        }
        
        internal void SetPrintUserComments([In] bool Value)
        {
            GetPrintUserCommentsMd().Value = Value;
        }
        
        internal void SetSelected([In] bool Value)
        {
            if (GetSelectedMd() != null)
            {
                GetSelectedMd().Value = Value;
            }
        }
        
        internal void SetValueAlwaysReadOnly([In] bool Value)
        {
            if (GetValueAlwaysReadOnlyMd() != null)
            {
                GetValueAlwaysReadOnlyMd().Value = Value;
            }
        }
        
        internal void SetIncreasePositive([In] bool Value)
        {
            if (GetIncreasePositiveMd() != null)
            {
                GetIncreasePositiveMd().Value = Value;
            }
        }
        
        internal void SetHigherThanMedianPositive([In] bool Value)
        {
            if (GetHigherThanMedianPositiveMd() != null)
            {
                GetHigherThanMedianPositiveMd().Value = Value;
            }
        }
        
        /// <summary>
        /// With a divider of 0, a nonzero input value makes the division in Calculate infinite,
        /// which raises OverflowException there.
        /// </summary>
        internal void SetDivider([In] double Value)
        {
            if (GetDividerMd() != null)
            {
                GetDividerMd().Value = Value;
            }
        }
        
        /// <summary>
        /// Evaluates the alternative formula for a year when one is set, and otherwise returns the
        /// stored year value. Calculate still honours the year's override flag, so an overridden
        /// year returns its stored value either way.
        /// </summary>
        internal double GetAltValue([In] int Index)
        {
            double Result;
            if (!string.IsNullOrEmpty(AltFormula))
            {
                Result = Calculate(Index, true);
            }
            else
            {
                Result = get_Value(Index);
            }
            
            return Result;
        }
        
        /// <summary>
        /// No bounds check here; YearExists tests an index against the list first.
        /// </summary>
        internal double GetValue([In] int Index)
        {
            return ((TKeyRatioYearModel)GetValuesMd().GetModel(Index)).Value;
        }
        
        /// <summary>
        /// When this flag is set, Calculate returns the stored value instead of evaluating a
        /// formula.
        /// </summary>
        internal bool GetCalculationOverride([In] int Index)
        {
            return ((TKeyRatioYearModel)GetValuesMd().GetModel(Index)).CalculationOverride;
        }
        
        internal string GetUserComments([In] int Index)
        {
            return ((TKeyRatioYearModel)GetValuesMd().GetModel(Index)).UserComments;
        }
        
        /// <summary>
        /// Writes the stored year value directly. Changed stores its Calculate results through this
        /// method.
        /// </summary>
        internal void SetValue([In] int Index, [In] double Value)
        {
            ((TKeyRatioYearModel)GetValuesMd().GetModel(Index)).Value = Value;
        }
        
        internal void SetCalculationOverride([In] int Index, [In] bool Value)
        {
            ((TKeyRatioYearModel)GetValuesMd().GetModel(Index)).CalculationOverride = Value;
        }
        
        internal void SetUserComments([In] int Index, [In] string Value)
        {
            ((TKeyRatioYearModel)GetValuesMd().GetModel(Index)).UserComments = Value;
        }
        
        /// <summary>
        /// Scans a formula one character per pass to collect the terms it references and their year
        /// offsets. For EBIT/SALES(1), "EBIT" ends at "/" and is added with offset 0, and "SALES"
        /// ends at "(" with argument "1", giving offset -1. Names and offsets go into two separate
        /// sets, not pairs: A(1)+B gives names A and B and offsets -1 and 0.
        /// </summary>
        internal void InitObservers(TStringList aObservers, TList aDeltaYears, string aFormula)
        {
            bool InTerm = false;
            string Rest;
            string TermName = "";
            // Uppercasing makes term matching case-insensitive and lets the scan test only the
            // range A to Z.
            Rest = SysUtils.AnsiUpperCase(aFormula);
            while ((Rest ?? "").Length > 0)
            {
                string Argument;
                int DeltaYear;
                // A letter either starts a term or continues the current one.
                if (Rest[0] >= 'A' && Rest[0] <= 'Z')
                {
                    InTerm = true;
                    TermName += Rest[0];
                }
                else if (Rest[0] >= '0' && Rest[0] <= '9' && InTerm)
                {
                    // Digits join a term only after a letter has started it, so a bare number such
                    // as 100 is never taken as a term.
                    TermName += Rest[0];
                }
                else if (Rest[0] == '_' && InTerm)
                {
                    // An underscore inside a term becomes a dot, so X_Y is collected as X.Y.
                    // Calculate matches the same spelling when it compares Term with dots replaced
                    // by underscores.
                    TermName += ".";
                }
                else
                {
                    InTerm = false;
                }
                
                // The last character always ends the current term, so a term at the very end of
                // the formula is still collected in this pass.
                if (Rest.Length == 1)
                {
                    InTerm = false;
                }
                
                // A term has just ended. The model's own term, compared uppercased, is skipped so
                // the model never observes itself.
                if (!InTerm && TermName != "" && TermName != SysUtils.AnsiUpperCase(Term))
                {
                    DeltaYear = 0;
                    // A bracket right after the term holds its argument. The inner loop copies
                    // characters up to the closing bracket and leaves Rest on it, so the removal
                    // at the end of the pass drops the bracket.
                    if (Rest[0] == '(')
                    {
                        Argument = "";
                        Rest = Rest.Remove(0, 1);
                        while (Rest[0] != ')')
                        {
                            Argument += Rest[0];
                            Rest = Rest.Remove(0, 1);
                        }
                        
                        // A whole-number argument is a year offset and is stored negated: SALES(1)
                        // gives -1, and SALES(-2) gives 2.
                        if (SysUtils.TryStrToInt(Argument, out DeltaYear))
                        {
                            DeltaYear *= -1;
                        }
                        else
                        {
                            // Any other argument is scanned as a formula of its own. AVG(SALES)
                            // therefore collects both AVG and SALES, and offset 0 is used for the
                            // outer term.
                            InitObservers(aObservers, aDeltaYears, Argument);
                            DeltaYear = 0;
                        }
                    }
                    
                    // Duplicate names and duplicate offsets are skipped, so each appears once
                    // however often the formula repeats it.
                    if (aObservers.IndexOf(TermName) == -1)
                    {
                        aObservers.Add(TermName);
                    }
                    
                    if (aDeltaYears.IndexOf(DeltaYear) == -1)
                    {
                        aDeltaYears.Add(DeltaYear);
                    }
                }
                
                // One character is consumed per pass. TermName is cleared only outside a term, so
                // it keeps growing while letters, digits and underscores follow.
                Rest = Rest.Remove(0, 1);
                if (!InTerm)
                {
                    TermName = "";
                }
            }
        }
        
        /// <summary>
        /// Builds every child model from the XML node and uses the term as the model id. Names and
        /// definitions go through SetNames and SetDefinitions, which add the "names" and "defs"
        /// children only when the node has entries. The per-year list starts empty until AddYear
        /// inserts years. All print flags and the selection flag start as true regardless of the
        /// node.
        /// </summary>
        public TKeyRatioCalculatedValueModel(IXMLKeyRatioType Node) : base(Node.Term)
        {
            AddModel(new TStrMd("term", Node.Term), true);
            AddModel(new TStrMd("name", Node.Name), true);
            SetNames(Node.Names);
            AddModel(new TStrMd("formula", Node.Formula), true);
            AddModel(new TStrMd("alt-formula", Node.AltFormula), true);
            AddModel(new TStrMd("average-formula", Node.AverageFormula), true);
            AddModel(new TFloatMd("value", Node.DefaultValue), true);
            AddModel(new TKeyRatioYearValuesModel("value-list"), true);
            AddModel(new TStrMd("units", Node.Units), true);
            AddModel(new TStrMd("type-of-unit", Node.TypeOfUnit), true);
            // di turns each line feed into a carriage return plus line feed in the long texts:
            // definition, meaning, comments and our comments.
            AddModel(new TStrMd("def", di(Node.Definition)), true);
            SetDefinitions(Node.Definitions);
            AddModel(new TStrMd("mean", di(Node.Meaning)), true);
            AddModel(new TStrMd("comts", di(Node.Comments)), true);
            AddModel(new TStrMd("our-comts", di(Node.OurComments)), true);
            AddModel(new TBoolMd("prt-comts", true, true), true);
            AddModel(new TBoolMd("prt-def", true, true), true);
            AddModel(new TBoolMd("prt-mean", true, true), true);
            AddModel(new TBoolMd("prt-our-comts", true, true), true);
            AddModel(new TBoolMd("prt-user-comts", true, true), true);
            AddModel(new TBoolMd("sel", true, true), true);
            AddModel(new TBoolMd("ro", Node.AlwaysReadOnly, true), true);
            AddModel(new TBoolMd("inc-pos", Node.IncreasePositive, true), true);
            AddModel(new TBoolMd("high-pos", Node.HigherThanMedianPositive, true), true);
            AddModel(new TFloatMd("divider", Node.Divider), true);
            // Debug trace of each model created, keyed by its term.
            global::KeyRatioCalculatedValueModelUnit.Units.KeyRatioCalculatedValueModelUnit.Local_OutputDebugString("TKeyRatioCalculatedValueModel.Create: Term=" + Term);
        }
        
        /// <summary>
        /// Frees both language lists before the base dispose. The Disposed_ guard makes a second
        /// call do nothing.
        /// </summary>
        public override void Dispose()
        {
            if (!Disposed_)
            {
                if (FNames != null)
                {
                    FNames.Free();
                }
                
                if (FDefinitions != null)
                {
                    FDefinitions.Free();
                }
                
                base.Dispose();
                Disposed_ = true;
            }
        }
        
        /// <summary>
        /// Wires this model to the terms its formulas use. Each collected name is looked up in the
        /// owner, which is cast to TKeyRatioTermsModel, and this model is registered as observer on
        /// every term found there. Terms not present in the owner yet are only logged and not
        /// observed, so this needs to run after all terms have been added.
        /// </summary>
        public void InitObservers()
        {
            int I;
            TStringList Strings = new TStringList();
            TKeyRatioCalculatedValueModel TermMd;
            TList DeltaYears = new TList();
            // The main and average formulas feed the same two sets, so terms and offsets from both
            // are merged.
            InitObservers(Strings, DeltaYears, Formula);
            if (!string.IsNullOrEmpty(AverageFormula))
            {
                InitObservers(Strings, DeltaYears, AverageFormula);
            }
            
            {
                int _stop = Strings.Count - 1; I = 0;
                if (_stop >= I)
                {
                    _stop++; do
                    {
                        // The name is used as collected: uppercased, with underscores already
                        // turned into dots.
                        TermMd = (TKeyRatioCalculatedValueModel)((TKeyRatioTermsModel)Owner).GetModelWithAddress(Strings.get_Strings(I));
                        if (TermMd != null)
                        {
                            ModelManager.RegisterObserverToModel(TermMd.GetAddress(), this, true);
                            global::KeyRatioCalculatedValueModelUnit.Units.KeyRatioCalculatedValueModelUnit.Local_OutputDebugString("TKeyRatioYearModel.InitObservers: " + Term + " observes " + Strings.get_Strings(I));
                        }
                        else
                        {
                            global::KeyRatioCalculatedValueModelUnit.Units.KeyRatioCalculatedValueModelUnit.Local_OutputDebugString("TKeyRatioCalculatedValueModel.InitObservers: Term \"" + Strings.get_Strings(I) + "\" not found.");
                        }
                        
                        I++;
                    }
                    while (I != _stop);
                }
            }
            
            // The array is sized to the number of distinct offsets and replaces any array from an
            // earlier call.
            FDeltaYearObservers = new int[DeltaYears.Count - 1 + 1];
            {
                int _stop1 = DeltaYears.Count - 1; I = 0;
                if (_stop1 >= I)
                {
                    _stop1++; do
                    {
                        FDeltaYearObservers[I] = (int)DeltaYears.get_Items(I);
                        I++;
                    }
                    while (I != _stop1);
                }
            }
            
            // The temporary name and offset lists are freed once their contents have been used.
            Strings.Free();
            DeltaYears.Free();
        }
        
        /// <summary>
        /// Observer callback run when an observed term changes. A value change of one year
        /// recomputes only the years that depend on it through the stored offsets. A change that
        /// names no year recomputes every year. Each result is written back with set_Value.
        /// </summary>
        public void Changed(IObserverMessage Msg)
        {
            int I, DeltaYear, YearCount, A;
            string Id;
            TKeyRatioEngineModel Model = (TKeyRatioEngineModel)base.ModelManager.Model;
            // While calculation is switched off, the change is only recorded in the engine's
            // update-needed flag and no year is recomputed.
            if (! Model.CalculateOn)
            {
                Model.CalculateOn_UpdateNeeded = true;
            }
            else
            {
                IAddress Addr;
                // Only value-changed events trigger recalculation; other events fall through
                // without effect.
                if (Msg.GetEvent() == TObserverEvent.oeValueChanged)
                {
                    I = -1;
                    Addr = Msg.GetAddress();
                    if (Addr.PathIndexCount() > 0)
                    {
                        Id = Addr.GetAddressPathIndex(Addr.PathIndexCount() - 1);
                        // A change to a year's user comments needs no recalculation.
                        if (Id == "user-comts")
                        {
                            return;
                        }
                        
                        // For a year's value, the changed year is the row of the address that owns
                        // the "value" child.
                        if (Id == "value")
                        {
                            I = Msg.GetAddress().GetOwnerAddress().GetRow();
                        }
                    }
                    
                    YearCount = GetValuesMd().ModelCount();
                    // No specific year is known, so every year is recomputed in index order.
                    if (I == -1)
                    {
                        {
                            int _stop = YearCount - 1; I = 0;
                            if (_stop >= I)
                            {
                                _stop++; do
                                {
                                    set_Value(I, Calculate(I, false));
                                    I++;
                                }
                                while (I != _stop);
                            }
                        }
                        
                    }
                    else
                    {
                        {
                            // Example: with offsets {0, -1}, a change in year 2 recomputes year 2
                            // - 0 = 2 and year 2 - (-1) = 3.
                            int _stop1 = (FDeltaYearObservers != null ? FDeltaYearObservers.Length : 0) - 1; A = 0;
                            if (_stop1 >= A)
                            {
                                _stop1++; do
                                {
                                    DeltaYear = I - FDeltaYearObservers[A];
                                    // Targets outside the list are skipped. With four years, a
                                    // change in year 3 recomputes year 3 only, because 4 is out of
                                    // range.
                                    if (DeltaYear >= 0 && DeltaYear < YearCount)
                                    {
                                        set_Value(DeltaYear, Calculate(DeltaYear, false));
                                    }
                                    
                                    A++;
                                }
                                while (A != _stop1);
                            }
                        }
                        
                    }
                    
                }
                
            }
            
        }
        
        /// <summary>
        /// Builds an observer label from the id and the runtime type name, for example "ROE
        /// [TKeyRatioCalculatedValueModel]".
        /// </summary>
        public string GetObserverName()
        {
            return Id + " [" + GetType().Name + "]";
        }
        
        /// <summary>
        /// Clears the override flag on every year, so Calculate evaluates formulas again. Unless
        /// NoQuestion is true, the user must confirm first.
        /// </summary>
        public void Reset([DefaultParameterValue(false)] bool NoQuestion)
        {
            int I;
            if (! NoQuestion)
            {
                // The prompt shows the term and name. Any answer other than OK leaves all years
                // untouched.
                if (TMEPMessages.AskMsg(1408, SysUtils.Format(KeyRatioResourceStrings.Units.KeyRatioResourceStrings.rsSureYouWantToReset, new object[] { Term + " " + Name }), TAskMsgBtn.mbaOKCancel) != TAskMsgResult.mbaOK)
                {
                    return;
                }
                
            }
            
            {
                int _stop = GetValuesMd().ModelCount() - 1; I = 0;
                if (_stop >= I)
                {
                    _stop++; do
                    {
                        // Each year is set to true and then to false, which leaves every year with
                        // its override cleared.
                        set_CalculationOverride(I, true);
                        set_CalculationOverride(I, false);
                        I++;
                    }
                    while (I != _stop);
                }
            }
            
        }
        
        /// <summary>
        /// Sets the override flag on every year, so Calculate returns the stored values instead of
        /// evaluating formulas until Reset clears the flags.
        /// </summary>
        public void LockValues()
        {
            int I;
            {
                int _stop = GetValuesMd().ModelCount() - 1; I = 0;
                if (_stop >= I)
                {
                    _stop++; do
                    {
                        set_CalculationOverride(I, true);
                        I++;
                    }
                    while (I != _stop);
                }
            }
            
        }
        
        /// <summary>
        /// Returns true when at least one year reports a value through HasValue, and false when the
        /// list is empty. Once Result is true it stays true, and short-circuiting skips HasValue
        /// for the remaining years.
        /// </summary>
        public bool HasValues([DefaultParameterValue(false)] bool ZeroNotAValue)
        {
            int I;
            bool Result = false;
            {
                int _stop = GetValuesMd().ModelCount() - 1; I = 0;
                if (_stop >= I)
                {
                    _stop++; do
                    {
                        if (! Result && !((TKeyRatioYearModel)GetValuesMd().GetModel(I)).HasValue(ZeroNotAValue))
                        {
                            Result = false;
                        }
                        else
                        {
                            Result = true;
                        }
                        
                        I++;
                    }
                    while (I != _stop);
                }
            }
            
            return Result;
        }
        
        /// <summary>
        /// Opens the help topic named "KeyRatio" followed by the term, for example "KeyRatioROE".
        /// </summary>
        public void ShowHelp()
        {
            THelpSystem.ShowHelp("KeyRatio" + Term);
        }

        /// <summary>
        /// Replaces the name list with the node's Id/Value pairs and mirrors them into the "names"
        /// child as comma text, creating that child when it is missing. With an empty node the list
        /// is only discarded and the "names" child keeps its text, so the next GetNames rebuilds
        /// the list from that text.
        /// </summary>
        public void SetNames(IXMLNamesType Node)
        {
            int I;
            TStrMd NamesMd;
            if (FNames != null)
            {
                FNames.Free();
            }
            
            FNames = null;
            if (Node.GetCount() > 0)
            {
                FNames = new TStringList();
                FNames.StrictDelimiter = true;
                for (I = 0; I < Node.GetCount(); I++)
                {
                    // Setting Values replaces an existing entry with the same Id, so a repeated Id
                    // keeps the last value.
                    FNames.set_Values(Node[I].Id, Node[I].Value);
                }
                
                NamesMd = (TStrMd)GetModelWithAddress("names");
                if (NamesMd == null)
                {
                    NamesMd = (TStrMd)AddModel(new TStrMd("names", ""), true);
                }
                
                // CommaText quotes entries that contain spaces, commas or quotes, so they read
                // back intact in GetNames.
                NamesMd.Value = FNames.CommaText;
            }
        }
        
        /// <summary>
        /// Same scheme as SetNames, for definitions and the "defs" child.
        /// </summary>
        public void SetDefinitions(IXMLDefinitionsType Node)
        {
            int I;
            TStrMd DefinitionsMd;
            if (FDefinitions != null)
            {
                FDefinitions.Free();
            }
            
            FDefinitions = null;
            if (Node.GetCount() > 0)
            {
                FDefinitions = new TStringList();
                FDefinitions.StrictDelimiter = true;
                for (I = 0; I < Node.GetCount(); I++)
                {
                    FDefinitions.set_Values(Node[I].Id, Node[I].Value);
                }
                
                DefinitionsMd = (TStrMd)GetModelWithAddress("defs");
                if (DefinitionsMd == null)
                {
                    DefinitionsMd = (TStrMd)AddModel(new TStrMd("defs", ""), true);
                }
                
                DefinitionsMd.Value = FDefinitions.CommaText;
            }
        }

        /// <summary>
        /// Inserts a new year at Index, seeded with the current DefaultValue, so the years from
        /// Index onward move up by one.
        /// </summary>
        public void AddYear(int Index)
        {
            GetValuesMd().InsertModel(Index, new TKeyRatioYearModel(DefaultValue), false);
        }
        
        /// <summary>
        /// Removes the year at Index from the per-year list.
        /// </summary>
        public void DeleteYear(int Index)
        {
            GetValuesMd().DeleteModel(Index, true);
        }
        
        /// <summary>
        /// Reports whether Index falls in the range from 0 to the number of years minus one.
        /// </summary>
        public bool YearExists(int Index)
        {
            bool Result;
            if (Index < 0 || Index >= GetValuesMd().ModelCount())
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
        /// Returns the highest valid year index, one less than the number of years: three years
        /// give 2, and an empty list gives -1.
        /// </summary>
        public int YearCount()
        {
            return GetValuesMd().ModelCount() - 1;
        }
        
        /// <summary>
        /// Copies the user comments of year 1 into year 0, and does nothing when fewer than two
        /// years exist.
        /// </summary>
        public void ConvertToNewYear()
        {
            if (YearExists(1))
            {
                set_UserComments(0, get_UserComments(1));
            }
            
        }
        
        /// <summary>
        /// Computes one year's value without storing it. An overridden year returns its stored
        /// value. A formula that names only the ratio's own term fetches the input value through
        /// the model manager. Any other formula is evaluated by PsEval, with identifiers resolved
        /// against the owner's terms for this year. Failed or undefined evaluations give 0.
        /// </summary>
        public double Calculate(int aIndex, [DefaultParameterValue(false)] bool aUseAltFormula)
        {
            double Result;
            TExpressionFunctions Functions;
            PsEval.TExpression Expression;
            string CalculationFormula;
            if (aUseAltFormula)
            {
                CalculationFormula = AltFormula;
            }
            else
            {
                // The average formula applies only before the last year. With four years, indexes
                // 0 to 2 use AverageFormula and index 3 uses Formula.
                if (((TKeyRatioEngineModel)base.ModelManager.Model).UseAverageFormula && aIndex < GetValuesMd().ModelCount() - 1 && !string.IsNullOrEmpty(AverageFormula))
                {
                    CalculationFormula = AverageFormula;
                }
                else
                {
                    CalculationFormula = Formula;
                }
                
            }
            
            if (aUseAltFormula)
            {
                global::KeyRatioCalculatedValueModelUnit.Units.KeyRatioCalculatedValueModelUnit.Local_OutputDebugString("TKeyRatioCalculatedValueModel.Calculate: Term=" + Term + ", AltFormula is used.");
            }
            
            // An overridden year keeps its stored value, which is how LockValues freezes results.
            if (get_CalculationOverride(aIndex))
            {
                Result = get_Value(aIndex);
            }
            else
            {
                // A formula equal to the term itself, written with dots or with underscores, marks
                // an input value rather than a calculation.
                if ((CalculationFormula ?? "") == (Term ?? "") || (StrUtils.AnsiReplaceStr(Term, ".", "_") ?? "") == (CalculationFormula ?? ""))
                {
                    double aValue = get_Value(aIndex);
                    // Currency values are exchanged with the model manager in full units. A stored
                    // 5 with Divider 1000 is passed in as 5000.
                    if (TypeOfUnit == "Currency")
                    {
                        if (aValue != 0)
                        {
                            aValue *= Divider;
                            if (double.IsInfinity(aValue) || double.IsNaN(aValue))
                                throw new OverflowException();
                        }
                    }
                    
                    // GetValue starts from the scaled stored value and may replace it. When
                    // GetValue reports false, DefaultValue is used instead.
                    if (((TKRModelManager)base.ModelManager).GetValue(Term, aIndex, ref aValue))
                    {
                        Result = aValue;
                    }
                    else
                    {
                        Result = DefaultValue;
                    }
                    
                    // Scales back: a fetched 7000 with Divider 1000 gives 7. A zero result skips
                    // the division, and an infinite or NaN quotient raises OverflowException.
                    if (TypeOfUnit == "Currency" && Result != 0)
                    {
                        Result /= Divider;
                        if (double.IsInfinity(Result) || double.IsNaN(Result))
                            throw new OverflowException();
                    }
                    
                }
                else
                {
                    // The functions object carries the owner's terms and the year index, so
                    // identifiers in the formula resolve to that year's values.
                    Functions = new TExpressionFunctions((TKeyRatioTermsModel)Owner, aIndex);
                    try
                    {
                        TExprError Error = default(TExprError);
                        try
                        {
                            Expression = PsEval.Units.PsEval.CreateExpression(CalculationFormula, new TIdentifierFunction(Functions.IdentifierFunction));
                            try
                            {
                                // Expression is freed in the finally block even when AsFloat
                                // throws.
                                Result = Expression.AsFloat(ref Error);
                            }
                            finally
                            {
                                Expression.Free();
                            }
                            
                        }
                        catch (Exception)
                        {
                            // Any exception while creating or evaluating the expression yields 0
                            // instead of propagating.
                            Result = 0;
                        }
                        
                        // An error reported by the evaluator also yields 0.
                        if (Error != default(TExprError))
                        {
                            Result = 0;
                        }
                        
                        // When the functions object marks the last lookup as undefined, the result
                        // is 0 regardless of what the expression returned.
                        if (Functions.IsLastCalculationUndefined)
                        {
                            Result = 0;
                            global::KeyRatioCalculatedValueModelUnit.Units.KeyRatioCalculatedValueModelUnit.Local_OutputDebugString("TKeyRatioCalculatedValueModel.Calculate: Term=" + Term + ", Result is 0 because IsLastCalculationUndefined was True.");
                        }
                        
                    }
                    finally
                    {
                        Functions.Free();
                    }
                    
                }
                
            }
            
            // Debug trace of the formula used, the result with two decimals, and the year index.
            global::KeyRatioCalculatedValueModelUnit.Units.KeyRatioCalculatedValueModelUnit.Local_OutputDebugString("TKeyRatioCalculatedValueModel.Calculate: Term=" + Term + ", CurrentFormula=" + CalculationFormula + ", Result=" + SysUtils.FloatToStrF(Result, TFloatFormat.ffNumber, 15, 2) + ", YearIndex=" + SysUtils.IntToStr(aIndex));
            return Result;
        }
        
        /// <summary>
        /// The properties below only forward to the Get/Set pairs above and hold no state of their
        /// own.
        /// </summary>
        [Browsable(false)]
        public string Term
        {
            get
            {
                return GetTerm();
            }
            
            [param: In]
            set
            {
                SetTerm(value);
            }
        }
        
        [Browsable(false)]
        public string Name
        {
            get
            {
                return GetName();
            }
            
            [param: In]
            set
            {
                SetName(value);
            }
        }
        
        /// <summary>
        /// Read-only indexer published under the name "Names". It returns the name for a language
        /// key through GetNames.
        /// </summary>
        [IndexerName("Names")]
        [Browsable(false)]
        public string this[[In] string Lang]
        {
            get
            {
                return GetNames(Lang);
            }
        }
        
        [Browsable(false)]
        public string Formula
        {
            get
            {
                return GetFormula();
            }
            
            [param: In]
            set
            {
                SetFormula(value);
            }
        }
        
        [Browsable(false)]
        public string AltFormula
        {
            get
            {
                return GetAltFormula();
            }
            
            [param: In]
            set
            {
                SetAltFormula(value);
            }
        }
        
        [Browsable(false)]
        public string AverageFormula
        {
            get
            {
                return GetAverageFormula();
            }
            
            [param: In]
            set
            {
                SetAverageFormula(value);
            }
        }
        
        [Browsable(false)]
        public double DefaultValue
        {
            get
            {
                return GetDefaultValue();
            }
            
            [param: In]
            set
            {
                SetDefaultValue(value);
            }
        }
        
        [Browsable(false)]
        public string Units
        {
            get
            {
                return GetUnits();
            }
            
            [param: In]
            set
            {
                SetUnits(value);
            }
        }
        
        [Browsable(false)]
        public string TypeOfUnit
        {
            get
            {
                return GetTypeOfUnit();
            }
            
            [param: In]
            set
            {
                SetTypeOfUnit(value);
            }
        }
        
        [Browsable(false)]
        public string Definition
        {
            get
            {
                return GetDefinition();
            }
            
            [param: In]
            set
            {
                SetDefinition(value);
            }
        }
        
        /// <summary>
        /// Definitions by language are exposed as a method because the single indexer is already
        /// used for names.
        /// </summary>
        public string get_Definitions([In] string Lang)
        {
            return GetDefinitions(Lang);
        }
        
        [Browsable(false)]
        public string Meaning
        {
            get
            {
                return GetMeaning();
            }
            
            [param: In]
            set
            {
                SetMeaning(value);
            }
        }
        
        [Browsable(false)]
        public string Comments
        {
            get
            {
                return GetComments();
            }
            
            [param: In]
            set
            {
                SetComments(value);
            }
        }
        
        [Browsable(false)]
        public string OurComments
        {
            get
            {
                return GetOurComments();
            }
            
            [param: In]
            set
            {
                SetOurComments(value);
            }
        }
        
        [Browsable(false)]
        public bool PrintDefinition
        {
            get
            {
                return GetPrintDefinition();
            }
            
            [param: In]
            set
            {
                SetPrintDefinition(value);
            }
        }
        
        [Browsable(false)]
        public bool PrintMeaning
        {
            get
            {
                return GetPrintMeaning();
            }
            
            [param: In]
            set
            {
                SetPrintMeaning(value);
            }
        }
        
        [Browsable(false)]
        public bool PrintComments
        {
            get
            {
                return GetPrintComments();
            }
            
            [param: In]
            set
            {
                SetPrintComments(value);
            }
        }
        
        [Browsable(false)]
        public bool PrintOurComments
        {
            get
            {
                return GetPrintOurComments();
            }
            
            [param: In]
            set
            {
                SetPrintOurComments(value);
            }
        }
        
        [Browsable(false)]
        public bool PrintUserComments
        {
            get
            {
                return GetPrintUserComments();
            }
            
            [param: In]
            set
            {
                SetPrintUserComments(value);
            }
        }
        
        [Browsable(false)]
        public bool Selected
        {
            get
            {
                return GetSelected();
            }
            
            [param: In]
            set
            {
                SetSelected(value);
            }
        }
        
        [Browsable(false)]
        public bool ValueAlwaysReadOnly
        {
            get
            {
                return GetValueAlwaysReadOnly();
            }
            
            [param: In]
            set
            {
                SetValueAlwaysReadOnly(value);
            }
        }
        
        /// <summary>
        /// Scale between stored currency values and the full-unit values exchanged in Calculate.
        /// </summary>
        [Browsable(false)]
        public double Divider
        {
            get
            {
                return GetDivider();
            }
            
            [param: In]
            set
            {
                SetDivider(value);
            }
        }
        
        [Browsable(false)]
        public bool IncreasePositive
        {
            get
            {
                return GetIncreasePositive();
            }
            
            [param: In]
            set
            {
                SetIncreasePositive(value);
            }
        }
        
        [Browsable(false)]
        public bool HigherThanMedianPositive
        {
            get
            {
                return GetHigherThanMedianPositive();
            }
            
            [param: In]
            set
            {
                SetHigherThanMedianPositive(value);
            }
        }

        /// <summary>
        /// Index-based accessors in get_/set_ form, used by Calculate, Changed, Reset and
        /// LockValues. None of them checks the index.
        /// </summary>
        public double get_Value([In] int Index)
        {
            return GetValue(Index);
        }

        public void set_Value([In] int Index, [In] double Value)
        {
            SetValue(Index, Value);
        }
        
        public double get_AltValue([In] int Index)
        {
            return GetAltValue(Index);
        }
        
        public bool get_CalculationOverride([In] int Index)
        {
            return GetCalculationOverride(Index);
        }

        public void set_CalculationOverride([In] int Index, [In] bool Value)
        {
            SetCalculationOverride(Index, Value);
        }
        
        public string get_UserComments([In] int Index)
        {
            return GetUserComments(Index);
        }

        public void set_UserComments([In] int Index, [In] string Value)
        {
            SetUserComments(Index, Value);
        }

        /// <summary>
        /// Only the base model is built; this constructor adds no children, so the getters return
        /// their fallbacks until children can be found.
        /// </summary>
        public TKeyRatioCalculatedValueModel([In] string Id) : base(Id)
        {
        }
        
        public TKeyRatioCalculatedValueModel([In] string Id, [In] string Caption) : base(Id, Caption)
        {
        }
        
        /// <summary>
        /// Delegates entirely to the base. The lazy accessors then find whatever children exist
        /// under the expected addresses.
        /// </summary>
        [TIdentifier("CreateXml")]
        public TKeyRatioCalculatedValueModel(IXMLNode ModelElement, string FileVersion, [In] [DefaultParameterValue(default(TMd.__n61fe8b8c67aa6043a72eb7fa))] TMd.__n61fe8b8c67aa6043a72eb7fa CreateFlags) : base(ModelElement, FileVersion, CreateFlags)
        {
        }
        
        public TKeyRatioCalculatedValueModel()
        {
        }
        
        /// <summary>
        /// Replaces each line feed with a carriage return plus line feed: "a\nb" becomes "a\r\nb".
        /// </summary>
        private static string di([In] string aText)
        {
            return StrUtils.AnsiReplaceStr(aText, "\n", "\r\n");
        }

        /// <summary>
        /// Forces the unit's class constructor to run before this type is first used.
        /// </summary>
        static TKeyRatioCalculatedValueModel()
        {
            RuntimeHelpers.RunClassConstructor(typeof(global::KeyRatioCalculatedValueModelUnit.Units.KeyRatioCalculatedValueModelUnit).TypeHandle);
        }
    }
}
