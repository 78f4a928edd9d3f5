using System;
using System.IO;
using System.Text;
using AuditWpTemplateArchiveUnit;
using CYVEVIAZipFileUnit;
using Xunit;

namespace Tests
{
    /// <summary>001 document-template archives (TWpTemplateArchive): a zip with metadata.xml listing its templates, renamed and read back.</summary>
    [Collection("Licence")]
    public class Templates001Tests
    {
        const string Metadata = "<?xml version=\"1.0\" encoding=\"ISO-8859-1\"?><group-template><metadata file-version=\"1\" version=\"2019.4\">" +
            "<name>Mallar</name><description>Mallar</description><state>own</state><template-type>AuditDocumentTemplate</template-type></metadata>" +
            "<languages><language lang=\"SVE\" text=\"Svenska\"><templates><template><file>brev.dgd</file><name>Brev</name><title>Brev</title>" +
            "<purewp>false</purewp><category>Brev</category><guid>{1D0C1B5E-0000-4000-8000-000000000001}</guid></template></templates></language></languages></group-template>";

        [Fact]
        public void RenamedArchiveIsReadBackWithItsNameAndTemplates()
        {
            Audit001.NewFile();
            string file = Audit001.Temp("RWMASTER.001");
            IZipFile zip = TZipFileFactory.GetZipFile();
            zip.Open(file, false);
            zip.Zip(new MemoryStream(Encoding.GetEncoding("ISO-8859-1").GetBytes(Metadata)), "metadata.xml");
            zip.Close();

            Assert.True(TWpTemplateArchive.ChangeTemplateArchiveName(file, "Byråns mallar"));
            var archive = new TWpTemplateArchive();
            archive.LoadMetadata(file);
            Assert.Equal("Byråns mallar", archive.Metadata.Name);
            int index = -1;
            Assert.True(archive.TemplateExist("{1D0C1B5E-0000-4000-8000-000000000001}", ref index));
            Assert.False(archive.TemplateExist("{00000000-0000-0000-0000-000000000000}", ref index));
            Assert.Equal(-1, index);
        }

        [Fact]
        public void FileThatIsNoZipIsRefusedAsTooOld()
        {
            Audit001.NewFile();
            string file = Audit001.Temp("RWMASTER.002");
            File.WriteAllText(file, "gammal mall");
            var e = Assert.ThrowsAny<Exception>(() => new TWpTemplateArchive().LoadMetadata(file));
            Assert.Contains("Too old format", e.Message);
        }

    }
}
