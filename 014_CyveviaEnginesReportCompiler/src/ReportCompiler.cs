/*
 * Compiles a report template into finished office-format documents. The input is either a zip file
 * or three separately given XML parts: an address-and-format part, a content part and a styles
 * part. The special field address and format sections are detached from the first part and indexed
 * by name. The content tree and then the styles tree are each copied into a new document, with
 * template elements expanded along the way. TraverseChildren does the recursive walk: it repeats
 * or drops sections, fills fields through the registered CompilerAddressInterface objects, numbers
 * inc fields, writes page-number placeholders and accumulates sums through SumReferences. Callers
 * register address interfaces, call SetDefaultFieldFormat and set the three parts before Compile
 * or CompileWithNoExport; counters, the sum stack, the dictionaries and the page-break slot are
 * instance state shared by the whole run.
 */
using System;
using System.Xml;
using System.Collections;
using System.Globalization;
using System.IO;

using CYVEVIAZipFileUnit;


namespace Cyvevia.Engines.ReportCompiler
{
    using Borland.Vcl;
    internal class ReportCompiler
    {
        /// <summary>
        /// Setting this loads all three parts from one zip archive. The entries njab.xml,
        /// content.xml and styles.xml are each extracted into a fresh memory stream and stored
        /// under NJAB, CONTENT and STYLES. It also records the path that CompileToStdFormat later
        /// turns into the target URI.
        /// </summary>
        virtual public FileInfo XmlZipFile
        {
            set
            {

                if (value.Exists)
                {
                    try
                    {
                        // The path is recorded before extraction, so it stays set even if
                        // extracting an entry fails.
                        zipFileNamePath = value.FullName;
                        IZipFile inzf = CYVEVIAZipFileUnit.TZipFileFactory.GetZipFile(value.FullName);
                        Stream strTemp = new System.IO.MemoryStream();

                        inzf.UnZip(strTemp, "njab.xml");
                        // Rewinds the stream to its start so that parsing later reads the
                        // extracted entry from the beginning.
                        strTemp.Position = 0;
                        setOpenOfficeData(NJAB, new InputData(strTemp));

                        strTemp = new System.IO.MemoryStream();
                        inzf.UnZip(strTemp, "content.xml");
                        strTemp.Position = 0;
                        setOpenOfficeData(CONTENT, new InputData(strTemp));

                        strTemp = new System.IO.MemoryStream();
                        inzf.UnZip(strTemp, "styles.xml");
                        strTemp.Position = 0;
                        setOpenOfficeData(STYLES, new InputData(strTemp));

                        inzf.Close();
                    }
                    catch (System.Exception e)
                    {
                        // A failure while opening or extracting is written to the console and not
                        // rethrown. Parts stored before the failure remain set, and the rest keep
                        // their earlier values.
                        Console.Out.Write(e.StackTrace);
                    }
                }
                else
                {
                    // A missing file is the one case that reaches the caller as an exception.
                    throw new System.Exception(System.String.Format("Can not find specified file: {0}", value.FullName));
                }
            }
        }
        /// <summary>
        /// Bit mask that TraverseChildren matches against each section's report-type attribute; see
        /// reportTypeQuick, reportTypeDetail and reportTypeBoth.
        /// </summary>
        virtual public int ReportType
        {
            set
            {
                reportType = value;
            }
        }

        /// <summary>
        /// Sizes of the inc-field counter tables: series letters A to J map to rows 0 to 9, and
        /// levels 1 to 3 map to columns 0 to 2.
        /// </summary>
        internal const int SERIES = 10;
        internal const int LEVELS = 3;
        /// <summary>
        /// Report type bits: quick is 1, detail is 2, and both is their union 3, so a section
        /// marked 3 matches either setting.
        /// </summary>
        public const int reportTypeQuick = 1;
        public const int reportTypeDetail = 2;
        public const int reportTypeBoth = 3;
        /// <summary>
        /// Part selectors for setOpenOfficeData and the public Set methods.
        /// </summary>
        public const int NJAB = 0;
        public const int CONTENT = 1;
        public const int STYLES = 2;
        /// <summary>
        /// Field type codes compared with CompilerFieldType.get_Renamed() in
        /// GetDefaultFormatElement and HandleFields.
        /// </summary>
        private const int fieldTypeNone = 0;
        private const int fieldTypeNumber = 2;
        private const int fieldTypeString = 3;
        private const int fieldTypeBoolean = 4;
        private const int fieldTypeDate = 5;
        private const int fieldTypeTime = 6;
        private const int fieldTypeBaseField = 7;
        /// <summary>
        /// Prefixes and namespace URIs used when creating page-number elements, line breaks and the
        /// extra paragraph and table styles.
        /// </summary>
        internal string officeNamespacePrefix = "office";
        internal string officeNamespaceURI = "http://openoffice.org/2000/office";
        internal string styleNamespacePrefix = "style";
        internal string styleNamespaceURI = "http://openoffice.org/2000/style";
        internal string textNamespacePrefix = "text";
        internal string textNamespaceURI = "http://openoffice.org/2000/text";
        internal string tableNamespacePrefix = "table";
        internal string tableNamespaceURI = "http://openoffice.org/2000/table";
        internal string foNamespacePrefix = "fo";
        internal string foNamespaceURI = "http://www.w3.org/1999/XSL/Format";
        /// <summary>
        /// Built-in default formats, used when SetDefaultFieldFormat gets a null or empty string.
        /// Its child elements carry the names held in the DEFAULT_FORMAT_*_TAG constants, which is
        /// how GetDefaultFormatElement finds them.
        /// </summary>
        internal static string DEFAULT_FORMAT_OF_FIELDS =
            "<?xml version=\"1.0\"?>" +
            "<default-field-formats>" +
              "<number-format show-thousands=\" \" show-zero=\"on\" show-not-defined=\"off\" dec-separator=\",\" max-dec=\"2\" min-dec=\"2\" to-text=\"off\"/>" +
              "<string-format/>" +
              "<boolean-format true-text=\"sant\" false-text=\"falskt\"/>" +
              "<date-format format=\"%C%Y-%M-%D\"/>" +
              "<time-format format=\"%H:%M\"/>" +
            "</default-field-formats>";

        /// <summary>
        /// Element and attribute names recognized in the address-and-format part and in the content
        /// and styles templates.
        /// </summary>
        internal static string SPECIAL_FIELD_ADDRESS_TAG = "special-field-addresses";
        internal static string SPECIAL_FIELD_ADDR_REF_ATTRIBUTE = "name";
        internal static string SPECIAL_FIELD_FORMATS_TAG = "special-field-formats";
        internal static string SPECIAL_FIELD_FORMAT_REF_ATTRIBUTE = "name";
        internal static string SPECIAL_FIELD_TREAT_AS_LABEL = "treat-as-label";
        internal static string DEFAULT_FORMATS_TAG = "default-field-formats";
        internal static string DEFAULT_FORMAT_NUMBER_TAG = "number-format";
        internal static string DEFAULT_FORMAT_STRING_TAG = "string-format";
        internal static string DEFAULT_FORMAT_BOOLEAN_TAG = "boolean-format";
        internal static string DEFAULT_FORMAT_DATE_TAG = "date-format";
        internal static string DEFAULT_FORMAT_TIME_TAG = "time-format";
        /// <summary>
        /// Loop, condition and report type decide whether and how often a section is emitted. The
        /// three on/off flags control page-break chaining, suppression of sections without field
        /// data, and removal of empty paragraphs.
        /// </summary>
        internal static string SECTION_TAG = "sec";
        internal static string SECTION_LOOP_ADDR_REF_ATTRIBUTE = "loop-addr-ref";
        internal static string SECTION_CONDITION_ATTRIBUTE = "condition";
        internal static string SECTION_NO_PAGE_BREAK_ATTRIBUTE = "no-page-break";
        internal static string SECTION_ANYTHING_IN_FIELDS = "anything-in-fields";
        internal static string SECTION_REMOVE_EMPTY_LINES = "remove-empty-lines";
        internal static string SECTION_REPORT_TYPE = "report-type";
        /// <summary>
        /// Both field kinds name an address through addr-ref and may pick a special format through
        /// format-ref.
        /// </summary>
        internal static string ADDRESS_FIELD_TAG = "addr-fld";
        internal static string STANDARD_FIELD_TAG = "std-fld";
        internal static string FIELD_ADDR_REF_ATTRIBUTE = "addr-ref";
        internal static string FIELD_FORMAT_REF_ATTRIBUTE = "format-ref";
        /// <summary>
        /// An inc field refers to the special format named 'inc' followed by its series letter.
        /// That element holds numbered attributes such as start1, type1 and format1, one set for
        /// each level.
        /// </summary>
        internal static string INC_FIELD_TAG = "inc-fld";
        internal static string INC_FIELD_SERIE_NAME = "inc";
        internal static string INC_FIELD_SERIE_ATTRIBUTE = "serie";
        internal static string INC_FIELD_START_ATTRIBUTE = "start";
        internal static string INC_FIELD_LEVEL_ATTRIBUTE = "level";
        internal static string INC_FIELD_FORMAT_ATTRIBUTE = "format";
        internal static string INC_FIELD_TYPE_ATTRIBUTE = "type";
        /// <summary>
        /// A page-number field carries a format string that may contain %P and %T placeholders.
        /// </summary>
        internal static string PAGENO_FIELD_TAG = "pageno-fld";
        internal static string PAGENO_FIELD_FORMAT_ATTRIBUTE = "format";
        /// <summary>
        /// sum-add passes its output element to SumReferences under a sum-ref name. sum-fld and
        /// tot-sum-fld print a subtotal or a total, and the two reset elements clear sums.
        /// </summary>
        internal static string SUM_FIELD_ELEMENT = "sum-fld";
        internal static string TOTAL_SUM_FIELD_ELEMENT = "tot-sum-fld";
        internal static string SUM_ADD_ELEMENT = "sum-add";
        internal static string SUM_REF_ATTRIBUTE = "sum-ref";
        internal static string SUM_RESET_ELEMENT = "sum-reset";
        internal static string SUM_RESET_SUBTOTAL_ELEMENT = "subtotal-reset";

        /// <summary>
        /// Divisor handed to number formatting. It is also applied to sum fields read through an
        /// address when their format has use-div set to on. SetDefaultFieldFormat sets it.
        /// </summary>
        private int numericDivider = 1;
        /// <summary>
        /// When true, sum fields that carry an addr-ref take their value from the address interface
        /// instead of from the accumulated sums.
        /// </summary>
        private bool useSumFieldAddress = false;

        /// <summary>
        /// The three input parts. Each stays null until it is set, and CompileToStdFormat returns
        /// null if any of them is missing.
        /// </summary>
        private InputData njab_addressAndFotmatInfo;
        private InputData openOffice_Content;
        private InputData openOffice_Styles;

        private IZipFile zf;

        /// <summary>
        /// Current value for each series and level, and whether that slot has been seeded from its
        /// start value since the last reset.
        /// </summary>
        private int[][] incFldSeries = new int[SERIES][];    // [SERIES][LEVELS]
        private bool[][] incFldInitializedToStartValue = new bool[SERIES][];    // [SERIES][LEVELS]

        /// <summary>
        /// Registered CompilerAddressInterface objects, kept in registration order.
        /// </summary>
        private ArrayList addressInterfaceList;

        /// <summary>
        /// Defaults to detail, so sections marked quick only (1) are skipped unless ReportType is
        /// changed.
        /// </summary>
        private int reportType = reportTypeDetail;

        /// <summary>
        /// Sections detached from the address-and-format document on each compile, then indexed by
        /// name in the two dictionaries below.
        /// </summary>
        private System.Xml.XmlElement specialFieldAddresses;
        private System.Xml.XmlElement specialFieldFormats;

        /// <summary>
        /// Name-to-element lookups built from the two sections; they hold data only after
        /// CompileToStdFormat has run.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, System.Xml.XmlElement> fieldAddressesDictionary;
        private System.Collections.Generic.Dictionary<string, System.Xml.XmlElement> fieldFormatDictionary;

        /// <summary>
        /// Default-format XML text and its parsed form. defaultFieldFormat must be loaded by
        /// SetDefaultFieldFormat before any field falls back to a default format.
        /// </summary>
        private string stdFieldFormat;
        private XmlDocument defaultFieldFormat;
        /// <summary>
        /// Zip path from the XmlZipFile setter; null when the parts came from other sources.
        /// </summary>
        private string zipFileNamePath;
        /// <summary>
        /// Stack of sum scopes. Each section row and each copied element pushes a scope, then pops
        /// it with true when its output was removed and false when it was kept.
        /// </summary>
        private SumReferences sumReferences;

        /// <summary>
        /// Allocates the jagged counter arrays as SERIES rows of LEVELS entries. The bool entries
        /// start false, so every slot begins unseeded.
        /// </summary>
        private void InitBlock()
        {
            for (int i = 0; i < SERIES; i++)
            {
                incFldSeries[i] = new int[LEVELS];
            }
            for (int i = 0; i < SERIES; i++)
            {
                incFldInitializedToStartValue[i] = new bool[LEVELS];
            }
        }
        /// <summary>
        /// Starts with no parts, no address interfaces and an empty sum stack; defaultFieldFormat
        /// stays null until SetDefaultFieldFormat is called.
        /// </summary>
        public ReportCompiler()
        {
            InitBlock();
            addressInterfaceList = new ArrayList();
            njab_addressAndFotmatInfo = null;
            openOffice_Content = null;
            openOffice_Styles = null;
            zipFileNamePath = null;
            sumReferences = new SumReferences();
        }
        /// <summary>
        /// Registration order matters. GetInterfaceThatHandlesAddress asks the interfaces in the
        /// order they were added, so an earlier one wins when several claim an address.
        /// </summary>
        virtual public void SetAddressInterface(CompilerAddressInterface cai)
        {
            addressInterfaceList.Add(cai);
        }
        /// <summary>
        /// Loads the default formats and the divider, and updates the sum decimal symbols from the
        /// number-format default. Call it before compiling whenever a field or sum has no
        /// format-ref of its own, because the default lookup reads defaultFieldFormat.
        /// </summary>
        virtual public void SetDefaultFieldFormat(System.String sff, int defaultDivider)
        {
            // A null or empty string selects the built-in DEFAULT_FORMAT_OF_FIELDS.
            if (sff == null || sff.Equals(""))
            {
                sff = DEFAULT_FORMAT_OF_FIELDS;
            }

            stdFieldFormat = sff;
            // The divider is stored even if loading the XML below fails.
            numericDivider = defaultDivider;

            try
            {
                XmlDocument doc = new XmlDocument();
                defaultFieldFormat = new XmlDocument();

                defaultFieldFormat.LoadXml(stdFieldFormat);

                NumberFormatInfo decimalFormatSymbols = new NumberFormatInfo();
                // Gives SumReferences decimal symbols taken from the number-format default
                // element, so sums are formatted from the same settings as number fields.
                FormatCompilerValues.initDecimalFormatSymbols(decimalFormatSymbols, GetDefaultFormatElement(CompilerFieldType.typeNumber()));
                sumReferences.UpdateDecimalFormatSymbols(decimalFormatSymbols);
            }
            catch (System.Exception e)
            {
                // Parse or lookup errors are printed and not rethrown.
                Console.Out.WriteLine(e.Message);
            }
        }

        public void UseSumFieldAddress(bool value)
        {
            useSumFieldAddress = value;
        }

        /// <summary>
        /// Each Set method wraps its source in an InputData for the part chosen by openOfficeFile.
        /// Parsing waits until compile time.
        /// </summary>
        virtual public void SetXmlFile(int openOfficeFile, FileInfo f)
        {
            setOpenOfficeData(openOfficeFile, new InputData(f));
        }
        /// <summary>
        /// Closes the archive held in zf, if any, and clears the field.
        /// </summary>
        virtual public void CloseXmlZipFile()
        {
            if (zf != null)
            {
                zf.Close();
            }
            zf = null;
        }
        virtual public void SetXmlStream(int openOfficeFile, Stream s)
        {
            setOpenOfficeData(openOfficeFile, new InputData(s));
        }
        virtual public void SetXmlString(int openOfficeFile, System.String s)
        {
            setOpenOfficeData(openOfficeFile, new InputData(s));
        }
        virtual public void SetXmlUrl(int openOfficeFile, System.Uri url)
        {
            setOpenOfficeData(openOfficeFile, new InputData(url));
        }

        //-----------------------------   Private Funcitons


        private void setOpenOfficeData(int openOfficeFile, InputData data)
        {
            // A selector other than NJAB, CONTENT or STYLES stores nothing.
            switch (openOfficeFile)
            {
                case NJAB:
                    njab_addressAndFotmatInfo = data;
                    break;
                case CONTENT:
                    openOffice_Content = data;
                    break;
                case STYLES:
                    openOffice_Styles = data;
                    break;
            }
        }

        /// <summary>
        /// Looks up an address element by its name attribute. Unlike the format lookup, a missing
        /// name throws.
        /// </summary>
        virtual public XmlElement GetFieldAddressAttributesForRef(System.String refName)
        {
            XmlElement retElm;

            if (fieldAddressesDictionary.TryGetValue(refName, out retElm))
            {
                return retElm;
            }
            else
                throw new Exception("exception_can_not_find_fieldref");

        }

        private void initFieldAddressesDictionary()
        // Creates a Dictionary (Hashtable) based on the name-attribute of the fields specified
        // in the <special-field-addresses>
        {
            XmlNodeList addrList = specialFieldAddresses.ChildNodes;
            fieldAddressesDictionary = new System.Collections.Generic.Dictionary<string, XmlElement>(addrList.Count);
            for (int i = 0; i < addrList.Count; i++)
            {
                XmlNode node = addrList.Item(i);
                if (node is System.Xml.XmlElement)
                {
                    System.Xml.XmlElement addrElement = (System.Xml.XmlElement)node;
                    // Elements without a name attribute are skipped, so nothing can refer to them.
                    System.Xml.XmlAttribute refAttr = addrElement.GetAttributeNode(SPECIAL_FIELD_ADDR_REF_ATTRIBUTE);
                    if (refAttr != null)
                    {
                        // Dictionary.Add throws on a duplicate key, so two address elements with
                        // the same name make the compile fail.
                        fieldAddressesDictionary.Add(refAttr.Value, addrElement);
                    }
                }

            }
        }

        /// <summary>
        /// Asks each registered interface in turn whether it handles the address element. Returns
        /// the first that does, or null when none does: HandleFields then throws, while
        /// HandleSumFields leaves the value at 0.
        /// </summary>
        virtual public CompilerAddressInterface GetInterfaceThatHandlesAddress(System.Xml.XmlElement fldAddressElement)
        {
            for (int i = 0; i < addressInterfaceList.Count; i++)
            {
                if (GetAddressInterface(i).isThisInterfaceAddress(fldAddressElement))
                {
                    return GetAddressInterface(i);
                }
            }
            return null;

        }

        private CompilerAddressInterface GetAddressInterface(int index)
        {
            return (CompilerAddressInterface)addressInterfaceList[index];
        }

        /// <summary>
        /// Does nothing for a null filter. Inc counters are reset once per compile, not between the
        /// content and styles passes, so numbering in styles continues from content. The filter
        /// receives whatever CompileToStdFormat returns, including null when a part is missing.
        /// </summary>
        virtual public void Compile(CompilerExportFilterInterface exportFilterInterface)
        {
            if (exportFilterInterface == null)
            {
                return;
            }
            ResetIncFields();
            exportFilterInterface.export(CompileToStdFormat());
        }

        /// <summary>
        /// Same as Compile, except that it returns the compiled documents instead of exporting
        /// them; the result is null when a part is missing.
        /// </summary>
        virtual public OpenOfficeCompiledDocuments CompileWithNoExport()
        {
            ResetIncFields();
            return CompileToStdFormat();
        }


        private void initFieldFormatDictionary()
        // Creates the field format dictionary (Hashtable)
        // In the <special-field-formats> a collection of formats can be defined. These has to be referred
        // by the FIELD_FORMAT_REF_ATTRIBUTE attributes.
        {
            fieldFormatDictionary = new System.Collections.Generic.Dictionary<string,XmlElement>();
            XmlNodeList fmtList = specialFieldFormats.ChildNodes;
            for (int i = 0; i < fmtList.Count; i++)
            {
                XmlNode node = fmtList.Item(i);
                if ((node as System.Xml.XmlElement) != null)
                {
                    System.Xml.XmlElement fmtElement = (System.Xml.XmlElement)node;
                    System.Xml.XmlAttribute refAttr = fmtElement.GetAttributeNode(SPECIAL_FIELD_FORMAT_REF_ATTRIBUTE);
                    if (refAttr != null)
                    {
                        // As with addresses, a duplicate format name makes Dictionary.Add throw.
                        fieldFormatDictionary.Add(refAttr.Value, fmtElement);
                    }
                }
            }
        }
        /// <summary>
        /// Returns null for an unknown name. That null lets GetFormatAttributes fall back to the
        /// default format and makes an inc field without a format element emit nothing.
        /// </summary>
        private XmlElement GetFieldFormatElementForRef(System.String refName)
        {
            // Retrieves the format-element, based on the format-ref-attribute.
            XmlElement retElm;
            if (fieldFormatDictionary.TryGetValue(refName, out retElm))
            {
                return retElm;
            }
            return null;
            
        }
        /// <summary>
        /// Zero-based letter value for upper-case series: 'A' gives 0, 'C' gives 2 and 'AA' gives
        /// 26. Only the first letter and the length are read, so 'AB' also gives 26.
        /// FormatFieldType_A turns these values back into the same letters.
        /// </summary>
        private int GetStartValueFromStringLarge(System.String strStartValue)
        {
            return strStartValue[0] - 65 + ((strStartValue.Length - 1) * 26);
        }
        private int GetStartValueFromStringSmall(System.String strStartValue)
        {
            // Lower-case start values are one-based to match FormatFieldType_a: "a" gives 1, "c"
            // gives 3, "aa" gives 27.
            return strStartValue[0] - 97 + ((strStartValue.Length - 1) * 26) + 1;
        }

        /// <summary>
        /// Reads the start value for a zero-based level from the type and start attributes numbered
        /// level + 1. For example, level 0 with type1='A' and start1='C' gives 2, which
        /// FormatFieldType_A prints as 'C'. A missing type is read as decimal, and a missing or
        /// unparsable start gives 1.
        /// </summary>
        private int GetIncFieldStartValue(int level, System.Xml.XmlElement attrElement)
        {
            System.String currentType;
            try
            {
                currentType = GetAttributeValueFromList(INC_FIELD_TYPE_ATTRIBUTE + (level + 1), attrElement);
            }
            catch (System.Exception)
            {
                currentType = "1";
            }
            try
            {
                System.String strStartValue = GetAttributeValueFromList(INC_FIELD_START_ATTRIBUTE + (level + 1), attrElement);
                if (currentType.Equals("A"))
                {
                    return GetStartValueFromStringLarge(strStartValue);
                }
                else if (currentType.Equals("a"))
                {
                    return GetStartValueFromStringSmall(strStartValue);
                }
                else
                {
                    return int.Parse(strStartValue);
                }
            }
            catch (System.Exception)
            {
                return 1;
            }
        }

        /// <summary>
        /// Matches the attribute's full qualified name exactly and throws when it is absent.
        /// Callers catch that exception to pick defaults.
        /// </summary>
        private System.String GetAttributeValueFromList(System.String attrName, System.Xml.XmlElement attrElement)
        {
            XmlNamedNodeMap attrList = attrElement.Attributes;
            for (int i = 0; i < attrList.Count; i++)
            {
                System.Xml.XmlAttribute attr = (System.Xml.XmlAttribute)attrList.Item(i);
                if (attr.Name.Equals(attrName))
                {
                    return attr.Value;
                }
            }
            throw new System.Exception("exception_can_not_find_attribute");
        }

        /// <summary>
        /// GetElementsByTagName searches all descendants, so this returns the first matching
        /// element in document order at any depth, or null.
        /// </summary>
        private XmlElement GetChild(XmlElement parent, System.String name)
        {
            XmlNodeList children = parent.GetElementsByTagName(name);
            if (children != null && ((uint)children.Count > 0))
                return (XmlElement)children.Item(0);
            return null;
        }


        /// <summary>
        /// Used for base fields that have no special format. The tag name comes from the base
        /// field's defaultXmlTagName, and a missing element throws.
        /// </summary>
        private XmlElement GetDefaultBaseFieldFormatElement(System.String name)
        {
            XmlElement retElm = GetChild(defaultFieldFormat.DocumentElement, name);
            if (retElm != null)
            {
                return retElm;
            }
            else
            {
                throw new System.Exception("exception_can_not_find_def_format_attr_to_basefield");
            }
        }

        /// <summary>
        /// Picks the default format element for a field type from defaultFieldFormat. Base fields
        /// return null so that HandleFields can ask the base field for its own tag. An unknown type
        /// or a missing element throws.
        /// </summary>
        private XmlElement GetDefaultFormatElement(CompilerFieldType ft)
        {
            XmlElement retElm;
            // Retrieves the format-element for a certain fieldtype
            switch (ft.get_Renamed())
            {
                case fieldTypeNumber:
                    retElm = GetChild(defaultFieldFormat.DocumentElement, DEFAULT_FORMAT_NUMBER_TAG);
                    break;
                case fieldTypeString:
                    retElm = GetChild(defaultFieldFormat.DocumentElement, DEFAULT_FORMAT_STRING_TAG);
                    break;
                case fieldTypeBoolean:
                    retElm = GetChild(defaultFieldFormat.DocumentElement, DEFAULT_FORMAT_BOOLEAN_TAG);
                    break;
                case fieldTypeDate:
                    retElm = GetChild(defaultFieldFormat.DocumentElement, DEFAULT_FORMAT_DATE_TAG);
                    break;
                case fieldTypeTime:
                    retElm = GetChild(defaultFieldFormat.DocumentElement, DEFAULT_FORMAT_TIME_TAG);
                    break;
                case fieldTypeBaseField:
                    return null;
                default:
                    retElm = null;
                    break;
            }
            if (retElm != null)
            {
                return retElm;
            }
            throw new System.Exception("exception_can_not_find_def_format_attr_to_field");
        }

        /// <summary>
        /// A format-ref that names a special format wins; otherwise the default for the type is
        /// used. A missing format-ref attribute makes GetAttribute return an empty string, which
        /// normally matches no entry and so also falls back.
        /// </summary>
        private XmlElement GetFormatAttributes(System.String ref_Renamed, CompilerFieldType ft)
        {
            XmlElement refedElement = GetFieldFormatElementForRef(ref_Renamed);
            if (refedElement != null)
            {
                return refedElement;
            }
            return GetDefaultFormatElement(ft);
        }

        /// <summary>
        /// Strips the first and last character of a reference, so a five-character ref 'xabcx'
        /// gives 'abc'. A ref shorter than two characters makes Substring throw.
        /// </summary>
        private System.String GetNameOfRef(System.String ref_Renamed)
        {
            return ref_Renamed.Substring(1, (ref_Renamed.Length - 1 ) - 1 - 0);
        }

        /// <summary>
        /// Returns the next token of a page-number format: the literal text before the first %P or
        /// %T, or the two-character placeholder itself when the format starts with one. For
        /// example, 'Page %P of %T' yields 'Page ', '%P', ' of ' and '%T' on successive calls, as
        /// the caller removes each returned part. A format with neither placeholder is returned
        /// whole.
        /// </summary>
        private System.String GetFirstPartPageNumberFormat(System.String format)
        {
            int firstPos = format.IndexOf("%P");
            int firstPageCountFormatPos = format.IndexOf("%T");
            if (firstPos == -1)
                firstPos = format.Length;
            if (firstPageCountFormatPos == -1)
                firstPageCountFormatPos = format.Length;
            if (System.Math.Min(firstPos, firstPageCountFormatPos) == 0)
            {
                return format.Substring(0,2);
            }
            return format.Substring(0, System.Math.Min(firstPos, firstPageCountFormatPos));
        }

        /// <summary>
        /// Parses one input part, preferring a string, then a file, then a stream. A null part
        /// gives null, which makes CompileToStdFormat return null.
        /// </summary>
        private XmlDocument ParseXmlPart(InputData data)
        {
            if (data == null)
            {
                return null;
            }
            XmlDocument retVal;
            retVal = new XmlDocument();
            // With no resolver, external resources referenced by the part are not fetched.
            retVal.XmlResolver = null;
            // Whitespace nodes are kept, and TraverseChildren later copies them unchanged into the
            // output.
            retVal.PreserveWhitespace = true;
            // parse the input
            if (data.XmlString != null)
            {
                retVal.LoadXml(data.XmlString);
                return retVal;
            }
            else if (data.XmlFile != null)
            {
                retVal.Load(data.XmlFile.FullName);
                return retVal;
            }
            else if (data.XmlStream != null)
            {
                retVal.Load(data.XmlStream);
                return retVal;
            }
            else if (data.XmlUrl != null)
            {
                throw new Exception("inte implementerat efter konvertering från Java");
            }
            return null;
        }

        /// <summary>
        /// Parses the three parts, detaches and indexes the special address and format sections,
        /// then produces the content document and the styles document in that order. Both passes
        /// share the dictionaries, the inc counters and the sum stack. Returns null if any part is
        /// missing.
        /// </summary>
        private OpenOfficeCompiledDocuments CompileToStdFormat()
        {
            XmlDocument addressAndFotmatInfo = ParseXmlPart(njab_addressAndFotmatInfo);
            XmlDocument content = ParseXmlPart(openOffice_Content);
            XmlDocument styles = ParseXmlPart(openOffice_Styles);

            if (addressAndFotmatInfo == null || content == null || styles == null)
            {
                return null;
            }

            // Build a dictionary with the addr-field names as the key and the elements as content.
            specialFieldAddresses = MoveSectionFromXmlTree(addressAndFotmatInfo, SPECIAL_FIELD_ADDRESS_TAG);
            // The dictionaries are rebuilt on every compile from the freshly parsed part.
            initFieldAddressesDictionary();

            // Build a dictionary with the format-ref names as the key and the elements as content.
            specialFieldFormats = MoveSectionFromXmlTree(addressAndFotmatInfo, SPECIAL_FIELD_FORMATS_TAG);
            initFieldFormatDictionary();
            // The target URI is built from the zip path. It is set only by the XmlZipFile setter,
            // so parts given by the other Set methods alone compile without one (no pictures to copy).
            OpenOfficeCompiledDocuments retVal = new OpenOfficeCompiledDocuments(zipFileNamePath != null ? new System.Uri(zipFileNamePath) : null);
            // Content is compiled before styles. State left by the content pass, such as inc
            // counters and accumulated sums, is still present when styles is compiled.
            retVal.Content = TraverseDomTree(content.DocumentElement);
            retVal.Styles = TraverseDomTree(styles.DocumentElement);
            return retVal;
        }

        /// <summary>
        /// Finds the single element with this tag anywhere under the root and detaches it, so it
        /// does not stay in the parsed document. Zero matches or several matches throw. RemoveChild
        /// also throws unless the element is a direct child of the root.
        /// </summary>
        private XmlElement MoveSectionFromXmlTree(XmlDocument inDoc, System.String tagName)
        {
            XmlNodeList addrSection = inDoc.DocumentElement.GetElementsByTagName(tagName);
            if (addrSection.Count == 1 && ((addrSection.Item(0) as System.Xml.XmlElement) != null))
            {
                XmlElement retElm = (XmlElement)addrSection.Item(0);
                inDoc.DocumentElement.RemoveChild(retElm);
                return retElm;
            }
            else
            {
                throw new Exception(System.String.Format("Can't find element: {0}", tagName));
            }
        }

        /// <summary>
        /// ImportNode with deep set to false copies the element and its attributes into the output
        /// document without its children. The copy is appended to outElement and returned so the
        /// caller can fill it.
        /// </summary>
        private XmlElement MakeCopyOfElement_NoChildren(System.Xml.XmlElement inElement, XmlElement outElement)
        {
            XmlElement element = (XmlElement)outElement.OwnerDocument.ImportNode(inElement, false);
            return (XmlElement)outElement.AppendChild(element);
        }

        /// <summary>
        /// Recursively copies the children of inElement into outElement while expanding template
        /// elements. Returns a ContentData describing the text, fields, fields with data and sum
        /// fields it found, which the caller uses to keep or drop the output. removeEmptyLines and
        /// noPageBreak are flags inherited from enclosing sections. lastPageBreakElement is a
        /// one-slot array shared by the whole recursion; it holds the last paragraph or table given
        /// a keep style in the current no-page-break run.
        /// </summary>
        private ContentData TraverseChildren(CompilerEnvironmentList envlist, XmlElement inElement, XmlElement outElement, bool removeEmptyLines, bool noPageBreak, XmlElement[] lastPageBreakElement)
        {
            // Declared outside the try so the catch can report the child that was being processed.
            XmlNode child = null;
            try
            {
                CompilerExpressionEvaluator expressionEval = null;
                CompilerAddressInterface ah = null;
                ContentData retVal = new ContentData();
                XmlNodeList inElementChildren;
                inElementChildren = inElement.ChildNodes;
                for (int i = 0; i < inElementChildren.Count; i++)
                {
                    child = inElementChildren.Item(i);
                    // Text nodes are copied and reported. Whitespace nodes are not XmlText, so the
                    // last branch copies them without reporting them as text.
                    if ((child as XmlText) != null)
                    {
                        outElement.AppendChild(outElement.OwnerDocument.ImportNode(child, true));
                        retVal.FoundText(((XmlText)child).Data);
                    }
                    else if ((child as System.Xml.XmlElement) != null)
                    {
                        System.Xml.XmlElement childElement = (System.Xml.XmlElement)child;
                        // Automatic styles are skipped here because TraverseDomTree has already
                        // copied them to the front of the output root.
                        if (childElement.Name.Equals("office:automatic-styles"))
                        {
                        }
                        else if (childElement.Name.Equals(SECTION_TAG))
                        {
                            // GetAttribute returns an empty string for a missing attribute. So the
                            // on/off flags default to off, and the checks below take the
                            // non-looping, unconditional, both-types path.
                            System.String attrLoopName = childElement.GetAttribute(SECTION_LOOP_ADDR_REF_ATTRIBUTE);
                            System.String attrConditionName = childElement.GetAttribute(SECTION_CONDITION_ATTRIBUTE);
                            System.String attrAnythingInFields = childElement.GetAttribute(SECTION_ANYTHING_IN_FIELDS);
                            System.String attrNoPageBreak = childElement.GetAttribute(SECTION_NO_PAGE_BREAK_ATTRIBUTE);
                            bool anythingInFields = (attrAnythingInFields != null) ? attrAnythingInFields.Equals("on") : false;
                            // The flags are inherited: once an enclosing section turns
                            // no-page-break or remove-empty-lines on, a nested section cannot turn
                            // it off.
                            bool noSectionPageBreak = !noPageBreak ? ((attrNoPageBreak != null) ? attrNoPageBreak.Equals("on") : false) : true;
                            System.String attrRemoveEmptyLine = childElement.GetAttribute(SECTION_REMOVE_EMPTY_LINES);
                            bool removeEmptyLine = !removeEmptyLines ? ((attrRemoveEmptyLine != null) ? attrRemoveEmptyLine.Equals("on") : false) : true;
                            bool startWithPageBreak = childElement.GetAttribute("start-with-pagebreak").Equals("on");

                            System.String attrReportTypes = childElement.GetAttribute(SECTION_REPORT_TYPE);
                            // An empty report-type means both (3). A non-numeric value makes
                            // int.Parse throw, and the exception is wrapped in
                            // ReportCompilerException below.
                            int attr_reportType = (attrReportTypes != null && !attrReportTypes.Equals("")) ? int.Parse(attrReportTypes) : reportTypeBoth;

                            ContentData inData;

                            // An evaluator is created only for a non-blank condition; a null
                            // evaluator lets the section pass without a test.
                            if ((attrConditionName != null) && ((attrConditionName.Trim().Equals("") == false)))
                            {
                                expressionEval = new CompilerExpressionEvaluator();
                            }
                            else
                            {
                                expressionEval = null;
                            }

                            inData = null;
                            // Bitwise match of the section's types against reportType. A section
                            // marked 1 under reportType 2 gives 1 & 2 = 0, so it is skipped
                            // together with its contents.
                            if ((attr_reportType & reportType) > 0)
                            {
                                if ((attrLoopName != null) && ((attrLoopName.Equals("") == false)))
                                { //Loopar
                                    // The loop-addr-ref is resolved like a field ref, and the
                                    // interface that claims the address supplies a list. A null
                                    // list skips the section.
                                    XmlElement fldAddr = GetFieldAddressAttributesForRef(GetNameOfRef(attrLoopName));
                                    ah = GetInterfaceThatHandlesAddress(fldAddr);
                                    CompilerListInterface cli = ah.getListInterface(envlist, fldAddr);
                                    if (cli != null)
                                    {
                                        // Remembered so start-with-pagebreak can find the first
                                        // element emitted by the whole loop.
                                        int startAddPos = outElement.ChildNodes.Count;
                                        // The list sits on the environment for the duration of the
                                        // loop, so the interfaces called for nested fields receive
                                        // it through envlist. It is removed after the list reports
                                        // eol.
                                        envlist.add(cli);
                                        while (!cli.eol())
                                        {
                                            // The condition is evaluated once per row. A row that
                                            // fails it emits nothing but still advances the list.
                                            if ((expressionEval == null) || expressionEval.parseExpression(this, envlist, attrConditionName))
                                            {
                                                int oldChildCount = outElement.ChildNodes.Count;
                                                // Each emitted row gets its own sum scope and a
                                                // saved copy of the page-break slot, so a discarded
                                                // row can be undone completely.
                                                sumReferences.Push();
                                                XmlElement lastPageBreakSectionElement = lastPageBreakElement[0];
                                                inData = TraverseChildren(envlist, childElement, outElement, removeEmptyLine, noSectionPageBreak, lastPageBreakElement);
                                                // With anything-in-fields on, a row in which no
                                                // field produced data is removed from the output,
                                                // its sum scope is popped as discarded, and the
                                                // page-break slot is restored.
                                                if (anythingInFields && !inData.ValueInAnyField)
                                                {
                                                    RemoveDataElementsAfter(outElement, oldChildCount);
                                                    sumReferences.Pop(true);
                                                    lastPageBreakElement[0] = lastPageBreakSectionElement;
                                                }
                                                else
                                                {
                                                    sumReferences.Pop(false);
                                                    // When the enclosing context is not itself a
                                                    // no-page-break run, the last element chained inside
                                                    // this row gets the _keep style without
                                                    // keep-with-next, and the slot is cleared. This
                                                    // stops the chain from continuing into what follows.
                                                    if (!noPageBreak)
                                                    {
                                                        SetParagraphOrTablePageBreakAttribute(lastPageBreakElement[0], false);
                                                        lastPageBreakElement[0] = null;
                                                    }

                                                    retVal.Concat(inData);
                                                }
                                            }
                                            cli.next();
                                        }
                                        envlist.removeLastItem();
                                        // For a loop, the hard page break goes on the first
                                        // element emitted by all rows together. If no row emitted
                                        // an element, the call finds nothing and returns.
                                        if (startWithPageBreak)
                                        {
                                            this.setParagraphOrTableStartWithPageBreak(outElement, startAddPos);
                                        }
                                    }
                                }
                                else
                                { // Does not loop
                                    // A non-looping section is emitted at most once, with the same
                                    // sum-scope and rollback handling as a loop row.
                                    if ((expressionEval == null) || expressionEval.parseExpression(this, envlist, attrConditionName))
                                    {
                                        int oldChildCount = outElement.ChildNodes.Count;
                                        sumReferences.Push();
                                        XmlElement lastPageBreakSectionElement = lastPageBreakElement[0];
                                        inData = TraverseChildren(envlist, childElement, outElement, removeEmptyLine, noSectionPageBreak, lastPageBreakElement);
                                        if (anythingInFields && !inData.ValueInAnyField)
                                        {
                                            RemoveDataElementsAfter(outElement, oldChildCount);
                                            sumReferences.Pop(true);
                                            lastPageBreakElement[0] = lastPageBreakSectionElement;
                                        }
                                        else
                                        {
                                            sumReferences.Pop(false);
                                            // Here the hard page break is applied only when the
                                            // section's output is kept.
                                            if (startWithPageBreak)
                                            {
                                                this.setParagraphOrTableStartWithPageBreak(outElement, oldChildCount);
                                            }
                                            if (!noPageBreak)
                                            {
                                                SetParagraphOrTablePageBreakAttribute(lastPageBreakElement[0], false);
                                                lastPageBreakElement[0] = null;
                                            }
                                            retVal.Concat(inData);
                                        }

                                    }
                                }
                            }
                        }
                        else if (childElement.Name.Equals(ADDRESS_FIELD_TAG))
                        {
                            // Every address field counts as found even when it ends up empty. Only
                            // a non-empty value on a field without treat-as-label counts as data.
                            retVal.FoundField();
                            XmlElement fldAddrElement = GetFieldAddressAttributesForRef(GetNameOfRef(childElement.GetAttribute(FIELD_ADDR_REF_ATTRIBUTE)));
                            if (HandleFields(envlist, childElement, outElement, fldAddrElement))
                            {
                                retVal.FoundFieldWithData();
                            }
                        }
                        else if (childElement.Name.Equals(STANDARD_FIELD_TAG))
                        {
                            // Standard fields are handled exactly like address fields.
                            retVal.FoundField();
                            XmlElement fldAddrElement = GetFieldAddressAttributesForRef(GetNameOfRef(childElement.GetAttribute(FIELD_ADDR_REF_ATTRIBUTE)));
                            if (HandleFields(envlist, childElement, outElement, fldAddrElement))
                            {
                                retVal.FoundFieldWithData();
                            }
                        }
                        else if (childElement.Name.Equals(INC_FIELD_TAG))
                        {
                            // The series letter picks the counter row ('A' is 0, 'C' is 2), and
                            // the one-based level attribute picks the column.
                            System.String serieName = childElement.GetAttribute(INC_FIELD_SERIE_ATTRIBUTE);
                            int serie = serieName[0] - 'A';
                            int level = int.Parse(childElement.GetAttribute(INC_FIELD_LEVEL_ATTRIBUTE)) - 1;
                            // Without an 'inc'+letter format element the field emits nothing and
                            // no counter changes.
                            XmlElement attrElement = GetFieldFormatElementForRef((INC_FIELD_SERIE_NAME + serieName));
                            if (attrElement != null)
                            {
                                // The first use of a slot seeds it from its start value without
                                // incrementing; each later use increments first. With start 1,
                                // three uses give 1, 2 and 3.
                                if (incFldInitializedToStartValue[serie][level])
                                {
                                    ++incFldSeries[serie][level];
                                }
                                System.String txtVal = FormatIncField(serie, level, attrElement);
                                // Using a level unseeds every deeper level of the same series. For
                                // example, after 2.3 with format '%1.%2', a level-1 use gives 3
                                // and the next level-2 use restarts at its start value, giving
                                // 3.1.
                                ResetHigherIncFieldsInSameSerie(serie, level, attrElement);
                                outElement.AppendChild(outElement.OwnerDocument.CreateTextNode(txtVal));
                            }
                        }
                        else if (childElement.Name.Equals(PAGENO_FIELD_TAG))
                        {
                            // The format is consumed token by token: %P becomes a current
                            // page-number element, %T a page-count element, and any other text is
                            // copied as a text node. An empty or missing format emits nothing.
                            System.String format = childElement.GetAttribute(PAGENO_FIELD_FORMAT_ATTRIBUTE);
                            while (!(format.Equals("")))
                            {
                                System.String firstPart = GetFirstPartPageNumberFormat(format);
                                if (firstPart.Equals("%P"))
                                {
                                    XmlElement newElement = outElement.OwnerDocument.CreateElement(textNamespacePrefix, "page-number", textNamespaceURI);
                                    outElement.AppendChild(newElement);
                                    System.Xml.XmlAttribute selectPageAttr = newElement.OwnerDocument.CreateAttribute(textNamespacePrefix, "select-page", textNamespaceURI);
                                    selectPageAttr.Value = "current";
                                    newElement.SetAttributeNode(selectPageAttr);
                                }
                                else if (firstPart.Equals("%T"))
                                {
                                    XmlElement newElement = outElement.OwnerDocument.CreateElement(textNamespacePrefix, "page-count", textNamespaceURI);
                                    outElement.AppendChild(newElement);
                                }
                                else
                                {
                                    outElement.AppendChild(outElement.OwnerDocument.CreateTextNode(firstPart));
                                }
                                // Each token is at least one character long, so format gets
                                // shorter on every pass and the loop ends.
                                format = format.Substring(firstPart.Length);
                            }
                        }
                        else if (childElement.Name.Equals(SUM_FIELD_ELEMENT))
                        { // Summa - fält
                            // Subtotal and total fields share HandleSumFields, which also marks
                            // the current ContentData as containing a sum field.
                            HandleSumFields(envlist, childElement, outElement, false, retVal);
                        }
                        else if (childElement.Name.Equals(TOTAL_SUM_FIELD_ELEMENT))
                        { // Totalsumma - fält
                            HandleSumFields(envlist, childElement, outElement, true, retVal);
                        }
                        else if (childElement.Name.Equals(SUM_RESET_ELEMENT))
                        { // Reset av tot-sum
                            // sum-reset calls Clear(true) and subtotal-reset calls Clear(false);
                            // SumReferences defines what the flag selects.
                            sumReferences.Clear(true);
                        }
                        else if (childElement.Name.Equals(SUM_RESET_SUBTOTAL_ELEMENT))
                        {
                            sumReferences.Clear(false);
                        }
                        else if (childElement.Name.Equals(SUM_ADD_ELEMENT))
                        {
                            // sum-add has no element of its own in the output: its children are
                            // written straight into outElement with the current flags.
                            ContentData inData = TraverseChildren(envlist, childElement, outElement, removeEmptyLines, noPageBreak, lastPageBreakElement);
                            // Content that itself contains a sum field is not added, so a printed
                            // sum is not counted again by the sum-add around it.
                            if (!inData.ContainsSumField)
                            {
                                sumReferences.AddRefValue(childElement.GetAttribute(SUM_REF_ATTRIBUTE), outElement);
                            }
                            retVal.Concat(inData);
                        }
                        else
                        {
                            ContentData inData=null;
                            // Any other element is copied without children, and its children are
                            // compiled into the copy inside its own sum scope. startAddPos is the
                            // index of the copy, so rolling back to it removes the copy as well.
                            int startAddPos = outElement.ChildNodes.Count;
                            XmlElement copyOfChildElement = MakeCopyOfElement_NoChildren(childElement, outElement);
                            sumReferences.Push();
                            XmlElement lastPageBreakChildElement = lastPageBreakElement[0];
                            inData = TraverseChildren(envlist, childElement, copyOfChildElement, removeEmptyLines, noPageBreak, lastPageBreakElement);
                            if (childElement.Name.Equals("text:p"))
                            {
                                // Under remove-empty-lines a paragraph is dropped only if it held
                                // at least one field and none of its fields produced data.
                                // Paragraphs with no fields, or with plain text only, stay.
                                if (removeEmptyLines && inData.FieldExist && !inData.ValueInAnyField)
                                {
                                    RemoveDataElementsAfter(outElement, startAddPos);
                                    sumReferences.Pop(true);
                                    lastPageBreakElement[0] = lastPageBreakChildElement;
                                }
                                else
                                {
                                    sumReferences.Pop(false);
                                    // Inside a no-page-break run, each kept paragraph chains to
                                    // the one before it. The previously tracked element gets
                                    // keep-with-next, and this paragraph becomes the tracked one.
                                    if (noPageBreak)
                                    {
                                        SetParagraphOrTablePageBreakAttribute(lastPageBreakElement[0], true);
                                        lastPageBreakElement[0] = copyOfChildElement;
                                    }
                                    retVal.Concat(inData);
                                }
                            }
                            else if (childElement.Name.Equals("table:table"))
                            {
                                // A table is kept here whatever its fields held. In a
                                // no-page-break run the table itself becomes the tracked element
                                // and gets keep-with-next at once.
                                sumReferences.Pop(false);
                                if (noPageBreak)
                                {
                                    lastPageBreakElement[0] = copyOfChildElement;
                                    this.SetParagraphOrTablePageBreakAttribute(copyOfChildElement, true);
                                }
                                retVal.Concat(inData);
                            }
                            else
                            {
                                sumReferences.Pop(false);
                                retVal.Concat(inData);
                            }
                        }
                    }
                    else
                    {
                        // Whitespace, comments and any other nodes that are neither elements nor
                        // text are copied unchanged.
                        outElement.AppendChild(outElement.OwnerDocument.ImportNode(child, true));
                    }
                }
                return retVal;
            }
            catch (Exception e)
            {
                // A ReportCompilerException is passed up unchanged, so the report names the
                // innermost child. Any other exception is wrapped with the child being processed
                // at this level.
                if ((e as ReportCompilerException) != null)
                {
                    throw e;
                }
                throw (new ReportCompilerException(e.ToString(), child));
            }
        }

        /// <summary>
        /// Prints a subtotal or total for the sum-ref. Nothing is written when the ref is unknown
        /// or holds no value of the requested kind, but the field still counts as found.
        /// </summary>
        private void HandleSumFields(CompilerEnvironmentList envlist, XmlElement inElement, XmlElement outElement, bool totalSum, ContentData cd)
        {
            SumDataItem valRef = sumReferences.GetRefValue(inElement.GetAttribute(SUM_REF_ATTRIBUTE));
            cd.ContainsSumField = true;
            cd.FoundField();
            if (valRef != null && (!totalSum || !valRef.nothingTotalValue) && (totalSum || !valRef.nothingValue))
            {
                XmlElement formatElm = GetFormatAttributes(inElement.GetAttribute(FIELD_FORMAT_REF_ATTRIBUTE), CompilerFieldType.typeNumber());
                double retVal = 0;
                bool useDefaultFormat = true;
                System.String useAddressRef = null;
                // With UseSumFieldAddress on and an addr-ref present, the value comes from the
                // address interface, and formatDouble is told not to use the default format.
                // use-div set to on in the format divides the value by numericDivider. If no
                // interface claims the address, the value stays 0.
                if (useSumFieldAddress)
                    useAddressRef = inElement.GetAttribute(FIELD_ADDR_REF_ATTRIBUTE);
                XmlElement fldAddrElement;
                CompilerAddressInterface ah;
                if (useAddressRef != null && !useAddressRef.Equals(""))
                {
                    fldAddrElement = GetFieldAddressAttributesForRef(GetNameOfRef(useAddressRef));
                    ah = GetInterfaceThatHandlesAddress(fldAddrElement);
                    if (ah != null)
                    {
                        retVal = ah.getNumberFieldData(envlist, fldAddrElement);
                        useDefaultFormat = false;
                        if (formatElm.GetAttribute("use-div").Equals("on"))
                            retVal /= numericDivider;
                    }

                }
                else if (totalSum)
                {
                    retVal = valRef.totalValue;
                }
                else
                {
                    retVal = valRef.value_Renamed;
                }
                // The item is cleared with Clear(false) after its value is read and before the
                // value is formatted.
                valRef.Clear(false);
                System.String sV = FormatCompilerValues.formatDouble(retVal, formatElm, useDefaultFormat);
                outElement.AppendChild(outElement.OwnerDocument.CreateTextNode(sV));
                cd.FoundFieldWithData();
            }
        }
        /// <summary>
        /// Writes one field's formatted value and returns whether it counts as data: true only for
        /// a non-empty value on a field without treat-as-label. A label field still writes its
        /// text, but it cannot make a section or paragraph count as filled.
        /// </summary>
        private bool HandleFields(CompilerEnvironmentList envlist, XmlElement inElement, XmlElement outElement, XmlElement fldAddrElement)
        {

            XmlElement formatElm;
            System.String serializedValue = "";
            CompilerBaseFieldInterface baseFieldInterface;
            CompilerAddressInterface ah = null;
            System.String treatAsLabel = inElement.GetAttribute(SPECIAL_FIELD_TREAT_AS_LABEL);
            // GetAttribute gives an empty string for a missing attribute, so the label flag stays
            // off unless it is set to on.
            bool retVal = treatAsLabel != null && treatAsLabel.Equals("on");
            ah = GetInterfaceThatHandlesAddress(fldAddrElement);
            if (ah != null)
            {
                // The interface reports the type for this address. Each type uses its own
                // formatter with either the referenced or the default format, and type none writes
                // nothing. A type code that matches no case leaves the value empty.
                CompilerFieldType ft = ah.getFieldType(envlist, fldAddrElement);
                switch (ft.get_Renamed())
                {
                    case fieldTypeNone:
                        serializedValue = "";
                        break;
                    case fieldTypeNumber:
                        formatElm = GetFormatAttributes(inElement.GetAttribute(FIELD_FORMAT_REF_ATTRIBUTE), ft);
                        serializedValue = ah.formatNumberFieldData(envlist, fldAddrElement, formatElm, numericDivider);
                        break;
                    case fieldTypeString:
                        formatElm = GetFormatAttributes(inElement.GetAttribute(FIELD_FORMAT_REF_ATTRIBUTE), ft);
                        serializedValue = ah.formatStringFieldData(envlist, fldAddrElement, formatElm);
                        break;
                    case fieldTypeBoolean:
                        formatElm = GetFormatAttributes(inElement.GetAttribute(FIELD_FORMAT_REF_ATTRIBUTE), ft);
                        serializedValue = ah.formatBooleanFieldData(envlist, fldAddrElement, formatElm);
                        break;
                    case fieldTypeDate:
                        formatElm = GetFormatAttributes(inElement.GetAttribute(FIELD_FORMAT_REF_ATTRIBUTE), ft);
                        serializedValue = ah.formatDateFieldData(envlist, fldAddrElement, formatElm);
                        break;
                    case fieldTypeTime:
                        formatElm = GetFormatAttributes(inElement.GetAttribute(FIELD_FORMAT_REF_ATTRIBUTE), ft);
                        serializedValue = ah.formatTimeFieldData(envlist, fldAddrElement, formatElm);
                        break;

                    case fieldTypeBaseField:
                        formatElm = GetFormatAttributes(inElement.GetAttribute(FIELD_FORMAT_REF_ATTRIBUTE), ft);
                        baseFieldInterface = ah.getBaseFieldData(envlist, fldAddrElement);

                        // Collects the format from the default format, if no local format-ref was specified
                        if (formatElm == null)
                        {
                            formatElm = GetDefaultBaseFieldFormatElement(baseFieldInterface.defaultXmlTagName());

                        }
                        serializedValue = baseFieldInterface.formatFieldData(formatElm);
                        break;
                }
                // Line breaks inside the value become line-break elements rather than raw newline
                // characters.
                AddStringToElement(serializedValue, outElement);
            }
            else
            {
                // An address that no registered interface claims is an error; TraverseChildren
                // wraps it together with the child element.
                throw new System.Exception(System.String.Format("Can not find address interface for the field-ref '{0}' and engine-type '{1}'", inElement.GetAttribute(FIELD_ADDR_REF_ATTRIBUTE), fldAddrElement.GetAttribute("kind")));
            }
            return (!serializedValue.Equals("") && !retVal);
        }


        /// <summary>
        /// Creates a text:line-break element in the text namespace.
        /// </summary>
        private void AddNewLineElement(XmlElement outElement)
        {
            outElement.AppendChild(outElement.OwnerDocument.CreateElement(textNamespacePrefix + ":line-break", textNamespaceURI));
        }
        /// <summary>
        /// Splits a value on CR, LF and CRLF, appending the pieces of text as text nodes with a
        /// line-break element for each break. For example, 'a\r\nb' gives 'a', a line break and
        /// 'b', and '\n\n' gives two line breaks and no text. A null value appends nothing.
        /// </summary>
        private void AddStringToElement(System.String strValue, XmlElement outElement)
        {
            int pos = 0;
            int lastPos = 0;
            if (strValue != null)
            {
                while (pos < strValue.Length)
                {
                    if (strValue[pos] == '\r')
                    {
                        if (lastPos != pos)
                            outElement.AppendChild(outElement.OwnerDocument.CreateTextNode((strValue.Substring(lastPos, (pos) - (lastPos)))));
                        pos++;
                        AddNewLineElement(outElement);
                        // An LF right after a CR belongs to the same break, so CRLF yields one
                        // line break, not two.
                        if (strValue.Length > pos && strValue[pos] == '\n')
                            pos++;
                        lastPos = pos;
                    }
                    else if (strValue[pos] == '\n')
                    {
                        if (lastPos != pos)
                        {
                            outElement.AppendChild(outElement.OwnerDocument.CreateTextNode((strValue.Substring(lastPos, (pos) - (lastPos)))));
                        }
                        AddNewLineElement(outElement);
                        pos = pos + 1;
                        lastPos = pos;
                    }
                    else
                    {
                        pos++;
                    }
                }
                if (lastPos != pos)
                {
                    outElement.AppendChild(outElement.OwnerDocument.CreateTextNode((strValue.Substring(lastPos, (pos) - (lastPos)))));
                }
            }
        }


        /// <summary>
        /// Repeats the character howMany times; zero or a negative count gives an empty string.
        /// </summary>
        private string PadChar(char c, int howMany)
        {
            string str = string.Empty;
            while (howMany > 0)
            {
                str += Convert.ToString(c);
                howMany--;
            }
            return str;
        }
        /// <summary>
        /// Zero-based letters that repeat instead of carrying: 0 gives 'A', 25 'Z', 26 'AA' and 27
        /// 'BB'.
        /// </summary>
        private string FormatFieldType_A(int number)
        {
            return PadChar((char)('A' + (number % 26)), (number / 26) + 1);
        }
        /// <summary>
        /// One-based variant: 1 gives 'a', 26 'z', 27 'aa' and 28 'bb'.
        /// </summary>
        private System.String FormatFieldType_a(int number)
        {
            return PadChar((char)('a' + ((number - 1) % 26)), ((number - 1) / 26) + 1);
        }

        /// <summary>
        /// Types 'A' and 'a' select letters; any other type gives plain decimal.
        /// </summary>
        private System.String FormatIncDigit(System.String type, int number)
        {
            if (type.Equals("A"))
            {
                return FormatFieldType_A(number);
            }
            else
            {
                if (type.Equals("a"))
                {
                    return FormatFieldType_a(number);
                }
                return Convert.ToString(number);
            }
        }

        /// <summary>
        /// Marks every slot unseeded. The counters keep their old values, but each is overwritten
        /// from its start value at its next use.
        /// </summary>
        private void ResetIncFields()
        {
            for (int i = 0; i < SERIES; i++)
            {
                for (int j = 0; j < LEVELS; j++)
                {
                    incFldInitializedToStartValue[i][j] = false;
                }
            }
        }

        /// <summary>
        /// Builds the text for one inc field. It seeds the slot if needed, takes the format
        /// attribute numbered level + 1, and replaces each %n placeholder for levels 1 to level + 1
        /// with that level's counter in that level's type. For example, level index 1 with
        /// format2='%1.%2', type1='1', type2='a' and counters 3 and 2 gives '3.b'. Any failure,
        /// such as a missing attribute, yields an empty string.
        /// </summary>
        private System.String FormatIncField(int serie, int level, XmlElement attrElement)
        {
            try
            {
                if (!incFldInitializedToStartValue[serie][level])
                {
                    incFldSeries[serie][level] = GetIncFieldStartValue(level, attrElement);
                    incFldInitializedToStartValue[serie][level] = true;
                }
                System.String retVal = GetAttributeValueFromList(INC_FIELD_FORMAT_ATTRIBUTE + (level + 1), attrElement);
                for (int i = 0; !(i > level); i++)
                {
                    int pos = retVal.IndexOf("%" + (i + 1));
                    if (!(pos < 0))
                    {
                        System.String type = GetAttributeValueFromList(INC_FIELD_TYPE_ATTRIBUTE + (i + 1), attrElement);
                        // Only the first occurrence of each %n is replaced, and the two characters
                        // of the placeholder are cut out.
                        retVal = retVal.Substring(0, pos) + FormatIncDigit(type, incFldSeries[serie][i]) + retVal.Substring(pos + (2));
                    }
                }
                return retVal;
            }
            catch (Exception )
            {
                return "";
            }
        }

        /// <summary>
        /// Unseeds the levels below this one in the same series so they restart at their start
        /// values; attrElement is not read.
        /// </summary>
        private void ResetHigherIncFieldsInSameSerie(int serie, int level, XmlElement attrElement)
        {
            for (int i = level + 1; i < LEVELS; i++)
            {
                incFldInitializedToStartValue[serie][i] = false;
            }
        }


        /// <summary>
        /// Removes children from index i to the end, rolling outElement back to the child count
        /// recorded before a section or element was compiled.
        /// </summary>
        private void RemoveDataElementsAfter(XmlElement outElement, int i)
        {
            while (outElement.ChildNodes.Count > i)
            {
                outElement.RemoveChild(outElement.ChildNodes.Item(i));
            }
        }

        /// <summary>
        /// Searches only the direct children of the automatic-styles element, matching the
        /// qualified attribute style:name.
        /// </summary>
        private XmlElement FindStyleElementWithName(System.Xml.XmlElement automaticStyleElement, System.String name)
        {
            XmlNodeList automaticStyleList = automaticStyleElement.ChildNodes;

            for (int i = 0; i < automaticStyleList.Count; i++)
            {
                XmlElement styleElement = automaticStyleList.Item(i) as XmlElement;
                if (styleElement != null && styleElement.GetAttribute("style:name").Equals(name))
                    return styleElement;
            }
            return null;
        }

        /// <summary>
        /// Gives a paragraph or table a derived automatic style that keeps it from breaking
        /// internally and, when setKeepWithNext is true, keeps it with the next element. A null
        /// element, or one that is neither text:p nor table:table, is left alone.
        /// </summary>
        private void SetParagraphOrTablePageBreakAttribute(XmlElement lastPageBreakElement, bool setKeepWithNext)
        {
            if (lastPageBreakElement != null)
            {
                // The styles container is looked up in the output document, and exactly one is
                // expected.
                XmlNodeList autoStyleNodeList = lastPageBreakElement.OwnerDocument.DocumentElement.GetElementsByTagName("office:automatic-styles");
                XmlElement automaticStyleElement = autoStyleNodeList.Count == 1 ? (XmlElement)autoStyleNodeList.Item(0) : null;
                System.String styleName;
                bool isParagraph;
                if (lastPageBreakElement.Name.Equals("text:p"))
                {
                    styleName = lastPageBreakElement.GetAttribute(textNamespacePrefix + ":style-name");
                    isParagraph = true;
                }
                else if (lastPageBreakElement.Name.Equals("table:table"))
                {
                    styleName = lastPageBreakElement.GetAttribute(tableNamespacePrefix + ":style-name");
                    isParagraph = false;
                }
                else
                {
                    return;
                }
                // An existing _keep_next or _keep suffix is stripped first, so repeated calls swap
                // suffixes instead of stacking them: 'P1_keep' with setKeepWithNext gives
                // 'P1_keep_next'.
                int styleNameLength = styleName.Length;
                if (styleName.EndsWith("_keep_next"))
                    styleName = styleName.Substring(0, (styleNameLength) - (10));
                else if (styleName.EndsWith("_keep"))
                    styleName = styleName.Substring(0, (styleNameLength) - (5));

                System.String newStyleName = styleName + (setKeepWithNext ? "_keep_next" : "_keep");
                if (isParagraph)
                {
                    // A derived style with the new name is created once and reused by later
                    // elements that have the same base style.
                    XmlElement oldStyleElement = FindStyleElementWithName(automaticStyleElement, newStyleName);
                    if (oldStyleElement == null)
                    {
                        // A paragraph style is built fresh with the base name as its parent, so it
                        // inherits everything and adds only fo:break-inside avoid, plus
                        // fo:keep-with-next when requested.
                        XmlElement newStyleElement = automaticStyleElement.OwnerDocument.CreateElement(styleNamespacePrefix + ":style", styleNamespaceURI);
                        newStyleElement.SetAttribute("name", styleNamespaceURI, newStyleName);
                        newStyleElement.SetAttribute("family", styleNamespaceURI, "paragraph");
                        newStyleElement.SetAttribute("parent-style-name", styleNamespaceURI, styleName);
                        XmlElement propsElement = newStyleElement.OwnerDocument.CreateElement(styleNamespacePrefix + ":properties", styleNamespaceURI);
                        if (setKeepWithNext)
                        {
                            System.Xml.XmlAttribute attr = propsElement.OwnerDocument.CreateAttribute(foNamespacePrefix, "keep-with-next", foNamespaceURI);
                            attr.Value = "true";
                            propsElement.SetAttributeNode(attr);
                        }
                        System.Xml.XmlAttribute attr2 = propsElement.OwnerDocument.CreateAttribute(foNamespacePrefix, "break-inside", foNamespaceURI);
                        attr2.Value = "avoid";
                        propsElement.SetAttributeNode(attr2);
                        newStyleElement.AppendChild(propsElement);


                        automaticStyleElement.AppendChild(newStyleElement);
                    }
                    lastPageBreakElement.SetAttribute("style-name", textNamespaceURI, newStyleName);
                }
                else
                {
                    XmlElement oldStyleElement = FindStyleElementWithName(automaticStyleElement, newStyleName);
                    if (oldStyleElement == null)
                    {
                        // A table style is cloned from the base automatic style, which must exist,
                        // and then renamed. keep-with-next and may-break-between-rows false are
                        // set on its first properties element, which is created if absent.
                        oldStyleElement = FindStyleElementWithName(automaticStyleElement, styleName);
                        XmlElement newStyleElement = (XmlElement)oldStyleElement.CloneNode(true);
                        automaticStyleElement.AppendChild(newStyleElement);
                        newStyleElement.SetAttribute("name", styleNamespaceURI, newStyleName);

                        XmlElement propsElement = null;
                        XmlNodeList children = newStyleElement.GetElementsByTagName(styleNamespacePrefix + ":properties");
                        if (children.Count == 0)
                        {
                            propsElement = newStyleElement.OwnerDocument.CreateElement(styleNamespacePrefix + ":properties", styleNamespaceURI);
                            newStyleElement.AppendChild(propsElement);
                        }
                        else
                        {
                            propsElement = (XmlElement)children.Item(0);
                        }
                        if (setKeepWithNext)
                        {
                            System.Xml.XmlAttribute attr = propsElement.OwnerDocument.CreateAttribute(foNamespacePrefix, "keep-with-next", foNamespaceURI);
                            attr.Value = "true";
                            propsElement.SetAttributeNode(attr);
                        }
                        propsElement.SetAttribute("may-break-between-rows", styleNamespaceURI, "false");
                    }
                    lastPageBreakElement.SetAttribute("style-name", tableNamespaceURI, newStyleName);
                }
            }
        }
        /// <summary>
        /// Gives the first element emitted at or after pos a derived style that forces a page break
        /// before it. Leading whitespace nodes are skipped. If the first other node is not a text:p
        /// or table:table, or nothing was emitted, nothing changes.
        /// </summary>
        private void setParagraphOrTableStartWithPageBreak(XmlElement outElement, int pos)
        {
            while (outElement.ChildNodes.Count > pos && (outElement.ChildNodes.Item(pos) is XmlWhitespace || outElement.ChildNodes.Item(pos) is XmlSignificantWhitespace))
                pos++;
            System.Xml.XmlElement ctrlElement = (outElement.ChildNodes.Count > pos) ? outElement.ChildNodes.Item(pos) as XmlElement : null;
            if (ctrlElement != null)
            {
                XmlNodeList autoStyleNodeList = ctrlElement.OwnerDocument.DocumentElement.GetElementsByTagName("office:automatic-styles");
                XmlElement automaticStyleElement = autoStyleNodeList.Count == 1 ? (XmlElement)autoStyleNodeList.Item(0) : null;
                System.String styleName;
                bool isParagraph;
                if (ctrlElement.Name.Equals("text:p"))
                {
                    styleName = ctrlElement.GetAttribute(textNamespacePrefix + ":style-name");
                    isParagraph = true;
                }
                else if (ctrlElement.Name.Equals("table:table"))
                {
                    styleName = ctrlElement.GetAttribute(tableNamespacePrefix + ":style-name");
                    isParagraph = false;
                }
                else
                {
                    return;
                }
                // A trailing _hard_pagebreak is removed first, so an element that is already
                // marked keeps the same derived name.
                int styleNameLength = styleName.Length;
                if (styleName.EndsWith("_hard_pagebreak"))
                    styleName = styleName.Substring(0, (styleNameLength) - (15));

                System.String newStyleName = styleName + "_hard_pagebreak";

                if (isParagraph)
                {
                    XmlElement oldStyleElement = FindStyleElementWithName(automaticStyleElement, newStyleName);
                    if (oldStyleElement == null)
                    {
                        // As with the keep styles, a paragraph gets a new child style of its base
                        // and a table gets a renamed clone of its base style, each with
                        // fo:break-before page. An existing style with the derived name is reused.
                        XmlElement newStyleElement = automaticStyleElement.OwnerDocument.CreateElement(styleNamespacePrefix + ":style", styleNamespaceURI);
                        newStyleElement.SetAttribute("name", styleNamespaceURI, newStyleName);
                        newStyleElement.SetAttribute("family", styleNamespaceURI, "paragraph");
                        newStyleElement.SetAttribute("parent-style-name", styleNamespaceURI, styleName);
                        XmlElement propsElement = newStyleElement.OwnerDocument.CreateElement(styleNamespacePrefix + ":properties", styleNamespaceURI);
                        propsElement.SetAttribute("break-before", foNamespaceURI, "page");
                        newStyleElement.AppendChild(propsElement);
                        automaticStyleElement.AppendChild(newStyleElement);
                    }
                    ctrlElement.SetAttribute("style-name", textNamespaceURI, newStyleName);
                }
                else
                {
                    XmlElement oldStyleElement = FindStyleElementWithName(automaticStyleElement, newStyleName);
                    if (oldStyleElement == null)
                    {
                        oldStyleElement = FindStyleElementWithName(automaticStyleElement, styleName);
                        XmlElement newStyleElement = (XmlElement)oldStyleElement.CloneNode(true);
                        automaticStyleElement.AppendChild(newStyleElement);
                        newStyleElement.SetAttribute("name", styleNamespaceURI, newStyleName);
                        XmlElement propsElement = null;
                        XmlNodeList children = newStyleElement.GetElementsByTagName(styleNamespacePrefix + ":properties");
                        if (children.Count == 0)
                        {
                            propsElement = newStyleElement.OwnerDocument.CreateElement(styleNamespacePrefix + ":properties", styleNamespaceURI);
                            newStyleElement.AppendChild(propsElement);
                        }
                        else
                        {
                            propsElement = (XmlElement)children.Item(0);
                        }

                        propsElement.SetAttribute("break-before", foNamespaceURI, "page");
                    }
                    ctrlElement.SetAttribute("style-name", tableNamespaceURI, newStyleName);
                }
            }
        }

        /// <summary>
        /// Produces the compiled copy of one part, and inElement must be the document's root. The
        /// output starts with a new XML declaration and a copy of the root without children. It
        /// then receives deep copies of all office:automatic-styles elements before any other
        /// content, so the page-break helpers can add styles there during traversal.
        /// </summary>
        private XmlDocument TraverseDomTree(XmlElement inElement)
        {
            if ((inElement.ParentNode as System.Xml.XmlDocument) != null)
            {
                XmlDocument outDoc = (XmlDocument)inElement.OwnerDocument.CloneNode(false);
                // The declaration, naming iso-8859-1, is inserted before the root is appended, so
                // it comes first in the output.
                XmlDeclaration newDec = outDoc.CreateXmlDeclaration("1.0", "iso-8859-1", null);
                outDoc.InsertBefore(newDec, outDoc.DocumentElement);
                outDoc.AppendChild(outDoc.ImportNode(inElement, false));

                // Automatic styles found at any depth are copied as direct children of the new
                // root.
                XmlNodeList automaticStyleElement = inElement.GetElementsByTagName("office:automatic-styles");
                if (automaticStyleElement.Count != 0)
                {
                    for (int i = 0; i < automaticStyleElement.Count; i++)
                    {
                        outDoc.DocumentElement.AppendChild(outDoc.ImportNode(automaticStyleElement.Item(i), true));
                    }
                }

                // Each part gets a fresh environment and page-break slot, with both inherited
                // flags off.
                XmlElement[] lastPageBreakElement = new XmlElement[1];
                lastPageBreakElement[0] = null;

                this.TraverseChildren(new CompilerEnvironmentList(), inElement, outDoc.DocumentElement, false, false, lastPageBreakElement);

                return outDoc;
            }
            else
            {
                throw new System.Exception("Procedure TraverseDomTree, must be called with root-element");
            }
        }



    }
}
