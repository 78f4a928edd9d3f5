using System.Collections.Generic;
using AuditConversionSveUnit;
using AuditReportSveDocumentUnit;
using BaseAppStorageUnit;
using CYVEVIAMessagesUnit;
using MvModelUnit;
using VersionUnit;
using Xunit;

namespace Tests
{
    /// <summary>001 conversion: a file of an older version brought up to the program's (TAuditConversionSve, run by DoneCnv after opening).</summary>
    [Collection("Licence")]
    public class Conversion001Tests
    {
        static TBuildVersion Version(string v) { var b = new TBuildVersion(); b.ParseVersion(v); return b; }

        static void Convert(AuditStorageUnit.TAuditStorageUnit s, string fileVersion)
        {
            var cnv = new TAuditConversionSve();
            cnv.InitCnv(Version(fileVersion), s);
            cnv.DoneCnv();
        }

        [Fact]
        public void OlderAuditReportGetsItsSignDateAsTextAndTheConversionIsRecorded()
        {
            var s = Audit001.NewFile();
            var report = Audit001.Item(s, nameof(TMvAuditReportSveModel)).FormDataNeeded();
            report.DeleteModelIfExists("sign-date-input-str", false);
            report.DeleteModelIfExists("sign-date-input", false);
            report.AddModel(new TDateMd("sign-date-input", new Borland.Delphi.TDateTime(2018, 3, 15)), true);
            Convert(s, "2018.2.0.0");
            Assert.Null(report.FindModel("sign-date-input"));
            Assert.Contains("2018", ((TStrMd)report.FindModel("sign-date-input-str")).Value);
            Assert.Contains("2018.2", s.GetMetadataVariable(TReMetaData.mdConversionHistory).Value);
        }

        [Fact]
        public void FileOfTheProgramsVersionIsLeftAsItIs()
        {
            var s = Audit001.NewFile();
            string history = s.GetMetadataVariable(TReMetaData.mdConversionHistory).Value;
            Convert(s, Audit001.App.Version.Internal.ToString());
            Assert.Equal(history, s.GetMetadataVariable(TReMetaData.mdConversionHistory).Value);
        }

        [Fact]
        public void FileOfANewerVersionIsReportedAndNotConverted()
        {
            var s = Audit001.NewFile();
            string history = s.GetMetadataVariable(TReMetaData.mdConversionHistory).Value;
            var told = new Answers();
            TMEPMessages.SetInterface(told);
            try { Convert(s, "2099.1.0.0"); }
            finally { TMEPMessages.SetInterface(null); }
            Assert.Equal(new[] { 6767 }, told.Codes);
            Assert.Equal(history, s.GetMetadataVariable(TReMetaData.mdConversionHistory).Value);
        }

        [Fact]
        public void ConversionWithoutAFileIsRefused()
        {
            Audit001.NewFile();
            Assert.Throws<AuditConversionUnit.EConversionException>(() => new TAuditConversionSve().DoneCnv());
        }
    }
}
