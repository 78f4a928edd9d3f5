/*
 * Generates pseudo-random numbers from a 97-entry table of fractions built from an integer seed.
 * RanmarInit fills the table and resets the carry values and the two lag indices; each call to
 * Random() with no argument then updates one table entry and returns a fraction, which the integer
 * helpers scale. Setting RandomizeSeed, or calling Randomize to derive a seed from the current
 * date and time, reruns RanmarInit, so the sequence restarts from that seed. GetInstance hands out
 * one shared instance, built on first use.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;

#nullable disable
namespace RanmarUnit {
    [TUnitName("RanmarUnit")]
    public partial class TRanmar {
        /// <summary>
        /// Shared instance returned by GetInstance; null until the first call.
        /// </summary>
        internal static TRanmar FInstance;
        internal double c, cd, cm;
        /// <summary>
        /// Lagged table: each entry is a 24-bit fraction in [0, 1), and Random overwrites entry i97
        /// on every call.
        /// </summary>
        internal double[] u = new double[97];
        /// <summary>
        /// i97 and j97 walk the table downward from 96 and 32, wrapping to 96 below zero;
        /// FRandomizeSeed holds the last seed applied.
        /// </summary>
        internal int i97, j97, FRandomizeSeed;
        static TRanmar() => RuntimeHelpers.RunClassConstructor(typeof(RanmarUnit.Units.RanmarUnit).TypeHandle);

        internal TRanmar() {
            Randomize();
            RanmarInit(RandomizeSeed);
        }

        internal void SetRandomizeSeed(int ARandomizeSeed) {
            // The remainder's magnitude is below 899999963, so Abs cannot overflow even for
            // int.MinValue; a seed of -5 becomes 5.
            FRandomizeSeed = System.Math.Abs(ARandomizeSeed % 899999963);
            RanmarInit(RandomizeSeed);
        }

        internal void RanmarInit(int ijkl) {
            // Splits the seed into four small starting values; seed 0 gives 2, 2, 1 and 0 for
            // num2, index2, num3 and num4.
            int index1 = (int)(ijkl / 30082.0);
            int num1 = ijkl-30082*index1;
            int num2 = (int)((long)(index1 / 177.0)%177L+2L);
            int index2 = index1%177+2;
            int num3 = (int)((long)(num1 / 169.0)%178L+1L);
            int num4 = num1%169;
            int index3 = 0;
            do {
                double num5 = 0.0;
                double num6 = 0.5;
                // Builds each entry from 24 bits, most significant first: a bit is set when the
                // product of the two sequences modulo 64 is at least 32, adding weights 0.5, 0.25
                // and so on.
                for (int index4 = 24; index4 > 0; --index4) {
                    int num7 = num2*index2%179*num3%179;
                    num2 = index2;
                    index2 = num3;
                    num3 = num7;
                    int num8 = (53*num4+1)%169;
                    num4 = num8;
                    if (num8 * num7 % 64 >= 32)
                        num5 += num6;
                    num6 *= 0.5;
                }
                u[index3] = num5;
                ++index3;
            } while (index3 != 97);
            // Carry state and lag positions restart on every seeding, so equal seeds replay the
            // same sequence.
            c = 0.021602869033813477;
            cd = 0.45623308420181274;
            cm = 0.9999998211860657;
            i97 = 96;
            j97 = 32;
        }
        public static TRanmar GetInstance() {
            if (FInstance == null)
                FInstance = new TRanmar();
            return FInstance;
        }

        public double Random() {
            // Subtracts the lagged entry and wraps into [0, 1); the result replaces u[i97], so
            // later calls depend on it.
            double num1 = u[i97] - u[j97];
            if (num1 < 0.0)
                num1 += 1.0;
            u[i97] = num1;
            --i97;
            if (i97 < 0)
                i97 = 96;
            --j97;
            if (j97 < 0)
                j97 = 96;
            // A separate carry sequence steps down by cd and wraps by cm, then is subtracted from
            // the table value, and a negative result is raised by 1.
            c -= cd;
            if (c < 0.0)
                c += cm;
            double num2 = num1 - c;
            if (num2 < 0.0)
                num2 += 1.0;
            return num2;
        }

        /// <summary>
        /// Truncates toward zero: with Random() = 0.73 and ARangeTo = 10 the result is 7, so values
        /// run from 0 to ARangeTo - 1.
        /// </summary>
        public int Random(int ARangeTo) => (int)(Random() * ARangeTo);

        public void Randomize() {
            TDateTime date = SysUtils.Date();
            TDateTime time = SysUtils.GetTime();
            double d1 = (double) date;
            // The time-of-day fraction is scaled by 1e9 so that sub-second differences change the
            // seed.
            double d2 = (double) time*1000000000.0;
            long int64_1 = (long) d1;
            long int64_2 = (long) d2;
            long num = int64_1 + int64_2;
            RandomizeSeed = (int)(num % 899999963L);
            RanmarInit(RandomizeSeed);
        }

        /// <summary>
        /// Both ends are included and reversed bounds are swapped: RandomRange(3, 5) and
        /// RandomRange(5, 3) both return Random(3) + 3, that is 3, 4 or 5.
        /// </summary>
        public int RandomRange(int ARangeFrom, int ARangeTo) => ARangeFrom <= ARangeTo ? Random(ARangeTo - ARangeFrom + 1) + ARangeFrom : Random(ARangeFrom - ARangeTo + 1) + ARangeTo;

        [Browsable(false)]
        public int RandomizeSeed {
            get => FRandomizeSeed;
            set => SetRandomizeSeed(value);
        }

        /// <summary>
        /// Free and the class-information members below forward to TObjectHelper with this instance
        /// or the given metaclass.
        /// </summary>
        public void Free() => TObjectHelper.Free(this);

        public __na21253d601aa31a4612b438b ClassType() => TObjectHelper.ClassType(this);

        public static string ClassName(MetaTRanmar Self) => TObjectHelper.ClassName(Self);

        public static bool ClassNameIs(MetaTRanmar Self, string Name) => TObjectHelper.ClassNameIs(Self, Name);

        public static __na21253d601aa31a4612b438b ClassParent(MetaTRanmar Self) => TObjectHelper.ClassParent(Self);

        public static Type ClassInfo(MetaTRanmar Self) => TObjectHelper.ClassInfo(Self);

        public static bool InheritsFrom(MetaTRanmar Self, __na21253d601aa31a4612b438b AClass) => TObjectHelper.InheritsFrom(Self, AClass);

        public static MemberInfo MethodAddress(MetaTRanmar Self, string AName) => TObjectHelper.MethodAddress(Self, AName);

        public static string MethodName(MetaTRanmar Self, MemberInfo ACode) => TObjectHelper.MethodName(Self, ACode);

        public object FieldAddress(string AName) => TObjectHelper.FieldAddress(this, AName);

        public void Dispatch(ref object Message) => TObjectHelper.Dispatch(this, ref Message);
    }
}
