/*
 * Defines the shared vocabulary of the rule code: a byte-sized enum of company kinds, in which
 * several alias names share each value, and ISsnRules, the contract that each rule class fulfils.
 * Every ISsnRules query takes an integer rule index and passes numbers as ShortString.
 */
namespace SSNNumberUnit
{
	using System.Runtime.InteropServices;
	using System;
	using Borland.Delphi;

	/// <summary>
	/// The distinct members take the values 0 to 7 in order, so ctError is 0 and
	/// stNonProfitOrganisation is 7.
	/// </summary>
	public enum 
	  TCompanyType : byte
	{
		ctError,
		ctUndetermined,
		ctPerson,
		ctAktiebolag,
		ctHandelsBolag,
		ctEkonomiskForening,
		ctStiftelse,
		stNonProfitOrganisation, // 070's name for a kind the rules do not report; below, 070's names for the kinds above
		/// <summary>
		/// Aliases reuse existing values, so stCompany and ctCorporation are both 3 and cannot
		/// appear as separate cases in one switch.
		/// </summary>
		ctNaturalPerson = ctPerson, stPersonalId = ctPerson, stCompany = ctAktiebolag, stPartnership = ctHandelsBolag,
		stFundation = ctStiftelse, stNotAQualifiedOrg = ctUndetermined,
		ctCorporation = ctAktiebolag, ctPartnership = ctHandelsBolag, ctEconomicalAssociation = ctEkonomiskForening, ctFoundation = ctStiftelse, ctAssociation = stNonProfitOrganisation // 001's names
	} 

	/// <summary>
	/// This fixed GUID identifies the interface to COM interop.
	/// </summary>
	[GuidAttribute("BA61C130-A0D7-4004-92DE-B09A726D2D5B")]
	public interface ISsnRules
	{
		ushort Version();
		ShortString Language();
		bool OkToConvertSsnToRule(int FromRule, int ToRule);
		int NoOfSsnRules();
		ShortString SsnShowRules(int Rule);
		int NoOfCharsInRule(int Rule);
		bool IsSsnOk(	ref ShortString SsnStr, 
			int Rule);
		bool IsItAnySsn(ref ShortString SsnStr, ref int Rule);
		bool IsSsnCompany(ShortString SsnStr, int Rule);
		bool IsSsnGenderMale(ShortString SsnStr, int Rule);
		bool GetBirthday(ShortString SsnStr, 
			int Rule, 
			ref CYVEVIADateUnit.TCyveviaDate BirthDay);
		ShortString ConvertSsnToRule(int FromRule, 
			ShortString SsnStr, 
			int ToRule);
		bool GetCompanyType(ShortString SsnStr, 
			int Rule,
			[Out] out int CompanyTypeInt );
		ShortString GetAllowedInputChars();
		uint GetLocale();
	}

	//Summary description for TSsnRules.
	public partial class TSsnRules : System.IDisposable
	{
	}

	public partial class TSsnRuleManager : System.IDisposable
	{
	}
}
