using WpFileUnit;
using WpTemplateFilesUnit;
using Xunit;

namespace Tests
{
    /// <summary>001's basic units: message texts and customer overrides, the word-processor template file list.</summary>
    public class AuditBasicTests
    {
        [Fact]
        public void MessageWithoutCustomerFileGivesItsKey()
        {
            // 911 maps to a customer file (customer\223.txt) that isn't there; 12345 maps to none
            Assert.Equal("911", CustMsgUnit.TCustomerOverrideMsg.GetMsg(null, 911));
            Assert.Equal("", CustMsgUnit.TCustomerOverrideMsg.GetFileName(null, 12345));
        }

        [Fact]
        public void TemplateFileIsFoundByGuid()
        {
            var files = new TWpTemplateFiles();
            foreach (var g in new[] { "{A}", "{B}", "{B}" })
                files.Add(new TWpFile("f" + files.Count + ".rtf", "T", "C", "sv", "Svenska", g, "", "", false, "", "", ""));
            Assert.Equal(1, files.Find("{B}"));
            Assert.Equal("f0.rtf", files.FindFile("{A}").FileName);
            Assert.Null(files.FindFile("{C}"));
        }
    }
}
