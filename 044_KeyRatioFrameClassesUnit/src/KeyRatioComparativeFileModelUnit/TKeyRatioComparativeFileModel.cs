/*
 * Holds one set of comparative key-ratio values as a tree of named child models: fixed header
 * fields (year, comparative-value type, file name, import and generation dates, SNI code,
 * employee-count selection, company count, region, statistics source), a template model, and any
 * number of TKeyRatioComparativeValueModel rows keyed by term. The typed properties read and write
 * the header children through lazily cached references, with neutral defaults when a child is
 * absent. Rows are looked up by term through GetModelWithAddress and added through the
 * ModelManager. Row selection is driven either by an explicit comma list of default terms or by
 * the template's term list plus an optional high-risk check against the engine's calculated
 * values.
 */
using Borland.Delphi;
using Borland.Vcl;
using GradientMeterUnit;
using KeyRatioCalculatedValueModelUnit;
using KeyRatioComparativeValueModelUnit;
using KeyRatioComparativeValuesFrameUnit;
using KeyRatioEngineModelUnit;
using KeyRatioTemplateModelUnit;
using KeyRatioUtilityClassesUnit;
using MvModelUnit;
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using static Borland.Delphi.Units.System;
using static Borland.Vcl.Units.Classes;
using static Borland.Vcl.Units.SysUtils;
using static Borland.Vcl.Units.Types;

namespace KeyRatioComparativeFileModelUnit;

/// <summary>
/// Possibility for each key ratio to have low & high value.
/// </summary>
/// <see cref="TKeyRatioComparativeValueModel"/>
[TUnitName("KeyRatioComparativeFileModelUnit")]
public partial class TKeyRatioComparativeFileModel : TMd
{
    /// <summary>
    /// Builds a new model from scratch: every header child is created with a placeholder, "-" for
    /// strings and 0 for dates and the company count, so later Get calls find a child and return
    /// these placeholders rather than the empty-string fallbacks.
    /// </summary>
    public TKeyRatioComparativeFileModel(int aYear, TTypeOfComparativeValues aTypeOfComparativeValues)
        : base("comp-file")
    {
        AddModel(new TIntMd("year-no", aYear));
        // The enum is stored as its step count from tcvNotSpecified, not as a raw cast, and
        // GetTypeFromInt reverses the conversion on read.
        AddModel(new TIntMd("type-comp-value", GetIntFromType(aTypeOfComparativeValues)));
        AddModel(new TStrMd("file-name", "-"));
        AddModel(new TDateMd("imp-date", 0));
        AddModel(new TDateMd("gen-date", 0));
        AddModel(new TStrMd("SNI-code", "-"));
        AddModel(new TStrMd("sel-no-of-empl", "-"));
        AddModel(new TIntMd("no-of-comp", 0));
        AddModel(new TStrMd("region", "-"));
        AddModel(new TStrMd("source-statistics", "-"));
        // The template child is later looked up as "sel-template" by GetTemplateMd and by the XML
        // constructor.
        AddModel(new TKeyRatioTemplateMd());
    }

    /// <summary>
    /// Loads the model from an XML element; the header children come from the element through the
    /// base constructor, but the template child may be missing in older files.
    /// </summary>
    [TIdentifier("CreateXml")]
    public TKeyRatioComparativeFileModel
    (
        IXMLNode ModelElement,
        string FileVersion,
        [In, DefaultParameterValue(default(TMd.__n61fe8b8c67aa6043a72eb7fa))] TMd.__n61fe8b8c67aa6043a72eb7fa b
    )
        : base(ModelElement, FileVersion, b)
    {
        // Without this, GetTemplateMd would return null and UpdateSelectedFromTemplateInfo would
        // fail on its first template access.
        if (FindModel("sel-template", false) == null)
        {
            // Add new template if missing
            AddModel(new TKeyRatioTemplateMd());
        }
    }

    /// <summary>
    /// Disposed_ guards against running the base disposal twice when Dispose is called repeatedly.
    /// </summary>
    public override void Dispose()
    {
        if (!Disposed_)
        {
            base.Dispose();
            Disposed_ = true;
        }
    }

    /// <summary>
    /// Browsable(false) on these wrapper properties hides them from design-time property lists; the
    /// values live in the child models, not in fields of this class.
    /// </summary>
    [Browsable(false)]
    public int Year
    {
        get
        {
            return GetYear();
        }

        set
        {
            SetYear(value);
        }
    }

    /// <summary>
    /// Reads go through GetTypeFromInt and writes through GetIntFromType, so the stored child only
    /// ever holds the step count.
    /// </summary>
    [Browsable(false)]
    public TTypeOfComparativeValues TypeOfComparativeValues
    {
        get
        {
            return GetTypeOfComparativeValues();
        }

        set
        {
            SetTypeOfComparativeValues(value);
        }
    }

    [Browsable(false)]
    public string FileName
    {
        get
        {
            return GetFileName();
        }

        set
        {
            SetFileName(value);
        }
    }

    [Browsable(false)]
    public TDateTime ImportDate
    {
        get
        {
            return GetImportDate();
        }

        set
        {
            SetImportDate(value);
        }
    }

    [Browsable(false)]
    public TDateTime GeneratedDate
    {
        get
        {
            return GetGeneratedDate();
        }

        set
        {
            SetGeneratedDate(value);
        }
    }

    [Browsable(false)]
    public string SNICode
    {
        get
        {
            return GetSNICode();
        }
        set
        {
            SetSNICode(value);
        }
    }

    [Browsable(false)]
    public string SelectionNoOfEmpl
    {
        get
        {
            return GetSelectionNoOfEmpl();
        }

        set
        {
            SetSelectionNoOfEmpl(value);
        }
    }

    [Browsable(false)]
    public int NumberOfCompanies
    {
        get
        {
            return GetNumberOfCompanies();
        }

        set
        {
            SetNumberOfCompanies(value);
        }
    }

    [Browsable(false)]
    public string Region
    {
        get
        {
            return GetRegion();
        }

        set
        {
            SetRegion(value);
        }
    }

    [Browsable(false)]
    public string SourceStatistics
    {
        get
        {
            return GetSourceStatistics();
        }

        set
        {
            SetSourceStatistics(value);
        }
    }

    /// <summary>
    /// Read-only; the template child is created by the constructors and never replaced through this
    /// class.
    /// </summary>
    [Browsable(false)]
    public TKeyRatioTemplateMd TemplateMd
    {
        get
        {
            return GetTemplateMd();
        }
    }

    /// <summary>
    /// These fields cache the child models found by name; each stays null until its Get…Md method
    /// first finds the child, and a null result is looked up again on the next call.
    /// </summary>
    internal TIntMd FYearNumberMd;

    internal TIntMd FTypeOfComparativeValuesMd;

    internal TStrMd FFileNameMd;

    internal TDateMd FImportDateMd;

    internal TDateMd FGeneratedDateMd;

    internal TStrMd FSNICodeMd;

    internal TStrMd FSelectionNoOfEmplMd;

    internal TIntMd FNumberOfCompaniesMd;

    internal TStrMd FRegionMd;

    internal TStrMd FSourceStatisticsMd;

    internal TKeyRatioTemplateMd FTemplateMd;

    /// <summary>
    /// Converts an enum value to its distance from tcvNotSpecified by stepping one member at a
    /// time; for example the member two steps after tcvNotSpecified gives 2, and tcvNotSpecified
    /// itself or any value not greater than it gives 0 because the loop is skipped.
    /// </summary>
    internal int GetIntFromType(TTypeOfComparativeValues aTypeOfComparativeValues)
    {
        TTypeOfComparativeValues i = TTypeOfComparativeValues.tcvNotSpecified;
        int result = 0;
        if (i < aTypeOfComparativeValues)
        {
            do
            {
                result = result + 1;
                i = (TTypeOfComparativeValues)((byte)i + 1);
            }
            while (i != aTypeOfComparativeValues);
        }
        return result;
    }

    /// <summary>
    /// Inverse of GetIntFromType: starts at tcvNotSpecified and steps forward aInt times, so 2
    /// yields the member two steps after it, while 0 or any negative number yields tcvNotSpecified.
    /// </summary>
    internal TTypeOfComparativeValues GetTypeFromInt(int aInt)
    {
        int i = 0;
        TTypeOfComparativeValues result = TTypeOfComparativeValues.tcvNotSpecified;
        if (i < aInt)
        {
            do
            {
                result = (TTypeOfComparativeValues)((byte)result + 1);
                i = i + 1;
            }
            while (i != aInt);
        }
        return result;
    }

    /// <summary>
    /// Finds the child by its local name on first use and keeps the reference; the cast assumes the
    /// child registered under that name is of the matching type.
    /// </summary>
    internal TIntMd GetYearNumberMd()
    {
        if (FYearNumberMd == null)
        {
            FYearNumberMd = (TIntMd)GetModelWithAddress(new TAddress("", "year-no"));
        }
        return FYearNumberMd;
    }

    internal TIntMd GetTypeOfComparativeValuesMd()
    {
        if (FTypeOfComparativeValuesMd == null)
        {
            FTypeOfComparativeValuesMd = (TIntMd)GetModelWithAddress(new TAddress("", "type-comp-value"));
        }
        return FTypeOfComparativeValuesMd;
    }

    internal TStrMd GetFileNameMd()
    {
        if (FFileNameMd == null)
        {
            FFileNameMd = (TStrMd)GetModelWithAddress(new TAddress("", "file-name"));
        }
        return FFileNameMd;
    }

    internal TDateMd GetGeneratedDateMd()
    {
        if (FGeneratedDateMd == null)
        {
            FGeneratedDateMd = (TDateMd)GetModelWithAddress(new TAddress("", "gen-date"));
        }
        return FGeneratedDateMd;
    }

    internal TDateMd GetImportDateMd()
    {
        if (FImportDateMd == null)
        {
            FImportDateMd = (TDateMd)GetModelWithAddress(new TAddress("", "imp-date"));
        }
        return FImportDateMd;
    }

    internal TIntMd GetNumberOfCompaniesMd()
    {
        if (FNumberOfCompaniesMd == null)
        {
            FNumberOfCompaniesMd = (TIntMd)GetModelWithAddress(new TAddress("", "no-of-comp"));
        }
        return FNumberOfCompaniesMd;
    }

    internal TStrMd GetSelectionNoOfEmplMd()
    {
        if (FSelectionNoOfEmplMd == null)
        {
            FSelectionNoOfEmplMd = (TStrMd)GetModelWithAddress(new TAddress("", "sel-no-of-empl"));
        }
        return FSelectionNoOfEmplMd;
    }

    internal TStrMd GetSNICodeMd()
    {
        if (FSNICodeMd == null)
        {
            FSNICodeMd = (TStrMd)GetModelWithAddress(new TAddress("", "SNI-code"));
        }
        return FSNICodeMd;
    }

    internal TStrMd GetRegionMd()
    {
        if (FRegionMd == null)
        {
            FRegionMd = (TStrMd)GetModelWithAddress(new TAddress("", "region"));
        }
        return FRegionMd;
    }

    internal TStrMd GetSourceStatisticsMd()
    {
        if (FSourceStatisticsMd == null)
        {
            FSourceStatisticsMd = (TStrMd)GetModelWithAddress(new TAddress("", "source-statistics"));
        }
        return FSourceStatisticsMd;
    }

    /// <summary>
    /// Like the other setters, this silently ignores the write when the child model cannot be
    /// found.
    /// </summary>
    internal void SetYear([In] int Value)
    {
        if (GetYearNumberMd() != null)
        {
            GetYearNumberMd().Value = Value;
        }
    }

    internal void SetTypeOfComparativeValues([In] TTypeOfComparativeValues Value)
    {
        if (GetTypeOfComparativeValuesMd() != null)
        {
            GetTypeOfComparativeValuesMd().Value = GetIntFromType(Value);
        }
    }

    /// <summary>
    /// Falls back to 0 when the year child is missing; the string getters fall back to "" and the
    /// date getters to a default TDateTime in the same way.
    /// </summary>
    internal int GetYear()
    {
        int result;
        if (GetYearNumberMd() != null)
        {
            result = GetYearNumberMd().Value;
        }
        else
        {
            result = default;
        }
        return result;
    }

    internal TTypeOfComparativeValues GetTypeOfComparativeValues()
    {
        TTypeOfComparativeValues result;
        if (GetTypeOfComparativeValuesMd() != null)
        {
            result = GetTypeFromInt(GetTypeOfComparativeValuesMd().Value);
        }
        else
        {
            // A missing child reads as tcvNotSpecified, because GetTypeFromInt(0) returns the
            // starting member.
            result = GetTypeFromInt(default);
        }
        return result;
    }

    internal string GetFileName()
    {
        string result;
        if (GetFileNameMd() != null)
        {
            result = GetFileNameMd().Value;
        }
        else
        {
            result = "";
        }
        return result;
    }

    internal TDateTime GetGeneratedDate()
    {
        TDateTime result;
        if (GetGeneratedDateMd() != null)
        {
            result = GetGeneratedDateMd().Value;
        }
        else
        {
            result = default;
        }
        return result;
    }

    internal TDateTime GetImportDate()
    {
        TDateTime result;
        if (GetImportDateMd() != null)
        {
            result = GetImportDateMd().Value;
        }
        else
        {
            result = default;
        }
        return result;
    }

    internal int GetNumberOfCompanies()
    {
        int result;
        if (GetNumberOfCompaniesMd() != null)
        {
            result = GetNumberOfCompaniesMd().Value;
        }
        else
        {
            result = default;
        }
        return result;
    }

    internal string GetSelectionNoOfEmpl()
    {
        string result;
        if (GetSelectionNoOfEmplMd() != null)
        {
            result = GetSelectionNoOfEmplMd().Value;
        }
        else
        {
            result = "";
        }
        return result;
    }

    internal string GetSNICode()
    {
        string result;
        if (GetSNICodeMd() != null)
        {
            result = GetSNICodeMd().Value;
        }
        else
        {
            result = "";
        }
        return result;
    }

    internal string GetRegion()
    {
        string result;
        if (GetRegionMd() != null)
        {
            result = GetRegionMd().Value;
        }
        else
        {
            result = "";
        }
        return result;
    }

    internal string GetSourceStatistics()
    {
        string result;
        if (GetSourceStatisticsMd() != null)
        {
            result = GetSourceStatisticsMd().Value;
        }
        else
        {
            result = "";
        }
        return result;
    }

    internal void SetFileName([In] string Value)
    {
        if (GetFileNameMd() != null)
        {
            GetFileNameMd().Value = Value;
        }
    }

    internal void SetGeneratedDate([In] TDateTime Value)
    {
        if (GetGeneratedDateMd() != null)
        {
            GetGeneratedDateMd().Value = Value;
        }
    }

    internal void SetImportDate([In] TDateTime Value)
    {
        if (GetImportDateMd() != null)
        {
            GetImportDateMd().Value = Value;
        }
    }

    internal void SetNumberOfCompanies([In] int Value)
    {
        if (GetNumberOfCompaniesMd() != null)
        {
            GetNumberOfCompaniesMd().Value = Value;
        }
    }

    internal void SetSelectionNoOfEmpl([In] string Value)
    {
        if (GetSelectionNoOfEmplMd() != null)
        {
            GetSelectionNoOfEmplMd().Value = Value;
        }
    }

    internal void SetSNICode([In] string Value)
    {
        if (GetSNICodeMd() != null)
        {
            GetSNICodeMd().Value = Value;
        }
    }

    internal void SetRegion([In] string Value)
    {
        if (GetRegionMd() != null)
        {
            GetRegionMd().Value = Value;
        }
    }

    internal void SetSourceStatistics([In] string Value)
    {
        if (GetSourceStatisticsMd() != null)
        {
            GetSourceStatisticsMd().Value = Value;
        }
    }

    /// <summary>
    /// Looks the template up by the plain name "sel-template" rather than through a TAddress, and
    /// caches it like the header children.
    /// </summary>
    internal TKeyRatioTemplateMd GetTemplateMd()
    {
        if (FTemplateMd == null)
        {
            FTemplateMd = (TKeyRatioTemplateMd)GetModelWithAddress("sel-template");
        }
        return FTemplateMd;
    }

    /// <summary>
    /// Get the value of a specific <see cref="TKeyRatioComparativeValueModel"/>.
    /// </summary>
    /// <param name="aTerm">The unique term for the searched model</param>
    /// <param name="oError">False when the model is found, true when not found.</param>
    /// <returns>The stored value for the term.
    /// If the model is not found zero is returned and <paramref name="oError"/> set to true.
    /// </returns>
    public double GetValue(string aTerm, out bool oError)
    {
        // Zero is returned both for a missing row and for a row whose stored value is 0, so
        // callers must check oError to tell the two apart.
        double result = 0;
        // The term is resolved as a local child name, and the result is cast to a comparative row,
        // so aTerm is expected to name one of the rows added by AddComparativeRow.
        var model = (TKeyRatioComparativeValueModel)GetModelWithAddress(new TAddress("", aTerm));
        oError = model is null;
        if (model is not null)
        {
            result = model.Value;
        }
        return result;
    }

    /// <summary>
    /// Ask whether a value is present for the term.
    /// </summary>
    /// <param name="aTerm">The unique term for the searched model</param>
    /// <returns>True when the model is found and its value exists.
    /// </returns>
    public bool DoesValueExist(string aTerm)
    {
        // Returns false both when no row has this term and when the row exists but its ValueExists
        // flag is false.
        bool result = false;
        var model = (TKeyRatioComparativeValueModel)GetModelWithAddress(new TAddress("", aTerm));
        if (model is not null)
        {
            result = model.ValueExists;
        }
        return result;
    }

    /// <summary>
    /// Get the lower value of a specific <see cref="TKeyRatioComparativeValueModel"/>.
    /// </summary>
    /// <param name="aTerm">The unique term for the searched model</param>
    /// <param name="oError">False when the model is found, true when not found.</param>
    /// <returns>The stored lower value for the term.
    /// If the model is not found zero is returned and <paramref name="oError"/> set to true.
    /// </returns>
    public double GetLowValue(string aTerm, out bool oError)
    {
        // Same pattern as GetValue, reading LowerValue instead; oError reports only whether the
        // row exists, not whether a lower value was recorded.
        double result = 0;
        var model = (TKeyRatioComparativeValueModel)GetModelWithAddress(new TAddress("", aTerm));
        oError = model is null;
        if (model is not null)
        {
            result = model.LowerValue;
        }
        return result;
    }

    /// <summary>
    /// Ask whether a lower value is present for the term.
    /// </summary>
    /// <param name="aTerm">The unique term for the searched model</param>
    /// <returns>True when the model is found and its lower value exists.
    /// </returns>
    public bool DoesLowValueExist(string aTerm)
    {
        // False when the row is missing or its LowerValueExists flag is false.
        bool result = false;
        var model = (TKeyRatioComparativeValueModel)GetModelWithAddress(new TAddress("", aTerm));
        if (model is not null)
        {
            result = model.LowerValueExists;
        }
        return result;
    }

    /// <summary>
    /// Get the higher value of a specific <see cref="TKeyRatioComparativeValueModel"/>.
    /// </summary>
    /// <param name="aTerm">The unique term for the searched model</param>
    /// <param name="oError">False when the model is found, true when not found.</param>
    /// <returns>The stored higher value for the term.
    /// If the model is not found zero is returned and <paramref name="oError"/> set to true.
    /// </returns>
    public double GetHighValue(string aTerm, out bool oError)
    {
        // Same pattern as GetValue, reading HigherValue; a row without a higher value still gives
        // oError false.
        double result = 0;
        var model = (TKeyRatioComparativeValueModel)GetModelWithAddress(new TAddress("", aTerm));
        oError = model is null;
        if (model is not null)
        {
            result = model.HigherValue;
        }
        return result;
    }

    /// <summary>
    /// Ask whether a higher value is present for the term.
    /// </summary>
    /// <param name="aTerm">The unique term for the searched model</param>
    /// <returns>True when the model is found and its higher value exists.
    /// </returns>
    public bool DoesHighValueExist(string aTerm)
    {
        // False when the row is missing or its HigherValueExists flag is false.
        bool result = false;
        var model = (TKeyRatioComparativeValueModel)GetModelWithAddress(new TAddress("", aTerm));
        if (model is not null)
        {
            result = model.HigherValueExists;
        }
        return result;
    }

    /// <summary>
    /// Checks only that a row with the term exists; it ignores the row's value-exists flags, which
    /// is why AddComparativeRow uses it as its duplicate test.
    /// </summary>
    public bool FindValue(string aTerm)
    {
        bool result = false;
        var model = (TKeyRatioComparativeValueModel)GetModelWithAddress(new TAddress("", aTerm));
        if (model is not null)
        {
            result = true;
        }
        return result;
    }

    /// <summary>
    /// Returns the row itself, or null when no child has the term, so callers can edit the row
    /// directly.
    /// </summary>
    public TKeyRatioComparativeValueModel GetComparativeModel(string aTerm)
    {
        TKeyRatioComparativeValueModel result = null;
        var model = (TKeyRatioComparativeValueModel)GetModelWithAddress(new TAddress("", aTerm));
        if (model is not null)
        {
            result = model;
        }
        return result;
    }

    /// <summary>
    /// Adds a row only when no row has the term yet; an existing row is left unchanged rather than
    /// overwritten, and nothing is added when ModelManager is null.
    /// </summary>
    public void AddComparativeRow(string aTerm, string aName, string aUnits, double aValue, double aLowerValue, double aHigherValue,
                                  bool aValueExists, bool aLowerValueExists, bool aHigherValueExists)
    {
        if (!(FindValue(aTerm)))
        {
            if ((ModelManager != null))
            {
                // The row is added through ModelManager with this model as parent, rather than
                // through AddModel as the constructors do for the header children.
                ModelManager.AddModel(this, new TKeyRatioComparativeValueModel(ModelManager, aTerm, aName, aUnits, aValue, aLowerValue, aHigherValue,
                                      aValueExists, aLowerValueExists, aHigherValueExists));
            }
        }
    }

    /// <summary>
    /// Creates an empty row from a calculated value: term, name and units are copied, all three
    /// values are 0 and all existence flags false, so Does…Exist calls return false until values
    /// are set.
    /// </summary>
    public void AddComparativeRow(TKeyRatioCalculatedValueModel aKeyRatioCalculatedValueModel)
    {
        // A null argument or a term that already has a row is ignored.
        if ((aKeyRatioCalculatedValueModel != null) && !(FindValue(aKeyRatioCalculatedValueModel.Term)))
        {
            if ((ModelManager != null))
            {
                ModelManager.AddModel(this, new TKeyRatioComparativeValueModel(ModelManager, aKeyRatioCalculatedValueModel.Term,
                                      aKeyRatioCalculatedValueModel.Name, aKeyRatioCalculatedValueModel.Units, 0, 0, 0, false, false, false));
            }
        }
    }

    /// <summary>
    /// Joins the terms of selected rows in child order, skipping header and template children; for
    /// example rows A (selected), B (not) and C (selected) give "A,C", and no selected rows give
    /// "".
    /// </summary>
    public string GetSelectedTermsAsCommaList()
    {
        string result = "";
        TKeyRatioComparativeValueModel lModel;
        int i = default;
        // stop becomes an exclusive bound after the increment below; with no children it is -1,
        // the check fails and the loop body never runs.
        int stop = ModelCount() - 1;
        if (stop >= i)
        {
            stop = stop + 1;
            do
            {
                if (GetModel(i) is TKeyRatioComparativeValueModel)
                {
                    lModel = (TKeyRatioComparativeValueModel)GetModel(i);
                    if (lModel.Selected)
                    {
                        // The comma is added only once result is non-empty, so the list has no
                        // leading comma.
                        if (string.IsNullOrEmpty(result))
                        {
                            result = lModel.Term;
                        }
                        else
                        {
                            result = result + "," + lModel.Term;
                        }
                    }
                }
                i = i + 1;
            }
            while (i != stop);
        }
        return result;
    }

    /// <summary>
    /// Recomputes each row's Selected flag from the template unless the template's OwnChoicesMd is
    /// set, in which case every selection is left as it is; KeyRatioEngineMd must be a
    /// TKeyRatioEngineModel, as it is cast without a check.
    /// </summary>
    public void UpdateSelectedFromTemplateInfo(TMd KeyRatioEngineMd, [DefaultParameterValue(0)] int YearIndex)
    {
        TKeyRatioEngineModel LEngineModel = null;
        LEngineModel = (TKeyRatioEngineModel)KeyRatioEngineMd;
        if (!(TemplateMd.OwnChoicesMd.Value))
        {
            TStringList LTermList = new TStringList();
            try
            {
                // The template's stored terms are parsed as a comma-separated list, the same
                // format GetSelectedTermsAsCommaList produces.
                LTermList.CommaText = TemplateMd.TermsMd.Value;
                TKeyRatioComparativeValueModel LModel = null;
                int i = default;
                int stop = ModelCount() - 1;
                if (stop >= i)
                {
                    stop = stop + 1;
                    do
                    {
                        if (GetModel(i) is TKeyRatioComparativeValueModel)
                        {
                            LModel = (TKeyRatioComparativeValueModel)GetModel(i);
                            string LTerm = null;
                            TKeyRatioCalculatedValueModel LCalcModel = null;
                            LTerm = LModel.Term;
                            // LCalcModel is null when the engine has no calculated value for this
                            // term, and is passed on to the gradient meter as it is.
                            LCalcModel = LEngineModel.Terms.FindModel(LTerm);
                            // Every row is first reset to whether its term is in the template
                            // list, so earlier selections are overwritten.
                            LModel.Selected = IsTermInList(LTerm, LTermList);
                            // Rows left unselected by the list can still be picked up when the
                            // template's AddHighRiskTermsMd flag is on.
                            if (!(LModel.Selected) && TemplateMd.AddHighRiskTermsMd.Value)
                            {
                                TGradientMeter LGradientMeter = null;
                                // A temporary gradient meter with no owner or parent and a fixed
                                // 100 by 100 rectangle is built only to compute a value for this
                                // term from this model and the calculated value.
                                LGradientMeter = TComparativeValuesFrame.GenerateGradientMeter(null, null, Rect(0, 0, 100, 100), LTerm,
                                                 this, 0, LCalcModel);
                                // The meter's value decides the selection through the template's
                                // AutoSelectTerm rule; the meter is freed right after, so no
                                // reference to it may be kept.
                                LModel.Selected = TKeyRatioTemplateMd.AutoSelectTerm(TKeyRatioTemplateMd.ad.ew, LGradientMeter.Value);
                                LGradientMeter.Free();
                            }
                        }
                        i = i + 1;
                    }
                    while (i != stop);
                }
            }
            finally
            {
                // The finally block frees the term list even if a model lookup or the meter throws
                // part way through the loop.
                LTermList.Free();
            }
        }
    }

    /// <summary>
    /// An empty or null DefaultTerms returns at once and leaves all selections unchanged; otherwise
    /// every row's Selected flag is overwritten.
    /// </summary>
    public void SetDefaultSelections(string DefaultTerms)
    {
        if (!string.IsNullOrEmpty(DefaultTerms))
        {
            TStringList LDefaultTerms = new TStringList();
            try
            {
                // CaseSensitive must be set before matching, so "roe,Quick" selects rows with the
                // terms "ROE" and "quick".
                LDefaultTerms.CaseSensitive = false;
                LDefaultTerms.CommaText = DefaultTerms;
                int i = default;
                int stop = ModelCount() - 1;
                if (stop >= i)
                {
                    stop = stop + 1;
                    do
                    {
                        TKeyRatioComparativeValueModel LComparativeModel = null;
                        if ((GetModel(i)) is TKeyRatioComparativeValueModel)
                        {
                            LComparativeModel = (GetModel(i)) as TKeyRatioComparativeValueModel;
                            // Rows whose term is not in the list are deselected, so after this
                            // call exactly the listed terms that have rows are selected.
                            LComparativeModel.Selected = LDefaultTerms.IndexOf(LComparativeModel.Term) >= 0;
                        }
                        i = i + 1;
                    }
                    while (i != stop);
                }
            }
            finally
            {
                LDefaultTerms.Free();
            }
        }
    }

    /// <summary>
    /// Matching follows the list's own CaseSensitive setting, which UpdateSelectedFromTemplateInfo
    /// leaves at the TStringList default, unlike SetDefaultSelections.
    /// </summary>
    private static bool IsTermInList(string Term, TStringList TermList)
    {
        return TermList.IndexOf(Term) >= 0;
    }
}
