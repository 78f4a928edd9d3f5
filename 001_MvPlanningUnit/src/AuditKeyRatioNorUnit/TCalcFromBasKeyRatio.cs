/*
 * Computes key ratios for the audit storage unit. Calc sets a TCalcContext's dates from TCompData
 * and maps each id to one or more storage terms, read through GetValue. Some ids combine terms by
 * summing, scaling or dividing, and those results pass through CheckFinite, which throws
 * OverflowException on NaN or infinity. SafeDivide turns a zero divisor or a non-finite quotient
 * into 0, but a CheckFinite call made outside it still throws out of Calc. GetValue returns 0
 * whenever either date in the context is the zero TDateTime.
 */
using System;

namespace AuditKeyRatioNorUnit
{
    [Borland.Delphi.TUnitName("AuditKeyRatioNorUnit")]
    public partial class TCalcFromBasKeyRatio
    {
        [Borland.Delphi.TMethod(4)]
        public static double Calc(TCalcFromBasKeyRatio.MetaClass Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, string Id, int Year)
        {
            // Ids are tested in order and the first match returns. An id with no branch falls
            // through to 0, and single-term ids return the stored value unchanged.
            TCalcContext a = default(TCalcContext);

            a.AppStorageUnit = AppStorageUnit;
            a.StartDate = CompDataUnit.TCompData.GetStartFinancialYearTDateTime(a.AppStorageUnit, Year + 1);
            a.EndDate = CompDataUnit.TCompData.GetEndFinancialYearTDateTime(a.AppStorageUnit, Year + 1);
            a.StartDateLastYear = CompDataUnit.TCompData.GetStartFinancialYearTDateTime(a.AppStorageUnit, Year + 2);
            a.EndDateLastYear = CompDataUnit.TCompData.GetEndFinancialYearTDateTime(a.AppStorageUnit, Year + 2);
            if (Id == "A1")
                return GetValue(ref a, "R12");
            if (Id == "A2")
                return GetValue(ref a, "R1");
            // A3 adds five terms. When a context date is zero, each GetValue returns 0, so the sum
            // is 0 as well.
            if (Id == "A3")
                return CheckFinite(GetValue(ref a, "R1") + GetValue(ref a, "R3") + GetValue(ref a, "R4") + GetValue(ref a, "R5") + GetValue(ref a, "R2"));
            if (Id == "A4")
                return GetValue(ref a, "B12");
            if (Id == "A5")
                return GetValue(ref a, "B11");
            if (Id == "A6")
                return GetValue(ref a, "B10");
            if (Id == "A7")
                return GetValue(ref a, "B23");
            if (Id == "A8")
                return GetValue(ref a, "T1");
            if (Id == "A9")
                return GetValue(ref a, "G5");
            if (Id == "A10")
                return GetValue(ref a, "B7");
            if (Id == "A11")
                return GetValue(ref a, "G9");
            if (Id == "A12")
                return GetValue(ref a, "G1");
            if (Id == "A13")
                return GetValue(ref a, "B6.3");
            if (Id == "A14")
                return GetValue(ref a, "T47");
            if (Id == "A15")
                return GetValue(ref a, "T48");
            if (Id == "A16")
                return GetValue(ref a, "G26");
            if (Id == "A17")
                return GetValue(ref a, "T43");
            if (Id == "A18")
                return GetValue(ref a, "G10");
            if (Id == "A19")
                return GetValue(ref a, "B9");
            // A20 through A22 divide a stored term by 100; for example, a G12 of 12.5 returns
            // 0.125.
            if (Id == "A20")
                return CheckFinite(GetValue(ref a, "G12") / 100);
            if (Id == "A21")
                return CheckFinite(GetValue(ref a, "T45") / 100);
            if (Id == "A22")
                return CheckFinite(GetValue(ref a, "T46") / 100);
            if (Id == "A23")
                return GetValue(ref a, "R5");
            if (Id == "A24")
                return GetValue(ref a, "R9");
            if (Id == "A25")
                return GetValue(ref a, "G6");
            if (Id == "A27")
                return GetValue(ref a, "T3");
            if (Id == "A28")
                return GetValue(ref a, "B6.1");
            if (Id == "A29")
                return GetValue(ref a, "B5");
            // A30 is the sum of B17 and B18, which A32 and A31 return separately.
            if (Id == "A30")
                return CheckFinite(GetValue(ref a, "B17") + GetValue(ref a, "B18"));
            if (Id == "A31")
                return GetValue(ref a, "B18");
            if (Id == "A32")
                return GetValue(ref a, "B17");
            if (Id == "A33")
                return GetValue(ref a, "G2");
            if (Id == "A34")
                return GetValue(ref a, "R3");
            // The product B6 * 100 is checked before SafeDivide is entered, so an overflow there
            // escapes Calc. For example, B6 = 50 and B11 = 200 give 5000 / 200 = 25, while B11 = 0
            // gives 0.
            if (Id == "A35")
                return SafeDivide(CheckFinite(GetValue(ref a, "B6") * 100), GetValue(ref a, "B11"));
            if (Id == "A36")
                return GetValue(ref a, "T42");
            if (Id == "A37")
                return GetValue(ref a, "B6.2");
            if (Id == "A38")
                return GetValue(ref a, "R16");
            if (Id == "A39")
                return GetValue(ref a, "B8");
            // This is the percentage of R5 over R1 with its sign flipped. For example, R5 = 15 and
            // R1 = 300 give 1500 / 300 = 5, which is returned as -5; R1 = 0 yields 0 through
            // SafeDivide.
            if (Id == "A40")
                return CheckFinite(SafeDivide(CheckFinite(GetValue(ref a, "R5") * 100), GetValue(ref a, "R1")) * -1);
            // A41 sums the three B6 sub-terms that A28, A37 and A13 return individually.
            if (Id == "A41")
                return CheckFinite(GetValue(ref a, "B6.1") + GetValue(ref a, "B6.2") + GetValue(ref a, "B6.3"));
            // A42 adds R1, which A2 returns on its own, to R2.
            if (Id == "A42")
                return CheckFinite(GetValue(ref a, "R1") + GetValue(ref a, "R2"));
            return 0;
        }

        /// <summary>
        /// The members from Free through Dispatch forward to Borland.Delphi.TObjectHelper for
        /// Delphi TObject-style operations. The static members receive the class reference as Self.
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
            // Runs the static constructor of Units.AuditKeyRatioNorUnit before this class is first
            // used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditKeyRatioNorUnit.Units.AuditKeyRatioNorUnit).TypeHandle);
        }

        static double GetValue(ref TCalcContext a, string Term)
        {
            double Result;

            // Returns 0 without a storage lookup when either StartDate or EndDate is the zero
            // TDateTime. Otherwise the cast requires a TAuditStorageUnit, whose KeyRatioManager
            // returns the term over that date range.
            if (a.StartDate != (Borland.Delphi.TDateTime)0)
                if (a.EndDate != (Borland.Delphi.TDateTime)0)
                    Result = ((AuditStorageUnit.TAuditStorageUnit)a.AppStorageUnit).KeyRatioManager.GetValueForYearAndTerm(a.StartDate, a.EndDate, Term);
                else
                    Result = 0;
            else
                Result = 0;
            return Result;
        }

        /// <summary>
        /// Returns 0 for a zero divisor, because double division would otherwise yield infinity or
        /// NaN rather than throw. The only exception the try can catch is CheckFinite's
        /// OverflowException, which also becomes 0; for example, 1e308 / 1e-10 overflows to
        /// infinity and yields 0.
        /// </summary>
        static double SafeDivide(double D1, double D2)
        {
            double Result;

            try
            {
                if (D2 == 0)
                    Result = 0;
                else
                    Result = CheckFinite(D1 / D2);
            }
            catch (Exception)
            {
                Result = 0;
            }
            return Result;
        }

        /// <summary>
        /// Finite values pass through unchanged, while NaN or either infinity raises
        /// OverflowException. SafeDivide catches that exception, but the other Calc branches let it
        /// propagate to the caller.
        /// </summary>
        static double CheckFinite(double Value)
        {
            if (double.IsNaN(Value) || double.IsInfinity(Value))
                throw new OverflowException();
            return Value;
        }
    }
}
