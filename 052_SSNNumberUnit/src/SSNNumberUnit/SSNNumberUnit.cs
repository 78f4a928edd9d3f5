/*
 * Wraps one locale-specific ISsnRules implementation, which TSsnRuleManager looks up by locale.
 * Every constructor calls SetLanguage, which stores the matching implementation and caches its
 * allowed input characters, so both must be in place before any other member is used. Rule queries
 * take 1-based indexes and return an empty string or zero when out of range. Conversion and
 * company-type lookup copy the number's text into a 256-byte buffer that is handed to the
 * implementation. Both classes keep a lazily created static instance.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;


namespace SSNNumberUnit
{
public partial class TSsnRules : IDisposable
{
	/// <summary>
	/// Read only by the parameterless constructor, so it must be set before GetInstance first
	/// creates the shared instance; changing it later does not affect that instance.
	/// </summary>
	internal static UInt32 FWantedLocale = 0;
	internal static TSsnRules SsnRules = null;
	internal String FAllowedInputChars = null;

	internal ISsnRules SsnRulesImpl;


internal int GetNoOfRules()
{
	return SsnRulesImpl.NoOfSsnRules();
}


internal String GetShowRules(
	int Index )
{
	string ShowRules;
	// Rule indexes are 1-based: with three rules, Index 1 to 3 reaches the implementation, while 0
	// or 4 gives "".
	if ((0 < Index) && (Index <= SsnRulesImpl.NoOfSsnRules()))
	{
		ShowRules = Borland.Delphi.Units.System.__n433a4fb8f6cf7cb9320e9275( SsnRulesImpl.SsnShowRules( Index ).Data );
	}
	else
	{
		ShowRules = "";
	}
	return ShowRules;
}


internal int GetNoOfCharsInRule(
	int Index )
{
	int NoOfChars;
	if ((0 < Index) && (Index <= SsnRulesImpl.NoOfSsnRules()))
	{
		NoOfChars = SsnRulesImpl.NoOfCharsInRule( Index );
	}
	else
	{
		NoOfChars = 0;
	}
	return NoOfChars;
}


/// <summary>
/// Must run again whenever SsnRulesImpl changes, otherwise AllowedInputChars still reports the
/// previous locale's characters.
/// </summary>
internal void UpdateAllowedInputChars()
{
	FAllowedInputChars = Borland.Delphi.Units.System.__n433a4fb8f6cf7cb9320e9275( SsnRulesImpl.GetAllowedInputChars().Data );
}

	protected internal Boolean Disposed_;

	[Browsable(false)]
	public int NoOfRules
	{
		get
		{
			return GetNoOfRules();
		}
	}

	[System.Runtime.CompilerServices.IndexerName("ShowRules")]
	[Browsable(false)]
	public String this[int Index]
	{
		get
		{
			return GetShowRules( Index );
		}
	}

	[SpecialName]
	public int get_NoOfCharsInRule(int Index)
	{
		return GetNoOfCharsInRule( Index );
	}

	[Browsable(false)]
	public String AllowedInputChars
	{
		get
		{
			return FAllowedInputChars;
		}
	}

	[Browsable(false)]
	public static UInt32 WantedLocale
	{
		get
		{
			return FWantedLocale;
		}
		set
		{
			FWantedLocale = value;
		}
	}

	public TSsnRules()
	{
		SetLanguage(FWantedLocale);
	}

	public TSsnRules(
		UInt32 Locale)
	{
		SetLanguage(Locale);
	}

	/// <summary>
	/// Clears the static shared reference, so the next GetInstance builds a new object with the
	/// current WantedLocale.
	/// </summary>
	public virtual void Dispose()
	{
		if (!Disposed_)
		{
			SsnRules = null;
			Disposed_ = true;
		}
	}

	public static TSsnRules GetInstance()
	{
		if (SsnRules == null)
		{
			SsnRules = new TSsnRules();
		}
		return SsnRules;
	}

	/// <summary>
	/// The result is whatever SsnNumber.IsValidSsn reports after the string has been assigned to
	/// it.
	/// </summary>
	public bool GetSsn(
		ref TSsnNumber SsnNumber,
		string SsnStr)
	{
		SsnNumber.SsnNumber = SsnStr;
		return SsnNumber.IsValidSsn();
	}

	public string ConvertSsnToRule(
		TSsnNumber SsnNumber,
		int Rule)
	{
		string ConvertedSsn;
		ISsnRules Rules = SsnRulesImpl;
		int SsnRule = SsnNumber.Rule;
		ShortString SsnData = new ShortString();
		// The implementation receives the number in this 256-byte buffer, with 255 passed as the
		// limit.
		byte[] SsnBytes = new byte[256];
		Borland.Delphi.Units.System.__nf957b88e6f47dace8bdf982e(ref SsnBytes, 256 - 1, SsnNumber.FSsn);
		SsnData.Data = SsnBytes;
		ShortString ConvertedData = Rules.ConvertSsnToRule(SsnRule, SsnData, Rule);
		ConvertedSsn = Borland.Delphi.Units.System.__n433a4fb8f6cf7cb9320e9275( ConvertedData.Data );
		// A non-empty result moves SsnNumber to the target Rule. An empty result leaves SsnNumber
		// with empty text and rule 0.
		if ((String.Compare(ConvertedSsn, "") != 0))
		{
			SsnNumber.FSsn = ConvertedSsn;
			SsnNumber.FRule = Rule;
		}
		else
		{
			SsnNumber.FSsn = ConvertedSsn;
			SsnNumber.FRule = 0;
		}
		return ConvertedSsn;
	}

	public bool GetCompanyType(
		TSsnNumber SsnNumber,
		out int CompanyTypeInt)
	{
		ISsnRules Rules = SsnRulesImpl;
		ShortString SsnData = new ShortString();
		byte[] SsnBytes = new byte[256];
		Borland.Delphi.Units.System.__nf957b88e6f47dace8bdf982e(ref SsnBytes, 256 - 1, SsnNumber.SsnNumber);
		SsnData.Data = SsnBytes;
		return Rules.GetCompanyType(SsnData, SsnNumber.Rule, out CompanyTypeInt);
	}
	public void SetLanguage(
		UInt32 Locale)
	{
		// Just to make sure that we don't crash
		SsnRulesImpl = TSsnRuleManager.GetInstance().GetRules( Locale );
		// Both constructors call this, so an unknown locale makes construction throw.
		if( SsnRulesImpl == null )
			throw new System.Exception( "No SsnRules implementation matching locale: was found." );
		UpdateAllowedInputChars();
	}
}


public partial class TSsnRuleManager : IDisposable
{
	internal static TSsnRuleManager FInstance = null;
	internal TInterfaceList FList = null;

	

	protected internal Boolean Disposed_;
	/// <summary>
	/// GetRules returns the first match in this order, so these built-in implementations take
	/// precedence over any later RegisterRules entry for the same locale.
	/// </summary>
	public TSsnRuleManager()
	{
		FList = new TInterfaceList();

		// Instansiate the different rule implementations

		// Sweden
		FList.Add(new SSNRulesSVEImplUnit.TSsnRulesSVEImpl());
		// Norway
		FList.Add(new SSNRulesNORImplUnit.TSsnRulesNORImpl());
		FList.Add(new SSNRulesENUImplUnit.TSsnRulesENUImpl());
		// Denmark
		FList.Add(new SSNRulesDANImplUnit.TSsnRulesDANImpl());
		// Netherlands
		FList.Add(new SSNRulesNLDImplUnit.TSsnRulesNLDImpl());
	}

	public virtual void Dispose()
	{
		if (!Disposed_)
		{
			FList.Free();
			Disposed_ = true;
		}
	}

	public static TSsnRuleManager GetInstance()
	{
		if (FInstance == null)
		{
			FInstance = new TSsnRuleManager();
		}
		return FInstance;
	}

	public void RegisterRules(
		[In] ISsnRules SsnRules)
	{
		FList.Add(SsnRules);
	}

	/// <summary>
	/// Scans the list from the start and returns null if no implementation reports this locale.
	/// </summary>
	public ISsnRules GetRules(
		[In] UInt32 Locale)
	{
		ISsnRules Rules = null;

		int LastIndex;
		LastIndex = FList.Count - 1;
		for( int Index = 0; Index <= LastIndex; Index++ )
		{
			if( ( ( ISsnRules ) FList[Index] ).GetLocale() == Locale )
			{
					Rules = ( ISsnRules ) FList[Index];
					break;
			}
		}
		return Rules;
	}
}

}
