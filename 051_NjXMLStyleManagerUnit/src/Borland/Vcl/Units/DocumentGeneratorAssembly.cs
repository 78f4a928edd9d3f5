#if WIN32_UNIT_REPEAT // repeat of 004_Flyweigh/src/Borland/Vcl/Units/Windows.cs
namespace Borland.Vcl.Units {
    using System;
    using System.Runtime.InteropServices;
    using System.Security;
    using System.Runtime.CompilerServices;
    using Borland.Delphi;
    
    
    internal sealed class Windows {
        
        [DllImport("kernel32.dll", EntryPoint = "CopyFile", CharSet = CharSet.Auto, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        internal static extern Borland.Delphi.LongBool CopyFile(string lpExistingFileName, string lpNewFileName, Borland.Delphi.LongBool bFailIfExists);
        
        [DllImport("kernel32.dll", EntryPoint = "DeleteFile", CharSet = CharSet.Auto, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        internal static extern Borland.Delphi.LongBool DeleteFile(string lpFileName);
        
        [DllImport("kernel32.dll", EntryPoint = "MulDiv", CharSet = CharSet.Ansi, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        internal static extern int MulDiv(int nNumber, int nNumerator, int nDenominator);
        
        [DllImport("kernel32.dll", EntryPoint = "RemoveDirectory", CharSet = CharSet.Auto, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        internal static extern Borland.Delphi.LongBool RemoveDirectory(string lpPathName);
        
        [DllImport("gdi32.dll", EntryPoint = "GetDeviceCaps", CharSet = CharSet.Ansi, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        internal static extern int GetDeviceCaps(IntPtr DC, int Index);
        
        [DllImport("gdi32.dll", EntryPoint = "GetTextMetrics", CharSet = CharSet.Auto, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        internal static extern Borland.Delphi.LongBool GetTextMetrics(IntPtr DC, out Borland.Vcl.tagTEXTMETRIC TM);
        
        [DllImport("user32.dll", EntryPoint = "GetDC", CharSet = CharSet.Ansi, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        internal static extern IntPtr GetDC(IntPtr hWnd);
        
        [DllImport("user32.dll", EntryPoint = "RegisterClipboardFormat", CharSet = CharSet.Auto, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        internal static extern uint RegisterClipboardFormat(string lpszFormat);
        
        [DllImport("user32.dll", EntryPoint = "ReleaseDC", CharSet = CharSet.Ansi, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        internal static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);
        
        // Initialization section
        static Windows() {
            // Runs the static constructors of the units this one depends on before Initialize, so
            // their state is set up first.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
            Initialize();
        }
        
        internal static void Initialize() {
        }
        
        private static class Globals {
            
            private static Borland.Delphi.LongBool BOOL;
            
            private static System.IntPtr LPCWSTR;
            
            private static System.IntPtr PSID;
            
            private static System.IntPtr PSECURITY_DESCRIPTOR;
            
            private static System.IntPtr FARPROC;
            
            private static System.IntPtr TFarProc;
            
            private static System.IntPtr PROC;
            
            private static System.IntPtr ENUMRESTYPEPROC;
            
            private static System.IntPtr ENUMRESNAMEPROC;
            
            private static System.IntPtr ENUMRESLANGPROC;
            
            private static System.IntPtr TWinTrustSubject;
            
            private static Borland.Vcl.tagTEXTMETRIC TTextMetric;
            
            private static Borland.Vcl.tagTEXTMETRIC TEXTMETRIC;
            
            private static System.IntPtr HDEVNOTIFY;
        }
    }
}
#endif

namespace DocumentGeneratorUtilsUnit.Units {
    using System;
    using Borland.Delphi;
    using System.Runtime.CompilerServices;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using Borland.Delphi.Units;
    
    
    public sealed class DocumentGeneratorUtilsUnit {
        
        /// <summary>
        /// Returns a new GUID as a braced string; under the repeatable test setting the value
        /// depends only on the prefix and the counter, not on chance.
        /// </summary>
        public static string CreateGUIDStr() {
            string Result;
            string S;
            // When the test setting is on, identifiers are built from a fixed stem and a running
            // counter instead of being random, so generated documents can be compared between
            // runs.
            if ((TTestSettings.SameGUID == true)) {
                // IntToHex pads to at least five digits but never truncates, so once the counter
                // passes 0xFFFFF the suffix grows to six digits and the string no longer has GUID
                // length.
                S = (TTestSettings.SameGUIDPrefix + SysUtils.IntToHex(TTestSettings.FSameGUIDCounter, 5));
                // The result keeps the braced 8-4-4-4-12 form only while the prefix plus five hex
                // digits fill the last 12-character group; with the "C6F" prefix set in Initialize
                // that is 3 + 5 = 8 characters after "DC2D", e.g. counter 26 gives
                // "{DA3906B3-0C96-4384-949C-DC2DC6F0001A}".
                Result = SysUtils.Format("{DA3906B3-0C96-4384-949C-DC2D%s}", new object[] {
                            S});
                // The counter is only advanced in repeatable mode, so each test run that resets it
                // gets the same sequence of identifiers in the same call order.
                TTestSettings.FSameGUIDCounter++;
            }
            else {
                Guid guid = Guid.NewGuid();
                // The "B" format yields the same braced, hyphenated layout as the repeatable
                // branch, so callers see one shape in both modes.
                Result = guid.ToString("B");
            }
            return Result;
        }
        
        // Initialization section
        static DocumentGeneratorUtilsUnit() {
            // Dependent units are started in order before Initialize sets the test settings below.
            RuntimeHelpers.RunClassConstructor(typeof(DocumentGeneratorUtilsUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComObj).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            Initialize();
        }
        
        public static void Initialize() {
            // Starts with no edit in progress; this runs once from the static constructor.
            TDecimalEditField.IsChanging = false;
            // Repeatable GUIDs are off by default; tests must switch them on explicitly after this
            // runs.
            TTestSettings.SameGUID = false;
            // This prefix takes three of the twelve characters of the last GUID group, which
            // leaves room for the five-digit counter shown above.
            TTestSettings.SetSameGUIDPrefix("C6F");
        }
        
        private static class Globals {
            
            private static TDecimalEditField TDecimalEditField;
            
            private static TPageSizes TPageSizes;

            private static TTestSettings TTestSettings;
        }
    }
}

namespace NjXMLPictureManagerUnit.Units {
    using System;
    using Borland.Delphi;
    using System.Runtime.CompilerServices;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using Borland.Delphi.Units;
    
    
    public sealed class NjXMLPictureManagerUnit {
        
        // Initialization section
        static NjXMLPictureManagerUnit() {
            RuntimeHelpers.RunClassConstructor(typeof(NjXMLPictureManagerUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(DocumentGeneratorUtilsUnit.Units.DocumentGeneratorUtilsUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComObj).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemUtils.Units.CyveviaSystemUtils).TypeHandle);
            Initialize();
        }
        
        public static void Initialize() {
        }
        
        private static class Globals {
            
            private static TNjXMLPictureManager TNjXMLPictureManager;
        }
    }
}

namespace NjXMLAddressManagerUnit.Units {
    using System;
    using Borland.Delphi;
    using System.Runtime.CompilerServices;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using NorvaTor.Units;
    using MideRex.Units;
    using SortedObjectListUnit.Units;
    using Borland.Delphi.Units;
    
    
    public sealed class NjXMLAddressManagerUnit {
        
        public const char cStartAddressRef = '[';
        
        public const char cEndAddressRef = ']';
        
        public const char cStartAddress = '{';
        
        public const char cEndAddress = '}';

        internal readonly static string[] AddressKindStrArr;

        /// <summary>
        /// Turns a set of address kinds into a comma list of their names, in ordinal order, for
        /// storage as text.
        /// </summary>
        public static string AddressKindsAsString(TAddressKinds AddressKinds)
        {
            TAddressKind ak;
            TStringList SL;
            string Result;

            SL = new TStringList();
            SL.StrictDelimiter = true;

            // The loop runs over every ordinal up to akInInstanceLoop, and AddressKindStrArr must
            // hold one name per ordinal in the same order, or the lookup goes out of range or
            // picks the wrong name.
            for (ak = TAddressKind.akNone; ak <= TAddressKind.akInInstanceLoop; ak++)
            {
                // Each kind maps to the bit at its ordinal, e.g. akInInstanceLoop (ordinal 2) is
                // bit value 4, so the set {InFieldLoop, InInstanceLoop} holds 6.
                if ((AddressKinds & (TAddressKinds)(1 << (byte)(ak))) != 0)
                {
                    SL.Add(AddressKindStrArr[(byte)(ak)]);
                }
            }

            // With StrictDelimiter set, only commas separate items, so for the set of value 6 this
            // gives "InFieldLoop,InInstanceLoop"; an empty set gives an empty string.
            Result = SL.CommaText;
            SL.Free();

            return Result;
        }

        /// <summary>
        /// Reverses AddressKindsAsString: each listed name sets the bit of its kind, names it does
        /// not know are dropped, and an empty or null string gives the empty set.
        /// </summary>
        public static TAddressKinds StringAsAddressKinds([global::System.Runtime.InteropServices.InAttribute()] string Str)
        {
            TAddressKind ak;
            TAddressKinds Result;
            TStringList SL;

            Result = 0;

            SL = new TStringList();
            SL.StrictDelimiter = true;
            // StrictDelimiter is set before CommaText so that spaces inside the text are not taken
            // as separators.
            SL.CommaText = Str;

            for (ak = TAddressKind.akNone; ak <= TAddressKind.akInInstanceLoop; ak++)
            {
                // IndexOf matches whole list items only, so a name is found only when it stands as
                // its own comma item; a name given twice just sets the same bit again.
                if (SL.IndexOf(AddressKindStrArr[(byte)(ak)]) != -1)
                {
                    Result |= (TAddressKinds)(1 << (byte)(ak));
                }
            }

            SL.Free();

            return Result;
        }

        // Initialization section
        static NjXMLAddressManagerUnit() {
            // The name array is filled right after this call and before the dependent units start,
            // so it is ready before anything else in this unit can use it.
            RuntimeHelpers.RunClassConstructor(typeof(NjXMLAddressManagerUnit).TypeHandle);
            // The names must stay in the same order as TAddressKind, since both conversions index
            // this array by the kind's ordinal; they are also the text written to stored data, so
            // renaming one makes older text unreadable.
            AddressKindStrArr = new string[] {
                    "None",
                    "InFieldLoop",
                    "InInstanceLoop"};
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IxreVo.Units.IxreVo).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::MideRex.Units.MideRex).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::SortedObjectListUnit.Units.SortedObjectListUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDoc).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StrUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDom).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::NorvaTor.Units.NorvaTor).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemUtils.Units.CyveviaSystemUtils).TypeHandle);
            Initialize();
        }
        
        public static void Initialize() {
        }
        
        private static class Globals {
            
            private static TIterateAddressesCallback TIterateAddressesCallback;
            
            private static TAddressKind TAddressKind;

            private static TAddressKinds TAddressKinds;
            
            private static TIterateAddressesExCallback TIterateAddressesExCallback;
            
            private static TXMLAddressKind TXMLAddressKind;
            
            private static TXMLAddressType TXMLAddressType;
            
            private static TXMLAddress TXMLAddress;
            
            private static TNjXMLAddressManager TNjXMLAddressManager;
            
            private static TNjXmlAddressConverter TNjXmlAddressConverter;
        }
    }
}

namespace DocumentGeneratorTypes.Units {
    using System;
    using EventObserverUnit.Units;
    using Borland.Delphi;
    using System.Runtime.CompilerServices;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using DataProviderInterfaceUnit.Units;
    using NjXMLPictureManagerUnit.Units;
    using Borland.Delphi.Units;
    
    
    public sealed class DocumentGeneratorTypes {
        
        public const string NewVersionInDocGen = "1.0";
        
        public const string NewVersionForUser = "0.1";
        
        public const string LOOP_ADDR_REF_ATTRIBUTE = "loop-addr-ref";
        
        public const string FORMAT_REF_ATTRIBUTE = "format-ref";
        
        public const string ADDRESS_FIELD_REF_ATTRIBUTE = "addr-ref";
        
        public const string ADDRESS_FIELD_ELEMENT = "addr-fld";
        
        public const string ADDRESS_FIELD_TREAT_AS_LABEL_ATTRIBUTE = "treat-as-label";
        
        public const string SECTION_ANYTHING_IN_FIELDS_ATTRIBUTE = "anything-in-fields";

        public const string SECTION_NO_PAGE_BREAK_ATTRIBUTE = "no-page-break";

        public const string SECTION_START_WITH_PAGEBREAK = "start-with-pagebreak";

        public const string TOC_FIELD_ELEMENT = "toc-fld";

        public const string TOC_ENTRY_FIELD_ELEMENT = "text:toc-mark";

        public const string ENUM_FIELD_ELEMENT = "inc-fld";
        
        public const string PAGENO_FIELD_ELEMENT = "pageno-fld";
        
        public const string SUM_FIELD_ELEMENT = "sum-fld";

        public const string TOTAL_SUM_FIELD_ELEMENT = "tot-sum-fld";

        public const string SUM_ADD_ELEMENT = "sum-add";

        public const string SUM_REF_ATTRIBUTE = "sum-ref";
        
        public const string SUM_RESET_ELEMENT = "sum-reset";
        
        public const string SUM_RESET_SUBTOTAL_ELEMENT = "subtotal-reset";
        
        /// <summary>
        /// Form feed character that stands for a forced page break in text.
        /// </summary>
        public const char cHardPageBreak = '\f';

        /// <summary>
        /// Bit 1 maps to xtuCreateNew and bit 2 to xtuIsInvisible; any other bits are ignored, e.g.
        /// 7 gives both flags and 4 gives none.
        /// </summary>
        public static TXmlTableUsages IntToTableUsages(int aValue)
        {
            TXmlTableUsages Result = 0;
            if ((aValue & 1) == 1)
            {
                Result = (Result | TXmlTableUsages.xtuCreateNew);
            }
            if ((aValue & 2) == 2)
            {
                Result = (Result | TXmlTableUsages.xtuIsInvisible);
            }
            return Result;
        }

        /// <summary>
        /// Inverse of IntToTableUsages, so these two values must stay paired with it: both flags
        /// give 3, neither gives 0.
        /// </summary>
        public static int TableUsagesToInt(TXmlTableUsages aValue)
        {
            int Result = 0;
            if ((aValue & TXmlTableUsages.xtuCreateNew) != 0)
            {
                Result = (Result | 1);
            }
            if ((aValue & TXmlTableUsages.xtuIsInvisible) != 0)
            {
                Result = (Result | 2);
            }
            return Result;
        }

        // Initialization section
        static DocumentGeneratorTypes() {
            RuntimeHelpers.RunClassConstructor(typeof(DocumentGeneratorTypes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::DataProviderInterfaceUnit.Units.DataProviderInterfaceUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::NjXMLPictureManagerUnit.Units.NjXMLPictureManagerUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            Initialize();
        }
        
        public static void Initialize() {
        }
        
        private static class Globals {
            
            private static TDGDExternalNotifyCommand TDGDExternalNotifyCommand;
            
            private static TDGDExternalNotifyEvent TDGDExternalNotifyEvent;
            
            private static IDGDExternalNodeNotifier IDGDExternalNodeNotifier;
            
            private static TGetPictureManagerEvent TGetPictureManagerEvent;
            
            private static IExternalGroupSettings IExternalGroupSettings;
            
            private static IImportGroupSettings IImportGroupSettings;
            
            private static EAbortSaveData EAbortSaveData;
            
            private static TNoPageBreak TNoPageBreak;
            
            private static TDgdData TDgdData;
            
            private static TShowNoPageBreak TShowNoPageBreak;
            
            private static TDgdParagraphOption TDgdParagraphOption;
            
            private static TNodeSettingsFrameData TNodeSettingsFrameData;
            
            private static TDgdViewCommand TDgdViewCommand;
            
            private static TDgdViewEvent TDgdViewEvent;
            
            private static TXmlTableUsage TXmlTableUsage;
            
            private static TXmlTableUsages TXmlTableUsages;
        }
    }
}

namespace WPXMLUnit.Units {
    using System;
    using System.Runtime.CompilerServices;
    using Borland.Vcl;
    using Borland.Delphi.Units;
    
    
    public sealed class WPXMLUnit {
        
        public const string DORDAREX_NAMESPACE = "dordarex";
        
        public const string DORDAREX_NAMESPACE_URL = "http://www.dordarex.example";
        
        public const string IDG_ROOT_ELEMENT = "dordarex:document";
        
        public const string ROOT_DATA_ELEMENT = "dordarex:documentdata";
        
        public const string ROOT_DOCUMENTKINDS_ELEMENT = "dordarex:documentkinds";
        
        public const string PRE_COMPILE_EVENT_ELEMENT = "dordarex:precompileevent";
        
        public const string POST_COMPILE_EVENT_ELEMENT = "dordarex:postcompileevent";
        
        public const string HELP_TOPIC_ELEMENT = "dordarex:helptopic";
        
        public const string GROUP_KIND_EXTERNAL = "external";
        
        public const string GROUP_KIND_IMPORT = "import";
        
        public const string GROUP_KIND_SECTION = "section";
        
        public const string GROUP_KIND_HEAD = "head";
        
        public const string GROUP_KIND_FOOT = "foot";
        
        public const string GROUP_USED_ATTRIBUTE = "dordarex:used";
        
        public const string NODE_KIND_TEXT = "text";
        
        public const string NODE_KIND_TABLE = "table";

        public const string NODE_KIND_TOC = "toc";

        public const string COMMENT_ELEMENT = "dordarex:comment";

        public const string EXCLUDED_DOCUMENTKINDS_ATTRIBUTE = "dordarex:excludedkinds";

        public const string IGNORE_UPDATE_VERSION_ATTRIBUTE = "dordarex:ignore-update-version";

        public const string DGD_VERSION_ATTRIBUTE = "dordarex:dgd-version";

        public const string OFFICE_NAMESPACE = "office";
        
        public const string OFFICE_NAMESPACE_URL = "http://openoffice.org/2000/office";
        
        public const string STYLE_NAMESPACE = "style";
        
        public const string STYLE_NAMESPACE_URL = "http://openoffice.org/2000/style";
        
        public const string FO_NAMESPACE = "fo";
        
        public const string FO_NAMESPACE_URL = "http://www.w3.org/1999/XSL/Format";
        
        public const string DRAW_NAMESPACE = "draw";
        
        public const string DRAW_NAMESPACE_URL = "http://openoffice.org/2000/drawing";
        
        public const string TEXT_NAMESPACE = "text";
        
        public const string TEXT_NAMESPACE_URL = "http://openoffice.org/2000/text";

        // Initialization section
        static WPXMLUnit() {
            RuntimeHelpers.RunClassConstructor(typeof(WPXMLUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            Initialize();
        }
        
        public static void Initialize() {
        }
    }
}

namespace NjXMLStyleManagerUnit.Units {
    using System;
    using System.Globalization;
    using EventObserverUnit.Units;
    using Borland.Delphi;
    using System.Runtime.CompilerServices;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using DocumentGeneratorTypes.Units;
    using WPXMLUnit.Units;
    using CYVEVIAZipFileUnit.Units;
    using Borland.Delphi.Units;
    using CyveviaSystemUtils.Units;

    public sealed class NjXMLStyleManagerUnit {

        /// <summary>
        /// Name of the paragraph style used when no other is given.
        /// </summary>
        public const string DefaultParagraphStyleName = "Normal";

        /// <summary>
        /// Name of the cell style used when no other is given.
        /// </summary>
        public const string DefaultCellStyleName = "NormalCell";

        public readonly static TXMLFontStylesUsed AllXMLStyles;

        public readonly static TXMLParagraphStylesUsed AllXMLParagraphStyles;

        /// <summary>
        /// Uses the invariant culture so the decimal separator is always a point whatever the user
        /// locale, e.g. 2.5 with two decimals gives "2.50".
        /// </summary>
        public static string FloatToStrWithPoint(double aValue, int Decimals = 2)
        {
            return aValue.ToString("F" + Decimals.ToString(), CultureInfo.InvariantCulture);
        }
        
        /// <summary>
        /// Reads a length such as "2.54cm" as 2.54; text that does not parse, including an empty
        /// string, gives 0 instead of failing.
        /// </summary>
        public static double StrInCmToFloat(string aValue)
        {
            if (Borland.Delphi.Units.System.Pos("cm", aValue) > 0)
            {
                // Pos is 1-based, so subtracting one gives the count of characters before "cm";
                // everything from the unit onward is dropped.
                aValue = aValue.Substring(0, (Borland.Delphi.Units.System.Pos("cm", aValue) - 1));
            }
            double Result;
            // Parses with the invariant culture to match FloatToStrWithPoint, so values written
            // with a point read back the same on any locale.
            if (!double.TryParse(Borland.Vcl.Units.SysUtils.Trim(aValue), NumberStyles.Float, CultureInfo.InvariantCulture, out Result))
            {
                Result = 0;
            }
            return Result;
        }

        /// <summary>
        /// Same as StrInCmToFloat but for a "pt" suffix; for instance "12pt" gives 12 and
        /// unparsable text gives 0.
        /// </summary>
        internal static double StrInPtToFloat(string aValue)
        {
            if (Borland.Delphi.Units.System.Pos("pt", aValue) > 0)
            {
                aValue = aValue.Substring(0, (Borland.Delphi.Units.System.Pos("pt", aValue) - 1));
            }
            double Result;
            if (!double.TryParse(Borland.Vcl.Units.SysUtils.Trim(aValue), NumberStyles.Float, CultureInfo.InvariantCulture, out Result))
            {
                Result = 0;
            }
            return Result;
        }

        /// <summary>
        /// Orders styles by inheritance level first, so base styles sort before the styles that
        /// inherit from them, then by name within a level.
        /// </summary>
        internal static int XMLStyleManagerCompare(object Item1, object Item2)
        {
            // Subtracting the levels gives the needed sign only while they are small enough that
            // the difference cannot overflow an int.
            int Result = ((TXMLStyle)(Item1)).FInheritLevel - ((TXMLStyle)(Item2)).FInheritLevel;
            if (Result == 0)
            {
                // The name comparison uses the user locale, so ties between names can sort
                // differently on different machines.
                Result = Borland.Vcl.Units.SysUtils.CompareStr(((TXMLStyle)(Item1)).Style, ((TXMLStyle)(Item2)).Style, TLocaleOptions.loUserLocale);
            }
            return Result;
        }

        // Initialization section
        static NjXMLStyleManagerUnit() {
            RuntimeHelpers.RunClassConstructor(typeof(NjXMLStyleManagerUnit).TypeHandle);
            // Every font property flag together; when a new flag is added to TXMLFontStylesUsed it
            // must also be added here to be counted as part of a full style.
            AllXMLStyles = (TXMLFontStylesUsed.xsName | 
                    (TXMLFontStylesUsed.xsSize | 
                    (TXMLFontStylesUsed.xsBold | 
                    (TXMLFontStylesUsed.xsItalic | 
                    (TXMLFontStylesUsed.xsUnderLine | 
                    (TXMLFontStylesUsed.xsStrikethru | 
                    (TXMLFontStylesUsed.xsUnderLineStyle | 
                    (TXMLFontStylesUsed.xsForeColor | 
                    (TXMLFontStylesUsed.xsBkColor | TXMLFontStylesUsed.xsBaseLine)))))))));
            // Every paragraph property flag together; this likewise has to be extended when
            // TXMLParagraphStylesUsed gains a flag.
            AllXMLParagraphStyles = (TXMLParagraphStylesUsed.xpAlignment | 
                    (TXMLParagraphStylesUsed.xpIndentFirstLine | 
                    (TXMLParagraphStylesUsed.xpIndentLeft | 
                    (TXMLParagraphStylesUsed.xpIndentTop | 
                    (TXMLParagraphStylesUsed.xpIndentRight | 
                    (TXMLParagraphStylesUsed.xpIndentBottom | 
                    (TXMLParagraphStylesUsed.xpTabs | 
                    (TXMLParagraphStylesUsed.xpLineSpacing | 
                    (TXMLParagraphStylesUsed.xpLineSpace | 
                    (TXMLParagraphStylesUsed.xpBreakBefore | 
                    (TXMLParagraphStylesUsed.xpKeepWithNext | TXMLParagraphStylesUsed.xpKeepTogether)))))))))));
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDoc).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::EventObserverUnit.Units.EventObserverUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::DocumentGeneratorTypes.Units.DocumentGeneratorTypes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::WPXMLUnit.Units.WPXMLUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDom).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::CYVEVIAZipFileUnit.Units.CYVEVIAZipFileUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::CyveviaSystemUtils.Units.CyveviaSystemUtils).TypeHandle);
            Initialize();
        }

        public static void Initialize() {
        }

        private static class Globals {

            private static TXMLStyle TXMLStyle;

            private static TXMLFontStyleUsed TXMLFontStyleUsed;

            private static TXMLFontStylesUsed TXMLFontStylesUsed;
            
            private static TXMLFontStyle TXMLFontStyle;

            private static TXMLParagraphStyleUsed TXMLParagraphStyleUsed;

            private static TXMLParagraphStylesUsed TXMLParagraphStylesUsed;

            private static TTabType TTabType;

            private static TLineSpacing TLineSpacing;

            private static TXMLParagraphStyle TXMLParagraphStyle;

            private static TCellBorderKind TCellBorderKind;
            
            private static TXMLCellInfo TXMLCellInfo;
            
            private static TVerticalAlign TVerticalAlign;

            private static TXMLCellStyle TXMLCellStyle;

            private static TAdjustWidthState TAdjustWidthState;
            
            private static TXMLColumnStyle TXMLColumnStyle;
            
            private static TXMLTableStyle TXMLTableStyle;
            
            private static TXMLPageMasterStyle TXMLPageMasterStyle;
            
            private static TXMLGraphicStyle TXMLGraphicStyle;

            private static TDGDStyleCommand TDGDStyleCommand;
            
            private static TNjXMLStyleManager TNjXMLStyleManager;
        }
    }
}

namespace NjXMLFieldFormatManagerUnit.Units {
    using System;
    using Borland.Delphi;
    using System.Runtime.CompilerServices;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using Borland.Delphi.Units;
    
    
    public sealed class NjXMLFieldFormatManagerUnit {
        
        /// <summary>
        /// Format name used for the incrementing number field.
        /// </summary>
        public const string cEnumFormatName = "inc";
        
        // Initialization section
        static NjXMLFieldFormatManagerUnit() {
            RuntimeHelpers.RunClassConstructor(typeof(NjXMLFieldFormatManagerUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDoc).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            Initialize();
        }
        
        public static void Initialize() {
        }
        
        private static class Globals {
            
            private static TXMLFormatKind TXMLFormatKind;
            
            private static TFieldFormat TFieldFormat;
            
            private static TNjXMLFieldFormatManager TNjXMLFieldFormatManager;
        }
    }
}

namespace TreeNodePageSettingsDataUnit.Units {
    using System;
    using Borland.Delphi;
    using System.Runtime.CompilerServices;
    using NjXMLStyleManagerUnit.Units;
    using TreeNodeDataUnit.Units;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using DGDStreamUnit.Units;
    using WPXMLUnit.Units;
    using Borland.Delphi.Units;
    
    
    public sealed class TreeNodePageSettingsDataUnit {
        
        // Initialization section
        static TreeNodePageSettingsDataUnit() {
            RuntimeHelpers.RunClassConstructor(typeof(TreeNodePageSettingsDataUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TreeNodeDataUnit.Units.TreeNodeDataUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::NjXMLStyleManagerUnit.Units.NjXMLStyleManagerUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::DGDStreamUnit.Units.DGDStreamUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::WPXMLUnit.Units.WPXMLUnit).TypeHandle);
            Initialize();
        }
        
        public static void Initialize() {
        }
        
        private static class Globals {
            
            private static TTreeNodePageSettingsData TTreeNodePageSettingsData;
        }
    }
}
