/*
 * Static helpers that write typed values into XML as child elements or attributes and read them
 * back, substituting a default when the parent, node or value is missing. Writers and readers pair
 * by format: child elements store booleans as "t"/"f" and floats with a "." decimal point, while
 * attributes store booleans as "1"/"0". Currency and date texts come from the shared conversion
 * routines in TaQueryMiscellaneousRoutinesUnit. FilterCrLf converts a string's line breaks to CR
 * LF, using ExamineCrLf to find which break kinds occur and RebuildCrLf when several kinds are
 * mixed.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using TaQueryMiscellaneousRoutinesUnit.Units;

#nullable disable
namespace XmlUnit {
    [TUnitName("XmlUnit")]
    public partial class TXml {
        static TXml() => RuntimeHelpers.RunClassConstructor(typeof(XmlUnit.Units.XmlUnit).TypeHandle);

        /// <summary>
        /// Each Add...Child helper creates a new child element, so calling it twice with the same
        /// name produces two elements.
        /// </summary>
        public static void AddStringChild(IXMLNode ParentNode, string ElementName, string V) => ParentNode.AddChild(ElementName, -1).SetText(V);

        public static void AddIntegerChild(IXMLNode ParentNode, string ElementName, int V) => ParentNode.AddChild(ElementName, -1).SetText(V.ToString());

        public static void AddFloatChild(IXMLNode ParentNode, string ElementName, double V) {
            TFormatSettings locale = new TFormatSettings();
            // Starts from the settings for locale 2048, then forces the separators, so the written
            // number always uses "." as its decimal point whatever that locale specifies.
            SysUtils.GetLocaleFormatSettings(2048, ref locale);
            locale.ThousandSeparator = "\0";
            locale.DecimalSeparator = ".";
            ParentNode.AddChild(ElementName, -1).SetText(SysUtils.FloatToStr(V, locale));
        }

        public static void AddCurrencyChild(IXMLNode ParentNode, string ElementName, Currency V) => ParentNode.AddChild(ElementName, -1).SetText(TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.CurrToCurrStrInXMLFile(V));

        public static void AddBooleanChild(IXMLNode ParentNode, string ElementName, bool V) => ParentNode.AddChild(ElementName, -1).SetText(StrUtils.IfThen(V, "t", "f"));

        /// <summary>
        /// Returns Default when the parent or child is missing, when a text element's value is
        /// null, or when the element has no child nodes.
        /// </summary>
        public static string ChildTextValue(IXMLNode ParentNode, string ElementName, string Default = "") {
            string str1 = Default;
            if (ParentNode != null) {
                IXMLNode node = ParentNode.GetChildNodes().FindNode(ElementName);
                if (node != null) {
                    if (node.GetIsTextElement()) {
                        if (!Variants.VarIsNull(node.GetNodeValue()))
                            str1 = node.GetText();
                    } else if (node.GetChildNodes().GetCount() > 0) {
                        // For a mixed element the text of every child node is appended to Default
                        // in order, so with Default "x" and children "a" and "b" the result is
                        // "xab".
                        int num1 = 0;
                        int num2 = node.GetChildNodes().GetCount() - 1;
                        int num3 = num1;
                        if (num2 >= num3) {
                            int num4 = num2 + 1;
                            do {
                                string str2 = str1 + node.GetChildNodes().GetNode(num3).GetText();
                                str1 = str2;
                                ++num3;
                            } while (num3 != num4);
                        }
                    }
                }
            }
            return str1;
        }

        /// <summary>
        /// Looks the child up by name; IntegerValue then returns Default when no such child exists.
        /// </summary>
        public static int ChildIntegerValue(IXMLNode ParentNode, string ElementName, int Default = -1) {
            int num = Default;
            if (ParentNode != null)
                num = IntegerValue(ParentNode.GetChildNodes().FindNode(ElementName), Default);
            return num;
        }

        /// <summary>
        /// Default is an int converted to Currency, so only whole-number defaults can be given.
        /// </summary>
        public static Currency ChildCurrencyValue(IXMLNode ParentNode, string ElementName, int Default = -1) {
            Currency currency = (Currency)Default;
            if (ParentNode != null)
                currency = CurrencyValue(ParentNode.GetChildNodes().FindNode(ElementName), Default);
            return currency;
        }

        public static bool ChildBooleanValue(IXMLNode ParentNode, string ElementName, bool Default = false) {
            bool flag = Default;
            if (ParentNode != null)
                flag = BooleanValue(ParentNode.GetChildNodes().FindNode(ElementName), Default);
            return flag;
        }

        /// <summary>
        /// Reads the node's value rather than its text, returning Default for a missing node or a
        /// null value.
        /// </summary>
        public static string TextValue(IXMLNode Node, string Default = "") {
            string str = Default;
            if (Node != null && !Variants.VarIsNull(Node.GetNodeValue()))
                str = (string)Node.GetNodeValue();
            return str;
        }

        public static int IntegerValue(IXMLNode Node, int Default = -1) {
            int num = Default;
            // Convert.ToInt32 raises an exception for text that is not an integer; only a missing
            // node or a null value yields Default.
            if (Node != null && !Variants.VarIsNull(Node.GetNodeValue()))
                num = Convert.ToInt32(Node.GetNodeValue());
            return num;
        }

        public static Currency CurrencyValue(IXMLNode Node, int Default = -1) {
            Currency currency = (Currency)Default;
            if (Node != null && !Variants.VarIsNull(Node.GetNodeValue()))
                currency = TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.CurrStrInXMLFileToCurr((string)Node.GetNodeValue());
            return currency;
        }

        public static bool BooleanValue(IXMLNode Node, bool Default = false) {
            bool flag = Default;
            // SameText is case-insensitive and compares only with "t": "T" gives true, while "f",
            // "true" or any other text gives false.
            if (Node != null && !Variants.VarIsNull(Node.GetNodeValue()))
                flag = SysUtils.SameText((string)Node.GetNodeValue(), "t");
            return flag;
        }

        /// <summary>
        /// Attributes are written with no namespace; the other Add...Attr helpers convert their
        /// value to text and come through here.
        /// </summary>
        public static void AddStringAttr(MetaTXml Self, IXMLNode Node, string AttrName, string V) => Node.SetAttributeNS(AttrName, "", V);

        public static void AddIntegerAttr(MetaTXml Self, IXMLNode Node, string AttrName, int V) => AddStringAttr(Self, Node, AttrName, V.ToString());

        public static void AddCurrencyAttr(MetaTXml Self, IXMLNode Node, string AttrName, Currency V) => AddStringAttr(Self, Node, AttrName, TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.CurrToCurrStrInXMLFile(V));

        /// <summary>
        /// Attribute booleans use "1"/"0", unlike the "t"/"f" of AddBooleanChild, so they must be
        /// read back with BoolAttr.
        /// </summary>
        public static void AddBoolAttr(MetaTXml Self, IXMLNode Node, string AttrName, bool V) => AddStringAttr(Self, Node, AttrName, StrUtils.IfThen(V, "1", "0"));

        public static void AddDateAttr(MetaTXml Self, IXMLNode Node, string AttrName, TDateTime V) => AddStringAttr(Self, Node, AttrName, TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.DateToDateStrInXMLFile(V));

        public static bool AttrExists(MetaTXml Self, IXMLNode Node, string AttrName) => Node.HasAttribute(AttrName);

        /// <summary>
        /// A missing attribute gives a null value and therefore an empty string, which IntegerAttr,
        /// CurrencyAttr, BoolAttr and DateAttr all receive as their input.
        /// </summary>
        public static string StringAttr(MetaTXml Self, IXMLNode Node, string AttrName) {
            object nodeValue = Node.GetAttributeNS(AttrName, "");
            return !Variants.VarIsNull(nodeValue) ? (string)nodeValue : "";
        }

        public static int IntegerAttr(MetaTXml Self, IXMLNode Node, string AttrName) {
            string str = StringAttr(Self, Node, AttrName);
            // Empty or non-numeric text gives 0; for example "12a" yields 0.
            return !(str == "") ? SysUtils.StrToIntDef(str, 0) : 0;
        }

        public static Currency CurrencyAttr(MetaTXml Self, IXMLNode Node, string AttrName) => TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.CurrStrInXMLFileToCurr(StringAttr(Self, Node, AttrName));

        /// <summary>
        /// Only "0" and "1" are recognised; empty, missing or any other text gives DefaultValue,
        /// which is true unless the caller passes another value.
        /// </summary>
        public static bool BoolAttr(MetaTXml Self, IXMLNode Node, string AttrName, bool DefaultValue = true) {
            string str = StringAttr(Self, Node, AttrName);
            if (str == "0")
                return false;
            return !(str == "1") ? DefaultValue : true;
        }

        public static TDateTime DateAttr(MetaTXml Self, IXMLNode Node, string AttrName) => TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.DateStrInXMLFileToDate(StringAttr(Self, Node, AttrName));

        /// <summary>
        /// Null or empty input gives an empty string; text with no breaks or only CR LF comes back
        /// unchanged, text with only lone CR or only lone LF is fixed by a single replace, and
        /// mixed kinds go to RebuildCrLf.
        /// </summary>
        public static string FilterCrLf(MetaTXml Self, string S) {
            string str;
            if (!string.IsNullOrEmpty(S)) {
                TLineBreakKind styles = ExamineCrLf(S);
                // For example "a\nb" becomes "a\r\nb", while "a\r\nb\nc" mixes kinds, goes to
                // RebuildCrLf and becomes "a\r\nb\r\nc".
                str = styles == TLineBreakKind.clCrLf ? S : (styles != TLineBreakKind.clCr ? (styles != TLineBreakKind.clLf ? (styles != 0 ? RebuildCrLf(S) : S) : SysUtils.StringReplace(S, "\n", "\r\n", TReplaceFlags.rfReplaceAll)) : SysUtils.StringReplace(S, "\r", "\r\n", TReplaceFlags.rfReplaceAll));
            } else
                str = "";
            return str;
        }

        public void Free() => TObjectHelper.Free(this);

        public __na21253d601aa31a4612b438b ClassType() => TObjectHelper.ClassType(this);

        public static string ClassName(MetaTXml Self) => TObjectHelper.ClassName(Self);

        public static bool ClassNameIs(MetaTXml Self, string Name) => TObjectHelper.ClassNameIs(Self, Name);

        public static __na21253d601aa31a4612b438b ClassParent(MetaTXml Self) => TObjectHelper.ClassParent(Self);

        public static Type ClassInfo(MetaTXml Self) => TObjectHelper.ClassInfo(Self);

        public static bool InheritsFrom(MetaTXml Self, __na21253d601aa31a4612b438b AClass) => TObjectHelper.InheritsFrom(Self, AClass);

        public static MemberInfo MethodAddress(MetaTXml Self, string AName) => TObjectHelper.MethodAddress(Self, AName);

        public static string MethodName(MetaTXml Self, MemberInfo ACode) => TObjectHelper.MethodName(Self, ACode);

        public object FieldAddress(string AName) => TObjectHelper.FieldAddress(this, AName);

        public void Dispatch(ref object Message) => TObjectHelper.Dispatch(this, ref Message);

        /// <summary>
        /// Joins lines with CR LF but adds no separator while the accumulated text is empty, so
        /// leading empty lines vanish: "\n\na" ends up as "a".
        /// </summary>
        private static string AddLine(string ResultStr, string NewPart) {
            string str;
            if (ResultStr != "")
                str = ResultStr + "\r\n";
            else
                str = "";
            return str + NewPart;
        }

        /// <summary>
        /// Walks S with 1-based positions, cutting a line at each LF or CR LF; a lone CR stays
        /// inside the line's text, so "a\rb\nc" becomes "a\rb\r\nc".
        /// </summary>
        private static string RebuildCrLf(string S) {
            string ResultStr = "";
            int length = S?.Length ?? 0;
            int start = 1;
            int index = 1;
            while (index <= length) {
                switch (S[index - 1]) {
                    case '\n':
                        ResultStr = AddLine(ResultStr, S.Substring(start - 1, index - start));
                        start = index + 1;
                        break;
                    case '\r':
                        if (index < length && S[index] == '\n') {
                            ResultStr = AddLine(ResultStr, S.Substring(start - 1, index - start));
                            ++index;
                            start = index + 1;
                        }
                        break;
                }
                ++index;
            }
            // Text after the last break is kept, but a trailing break adds nothing: "a\n" becomes
            // "a".
            if (start <= length)
                ResultStr = AddLine(ResultStr, S.Substring(start - 1));
            return ResultStr;
        }

        /// <summary>
        /// Collects every break kind present; a CR followed by LF counts once as CR LF and its LF
        /// is skipped so it is not also counted as a lone LF, so "a\r\nb" yields only clCrLf.
        /// </summary>
        private static TLineBreakKind ExamineCrLf(string S) {
            TLineBreakKind styles = 0;
            int length = S?.Length ?? 0;
            int index = 1;
            while (index <= length) {
                switch (S[index - 1]) {
                    case '\n':
                        styles |= TLineBreakKind.clLf;
                        break;
                    case '\r':
                        if (index < length && S[index] == '\n') {
                            styles |= TLineBreakKind.clCrLf;
                            ++index;
                        } else
                            styles |= TLineBreakKind.clCr;
                        break;
                }
                ++index;
            }
            return styles;
        }

        internal enum TCrLfStyle : byte {
            clCr,
            clLf,
            clCrLf,
        }
    }
}
