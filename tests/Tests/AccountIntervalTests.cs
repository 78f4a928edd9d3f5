using AccountIntervalUnit;
using AccountUtils;
using Xunit;

namespace Tests
{
	/// <summary>011: account intervals parsed from text, merged, split, copied; account-id arithmetic.</summary>
	public class AccountIntervalTests
	{
		static TIntervalInfoList P(string s) { var l = new TIntervalInfoList(); Assert.True(l.Parse(s, false)); return l; }

		[Fact]
		public void ParseMergesAdjacentRangesAndSortsGroupsFirst()
		{
			Assert.Equal("(+19),30,1000-1999", P("1500-1999, 1000-1499, 30, (+19)").ToString());
		}

		[Fact]
		public void ParseWidensARangeGivenAgainWithTheSameStartAndALaterStop()
		{
			Assert.Equal("1000-1199,2000", P("1000-1099, 2000, 1000-1199").ToString());
		}

		[Theory]
		[InlineData("100-1999")]   // unequal lengths
		[InlineData("2000-1000")]  // stop before start
		[InlineData("10a-200")]    // non-numeric range
		[InlineData("(12")]        // missing parenthesis
		[InlineData("1000,,2000")] // empty piece
		public void ParseRejectsBadTextAndEmptiesTheList(string text)
		{
			var l = P("3000");
			Assert.False(l.Parse(text, false));
			Assert.Equal(0, l.Count);
		}

		[Fact]
		public void ContainsAccountByRangeAndGroup()
		{
			var l = P("1000-1999,(30)");
			Assert.True(l.ContainsAccount("1500"));
			Assert.False(l.ContainsAccount("150"));
			Assert.True(l.ContainsAccount("3010"));
			Assert.False(l.ContainsAccount("3010", false));
		}

		[Fact]
		public void DeleteAccountSplitsTheRange()
		{
			var l = P("1000-1999");
			l.DeleteAccount("1500");
			Assert.Equal("1000-1499,1501-1999", l.ToString());
		}

		[Fact]
		public void ExcludeReturnsTheCutPart()
		{
			var l = P("1000-1999");
			var cut = l.Exclude("1200", "1299");
			Assert.Equal("1200-1299", cut.ToString());
			Assert.Equal("1000-1199,1300-1999", l.ToString());
		}

		[Fact]
		public void AssignCopiesThroughXmlAndEqualCompares()
		{
			var a = P("-1000-1999,(+4),7010");
			var b = new TIntervalInfoList();
			b.Assign(a);
			Assert.Equal(a.ToString(), b.ToString());
			Assert.True(b.Equal(a));
			Assert.False(b.Equal(P("1000-1999,(+4),7010")));
		}

		[Fact]
		public void AccountArithmeticKeepsTheWidth()
		{
			Assert.Equal("1235", TAccountUtils.IncreaseAccount("1234"));
			Assert.Equal("1233", TAccountUtils.DecreaseAccount("1234"));
			Assert.Throws<EMEPAccountException>(() => TAccountUtils.IncreaseAccount("9999"));
			Assert.Throws<EMEPAccountException>(() => TAccountUtils.DecreaseAccount("1000"));
			Assert.True(TAccountUtils.CompareAccounts("10", "9") < 0);
		}
	}
}
