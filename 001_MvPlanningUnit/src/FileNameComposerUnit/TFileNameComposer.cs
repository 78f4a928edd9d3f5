/*
 * Converts file-name formats between the TFileNameFormat enum and their text names in both
 * directions. It also forwards object-model queries such as class name, parent class and
 * inheritance to TObjectHelper. The static constructor runs the unit's class constructor first, so
 * that unit's static setup is done before any member here is used. Unknown enum values become an
 * empty string. Unknown text becomes the application's default composer value.
 */
using System;
using System.Runtime.InteropServices;
using AuditAppUnit.Units;
using Borland.Delphi.Classes;
using Borland.Delphi.SysUtils;
using Borland.Delphi;

namespace FileNameComposerUnit
{
    [Borland.Delphi.TUnitNameAttribute("FileNameComposerUnit")]
    public partial class TFileNameComposer
    {
        /// <summary>
        /// Maps each of the eight named formats to its text, spelled exactly as
        /// String_to_TFileNameFormat expects, so converting a value to text and back returns the
        /// same value. Any other enum value gives String.Empty, which the reverse method treats as
        /// unknown text and turns into the default.
        /// </summary>
        public static string TFileNameFormat_to_String(TFileNameFormat FileNameFormat)
        {
            switch (FileNameFormat)
            {
                case TFileNameFormat.fnfName_Year:
                    return "Name_Year";
                case TFileNameFormat.fnfCustNo_Year:
                    return "CustNo_Year";
                case TFileNameFormat.fnfName_CustNo_Year:
                    return "Name_CustNo_Year";
                case TFileNameFormat.fnfCustNo_FinancialYear:
                    return "CustNo_FinancialYear";
                case TFileNameFormat.fnfName_FinancialYear:
                    return "Name_FinancialYear";
                case TFileNameFormat.fnfSSN_FinancialYear:
                    return "SSN_FinancialYear";
                case TFileNameFormat.fnfCustNo_Name_FinancialYear:
                    return "CustNo_Name_FinancialYear";
                case TFileNameFormat.fnfSSN_Name_FinancialYear:
                    return "SSN_Name_FinancialYear";
                default:
                    return String.Empty;
            }
        }

        /// <summary>
        /// Each check uses SameText, so case is ignored: "name_year" and "NAME_YEAR" both give
        /// fnfName_Year. Text that matches none of the eight names falls through to
        /// DefaultFileNameComposer instead of raising, so a caller cannot tell bad text from a
        /// stored default.
        /// </summary>
        public static TFileNameFormat String_to_TFileNameFormat(string FileNameFormatStr)
        {
            if (Borland.Vcl.Units.SysUtils.SameText(FileNameFormatStr, "Name_Year"))
                return TFileNameFormat.fnfName_Year;
            else if (Borland.Vcl.Units.SysUtils.SameText(FileNameFormatStr, "CustNo_Year"))
                return TFileNameFormat.fnfCustNo_Year;
            else if (Borland.Vcl.Units.SysUtils.SameText(FileNameFormatStr, "Name_CustNo_Year"))
                return TFileNameFormat.fnfName_CustNo_Year;
            else if (Borland.Vcl.Units.SysUtils.SameText(FileNameFormatStr, "CustNo_FinancialYear"))
                return TFileNameFormat.fnfCustNo_FinancialYear;
            else if (Borland.Vcl.Units.SysUtils.SameText(FileNameFormatStr, "Name_FinancialYear"))
                return TFileNameFormat.fnfName_FinancialYear;
            else if (Borland.Vcl.Units.SysUtils.SameText(FileNameFormatStr, "SSN_FinancialYear"))
                return TFileNameFormat.fnfSSN_FinancialYear;
            else if (Borland.Vcl.Units.SysUtils.SameText(FileNameFormatStr, "CustNo_Name_FinancialYear"))
                return TFileNameFormat.fnfCustNo_Name_FinancialYear;
            else if (Borland.Vcl.Units.SysUtils.SameText(FileNameFormatStr, "SSN_Name_FinancialYear"))
                return TFileNameFormat.fnfSSN_Name_FinancialYear;
            else
                return AuditAppUnit.Units.AuditAppUnit.AuditApp.AppUtils.DefaultFileNameComposer();
        }

        /// <summary>
        /// Hands this instance to TObjectHelper.Free, which does the actual release work.
        /// </summary>
        public void Free() => TObjectHelper.Free(this);

        [return: TAliasType(typeof(TClass))]
        public TClass ClassType() => TObjectHelper.ClassType(this);

        /// <summary>
        /// These class-level queries take the metaclass Self instead of an instance and pass it
        /// straight to TObjectHelper, so they can be called through the metaclass alone.
        /// </summary>
        [TMethod(4u)] // class
        public static string ClassName(TFileNameComposerMeta Self) => TObjectHelper.ClassName(Self);

        [TMethod(4u)] // class
        public static bool ClassNameIs(TFileNameComposerMeta Self, [In] string Name) => TObjectHelper.ClassNameIs(Self, Name);

        [TMethod(4u)] // class
        [return: TAliasType(typeof(TClass))]
        public static TClass ClassParent(TFileNameComposerMeta Self) => TObjectHelper.ClassParent(Self);

        [TMethod(4u)] // class
        public static System.Type ClassInfo(TFileNameComposerMeta Self) => TObjectHelper.ClassInfo(Self);

        [TMethod(4u)] // class
        public static bool InheritsFrom(TFileNameComposerMeta Self, TClass AClass) => TObjectHelper.InheritsFrom(Self, AClass);

        [TMethod(4u)] // class
        public static System.Reflection.MemberInfo MethodAddress(TFileNameComposerMeta Self, [In] string AName) => TObjectHelper.MethodAddress(Self, AName);

        [TMethod(4u)] // class
        public static string MethodName(TFileNameComposerMeta Self, System.Reflection.MemberInfo ACode) => TObjectHelper.MethodName(Self, ACode);

        /// <summary>
        /// The name is looked up on this instance by TObjectHelper, and its result is returned
        /// unchanged.
        /// </summary>
        public object FieldAddress([In] string AName) => TObjectHelper.FieldAddress(this, AName);

        /// <summary>
        /// Message is passed by ref, so the helper's handling can replace the caller's message
        /// object.
        /// </summary>
        public void Dispatch(ref object Message) => TObjectHelper.Dispatch(this, ref Message);

        /// <summary>
        /// Forcing the FileNameComposerUnit class constructor here makes the unit's static state
        /// ready before any member of this class is used.
        /// </summary>
        static TFileNameComposer()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FileNameComposerUnit.Units.FileNameComposerUnit).TypeHandle);
        }
    }
}
