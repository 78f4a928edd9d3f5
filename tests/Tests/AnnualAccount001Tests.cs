using System.Collections.Generic;
using CYVEVIAMessagesUnit;
using TransferAnnualAccountUnit;
using Xunit;

namespace Tests
{
    /// <summary>001 transfer from the year-end program (TTransferAnnualAccount.TransferDataFromAnnualAccountProgram): a whole transfer, and a missing year-end file.</summary>
    [Collection("Licence")]
    public class AnnualAccount001Tests
    {
        static List<int> Transfer(AuditStorageUnit.TAuditStorageUnit s, string bksFile)
        {
            var told = new Answers();
            TMEPMessages.SetInterface(told);
            try { TTransferAnnualAccount.TransferDataFromAnnualAccountProgram(TTransferAnnualAccount.MetaTTransferAnnualAccount.Instance, s, bksFile, "", true, true, false, true, true); }
            finally { TMEPMessages.SetInterface(null); }
            return told.Codes;
        }

        [Fact]
        public void MissingYearEndFileIsReported()
        {
            var s = Audit001.NewFile();
            CompDataUnit.TCompData.SetFinancialYear(s, "2023-01-01", "2023-12-31");
            Assert.Equal(new[] { 792 }, Transfer(s, Audit001.Temp("kund.bks")));
            Assert.Equal("", CompDataUnit.TCompData.GetFirmName(s));
        }

        /// <summary>The year-end file is kept in the audit files' storage (TStorageManager, read with GetReadManager): its SIE export
        /// ("BkSieExport", imported into a file with no balances yet), its row layouts ("AccountRowModelManager", here the program's
        /// own row-model writer) and its company data ("BasExport", the elements of its generell-info).</summary>
        [Fact]
        public void YearEndFileFillsTheNewFileWithItsBalancesRowsAndCompany()
        {
            var s = Audit001.NewAppFile();
            CompDataUnit.TCompData.SetFinancialYear(s, "2023-01-01", "2023-12-31");
            string bks = Audit001.Temp("kund.bks");
            var writers = new Borland.Vcl.TInterfaceList();
            writers.Add(new ClosingOfBooks001Tests.Entry("BkSieExport", System.IO.File.ReadAllText(Sie001Tests.SieFile("556677-8899", "Test AB"))));
            writers.Add(s.AccountRowModelManager);
            writers.Add(new ClosingOfBooks001Tests.Entry(TTransferAnnualAccount.cBasExport, "<BasExport><generell-info><CompanyName>Kund AB</CompanyName><CompanyCity>Lund</CompanyCity></generell-info></BasExport>"));
            StorageManagerUnit.TStorageManager.SaveFile(writers, new StorageTypes.TStorageMetaData(), bks, null, null);
            var summary = new Sie001Tests.Summary();
            ServiceProviderUnit.TServiceProvider.GetInstance().RegisterServices(summary);
            Borland.Vcl.TCustomForm.ShowModalHook = Sie001Tests.Accept; // the SIE import's options are accepted
            try { Assert.Empty(Transfer(s, bks)); }
            finally { Borland.Vcl.TCustomForm.ShowModalHook = null; ServiceProviderUnit.TServiceProvider.GetInstance().RegisterServices(new WeltaTix.Modules.Imports.Sie.SieImportControl()); }
            Assert.Empty(summary.Shown); // the export's balances agree
            var am = s.AccountsManager;
            var year = AMUtilitiesUnit.TAMUtilities.GetFinancialYearByDates(new Borland.Delphi.TDateTime(2023, 1, 1), new Borland.Delphi.TDateTime(2023, 12, 31), am);
            Assert.Equal((Borland.Delphi.Currency)6000m, am.GetFinancialYearBalance(am.GetUniqueIdByAccountId("1930"), year.UniqueId).Closing);
            Assert.True(CompDataUnit.TCompData.ClosingAccRowMFileImport_IsImported(s));
            Assert.Equal("Kund AB", CompDataUnit.TCompData.GetFirmName(s)); // after the SIE export's name
            Assert.Equal("Lund", CompDataUnit.TCompData.GetFirmAddress_Town(s));
            Assert.Equal(bks, CompDataUnit.TCompData.GetClosingAccFileImport_FileName(s));
        }
    }
}
