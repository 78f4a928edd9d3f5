/*
 * Arithmetic helpers for doubles that use two sentinels: NaN means undefined and negative zero
 * means nothing. Negative zero compares equal to 0.0, so the code detects it with 1 / x ==
 * NegativeInfinity. toValue and fromValue map both sentinels to and from the shared Value objects.
 */
using System;
namespace Cyvevia.Engines.Delf.Base
{

	public class N
	{
		public static readonly double undefined = Double.NaN;
		public static readonly double nothing =  - 0.0;
		public static double Eqq(double x, double y)
		{
			// Example: Eqq(nothing, 0.0) is 1.0 because -0.0 == 0.0; Eqq(NaN, 3) is NaN; Eqq(2, 3)
			// is 0.0.
			return x == y ? 1.0 : !(double.IsNaN(x) || double.IsNaN(y))?0.0:double.NaN;
		}
		public static double Round1(double x)
		{
			// Math.Round sends midpoints to the even neighbour, so 2.5 gives 2, and the long cast
			// turns a nothing input into plain 0.
			return double.IsNaN(x) ? x : (long) System.Math.Round(x);
		}
		public static double Trunc1(double x)
		{
			// Adding 0.0 turns a negative-zero result, for example from -0.4, into plain zero.
			return System.Math.Truncate(x) + 0.0;
		}
		public static string Num2String(double x)
		{
			return N.toS(x);
		}
		public static double AnythingIn(double x)
		{
			// Zero counts as something; only undefined and nothing give 0.0.
			return !double.IsNaN(x) && 1 / x != double.NegativeInfinity?1.0:0.0;
		}
		public static double Notempty(double x)
		{
			// Unlike AnythingIn, both zeros also give 0.0.
			return !double.IsNaN(x) && x != 0.0?1.0:0.0;
		}
		public static double MakeDefined(double x)
		{
			return double.IsNaN(x)?nothing:x;
		}
		public static double Log(double x)
		{
			return System.Math.Log(x);
		}
		public static double Round(double x, double n)
		{
			double y = System.Math.Pow(10.0, n);
			// Example: x 3.14159 and n 2 give Round(314.159) = 314, then 314 / 100 = 3.14.
			return double.IsNaN(x) ? x : (long) System.Math.Round(x * y) / y;
		}
		public static double Trunc(double x, double n)
		{
			double y = System.Math.Pow(10.0, n);
			// Truncates toward zero, giving a plain zero rather than nothing. For example,
			// -1.29 with n = 1 gives -1.2.
			return (System.Math.Truncate(x * y) + 0.0) / y;
		}
		public static double Max(double x, double y)
		{
			return System.Math.Max(x, y);
		}
		public static double Min(double x, double y)
		{
			return System.Math.Min(x, y);
		}
		public static double Pow(double x, double y)
		{
			return System.Math.Pow(x, y);
		}
		public static string toS(double x)
		{
			if (double.IsNaN(x))
			{
				return "N.UNDEFINED";
			}
			else
				if (1 / x == double.NegativeInfinity)
				{
					return "N.NOTHING";
				}
				else
				{
					// String.Concat formats the double with the current culture.
					return String.Concat(x);
				}
		}
		public static Cyvevia.Engines.Delf.Base.Value toValue(double x)
		{
			if (double.IsNaN(x))
				return Cyvevia.Engines.Delf.Base.ValueUndefined.valueUndefined;
			else
				if (1 / x == double.NegativeInfinity)
					return Cyvevia.Engines.Delf.Base.ValueNothing.valueNothing;
				else
					return new Cyvevia.Engines.Delf.Base.ValueDouble(x);
		}
		public static double fromValue(Cyvevia.Engines.Delf.Base.Value x)
		{
			if (x.Undefined)
				return undefined;
			else
				if (x.Nothing)
					return nothing;
				else
					return x.Double;
		}
	}
}
