/*
 * Holds a personal or organisation identity number as text, together with a numeric country code,
 * and checks and splits it according to that country's layout. Only the two codes in the private
 * constants are handled; for any other code the checks give false, the date parts 0 and mkString
 * an empty string. Construction from parts builds the text with mkString, and construction from
 * text adds the space Norwegian numbers need. Date reads year, month and day back out only when
 * the checksum passes, and otherwise gives Undefined.
 */
using Cyvevia;

namespace Cyvevia.Engines.Delf.Base
{
	public class ValueSsn : Value {

		// Definitions of unique numbers (last four digits in SSN)
		public const int unique_undefined=-1;
		/// <summary>
		/// Sentinels that getUnique returns in place of a number: -1 when validation fails or the
		/// country is not handled, and -2 when the text is empty.
		/// </summary>
		public const int unique_nothing=-2;

		private const int countrySweden=752;
		private const int countryNorway=578;

	  /// <summary>
	  /// Stored layouts are YYMMDD-LLLL (11 chars) or YYYYMMDD-LLLL (13) for Sweden, and DDMMYY
	  /// LLLLL (12) or 9 plain digits for Norway; equality compares this exact text.
	  /// </summary>
	  public string ssn;
	  public int country;

	  public override Value Date
		{ get{ if (this.isValid())
				    return new ValueDate(this.getYear(), this.getMonth(),
										 this.getDay());
			   else
				return ValueUndefined.valueUndefined;
			}
	  }

	  public ValueSsn(int year,int month,int day,int unique) {
	      // country is assigned first because mkString reads it to choose the layout.
	      country=DomKnow.country;
		  ssn=this.mkString(year,month, day, unique);
	  }
	  
	  public ValueSsn(string s): this(s,DomKnow.country) {}

	  public ValueSsn(string s, int country)
	  { ssn=s;

	    // The code is passed through Country.convert before it is compared with the constants
	    // below and stored.
	    this.country=Country.convert(country);

	    // Insert the space between date and unique part
		if (this.country==countryNorway) {
			// An 11-digit Norwegian number without a space gets one after the six date digits, so
			// 01019012345 becomes 010190 12345, the 12-char form the checks expect.
			if (ssn.Length==11 && ssn.IndexOf(' ')==-1) {
				// DDMMYYLLLLL
                ssn=ssn.Substring(0,6)+" "+ssn.Substring(6,5);
			}
		}
	  }

	  public static ValueSsn New(int year, int month, int day, int unique)
	  {
		  return new ValueSsn(year,month,day,unique);
	  }

	  public static ValueSsn New(string s)
	  { return new ValueSsn(s);}

	/* isValid: (ssn)- Return true if ssn is a valid personal or
		organisation number for the country.
	*/

	  public bool isValid()
	  { return isValid(ssn,country);
	  }

	  public static bool isValid(string ssn, int country)
	  {	switch(country)
	    {	case countrySweden:
				return se_isValid(ssn);
		    case countryNorway: 
                // Texts shorter than 11 chars are checked as organisation numbers, and all others
                // as personal numbers.
                if (ssn.Length<11)
                    return no_org_isValid(ssn);
                else
    				return no_pers_isValid(ssn);
		}
		return false;
	  }
	  
	  private bool se_isValid()
	  {	return se_isValid(ssn);
	  }

	  private static bool se_isValid(string ssn)
	  {
	    int k;
	    int sum=0;
	    int modSum;
		int[] digit;
		int given;
		string f;

		// A 13-char text has its first two year digits cut off, so both Swedish forms are checked
		// on the same ten digits.
		if (ssn.Length!=11 && ssn.Length!=13)
		  return false;
		else
		{ f=(ssn.Length==11) ? ssn: ssn.Substring(2);
		  // The separator may be '-', '+' or '*'; getYear moves the year back a century for '+'.
		  if (f[6]!='-' && f[6]!='+' && f[6]!='*')
		    return false;

		  digit=new int[10];
		  for (k=0; k<10; k++)
		  {
			// Skips the separator at index 6: digits 0-5 come from f[0..5] and digits 6-9 from
			// f[7..10].
			char c=f[k<6 ? k : k+ 1];

			if (!char.IsDigit(c))
			   return false;

	        digit[k]= (int) char.GetNumericValue(c);
		  }
	    }

		// Calculate first control number
		given=digit[9];
		// Luhn sum over the first nine digits: digits at even positions are doubled, and a
		// two-digit product adds its digit sum, so a 7 doubled to 14 adds 1+4=5.
		for (k=0; k<9; k++)
		{	int m;
			if ((k & 1)==0)
				m=2*digit[k];
			else
				m=digit[k];
			if (m<10)
				sum=sum+m;
			else
				sum=sum+ 1 + (m-10);
		}
		modSum=sum % 10;
		// The check digit is what brings the sum up to a multiple of ten: a sum of 43 needs 7, and
		// a sum of 40 needs 0, which the outer % 10 yields.
		sum=(10-modSum) % 10;

		return given==sum;
	  }

	/* Rule2 */
	  private bool no_pers_isValid()
	  {	return no_pers_isValid(ssn);
	  }

	  /// <summary>
	  /// Checks two mod-11 check digits: digit 9 against the first nine digits weighted by k11u1,
	  /// and digit 10 against the first ten digits weighted by k11u2.
	  /// </summary>
	  private static bool no_pers_isValid(string ssn)
	  {	int k;
		int[] digit=new int[11];

		// Only the spaced 12-char form is accepted.
		if (ssn.Length != 12)
			return false;


		string f=ssn;
		int[] k11u1={3,7,6,1,8,9,4,5,2};
		int[] k11u2={5,4,3,2,7,6,5,4,3,2};

		if (f[6] != ' ')
		  return false;

		for (k=0; k<11; k++)
		{ char c=f[k>5 ?k+1 :k];

		  if (!char.IsDigit(c))
			  return false;

	      digit[k]=(int) char.GetNumericValue(c);
		}

		int given11=digit[9];

		int u1=0;

		for (k=0; k<9; k++)
		    u1 = u1 + digit[k]*k11u1[k];

		int pos0mod=u1 % 11;

		// A remainder of 1 would need the check digit 10, which cannot be written as one digit, so
		// the number is rejected. Otherwise the digit is (11-r)%11, so r=0 gives 0 and r=4 gives
		// 7.
		if (pos0mod==1)
		    return false;
		else
		{ int control11=(11-pos0mod) % 11;

		  if (control11!=given11)
			return false;
		  else
		  { int given2=digit[10];
		    int u2=0;

		    // The second sum includes the first check digit, so it is computed only after that
		    // digit has matched.
		    for (k=0;k<10;k++)
		      u2 = u2 + digit[k]*k11u2[k];

		    int mod=u2 % 11;
		    if (mod==1)
		        return false;
		    else
			{ int control=(11-mod) % 11;
		      if (control!=given2)
			    return false;
			  else
			    return true;
		   }
		  }
		}
	}

		/* Rule3 */
	  private bool no_org_isValid()
	  {	return no_org_isValid(ssn);
	  }

	  /// <summary>
	  /// Checks nine digits whose first digit is at least 8 and whose last digit is a mod-11 check
	  /// digit over the first eight, weighted by k11u1.
	  /// </summary>
	  private static bool no_org_isValid(string ssn)
	  {	int k;
		int[] digit=new int[11];

		if (ssn.Length != 9){
			return false;
		}

		string f=ssn;

		int[] k11u1={3, 2, 7, 6, 5, 4, 3, 2};

		 for (k=0; k<9; k++)
		  {
			  char c=f[k];

			  if (!char.IsDigit(c)){
			 	  return false;
			  }

				digit[k]= (int) char.GetNumericValue(c);
		  }

		// Norska org.-nummer börjar med 8 eller 9!
		if (digit[0] < 8){
				return false;
		}

		int given11 = digit[8];

		int u1 = 0;

		for (k = 0; k < 8; k++)
		    u1 = u1 + digit[k] * k11u1[k];

		// Same rule as for personal numbers: a remainder of 1 is rejected, and otherwise the check
		// digit must be (11-r)%11.
		int pos0mod = u1 % 11;

		if (pos0mod == 1)
			return false;
		else
		{ int control11=(11- pos0mod) % 11;

		  if (control11!=given11)
			return false;
		}
		return true;
	}


	  /*
		mkString:(year,month,day,unique):
			Makes up the YYMMDD-LLLL string.
	  */

	  public override Value subClassEqq(Value v)
	  {	if (v.Undefined) return v;
	    else if (v.Nothing)
		{	return ValueInt.New(0);
		}
	    else
		{ ValueSsn p=(ValueSsn) v;
		  // Both the country and the exact text must match, so 19900101-1234 and 900101-1234 count
		  // as different.
		  if (country==p.country && ssn.Equals(p.ssn))
		  { return ValueInt.New(1);}
		  else
		  { return ValueInt.New(0);}
		}
	  }

	  public override bool equals(Value v)
	  {	if (v.Undefined) return false;
	    else if (v.Nothing) return false;
	    else
		{ ValueSsn p=(ValueSsn) v;
		  return country==p.country && ssn.Equals(p.ssn);
		}
	  }

	  /// <summary>
	  /// Adds at most one leading zero, while pad4 and pad5 recurse until the text reaches four or
	  /// five chars; longer input is left as it is.
	  /// </summary>
	  private static string pad2(string s)
	  { if (s.Length>=2) return s;
	    else return "0"+s;
	  }

	  private static string pad4(string s)
	  { if (s.Length>=4) return s;
	    else return pad4("0"+s);
	  }

	  private static string pad5(string s)
	  { if (s.Length>=5) return s;
	    else return pad5("0"+s);
	  }

	  private string mkString(int year, int month, int day, int unique)
	  { return mkString(year,month,day,unique,country);
	  }

	  /// <summary>
	  /// Builds the stored text from its parts, padding each one: (90,1,5,123) gives 900105-0123 in
	  /// the Swedish layout and 050190 00123 in the Norwegian layout.
	  /// </summary>
	  public static string mkString(int year, int month, int day, int unique,
									int country)
	  { switch(country)
	    { case countrySweden:
			  return pad2(System.Convert.ToString(year))+
					 pad2(System.Convert.ToString(month))+
					 pad2(System.Convert.ToString(day))+
					 "-"+
					 pad4(System.Convert.ToString(unique));
		  case countryNorway:
			  return pad2(System.Convert.ToString(day))+
					 pad2(System.Convert.ToString(month))+
					 pad2(System.Convert.ToString(year))+
					 " "+
					 pad5(System.Convert.ToString(unique));
		}
		// Other countries get an empty string, which getUnique reports as Nothing.
		return "";
	  }

	  override public string ToString()
	  { return base.toString("<<"+ssn+">>"); }

	  public int getYear()
	  { return getYear(ssn,country);
	  }

	  public static int getYear(string ssn, int country)
	  { switch(country)
	    { case countrySweden:
			{	if (ssn.Length==11)
				{ // YYMMDD-LLLL
				  // The century comes from comparing the two year digits with the clock's
				  // two-digit year. If that is 50, then 60 gives 1960 (1860 with '+') and 40 gives
				  // 2040 (1940 with '+').
				  string today=System.DateTime.Now.ToString("yy");
				  string p=ssn.Substring(0,2);
				  // Subtracting 48, the code of '0', turns an ASCII digit into its numeric value.
				  return 
				      (string.CompareOrdinal(p,today)>0 
				       ? (ssn[6]=='+' ? 1800: 1900)
					   : (ssn[6]=='+' ? 1900: 2000)
					  )
					  + (ssn[0]-48)*10+(ssn[1]-48);
				}
				else
				{ // YYYYMMDD-LLLL
				  return (ssn[0]-48)*1000+(ssn[1]-48)*100+(ssn[2]-48)*10+(ssn[3]-48);
				}
			}
			
	      case countryNorway:
		   { if (ssn.Length==12)
		     { // DDMMYY LLLLL
		       // Norwegian years are placed in the 1900s, so the digits 05 give 1905.
		       return 1900+(ssn[4]-48)*10+(ssn[5]-48);
		     }
		     else return 0;
		   }	  
	    }
	    return 0;
	  }

	  public int getMonth()
	  { return getMonth(ssn,country);
	  }

	  public static int getMonth(string ssn, int country)
	  { switch (country)
	    {	case countrySweden:
				if (ssn.Length==11)
				{ // YYMMDD-LLLL
				  return (ssn[2]-48)*10+(ssn[3]-48);
				}
				else
				{ // YYYYMMDD-LLLL
				  return (ssn[4]-48)*10+(ssn[5]-48);
				}

		    case countryNorway:
			    // DDMMYY LLLLL
			    return (ssn[2]-48)*10+(ssn[3]-48);
	    }
	    return 0;
	  }

	  public int getDay()
	  { return getDay(ssn,country);
	  }

	  public static int getDay(string ssn, int country)
	  { switch (country)
	    {	case countrySweden:
				if (ssn.Length==11)
				{ // YYMMDD-LLLL
				  return (ssn[4]-48)*10+(ssn[5]-48);
				}
				else
				{ // YYYYMMDD-LLLL
				  return (ssn[6]-48)*10+(ssn[7]-48);
				}

		    case countryNorway:
			    // DDMMYY LLLLL
		       return (ssn[0]-48)*10+(ssn[1]-48);
	    }
	    return 0;
	  }

	  /// <summary>
	  /// Maps the sentinels to Undefined and Nothing so that callers always receive a Value.
	  /// </summary>
	  public Value getUnique()
	  {	int x=getUnique(ssn,country);
	    if (x==unique_undefined)
		  return ValueUndefined.valueUndefined;
		else
		if (x==unique_nothing)
		  return ValueNothing.valueNothing;
		else
		  return ValueInt.New(x);
	  }

	  /// <summary>
	  /// The serial part is read only from texts that pass validation; an empty text gives
	  /// unique_nothing before any country is checked.
	  /// </summary>
	  public static int getUnique(string ssn,int country)
	  { if (ssn.Length==0) return unique_nothing;
	    else
	    { switch(country)
	      { case countrySweden:
				if (isValid(ssn,country))
				{ if (ssn.Length==11)
					{ // YYMMDD-LLLL
					// These are the four digits after the separator, so 900105-0123 gives 123.
					return (ssn[7]-48)*1000+(ssn[8]-48)*100+(ssn[9]-48)*10+(ssn[10]-48);
					}
					else
					{ // YYYYMMDD-LLLL
					return (ssn[9]-48)*1000+(ssn[10]-48)*100+(ssn[11]-48)*10+(ssn[12]-48);
					}
				}
				else return unique_undefined;


		   case countryNorway:
				if (isValid(ssn,country))
				{ if (ssn.Length==12)
					{ // DDMMYY LLLLL
					// These are the five digits after the space, so 050190 00123 gives 123.
					return (ssn[7]-48)*10000+(ssn[8]-48)*1000
						  +(ssn[9]-48)*100+(ssn[10]-48)*10
						  +(ssn[11]-48);
					}
				}
				// A valid Norwegian text that is not 12 chars, such as a 9-digit organisation
				// number, has no serial part and gets unique_undefined.
				return unique_undefined;
		 }
		 return unique_undefined;
		}
	  }


  }
}
