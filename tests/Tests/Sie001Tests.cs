using SieExportUnit;
using Xunit;

namespace Tests
{
    /// <summary>001 SIE: the company's balances exported (TSieExport.Export).</summary>
    [Collection("Licence")]
    public class Sie001Tests
    {
        [Fact]
        public void ExportIsDroppedWhenTheFileDialogIsCancelled()
        {
            var s = Audit001.NewFile();
            Assert.False(TSieExport.Export(s));
        }
    }
}
