/*
 * Holds the resource-string keys used by the key-ratio screens, reports and comparative-value
 * import. Every constant carries the TResourceKeyString attribute. Its value is the unit name, a
 * colon and the constant's own identifier, so the value is a lookup key and not the text shown to
 * the user. The static constructor only makes sure the Delphi System unit is initialized, then
 * calls the empty Initialize.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Vcl.Design;
using Borland.Vcl.Samples;
using Borland.Vcl.Units;

namespace KeyRatioResourceStrings.Units
{
    public sealed class KeyRatioResourceStrings
    {
        /// <summary>
        /// Default file names. As with every key here, the value repeats the constant's identifier
        /// after the unit prefix: rsDefaultFileName holds
        /// KeyRatioResourceStrings:rsDefaultFileName.
        /// </summary>
        [TResourceKeyString]
        public const string rsDefaultFileName = "KeyRatioResourceStrings:rsDefaultFileName";
        [TResourceKeyString]
        public const string rsDefaultFuncSplitFileName = "KeyRatioResourceStrings:rsDefaultFuncSplitFileName";
        /// <summary>
        /// Keys for a file that cannot be found and for confirming a reset.
        /// </summary>
        [TResourceKeyString]
        public const string rsFileNotFound = "KeyRatioResourceStrings:rsFileNotFound";
        [TResourceKeyString]
        public const string rsSureYouWantToReset = "KeyRatioResourceStrings:rsSureYouWantToReset";
        /// <summary>
        /// Keys for importing a comparative-value file again for the same year and type (with and
        /// without a delete question), for a mismatched SNI code, for deleting a file and for
        /// taking the SNI code from the file.
        /// </summary>
        [TResourceKeyString]
        public const string rsComparativeValueFileImportedForThisYearAndTypeAskDelete = "KeyRatioResourceStrings:rsComparativeValueFileImportedForThisYearAndTypeAskDelete";
        [TResourceKeyString]
        public const string rsComparativeValueFileImportedForThisYearAndType = "KeyRatioResourceStrings:rsComparativeValueFileImportedForThisYearAndType";
        [TResourceKeyString]
        public const string rsComparativeValueFileImportedWrongSNICode = "KeyRatioResourceStrings:rsComparativeValueFileImportedWrongSNICode";
        [TResourceKeyString]
        public const string rsComparativeValueFileDelete = "KeyRatioResourceStrings:rsComparativeValueFileDelete";
        [TResourceKeyString]
        public const string rsComparativeValueTakeSNICodeFromFile = "KeyRatioResourceStrings:rsComparativeValueTakeSNICodeFromFile";
        /// <summary>
        /// Key for a comparative-value file in the wrong format, followed by captions for landscape
        /// printing and the average-formula option.
        /// </summary>
        [TResourceKeyString]
        public const string rsComparativeValuesWrongFileFormat = "KeyRatioResourceStrings:rsComparativeValuesWrongFileFormat";
        [TResourceKeyString]
        public const string rsLandscapePrintout = "KeyRatioResourceStrings:rsLandscapePrintout";
        [TResourceKeyString]
        public const string rsUseAverageFormulaCaption = "KeyRatioResourceStrings:rsUseAverageFormulaCaption";
        /// <summary>
        /// Hint keys for the reset, own-comments and graph controls.
        /// </summary>
        [TResourceKeyString]
        public const string rsHintReset = "KeyRatioResourceStrings:rsHintReset";
        [TResourceKeyString]
        public const string rsHintOwnComments = "KeyRatioResourceStrings:rsHintOwnComments";
        [TResourceKeyString]
        public const string rsHintGraph = "KeyRatioResourceStrings:rsHintGraph";
        /// <summary>
        /// One key for each of three trend outcomes: positive, negative and neutral.
        /// </summary>
        [TResourceKeyString]
        public const string rsTrendIsPositive = "KeyRatioResourceStrings:rsTrendIsPositive";
        [TResourceKeyString]
        public const string rsTrendIsNegative = "KeyRatioResourceStrings:rsTrendIsNegative";
        [TResourceKeyString]
        public const string rsTrendIsNeutral = "KeyRatioResourceStrings:rsTrendIsNeutral";
        /// <summary>
        /// Three pairs of opposite words, upper/lower, better/worse and over/under, each word kept
        /// as its own key.
        /// </summary>
        [TResourceKeyString]
        public const string rsUpper = "KeyRatioResourceStrings:rsUpper";
        [TResourceKeyString]
        public const string rsLower = "KeyRatioResourceStrings:rsLower";
        [TResourceKeyString]
        public const string rsBetter = "KeyRatioResourceStrings:rsBetter";
        [TResourceKeyString]
        public const string rsWorse = "KeyRatioResourceStrings:rsWorse";
        [TResourceKeyString]
        public const string rsOver = "KeyRatioResourceStrings:rsOver";
        [TResourceKeyString]
        public const string rsUnder = "KeyRatioResourceStrings:rsUnder";
        /// <summary>
        /// Captions for the comparative value and the comparative trend, including a separate key
        /// for a neutral comparative trend.
        /// </summary>
        [TResourceKeyString]
        public const string rsComparativeValue = "KeyRatioResourceStrings:rsComparativeValue";
        [TResourceKeyString]
        public const string rsComparativeTrend = "KeyRatioResourceStrings:rsComparativeTrend";
        [TResourceKeyString]
        public const string rsComparativeTrendIsNeutral = "KeyRatioResourceStrings:rsComparativeTrendIsNeutral";
        /// <summary>
        /// Labels for year, line of business, number of companies, number of employees, region and
        /// source of statistics.
        /// </summary>
        [TResourceKeyString]
        public const string rsYear = "KeyRatioResourceStrings:rsYear";
        [TResourceKeyString]
        public const string rsLineOfBusiness = "KeyRatioResourceStrings:rsLineOfBusiness";
        [TResourceKeyString]
        public const string rsNumberOfCompanies = "KeyRatioResourceStrings:rsNumberOfCompanies";
        [TResourceKeyString]
        public const string rsNumberOfEmployees = "KeyRatioResourceStrings:rsNumberOfEmployees";
        [TResourceKeyString]
        public const string rsRegion = "KeyRatioResourceStrings:rsRegion";
        [TResourceKeyString]
        public const string rsSourceOfStatistics = "KeyRatioResourceStrings:rsSourceOfStatistics";
        /// <summary>
        /// Labels for quartile, median, company value, key ratio and difference.
        /// </summary>
        [TResourceKeyString]
        public const string rsQuartile = "KeyRatioResourceStrings:rsQuartile";
        [TResourceKeyString]
        public const string rsMedian = "KeyRatioResourceStrings:rsMedian";
        [TResourceKeyString]
        public const string rsCompanyValue = "KeyRatioResourceStrings:rsCompanyValue";
        [TResourceKeyString]
        public const string rsKeyRatio = "KeyRatioResourceStrings:rsKeyRatio";
        [TResourceKeyString]
        public const string rsDifference = "KeyRatioResourceStrings:rsDifference";
        /// <summary>
        /// Printout, key-ratio headline and financial-year captions.
        /// </summary>
        [TResourceKeyString]
        public const string rsPrintOut = "KeyRatioResourceStrings:rsPrintOut";
        [TResourceKeyString]
        public const string rsKeyRatioHeadline = "KeyRatioResourceStrings:rsKeyRatioHeadline";
        [TResourceKeyString]
        public const string rsFinancialYear = "KeyRatioResourceStrings:rsFinancialYear";
        /// <summary>
        /// The percentage unit has separate singular and plural keys, so each grammatical number
        /// can be translated on its own.
        /// </summary>
        [TResourceKeyString]
        public const string rsPercentageUnit = "KeyRatioResourceStrings:rsPercentageUnit";
        [TResourceKeyString]
        public const string rsPercentageUnitPlural = "KeyRatioResourceStrings:rsPercentageUnitPlural";
        /// <summary>
        /// List caption and column labels for the imported comparative-value files: file name, date
        /// of import and type of values.
        /// </summary>
        [TResourceKeyString]
        public const string rsComparativeValuesList = "KeyRatioResourceStrings:rsComparativeValuesList";
        [TResourceKeyString]
        public const string rsFileName = "KeyRatioResourceStrings:rsFileName";
        [TResourceKeyString]
        public const string rsDateOfImport = "KeyRatioResourceStrings:rsDateOfImport";
        [TResourceKeyString]
        public const string rsTypeOfValues = "KeyRatioResourceStrings:rsTypeOfValues";
        /// <summary>
        /// Keys for the report-settings dialog: its headline, its question, and the choices all,
        /// selected and analysis.
        /// </summary>
        [TResourceKeyString]
        public const string rsHeadlineRprtSettingsDlg = "KeyRatioResourceStrings:rsHeadlineRprtSettingsDlg";
        [TResourceKeyString]
        public const string rsQuestionRprtSettingsDlg = "KeyRatioResourceStrings:rsQuestionRprtSettingsDlg";
        [TResourceKeyString]
        public const string rsAllRprtSettingsDlg = "KeyRatioResourceStrings:rsAllRprtSettingsDlg";
        [TResourceKeyString]
        public const string rsSelectedRprtSettingsDlg = "KeyRatioResourceStrings:rsSelectedRprtSettingsDlg";
        [TResourceKeyString]
        public const string rsAnalysisRprtSettingsDlg = "KeyRatioResourceStrings:rsAnalysisRprtSettingsDlg";
        /// <summary>
        /// Keys for the no-empty-rows option and for portrait and landscape pages.
        /// </summary>
        [TResourceKeyString]
        public const string rsNoEmptyRowsStr = "KeyRatioResourceStrings:rsNoEmptyRowsStr";
        [TResourceKeyString]
        public const string rsPortraitPage = "KeyRatioResourceStrings:rsPortraitPage";
        [TResourceKeyString]
        public const string rsLandscapePage = "KeyRatioResourceStrings:rsLandscapePage";
        /// <summary>
        /// Captions for the year and the type of the comparative values.
        /// </summary>
        [TResourceKeyString]
        public const string rsComparativeValuesYear = "KeyRatioResourceStrings:rsComparativeValuesYear";
        [TResourceKeyString]
        public const string rsTypeOfComparativeValues = "KeyRatioResourceStrings:rsTypeOfComparativeValues";
        /// <summary>
        /// Four captions whose names match the four members of TTypeOfComparativeValues in
        /// KeyRatioUtilityClassesUnit: country, region, competitor and not specified.
        /// </summary>
        [TResourceKeyString]
        public const string rsComparativeValueTypeCountry = "KeyRatioResourceStrings:rsComparativeValueTypeCountry";
        [TResourceKeyString]
        public const string rsComparativeValueTypeRegion = "KeyRatioResourceStrings:rsComparativeValueTypeRegion";
        [TResourceKeyString]
        public const string rsComparativeValueTypeCompetitor = "KeyRatioResourceStrings:rsComparativeValueTypeCompetitor";
        [TResourceKeyString]
        public const string rsComparativeValueTypeNotSpecified = "KeyRatioResourceStrings:rsComparativeValueTypeNotSpecified";
        /// <summary>
        /// Low, middle and high value captions, followed by the shorter graph, low and high
        /// captions.
        /// </summary>
        [TResourceKeyString]
        public const string rsLowValue = "KeyRatioResourceStrings:rsLowValue";
        [TResourceKeyString]
        public const string rsMiddleValue = "KeyRatioResourceStrings:rsMiddleValue";
        [TResourceKeyString]
        public const string rsHighValue = "KeyRatioResourceStrings:rsHighValue";
        [TResourceKeyString]
        public const string rsGraph = "KeyRatioResourceStrings:rsGraph";
        [TResourceKeyString]
        public const string rsLow = "KeyRatioResourceStrings:rsLow";
        [TResourceKeyString]
        public const string rsHigh = "KeyRatioResourceStrings:rsHigh";
        /// <summary>
        /// The only key here without the rs prefix, though its value still follows the unit-name,
        /// colon, identifier pattern.
        /// </summary>
        [TResourceKeyString]
        public const string KeyRatioModelManagerStorageDescription = "KeyRatioResourceStrings:KeyRatioModelManagerStorageDescription";

        static KeyRatioResourceStrings()
        {
// Has no effect inside this type's own running static constructor; only the System unit call below
// does any work.
RuntimeHelpers.RunClassConstructor(typeof(KeyRatioResourceStrings).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
Initialize();}
        public static void Initialize() {}
    }
}
