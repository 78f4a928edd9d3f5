using System.Collections.Generic;
using CYVEVIAMessagesUnit;
using TransferAnnualAccountUnit;
using Xunit;

namespace Tests
{
    /// <summary>001 transfer from the year-end program (TTransferAnnualAccount.TransferDataFromAnnualAccountProgram): what stops it before anything is read.</summary>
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
    }
}
