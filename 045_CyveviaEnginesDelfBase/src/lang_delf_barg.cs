/*
 * D is a calendar date, with two shared instances standing for "undefined" and "nothing". Callers
 * tell those two apart only by reference identity. Date arithmetic and ordering work by turning
 * each date into a ValueDate absolute day number with toAbs, and fromAbs turns the number back
 * into a date. Numeric queries return doubles, with N.undefined or N.nothing for the special
 * instances. Dbg holds process-wide static trace flags and a millisecond timer that starts when
 * the class is first used.
 */
using System;

namespace Cyvevia.Engines.Delf.Base
{
	public sealed class D
	{
		/// <summary>
		/// Both special instances hold zero fields, so only reference checks such as this ==
		/// undefined tell them apart; a separately built new D(0, 0, 0) matches neither.
		/// </summary>
		public static readonly D undefined = new D();
		public static readonly D nothing = new D(0, 0, 0);

		
		internal int year;
		internal int month;
		internal int day;

		public D()
		{
		}

		public D(int ayear, int amonth, int aday)
		{
			year = ayear;
			month = amonth;
			day = aday;
		}

		public static bool isleap(int y)
		{
			// Gregorian rule: 2024 and 2000 are leap years, but 1900 is not, because it is
			// divisible by 100 and not by 400.
			return (y % 4 == 0 && y % 100 != 0) || y % 400 == 0;
		}
		
		public static int daysinmonth(int y, int m)
		{
			switch (m)
			{
				case 1:  return 31;
				case 2:  return isleap(y) ? 29 : 28;
				case 3:  return 31;
				case 4:  return 30;
				case 5:  return 31;
				case 6:  return 30;
				case 7:  return 31;
				case 8:  return 31;
				case 9:  return 30;
				case 10: return 31;
				case 11: return 30;
				case 12: return 31;
		        // Months outside 1..12 give 0 instead of throwing.
		        default: return 0;
			}
		}
			
		public static D NewDate(double ya, double ma, double da)
		{
            // 1/x is negative infinity for negative zero, so NaN and -0.0 in any part both yield
            // undefined.
            if (1/ya == double.NegativeInfinity || double.IsNaN(ya) ||
				1/ma == double.NegativeInfinity || double.IsNaN(ma) ||
				1/da == double.NegativeInfinity || double.IsNaN(da)   )
                return D.undefined;

            // Each part is truncated toward zero before ValueDate.NewAdjusted builds the date that
            // is stored.
            ValueDate v = ValueDate.NewAdjusted((int) ya, (int) ma, (int) da);

            return new D(v.year, v.month, v.day);
        }
			
		public double IsLeap()
		{
			if (this == undefined || this == nothing) return N.undefined;
			return isleap(year) ? 1 : 0;
		}

		public double Valid()
		{
			if (this == undefined || this == nothing) return N.undefined;
			return ValueDate.isValid(year, month, day) ? 1 : 0;
		}

		public double WeekDay()
		{
			if (this == undefined) return N.undefined;
			if (this == nothing) return N.nothing;
			int w = ValueDate.weekDay(year, month, day);
			// Any non-positive result from ValueDate is reported as N.undefined instead of being
			// passed on.
			return w > 0 ? w : N.undefined;
		}

		public double WeekNo()
		{
			if (this == undefined) return N.undefined;
			if (this == nothing) return N.nothing;
			int w = ValueDate.weekNo(year, month, day);
			return w > 0 ? w : N.undefined;
		}

		public double Yearday()
		{
			if (this == undefined) return N.undefined;
			if (this == nothing) return N.nothing;
			int w = ValueDate.yearDay(year, month, day);
			return w > 0 ? w : N.undefined;
		}

		public double Year()
		{
			if (this == undefined) return N.undefined;
			if (this == nothing) return N.nothing;
			return year;
		}

		public double Month()
		{
			if (this == undefined) return N.undefined;
			if (this == nothing) return N.nothing;
			return month;
		}

		public double Day()
		{
			if (this == undefined) return N.undefined;
			if (this == nothing) return N.nothing;
			return day;
		}

		public double AnythingIn()
		{
			// Gives the same result as Notempty: 0.0 for either special instance, 1.0 for any real
			// date.
			if (this == undefined || this == nothing) return 0.0;
			return 1.0;
		}

		public double Notempty()
		{
			if (this == undefined || this == nothing) return 0.0;
			return 1.0;
		}

		public D MakeDefined()
		{
			// Turns undefined into nothing and leaves every other instance, including nothing
			// itself, unchanged.
			if (this == undefined) return D.nothing;
			return this;
		}

		public D AddDate(double y)
		{
			if (this == undefined || Double.IsNaN(y)) return D.undefined;
			if (this == nothing) return D.nothing;
			// The day count is truncated toward zero, so 2.9 adds 2 days and -2.9 subtracts 2,
			// with month and year rollover done by the absolute day number.
			ValueDate v = ValueDate.fromAbs(ValueDate.toAbs(year, month, day) + (int) y);
			return new D(v.year, v.month, v.day);
		}

		public D SubDate(double y)
		{
			if (this == undefined || Double.IsNaN(y)) return D.undefined;
			if (this == nothing) return D.nothing;
			ValueDate v = ValueDate.fromAbs(ValueDate.toAbs(year, month, day) - (int) y);
			return new D(v.year, v.month, v.day);
		}

		public double DiffDate(D y)
		{
			if (this == undefined || y == undefined) return N.undefined;
			if (this == nothing || y == nothing) return N.nothing;
			// Gives this minus y in days, so a date one day after y yields 1.
			return ValueDate.toAbs(year, month, day) - ValueDate.toAbs(y.year, y.month, y.day);
		}

		public double Gt(D y)
		{
			// Only undefined is handled here; nothing is not special-cased and is compared through
			// toAbs with its zero fields.
			if (this == undefined || y == undefined) return N.undefined;
			return (ValueDate.toAbs(year, month, day) > ValueDate.toAbs(y.year, y.month, y.day)) ? 1.0 : 0.0;
		}

		public double Ge(D y)
		{
			if (this == undefined || y == undefined) return N.undefined;
			return (ValueDate.toAbs(year, month, day) >= ValueDate.toAbs(y.year, y.month, y.day)) ? 1.0 : 0.0;
		}
		
		public double Lt(D y)
		{
			if (this == undefined || y == undefined) return N.undefined;
			return (ValueDate.toAbs(year, month, day) < ValueDate.toAbs(y.year, y.month, y.day)) ? 1.0 : 0.0;
		}

		public double Le(D y)
		{
			if (this == undefined || y == undefined) return N.undefined;
			return (ValueDate.toAbs(year, month, day) <= ValueDate.toAbs(y.year, y.month, y.day)) ? 1.0 : 0.0;
		}

		public static double Eqq(D x, D y)
		{
			// Unlike the instance comparisons, this is static, so it can be called as D.Eqq(a, b).
			if (x == undefined || y == undefined) return N.undefined;
			return ValueDate.toAbs(x.year, x.month, x.day) == ValueDate.toAbs(y.year, y.month, y.day) ? 1.0 : 0.0;
		}

		public double GtDate(D y)
		{
			return Gt(y);
		}

		public double RYear(D y)
		{
			if (this == undefined || y == undefined) return N.undefined;
			if (this == nothing || y == nothing) return N.undefined;
			int x = ValueDate.toAbs(year, month, day);
			int yy = ValueDate.toAbs(y.year, y.month, y.day);
			// Gives 1.0 only when y is on or after this date and fewer than 550 days later; for
			// example, day numbers 100 and 649 differ by 549 and give 1.0.
			return (yy >= x && yy - x < 550) ? 1.0 : 0.0;
		}

		public D Max(D y)
		{
			if (this == undefined || y == undefined) return undefined;
			// On equal dates y is returned, because this wins only when it is strictly later; Min
			// below behaves the same way.
			return ValueDate.toAbs(year, month, day) > ValueDate.toAbs(y.year, y.month, y.day) ? this : y;
		}

		public D Min(D y)
		{
			if (this == undefined || y == undefined) return undefined;
			return ValueDate.toAbs(year, month, day) < ValueDate.toAbs(y.year, y.month, y.day) ? this : y;
		}

		public static string ndig(int number,int m)
		{
			// The "0000" prefix pads short numbers, and the last m characters are kept. For
			// example, 7 with m=2 gives "00007" and then "07", while 12345 with m=4 keeps only
			// "2345".
			string numberString = "0000" + number;
			int l = numberString.Length;
			return numberString.Substring(l - m, l - (l - m) );
		}

		public static string toS(D x)
		{
			// Builds a yyyyMMdd string; for example, 2024-3-9 gives "20240309", and both special
			// instances give "00000000".
			return ndig(x.year, 4) + ndig(x.month, 2) + ndig(x.day, 2);
		}
		
		public static Value toValue(D d)
		{
			if (d == D.undefined) return ValueUndefined.valueUndefined;
			if (d == D.nothing) return ValueNothing.valueNothing;
			return ValueDate.New(d.year, d.month, d.day);
		}
		
		public static D fromValue(Value x)
		{
			if (x.Undefined) return undefined;
			if (x.Nothing) return nothing;
			// Any Value that is neither undefined nor nothing must be a ValueDate, or this cast
			// throws InvalidCastException.
			ValueDate v = (ValueDate) x;
			return new D(v.year, v.month, v.day);
		}
	}
	public class Dbg
	{	
		/// <summary>
		/// Static flags shared across the whole process that switch trace categories on and off;
		/// the methods below set groups of them at once.
		/// </summary>
		public static bool
			doAssert					= false,			
			verbose						= false,
			verbose2					= false,
			wakeup						= false,
			setValue					= false,
			getValue					= false,
			reEval						= false,
			action						= false,
			restriction					= false,
			function					= false,
			nodeNo						= false,
			attrRef						= false,
			attrValue					= false,
			fileIO						= false,
			preemptive					= false,
			findPath					= false,
			dcNotify					= false,
			redraw						= false,
			callback					= false,
			cmDCBSetData				= false,
			cmDCBGetData				= false,
			cmDCBGetMetaData			= false,
			time						= false,
			functionTime				= false,
			compareOldNewFun			= false,
			useOnlyOldFun				= true;
		public static long t0;
		

		static Dbg()
		{
			// Records the start point that Timer subtracts, so Timer counts milliseconds since the
			// class was first touched.
			t0 = getSystemCurrentTime(); 
		}
		public static long Timer
		{
			get
			{
				return getSystemCurrentTime() - t0;
			}
		}
		public static string TimerStr
		{
			get
			{
				// Gives text such as "Time: 1234 " only while the time flag is set, so it can be
				// prepended to trace lines at no cost when the flag is off.
				return time ? "Time: " + Timer + " " : "" ;
			}
		}
		public override string ToString()
		{
			  // Lists 19 of the flags, one per line and with doAssert shown as "assert"; flags
			  // such as function, preemptive, findPath and time are not included.
			  return B("assert", doAssert)
			   +B("verbose", verbose)
			   +B("verbose2", verbose2)
			   +B("wakeup", wakeup)
			   +B("setValue", setValue)
			   +B("getValue", getValue)
			   +B("reEval", reEval)
			   +B("action", action)
			   +B("restriction", restriction)
			   +B("nodeNo", nodeNo)
			   +B("attrRef", attrRef)
			   +B("attrValue", attrValue)
			   +B("fileIO", fileIO)
			   +B("dcNotify", dcNotify)
			   +B("redraw", redraw)
			   +B("callback", callback)
			   +B("cmDCBSetData", cmDCBSetData)
			   +B("cmDCBGetData", cmDCBGetData)
			   +B("cmDCBGetMetaData", cmDCBGetMetaData);
		}

		public static int level = 0;

		public static void enableSelected(BArg arg)
		{
			// arg is not read; the flags set are exactly those of enableSome.
			enableSome();
		}

		public static void enableSome()
		{
			wakeup = true;
			setValue = true;
			getValue = true;
			reEval = true;

			restriction = true;
			action = true;
			
			dcNotify = true;
			callback = true;
			redraw = true;
			fileIO = true;
			preemptive = true;
			attrRef	= true;
			cmDCBSetData = true;
		}

		public static void disableSome()
		{
			// Turns off most of the flags that enableSome turns on, and also function and verbose.
			wakeup = false;
			setValue = false;
			getValue = false;
			reEval = false;
			
			restriction = false;
			action = false;
			
			dcNotify = false;
			callback = false;
			redraw = false;
			fileIO = false;
			attrRef	= false;
			cmDCBSetData = true;
			function = false;
			verbose = false;
		}
		
		
		public static void traceTerminationProblem()
		{
		  	// Prints a notice and then switches on the six core value and evaluation traces, so
		  	// that the looping work that follows gets logged.
		  	System.Console.Out.WriteLine("The program will not terminate!  A trace follows:");
			setValue = true;
			getValue = true;
			restriction = true;
			action = true;
			reEval = true;		  
			wakeup = true;
		}
		
		
		static long getSystemCurrentTime()
		{
			// Dividing by 10000 turns 100-nanosecond ticks into milliseconds; the constant offset
			// cancels out in Timer's subtraction.
			return (System.DateTime.Now.Ticks - 621355968000000000L) / 10000L;
		}
	
		internal static string B(string s,bool b)
		{
			// bool.ToString gives "True" or "False", so each entry reads like "verbose = False"
			// followed by a newline.
			return s + " = " + b.ToString() + "\n";
		}
	}
}
