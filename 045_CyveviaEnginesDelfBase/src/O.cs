/*
 * Wraps an ssn string together with the country code that DomKnow.country holds when the object is
 * built, and works with it through the ValueSsn helpers. Two shared instances act as the sentinels
 * undefined and nothing. Every method tests for them by reference before touching ssn, so a fresh
 * O("") is an ordinary value, not nothing. toValue and fromValue convert to and from Value
 * objects.
 */
namespace Cyvevia.Engines.Delf.Base
{
	public sealed class O
	{
		public static readonly O undefined = new O();
		public static readonly O nothing = new O("");
		public string ssn;
		public int country;
		/// <summary>
		/// Leaves country at 0; here only the undefined sentinel is built this way.
		/// </summary>
		public O()
		{
			ssn = null;
		}

		public O(int year, int month, int day, int unique)
		{
			country = DomKnow.country;
			ssn = ValueSsn.mkString(year, month, day, unique, country);
		}

		public O(string s)
		{
			country = DomKnow.country;
			ssn = s;
		}
		public double ValidSSN()
		{
			if (this == undefined)
				return N.undefined;
			else
				if (this == nothing)
					return 0.0;
				else
					return ValueSsn.isValid(ssn, country)?1.0:0.0;
		}
		/// <summary>
		/// Undefined on either side gives NaN; otherwise both the ssn text and the country must
		/// match, so two separate O built from the same string in the same country give 1.0.
		/// </summary>
		public static double Eqq(O x, O y)
		{
			if (x == undefined || y == undefined)
				return N.undefined;
			else
				if (x == nothing && y == nothing)
					return 1.0;
				else
					return x.ssn == y.ssn && x.country == y.country?1.0:0.0;
		}
		public D Date()
		{
			if (this == undefined || this == nothing || !ValueSsn.isValid(ssn, country))
				return D.undefined;
			else
				return new D(ValueSsn.getYear(ssn, country), ValueSsn.getMonth(ssn, country), ValueSsn.getDay(ssn, country));
		}
		public double SSNUnique()
		{
			if (this == undefined || this == nothing)
				return N.undefined;
			else
			{
				int n = ValueSsn.getUnique(ssn, country);
				// getUnique results -1 and -2 map to the undefined and nothing sentinels.
				if (n ==  - 1)
					return N.undefined;
				else
					if (n ==  - 2)
						return N.nothing;
					else
						return n;
			}
		}
		public override string ToString()
		{
			return O.toS(this);
		}
		public double AnythingIn()
		{
			return this != undefined && this != nothing?1.0:0.0;
		}
		public double Notempty()
		{
			return this != undefined && this != nothing?1.0:0.0;
		}
		public O MakeDefined()
		{
			return this == undefined?nothing:this;
		}
		public static string toS(O o)
		{
			if (o == undefined)
				return "UNDEFINED";
			else
				if (o == nothing)
					return "NOTHING";
				else
					return "<<" + o.ssn + ">>";
		}
		public static Cyvevia.Engines.Delf.Base.Value toValue(O o)
		{
			if (o == undefined)
				return Cyvevia.Engines.Delf.Base.ValueUndefined.valueUndefined;
			else
				if (o == nothing)
					return Cyvevia.Engines.Delf.Base.ValueNothing.valueNothing;
				else
					return Cyvevia.Engines.Delf.Base.ValueSsn.New(o.ssn);
		}
		public static O fromValue(Cyvevia.Engines.Delf.Base.Value x)
		{
			if (x.Undefined)
				return undefined;
			else
				if (x.Nothing)
					return nothing;
				else
					return new O(((Cyvevia.Engines.Delf.Base.ValueSsn) x).ssn);
		}
	}
}
