using System.IO;
using Borland.Delphi;
using Borland.Vcl;
using SieFileInformationUnit;
using SieModelLedgerEntryUnit;
using SieModelPart2Unit;
using SieModelUnit;
using Xunit;
using SysUtils = Borland.Vcl.Units.SysUtils;
using Info = SieFileInformationUnit.Units.SieFileInformationUnit;

namespace Tests
{
	/// <summary>071: the SIE model (accounts, balances, vouchers) and the SIE file header check.</summary>
	public class SieModelTests
	{
		static readonly TDateTime Jan1 = SysUtils.EncodeDate(2024, 1, 1), Dec31 = SysUtils.EncodeDate(2024, 12, 31);

		static TSieModel Model(decimal second)
		{
			var m = new TSieModel(null);
			m.AddCompanyName("Exempel AB");
			m.AddFinancialYear(0, Jan1, Dec31, TFinancialYearClosed.fycFalse);
			m.AddAccountName("1910", "Kassa", false);
			m.AddAccountName("3010", "Försäljning", false);
			m.AddOpeningBalance(0, "1910", 1000m, 0m, "");
			m.AddJournalEntry("A", "Kassa", "1", "Försäljning", Jan1, Jan1, "", out _, out _);
			m.AddLedgerEntry("1910", "", Jan1, 250.50m, 0m, "", TLedgerEntryStatus.lesNormal);
			m.AddLedgerEntry("3010", "", Jan1, second, 0m, "", TLedgerEntryStatus.lesNormal);
			return m;
		}

		[Fact]
		public void SaveToStreamAndCreateFromStreamKeepAccountsBalancesAndVouchers()
		{
			var s = new TMemoryStream();
			Model(-250.50m).SaveToStream(s);
			s.Position = 0;
			var m = TSieModel.CreateFromStream(s);
			Assert.Equal("Exempel AB", m.SieCompany.Name);
			Assert.Equal(2, m.AccountCollection.Count);
			Assert.Equal("Kassa", m.AccountCollection.FindAccountById("1910").AccountName);
			var year = m.FinancialYearCollection[0];
			Assert.Equal(1000m, (decimal)year.OpeningBalanceCollection[0].Amount);
			var entries = m.GetLedgerEntriesByYearAlias("0");
			Assert.Equal(2, entries.Count);
			var sale = entries[0].AccountId == "3010" ? entries[0] : entries[1];
			Assert.Equal(-250.50m, (decimal)sale.Amount);
			Assert.Equal(1, m.GetJournalEntryCount(year.UniqueId2));
		}

		[Fact]
		public void AccountTypeComboboxOnChangeSeesThePickedType()
		{
			var c = new ExtendedAccountTypeComboboxUnit.TExtendedAccountTypeCombobox(null);
			c.Loaded();
			var Seen = TAccountType.atUnknown;
			c.OnChange = s => Seen = c.SelectedExtendedAccountType;
			DocumentPages001Tests.Choose(c, c.Items[(int)TAccountType.atCost]);
			Assert.Equal(TAccountType.atCost, Seen);
		}

		[Fact]
		public void UnbalancedVoucherIsCounted()
		{
			var m = Model(-250.00m);
			Assert.Equal(1, m.GetUnbalancedJournalEntryCount(m.FinancialYearCollection[0].UniqueId2));
			m = Model(-250.50m);
			Assert.Equal(0, m.GetUnbalancedJournalEntryCount(m.FinancialYearCollection[0].UniqueId2));
		}

		[Fact]
		public void HeaderCheckTellsSieFilesAndVouchers()
		{
			string sie = Path.Combine(Path.GetTempPath(), "p071_test.se"), txt = Path.Combine(Path.GetTempPath(), "p071_test.txt");
			File.WriteAllText(sie, "#FLAGGA 0\r\n#PROGRAM \"Test\" 1.0\r\n#FORMAT PC8\r\n#SIETYP 4\r\n#FNAMN \"Exempel AB\"\r\n#VER A 1 20240101 \"\"\r\n{\r\n#TRANS 1910 {} 250.50\r\n#TRANS 3010 {} -250.50\r\n}\r\n");
			File.WriteAllText(txt, "Not a SIE file\r\n");
			var r = Info.SieFileInformation(sie, TSetOfWantedSieFileInformation.wsfiContainsJournalEntries);
			Assert.True(r.FileIsASieFile);
			Assert.True(r.ContainsJournalEntries);
			Assert.False(Info.FileIsASieFile(txt));
		}
	}
}
