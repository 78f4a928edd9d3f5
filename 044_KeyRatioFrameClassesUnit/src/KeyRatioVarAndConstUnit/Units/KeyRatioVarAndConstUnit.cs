/*
 * Collects the fixed names and numbers shared by the key-ratio units. The cText constants and the
 * c-prefixed load and choice names are lower-case, hyphenated key names such as year-no or
 * comp-file-list. The cXml constants are PascalCase names, and cXmlKeyRatioDefault matches the
 * root name used in KeyRatioXml. The byte constants give font and spacing amounts, and cNull and
 * cTrue are plain text markers. The static constructor initializes only the System unit before
 * calling the empty Initialize.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Vcl.Design;
using Borland.Vcl.Samples;
using Borland.Vcl.Units;

namespace KeyRatioVarAndConstUnit.Units
{
    public sealed class KeyRatioVarAndConstUnit
    {
        /// <summary>
        /// Each value is fixed text, so if one is changed, data already saved under the old text
        /// will no longer match it.
        /// </summary>
        public const string cTextKeyRatioEngine = "key-ratio-engine";
        public const string cTextYearNo = "year-no";
        public const string cTextFinancialYear = "financial-year";
        public const string cTextStartDate = "start-date";
        public const string cTextEndDate = "end-date";
        public const string cTextYear = "year";
        public const string cTextTerm = "term";
        public const string cTextName = "name";
        public const string cTextNames = "names";
        public const string cTextFormula = "formula";
        public const string cTextAltFormula = "alt-formula";
        public const string cTextAverageFormula = "average-formula";
        public const string cTextValue = "value";
        /// <summary>
        /// Low and high counterparts of value, each with its own -exist flag name. Together they
        /// give value, lo-value and hi-value, plus value-exist, lo-value-exist and hi-value-exist.
        /// </summary>
        public const string cTextLowerValue = "lo-value";
        public const string cTextHigherValue = "hi-value";
        public const string cTextValueExists = "value-exist";
        public const string cTextLowerValueExists = "lo-value-exist";
        public const string cTextHigherValueExists = "hi-value-exist";
        public const string cTextUnits = "units";
        /// <summary>
        /// Short forms comts, def, defs and mean. The prt- names below repeat these with a prt
        /// prefix.
        /// </summary>
        public const string cTextComments = "comts";
        public const string cTextDefinition = "def";
        public const string cTextDefinitions = "defs";
        public const string cTextMeaning = "mean";
        public const string cTextOurComments = "our-comts";
        public const string cTextUserComments = "user-comts";
        public const string cTextPrintComments = "prt-comts";
        public const string cTextPrintDefinition = "prt-def";
        public const string cTextPrintMeaning = "prt-mean";
        public const string cTextPrintOurComments = "prt-our-comts";
        public const string cTextPrintUserComments = "prt-user-comts";
        public const string cTextSelected = "sel";
        public const string cTextValueAlwaysReadOnly = "ro";
        public const string cTextIncreasePositive = "inc-pos";
        public const string cTextHigherPositive = "high-pos";
        public const string cTextComparativeFile = "comp-file";
        public const string cTextTypeOfComparativeValues = "type-comp-value";
        public const string cTextFileName = "file-name";
        public const string cTextGenDate = "gen-date";
        public const string cTextImportDate = "imp-date";
        public const string cTextNumberOfCompanies = "no-of-comp";
        public const string cTextSelectionNoOfEmpl = "sel-no-of-empl";
        public const string cTextSNICode = "SNI-code";
        public const string cTextFuncSplit = "func-split";
        public const string cTextUseAverageFormula = "use-average";
        public const string cTextRegion = "region";
        public const string cTextSourceStatistics = "source-statistics";
        /// <summary>
        /// The list names end in -list (term-list, comp-file-list, year-list, value-list).
        /// cTermsInCommaList below is terms-list, with a plural first word, so it does not equal
        /// cTextTerms.
        /// </summary>
        public const string cTextTerms = "term-list";
        public const string cTextComparativeFileList = "comp-file-list";
        public const string cTextYears = "year-list";
        public const string cTextValues = "value-list";
        public const string cTextDivider = "divider";
        public const string cTextTypeOfUnit = "type-of-unit";
        public const string cTextSelectionTemplate = "sel-template";
        /// <summary>
        /// Names without the cText prefix for a loaded template's description, guid and load date,
        /// and for the own-choices and high-risk-term options.
        /// </summary>
        public const string cLoadedTemplateDescription = "description";
        public const string cLoadedTemplateGuid = "guid";
        public const string cLoadedDate = "load-date";
        public const string cOwnChoices = "own-choices";
        public const string cAddHighRiskTerms = "add-high-risk-terms";
        public const string cTermsInCommaList = "terms-list";
        /// <summary>
        /// Holds the same text, KeyRatioDefault, that KeyRatioXml passes as a literal to
        /// GetDocBinding for the root element.
        /// </summary>
        public const string cXmlKeyRatioDefault = "KeyRatioDefault";
        /// <summary>
        /// PascalCase names, unlike the hyphenated cText set above.
        /// </summary>
        public const string cXmlKeyRatio = "KeyRatio";
        public const string cXmlTerm = "Term";
        public const string cXmlName = "Name";
        public const string cXmlFormula = "Formula";
        public const string cXmlAltFormula = "AltFormula";
        public const string cXmlUnits = "Units";
        public const string cXmlType = "Type";
        public const string cXmlDefinition = "Definition";
        public const string cXmlMeaning = "Meaning";
        public const string cXmlComments = "Comments";
        public const string cXmlOurComments = "OurComments";
        public const string cXmlAlwaysReadOnly = "AlwaysReadOnly";
        public const string cXmlDefaultValue = "DefaultValue";
        public const string cXmlIncreasePositive = "IncreasePositive";
        public const string cXmlHigherThanMedianPositive = "HigherThanMedianPositive";
        public const string cXmlDivider = "Divider";
        public const string cXmlTypeOfUnitCurrency = "Currency";
        public const string cXmlComparativeValuesBasicSettings = "ComparativeValuesBasicSettings";
        public const string cXmlSortColumn = "SortColumn";
        public const string cXmlColumnWidth = "ColumnWidth";
        /// <summary>
        /// Byte values, so each must stay within 0 to 255. As declared they descend: main headline
        /// 141, sub headline 111, small headline 91, body text 90.
        /// </summary>
        public const byte cFontMainHeadline = 141;
        public const byte cFontSubHeadline = 111;
        public const byte cFontSmallHeadline = 91;
        public const byte cFontText = 90;
        /// <summary>
        /// Spacing amounts: 3 for indentation, 2 for paragraph spacing and 4 for headline spacing.
        /// </summary>
        public const byte cIndentation = 3;
        public const byte cSpaceParagraph = 2;
        public const byte cSpaceHeadline = 4;
        /// <summary>
        /// A char rather than a number: the version is the single character '1'.
        /// </summary>
        public const char cKeyRatioVersionNo = '1';
        /// <summary>
        /// Text constants NULL and True, which are separate from a null reference and from the bool
        /// value true.
        /// </summary>
        public const string cNull = "NULL";
        public const string cTrue = "True";

        static KeyRatioVarAndConstUnit()
        {
RuntimeHelpers.RunClassConstructor(typeof(KeyRatioVarAndConstUnit).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
Initialize();}
        public static void Initialize() {}
    }
}
