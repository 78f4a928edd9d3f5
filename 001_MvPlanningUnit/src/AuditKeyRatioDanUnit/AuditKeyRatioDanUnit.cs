/*
 * Supplies the key-ratio catalogue and calculations for TAuditKeyRatioDan, a TCountryKeyRatio
 * subclass. Ratio ids and display texts are read from KeyRatioArrayDan in the
 * Units.AuditKeyRatioDanUnit class, either by 1-based index or by id. Calculate passes the id and
 * year to TCalcFromBasKeyRatio.Calc. Calc fills a TCalcContext with financial-year dates from
 * TCompData and maps the id to exactly one storage term. GetValue then asks the audit storage
 * unit's KeyRatioManager for that term over the context's start and end dates. Each static
 * constructor forces the Units.AuditKeyRatioDanUnit class to be initialised before any of these
 * types is first used.
 */
using System;

namespace AuditKeyRatioDanUnit
{
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
    internal struct TIdText
    {
        public string Id;
        public string Text;

        /// <summary>
        /// Runs the static constructor of Units.AuditKeyRatioDanUnit before this struct is first
        /// used. RunClassConstructor does nothing if that constructor has already run, so repeating
        /// it in every type here is harmless.
        /// </summary>
        static TIdText()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditKeyRatioDanUnit.Units.AuditKeyRatioDanUnit).TypeHandle);
        }
    }

    [Borland.Delphi.TUnitName("AuditKeyRatioDanUnit")]
    public partial class TAuditKeyRatioDan : AuditKeyRatioUnit.TCountryKeyRatio
    {
        /// <summary>
        /// Returns the default row selection as a single comma-separated id string. Every id listed
        /// has a branch in TCalcFromBasKeyRatio.Calc.
        /// </summary>
        public override string GetDefaultRows()
        {
            return "A1,A2,A3,A21,A20,A5,A4";
        }

        public override string GetKeyRatioId(int Index)
        {
            // Index is 1-based: 1 reads element 0 and 42 reads element 41. Zero, negative values
            // and anything above 42 return an empty string instead of indexing out of range.
            if ((Index > 0) && (Index <= 42))
                return AuditKeyRatioDanUnit.Units.AuditKeyRatioDanUnit.KeyRatioArrayDan[Index - 1].Id;
            else
                return "";
        }

        /// <summary>
        /// Scans the table entries in order and returns the text of the first entry whose id equals
        /// Id. When nothing matches, the empty-string initial Result is returned.
        /// </summary>
        public override string GetKeyRatioName(string Id)
        {
            int i;
            string Result = "";
            i = 1;
            do
            {
                if (AuditKeyRatioDanUnit.Units.AuditKeyRatioDanUnit.KeyRatioArrayDan[i - 1].Id == Id)
                {
                    Result = AuditKeyRatioDanUnit.Units.AuditKeyRatioDanUnit.KeyRatioArrayDan[i - 1].Text;
                    break;
                }
                ++i;
            } while (i != 43);
            return Result;
        }

        public override int GetKeyRatioCount()
        {
            // This count must stay equal to the 42 bound used in GetKeyRatioId and in the loop of
            // GetKeyRatioName.
            return 42;
        }

        public override double Calculate(string Id, int Year)
        {
            // Passes the class reference MetaClass.Instance as Self, together with this object's
            // AppStorageUnit.
            return TCalcFromBasKeyRatio.Calc(TCalcFromBasKeyRatio.MetaClass.Instance, AppStorageUnit, Id, Year);
        }

        public override bool BasKeyRatioEvent(string aTerm, int aIndex, ref double Value)
        {
            bool Result = false;
            // Only the term "LS" is answered: Value is set to 28 and true is returned. For every
            // other term Value is left as passed in and false is returned. aIndex is not read.
            if (aTerm == "LS")
            {
                Value = 28;
                Result = true;
            }
            return Result;
        }

        static TAuditKeyRatioDan()
        {
            // Applies the same initialisation guard as the TIdText static constructor.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditKeyRatioDanUnit.Units.AuditKeyRatioDanUnit).TypeHandle);
        }

        public TAuditKeyRatioDan(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit) : base(AppStorageUnit)
        {
        }
    }

    [Borland.Delphi.TUnitName("AuditKeyRatioDanUnit")]
    public partial class TCalcFromBasKeyRatio
    {
        [Borland.Delphi.TMethod(4)]
        public static double Calc(TCalcFromBasKeyRatio.MetaClass Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, string Id, int Year)
        {
            // Calc builds a fresh context for each call, then tests Id against each id in turn and
            // returns the value of the first term that matches. An unmatched id returns 0. For
            // example, A1 reads term R4 and A43 reads term G1.10.
            TCalcContext a = default(TCalcContext);

            a.AppStorageUnit = AppStorageUnit;
            // StartDate and EndDate, fetched for Year + 1, bound the period that GetValue queries.
            a.StartDate = CompDataUnit.TCompData.GetStartFinancialYearTDateTime(a.AppStorageUnit, Year + 1);
            a.EndDate = CompDataUnit.TCompData.GetEndFinancialYearTDateTime(a.AppStorageUnit, Year + 1);
            a.StartDateLastYear = CompDataUnit.TCompData.GetStartFinancialYearTDateTime(a.AppStorageUnit, Year + 2);
            a.EndDateLastYear = CompDataUnit.TCompData.GetEndFinancialYearTDateTime(a.AppStorageUnit, Year + 2);
            if (Id == "A1")
                return GetValue(ref a, "R4");
            if (Id == "A2")
                return GetValue(ref a, "R1.1");
            if (Id == "A3")
                return GetValue(ref a, "R2");
            if (Id == "A4")
                return GetValue(ref a, "B4");
            if (Id == "A5")
                return GetValue(ref a, "B3");
            if (Id == "A6")
                return GetValue(ref a, "B2");
            if (Id == "A8")
                return GetValue(ref a, "R1.3");
            if (Id == "A40")
                return GetValue(ref a, "R1.4");
            if (Id == "A41")
                return GetValue(ref a, "R1.5");
            if (Id == "A9")
                return GetValue(ref a, "G1.1");
            if (Id == "A10")
                return GetValue(ref a, "B2.4");
            if (Id == "A11")
                return GetValue(ref a, "G4.2");
            if (Id == "A12")
                return GetValue(ref a, "G1.3");
            if (Id == "A13")
                return GetValue(ref a, "B2.3");
            if (Id == "A14")
                return GetValue(ref a, "G2.4");
            if (Id == "A15")
                return GetValue(ref a, "G2.5");
            if (Id == "A16")
                return GetValue(ref a, "G4.3");
            if (Id == "A17")
                return GetValue(ref a, "G3.4");
            if (Id == "A18")
                return GetValue(ref a, "G1.5");
            if (Id == "A19")
                return GetValue(ref a, "B2.5");
            if (Id == "A20")
                return GetValue(ref a, "G3.1");
            if (Id == "A21")
                return GetValue(ref a, "G3.2");
            if (Id == "A22")
                return GetValue(ref a, "G3.3");
            if (Id == "A23")
                return GetValue(ref a, "R2.2");
            if (Id == "A24")
                return GetValue(ref a, "R3");
            if (Id == "A25")
                return GetValue(ref a, "G1.2");
            if (Id == "A26")
                return GetValue(ref a, "G1.6");
            if (Id == "A27")
                return GetValue(ref a, "G4.1");
            if (Id == "A28")
                return GetValue(ref a, "B2.1");
            if (Id == "A29")
                return GetValue(ref a, "B1");
            if (Id == "A30")
                return GetValue(ref a, "B7");
            if (Id == "A31")
                return GetValue(ref a, "B6");
            if (Id == "A32")
                return GetValue(ref a, "B5");
            if (Id == "A33")
                return GetValue(ref a, "G1.4");
            if (Id == "A34")
                return GetValue(ref a, "R2.1");
            if (Id == "A35")
                return GetValue(ref a, "G2.1");
            if (Id == "A36")
                return GetValue(ref a, "G3.5");
            if (Id == "A37")
                return GetValue(ref a, "B2.2");
            if (Id == "A38")
                return GetValue(ref a, "R5");
            if (Id == "A39")
                return GetValue(ref a, "G1.8");
            if (Id == "A42")
                return GetValue(ref a, "G1.9");
            if (Id == "A43")
                return GetValue(ref a, "G1.10");
            return 0;
        }

        /// <summary>
        /// The members from Free through Dispatch forward to Borland.Delphi.TObjectHelper, giving
        /// this class Delphi TObject-style operations. The static members receive the class
        /// reference as Self.
        /// </summary>
        public void Free()
        {
            Borland.Delphi.TObjectHelper.Free(this);
        }

        [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.TMetaClass))]
        public Borland.Delphi.TMetaClass ClassType()
        {
            return (Borland.Delphi.TMetaClass)Borland.Delphi.TObjectHelper.ClassType(this);
        }

        [Borland.Delphi.TMethod(4)]
        public static string ClassName(TCalcFromBasKeyRatio.MetaClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassName(Self);
        }

        [Borland.Delphi.TMethod(4)]
        public static bool ClassNameIs(TCalcFromBasKeyRatio.MetaClass Self, string Name)
        {
            return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }

        [Borland.Delphi.TMethod(4)]
        [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.TMetaClass))]
        public static Borland.Delphi.TMetaClass ClassParent(TCalcFromBasKeyRatio.MetaClass Self)
        {
            return (Borland.Delphi.TMetaClass)Borland.Delphi.TObjectHelper.ClassParent(Self);
        }

        [Borland.Delphi.TMethod(4)]
        public static System.Type ClassInfo(TCalcFromBasKeyRatio.MetaClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassInfo(Self);
        }

        [Borland.Delphi.TMethod(4)]
        public static bool InheritsFrom(TCalcFromBasKeyRatio.MetaClass Self, Borland.Delphi.TMetaClass AClass)
        {
            return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }

        [Borland.Delphi.TMethod(4)]
        public static System.Reflection.MemberInfo MethodAddress(TCalcFromBasKeyRatio.MetaClass Self, string AName)
        {
            return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }

        [Borland.Delphi.TMethod(4)]
        public static string MethodName(TCalcFromBasKeyRatio.MetaClass Self, System.Reflection.MemberInfo ACode)
        {
            return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress(string AName)
        {
            return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }

        static TCalcFromBasKeyRatio()
        {
            // Applies the same initialisation guard as the other static constructors in this file.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditKeyRatioDanUnit.Units.AuditKeyRatioDanUnit).TypeHandle);
        }

        static double GetValue(ref TCalcContext a, string Term)
        {
            double Result;

            // Returns 0 without touching storage when either StartDate or EndDate is the zero
            // TDateTime. Otherwise the cast requires the storage unit to be a TAuditStorageUnit,
            // and its KeyRatioManager supplies the term's value over that date range.
            if (a.StartDate != (Borland.Delphi.TDateTime)0)
                if (a.EndDate != (Borland.Delphi.TDateTime)0)
                    Result = ((AuditStorageUnit.TAuditStorageUnit)a.AppStorageUnit).KeyRatioManager.GetValueForYearAndTerm(a.StartDate, a.EndDate, Term);
                else
                    Result = 0;
            else
                Result = 0;
            return Result;
        }
    }
}
