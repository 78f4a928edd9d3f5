using Cyvevia;

namespace Cyvevia.Engines.Delf.Base
{
	/*
		Internal Date Representation
		----------------------------
	 */

  public class ValueDate : Value {

	public virtual int Year
	{ get{ return year;}
	}

	public virtual int Month
	{ get{ return month;}
	}

	public virtual int Day
	{ get{ return day;}
	}

	public override int Int
	{ get{ return toAbs();}
	}

	/// <summary>
	/// Index 0 is unused so months map directly 1..12; February leap handling is done in monthDays.
	/// </summary>
	static int[] days={-1, 31, 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31};

	public int year, month, day;

	public ValueDate(int year, int month, int day)
	{ this.year=year; this.month=month; this.day=day;}

	public static ValueDate NewAdjusted(int year, int month, int day)
	{ ValueDate d=new ValueDate(year,month,day);

	  // The all-zero date is kept as is instead of being normalised.
	  if (year==0 && month==0 && day==0)
	  { d.year=year;
	    d.month=month;
		d.day=day;
	  }
	  else
	  {
		  // Months outside 1..12 carry into the year, e.g. month 14 of 2020 becomes 2021-02 and
		  // month 0 becomes the previous December.
		  d.year=year+(int)System.Math.Floor((month-1)/12.0);
		  while (month<1) month+=12;
		  d.month=(month+11) % 12 + 1;
		  // Days are clamped rather than carried, e.g. 2021-02-31 becomes 2021-02-28.
		  if (day<1) {
			  d.day=1;
		  }
		  else if (day>monthDays(d.year, d.month)) {
			  d.day=monthDays(d.year, d.month);
		  }
		  else {
			  d.day=day;
		  }
	  }
	  return d;
	}

	public static ValueDate New(int year, int month, int day)
	{ return new ValueDate(year,month,day);
	}

	/*
	isLeap:

	 (year)- Return true if year is a leap year.

	*/

	public bool isLeap()
	{ return isLeap(year);
	}

	public static bool isLeap(int year)
	{ return (year%4)==0 && (year%100)!=0 || year%400==0;
	}

	/*
		monthDays:

		(year, month)- Return the number of days in a month, paying due
		regard to leap years.
	*/

	public static int monthDays(int year, int month)
	{ if (month==2 && isLeap(year))
		return 29;
	  else
		return days[month];
	}

	public int daysInMonth()
	{ return monthDays(year, month);
	}

	public bool isValid()
	{ return isValid(year,month,day);
	}

	/// <summary>
	/// Only dates in 1900..2100 count as valid; other helpers return -1 or 0 outside this range.
	/// </summary>
	public static bool isValid(int year, int month, int day)
	{ return    1900<=year && year<=2100
			 && 1<=month && month<=12
			 && 1<=day && day<=monthDays(year,month);
	}

	/*
		yearDay:

		(year, month, day)- The day count from the start of year.
		Returns -1 if not valid date.
	*/
	public int yearDay()
	{ return yearDay(year,month,day);
	}

	public static int yearDay(int year, int month, int day)
	{ int y;

	  if (!isValid(year,month,day)) return -1;
	  else
	  { y=1;
		// Adds the lengths of all earlier months, e.g. 1 March 2020 gives 31+29+1 = 61.
		for (; y<month; y++) day+=monthDays(year,y);
		return day;
	  }
	}

	/*
		weekDay:

		(year, month, day)- Return day of week (0 - 6) from year month day.
		Returns -1 if not valid date.
		0 Monday
		1 Tuesday
		...
		5 Saturday
		6 Sunday
	*/

	public int weekDay()
	{ return weekDay(year,month,day);
	}

	public static int weekDay(int year, int month, int day)
	{
	  if (!isValid(year,month,day)) return -1;
	  else
	  { int monthStart=yearDay(year,month,day);
		int absDay;
		
		// based on centuries calculation on page 548 in Knuth, Fundamental
		// Algorithms, vol 1, Addison-Wesley, 1968.

		int prevYear=year-1;
		// Counts days since a fixed epoch including leap days up to the previous year; adding 6
		// and taking mod 7 makes Monday 0.
		absDay=prevYear+prevYear/4-prevYear/100+prevYear/400+monthStart;

		return (absDay+6) % 7;
	  }
	}

	/* weekNo: (year, month, day)- Return week number as yww (last digit of year, week). Ret 0 if invalid.*/
	public int weekNo()
	{ return weekNo(year,month,day);
	}

	/// <summary>
	/// Result is last year digit times 100 plus week, e.g. week 5 of 2023 gives 305.
	/// </summary>
	public static int weekNo(int year, int month, int day)
	{ if (!isValid(year,month,day)) return 0;
	  else
	  { int monthStart, yearStart, absday;

		monthStart=yearDay(year,month,day)-1;
		absday=year-1900;
		yearStart=(absday+(absday-1)/4+3) % 7;
		int week=(yearStart+monthStart+4)/7;
		// Week 0 means the date belongs to the last week of the previous year, tagged with that
		// year's digit.
		if (week==0)
		{ week=(absday+9)%10*100+52;
		  if ((absday-1+absday/4+3) % 7+((year&3)==1 ? 1 : 0)< 6)
			week=week+ 0;
		  else
			week=week+ 1;
		}
		else
		{ bool notLastWeek;
	      // Week 53 may actually be week 1 of the next year, depending on the weekday the year
	      // ends on.
	      if (week==53)
		  { int yearEnd=(absday+(absday-1)/4+3) % 7;
		    int leap;

		    if ((year&3)!=0) leap=0;
		    else leap=1;
		    
			notLastWeek=yearEnd+leap>=6;
		  }
		  else notLastWeek=true;

		  if (!notLastWeek)
			week=(absday+1)%10*100+1;
		  else
		    week+=absday%10*100;
		}
		return week;
	  }
	}

	/*
	toAbs(): Translate a date into a day number (Julian day).
		Returns -1 if not valid date.
	 */
	private int toAbs() {
		return toAbs(year,month,day);
	}

	public static int toAbs(int year, int month, int day)
	{ if (!isValid(year,month,day)) return -1;
	  // Julian day number formula using integer division; results for invalid dates are -1, so
	  // arithmetic on them is meaningless.
	  return day - 32075 + 1461 * (year + 4800 - (14-month)/12)/4 + 367*(month - 2 + (14-month)/12*12)/12 - 3 * ((year+4900-(14 -month)/12)/100)/4;
	}

	/// <summary>
	/// Inverse of toAbs; months are computed counting from March so leap days fall at the end of
	/// the cycle.
	/// </summary>
	public static ValueDate fromAbs(int jd)
	{
	    int j=jd-1721119;
	    int year=(4*j-1)/146097;
	    j=4*j-1-146097*year;
	    int month;
	    int day=j/4;
	    j=(4*day+3)/1461;
	    day=4*day+3-1461*j;
	    day=(day+4)/4;
	    month=(5*day-3)/153;
	    day=5*day-3-153*month;
	    day=(day+5)/5;
	    year=100*year+j;
	    if (month<10)
	    { month+=3;}
	    else
	    { month-=9;
	      year++;
	    }

		return new ValueDate(year,month,day);
	}

	public int subtract(ValueDate r)
	{ return toAbs()-r.toAbs();
	}

	/// <summary>
	/// Day arithmetic via Julian days, so adding 1 to 2020-02-28 gives 2020-02-29.
	/// </summary>
	public ValueDate add(int i)
	{ return fromAbs(toAbs()+i);
	}

	public override Value subClassEqq(Value v)
	{ if (v.Undefined) return v;
	  else if (v.Nothing) return ValueInt.New(0);
	  else
	  { ValueDate p=(ValueDate) v;
		if (year==p.year && month==p.month && day==p.day)
		{ return ValueInt.New(1);}
		else
		{ return ValueInt.New(0);}
	  }
	}

	public override bool equals(Value v)
	{ if (v.Undefined) return false;
	  else if (v.Nothing) return false;
	  else
	  { ValueDate p=(ValueDate) v;
		return year==p.year && month==p.month && day==p.day;
	  }
	}

	/// <summary>
	/// Pads to two characters; inputs are at most two digits here.
	/// </summary>
	private static string pad2(string s)
	{ if (s.Length==2) return s;
	  else return "0"+s;
	}

	private static string pad4(string s)
	{ while (s.Length<4)
	    s= "0"+s;
	  return s;
	}

	override public string ToString()
	{ return base.toString("<<"+pad4(System.Convert.ToString(year))+"-"+pad2(System.Convert.ToString(month))+"-"+pad2(System.Convert.ToString(day))+">>"); }
  }
}
