/*
 * String helpers whose undefined and nothing states are the two constant strings below. Every test
 * compares references through the (object) cast, so only those constant instances count as
 * sentinels, and an equal string built at runtime is treated as ordinary text. AddString and Eqq
 * let undefined win and treat nothing as empty. toValue and fromValue map the sentinels to the
 * shared Value objects.
 */
using System;
namespace Cyvevia.Engines.Delf.Base
{

	public class S
	{
		/// <summary>
		/// Sentinel markers, compared by reference throughout, so their characters never matter to
		/// the logic.
		/// </summary>
		public const System.String undefined = "�";
		public const System.String nothing = "\uFFFE";
		public static System.String String2String(System.String x)
		{
			return x.ToString();
		}
		public static System.String UpperCase(System.String x)
		{
			if (x == (object) S.undefined)
				return S.undefined;
			else
				if (x == (object) S.nothing)
					return S.nothing;
				else
					return x.ToUpper();
		}
		public  virtual System.String LowerCase(System.String x)
		{
			if (x == (object) S.undefined)
				return S.undefined;
			else
				if (x == (object) S.nothing)
					return S.nothing;
				else
					return x.ToLower();
		}
		public static double AnythingIn(System.String x)
		{
			return x != (object) S.undefined && x != (object) S.nothing?1.0:0.0;
		}
		public static double Notempty(System.String x)
		{
			return x != (object) S.undefined && x != (object) S.nothing?1.0:0.0;
		}
		public static System.String MakeDefined(System.String x)
		{
			if (x == (object) S.undefined)
				return S.nothing;
			else
				return x;
		}
		public static double Eqq(System.String x, System.String y)
		{
			if (x == (object) S.undefined || y == (object) S.undefined)
				return System.Double.NaN;
			else
				return (x == (object) S.nothing?"":x).Equals(y == (object) S.nothing?"":y)?1.0:0.0;
		}
		public static System.String AddString(System.String x, System.String y)
		{
			// Undefined on either side gives undefined; nothing acts as the empty string, so
			// AddString(nothing, "ab") returns that same "ab" instance.
			if (x == (object) S.undefined || y == (object) S.undefined)
				return S.undefined;
			else
				if (x == (object) S.nothing)
					return y;
				else
					if (y == (object) S.nothing)
						return x;
					else
						return x + y;
		}
		public static System.String toS(System.String x)
		{
			if (x == (object) S.undefined)
				return "UNDEFINED";
			else
				if (x == (object) S.nothing)
					return "NOTHING";
				else
					return "\"" + x.ToString() + "\"";
		}
		public static Cyvevia.Engines.Delf.Base.Value toValue(System.String s)
		{
			if (s == (object) S.undefined)
				return Cyvevia.Engines.Delf.Base.ValueUndefined.valueUndefined;
			else
				if (s == (object) S.nothing)
					return Cyvevia.Engines.Delf.Base.ValueNothing.valueNothing;
				else
					return Cyvevia.Engines.Delf.Base.ValueString.New(s);
		}
		public static System.String fromValue(Cyvevia.Engines.Delf.Base.Value x)
		{
			if (x.Undefined)
				return S.undefined;
			else
				if (x.Nothing)
					return S.nothing;
				else
					return x.String;
		}
	}
}
