
/*
 * Computes a tolerance for comparing floating values: a power of ten about fourteen decimal places
 * below the magnitude of X. The sign of X is dropped, NaN or infinite input raises
 * OverflowException, and zero is treated like a value of magnitude one.
 */
using Borland.Delphi;


using System.Reflection;

using Borland.Delphi.ExportNamespace;

using System.Runtime.InteropServices;




using Borland.Delphi.Units;

using ObteVia.Units;

using Borland.Delphi.Types;

namespace ObteVia
{
    [TUnitNameAttribute("ObteVia")]
    public partial class TCyveviaMath
    {
        [TMethodAttribute(TMethodKind.mkClassFunction)]
        [return: Extended()]
        public static double Epsilon(MetaTCyveviaMath Self, [Extended()] double X)
        {
            double L;
            var Result = default(double);
            L = System.Math.Abs(X);
#pragma warning disable 618
            // NaN and infinity are both rejected before Log10 is reached, because neither has a
            // usable magnitude.
            if (!System.Double.IsNaN(L) && !System.Double.IsInfinity(L))
            {
                X = L;
            }
            else
            {
                throw new System.OverflowException();
            }
#pragma warning restore 618
            // calculate epsilon by assuming a precision of 15 decimal digits
#pragma warning disable 618
            if (System.Double.IsNaN(X) || System.Double.IsInfinity(X))
            {
                throw new System.OverflowException();
            }
#pragma warning restore 618
            var Exponent = 0.0;
            if (X != 0.0)
            {
                // Example: X = 12345 gives a Log10 of about 4.09; minus 14 that is -9.91, which
                // rounds to -10, so the result is 1E-10. Math.Round rounds an exact half to the
                // even integer.
                Exponent = System.Math.Round(Borland.Vcl.Units.Math.Log10(X) - 14);
            }
            else
            {
                // Log10 of zero is not finite, so zero takes the same exponent as X = 1, giving
                // 1E-14.
                Exponent = -14;
            }
            // For any finite double, Exponent lies well inside the int range, so the checked cast
            // does not overflow.
            Result = Borland.Vcl.Units.Math.IntPower(10, checked((int)Exponent));
            return Result;
        }

        /// <summary>
        /// Delphi TObject members forwarded to TObjectHelper.
        /// </summary>
        public void Free() { TObjectHelper.Free(this); }
        [return: TAliasType(typeof(TClass))]
        public TClass ClassType() { return TObjectHelper.ClassType(this); }
        [TMethodAttribute(TMethodKind.mkClassFunction)]
        public static string ClassName(MetaTCyveviaMath Self) { return TObjectHelper.ClassName(Self); }
        [TMethodAttribute(TMethodKind.mkClassFunction)]
        public static bool ClassNameIs(MetaTCyveviaMath Self, [System.Runtime.InteropServices.In] string Name) { return TObjectHelper.ClassNameIs(Self, Name); }
        [TMethodAttribute(TMethodKind.mkClassFunction)]
        [return: TAliasType(typeof(TClass))]
        public static TClass ClassParent(MetaTCyveviaMath Self) { return TObjectHelper.ClassParent(Self); }
        [TMethodAttribute(TMethodKind.mkClassFunction)]
        public static System.Type ClassInfo(MetaTCyveviaMath Self) { return TObjectHelper.ClassInfo(Self); }
        [TMethodAttribute(TMethodKind.mkClassFunction)]
        public static bool InheritsFrom(MetaTCyveviaMath Self, TClass AClass) { return TObjectHelper.InheritsFrom(Self, AClass); }
        [TMethodAttribute(TMethodKind.mkClassFunction)]
        public static MemberInfo MethodAddress(MetaTCyveviaMath Self, [System.Runtime.InteropServices.In] string AName) { return TObjectHelper.MethodAddress(Self, AName); }
        [TMethodAttribute(TMethodKind.mkClassFunction)]
        public static string MethodName(MetaTCyveviaMath Self, MemberInfo ACode) { return TObjectHelper.MethodName(Self, ACode); }

        public object FieldAddress([System.Runtime.InteropServices.In] string AName) { return TObjectHelper.FieldAddress(this, AName); }
        public void Dispatch(ref object Message) { TObjectHelper.Dispatch(this, ref Message); }
        static TCyveviaMath() { System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ObteVia.Units.ObteVia).TypeHandle); }
    }
}
