using System;
using Borland.Delphi;
using SSNNumberUnit;
using Xunit;
using Unit = SSNNumberUnit.Units.SSNNumberUnit;

namespace Tests
{
	/// <summary>052: personal and organisation numbers through SSNNumberUnit and the country rules.</summary>
	public class SsnNumberTests
	{
		static bool Any(uint locale, string s)
		{
			ShortString str = s; int rule = 0;
			return TSsnRuleManager.GetInstance().GetRules(locale).IsItAnySsn(ref str, ref rule);
		}

		[Theory]
		[InlineData(" 811228-9874 ", true, "811228-9874")]
		[InlineData("811228-9875", false, "811228-9875")] // Luhn check digit wrong
		[InlineData("811328-9874", false, "811328-9874")] // no month 13
		[InlineData("5560360793", true, "5560360793")]    // organisation number
		public void CheckSsnSwedish(string value, bool ok, string after)
		{
			Assert.Equal(ok, Unit.CheckSsn(ref value, false));
			Assert.Equal(after, value);
		}

		[Theory]
		[InlineData("8112289874", 3, "19811228-9874")]
		[InlineData("19811228-9874", 1, "811228-9874")]
		[InlineData("811228+9874", 4, "188112289874")] // '+': a hundred years or more
		[InlineData("811228-9875", 1, "")]
		public void ConvertSsnToRule(string value, int rule, string expected)
		{
			Assert.Equal(expected, Unit.ConvertSsnToRule(value, rule));
		}

		[Theory]
		[InlineData("556036-0793", TCompanyType.ctAktiebolag)]
		[InlineData("811228-9874", TCompanyType.ctPerson)]
		[InlineData("556036-0794", TCompanyType.ctError)]
		public void CompanyTypeFromOrgNo(string value, TCompanyType type)
		{
			Assert.Equal(type, Unit.GetCompanyTypeFromOrgNo(value));
		}

		[Fact]
		public void SsnNumberGivesBirthDayAndGender()
		{
			var n = new TSsnNumber();
			Assert.True(TSsnRules.GetInstance().GetSsn(ref n, "811228-9874"));
			Assert.True(n.IsGenderMale());
			Assert.False(n.IsCompany());
			Assert.Equal(new DateTime(1981, 12, 28), new DateTime(1899, 12, 30).AddDays(n.BirthDay.DelphiDateFactor));
		}

		[Theory]
		[InlineData(1044u, "01017012343", true)]  // fødselsnummer
		[InlineData(1044u, "01017012344", false)] // second mod-11 digit wrong
		[InlineData(1044u, "923123458", true)]    // organisasjonsnummer
		[InlineData(1044u, "923123459", false)]
		[InlineData(1030u, "010170-1234", true)]  // CPR
		[InlineData(1030u, "320170-1234", false)]
		[InlineData(1030u, "10000009", true)]     // CVR
		[InlineData(1030u, "10000008", false)]
		[InlineData(1043u, "111222333", true)]    // BSN elfproef
		[InlineData(1043u, "111222334", false)]
		[InlineData(1033u, "078-05-1120", true)]  // US SSN
		[InlineData(1033u, "666-05-1120", false)]
		public void CountryRules(uint locale, string value, bool ok)
		{
			Assert.Equal(ok, Any(locale, value));
		}

		[Fact]
		public void UnknownLocaleIsRefused()
		{
			Assert.ThrowsAny<Exception>(() => new TSsnRules(9999));
		}
	}
}
