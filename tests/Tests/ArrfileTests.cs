// Tests of part 056 (Arrfile): ARR archives written and read back.
using System.IO;
using Arrfile;
using Borland.Vcl;
using Xunit;

namespace Tests
{
  public class ArrfileTests
  {
    static string Dir()
    {
      var d = Path.Combine(Path.GetTempPath(), "arrtest" + System.Guid.NewGuid().ToString("N").Substring(0, 8));
      Directory.CreateDirectory(d);
      return d;
    }

    [Fact]
    public void ArchiveOfFilesIsWrittenSearchedAndExtracted()
    {
      var d = Dir();
      File.WriteAllText(Path.Combine(d, "alpha.txt"), "first file");
      File.WriteAllText(Path.Combine(d, "beta.htm"), "<p>second</p>");
      var files = new TStringList(); files.Add(Path.Combine(d, "beta.htm")); files.Add(Path.Combine(d, "alpha.txt"));
      var arr = Path.Combine(d, "help.arr");
      Assert.True(new TWriteArrFile().CreateArrFile(arr, files, null, false));

      var r = new TReadArrFile();
      Assert.True(r.FileExist("beta", arr));
      Assert.False(r.FileExist("gamma", arr));
      var ms = new TMemoryStream();
      Assert.True(r.ExtractToOpenStream("Alpha", arr, ms));
      Assert.Equal("first file", System.Text.Encoding.ASCII.GetString(ms.ToArray()));
    }

    [Fact]
    public void StreamArchiveHoldsOneEntryAndPackedIsRefused()
    {
      var d = Dir();
      var arr = Path.Combine(d, "one.arr");
      var src = new TMemoryStream(); var b = System.Text.Encoding.ASCII.GetBytes("payload"); src.Write(b, 0, b.Length);
      Assert.True(new TWriteArrFile().CreateArrFileFromStream(arr, "INDEX", src, false));
      var r = new TReadArrFile();
      Assert.True(r.OpenFileForRead(arr));
      Assert.Equal(1, r.NoOfFiles);
      r.CloseFile();
      Assert.Throws<System.Exception>(() => new TWriteArrFile().CreateArrFileFromStream(Path.Combine(d, "p.arr"), "X", src, true));
    }
  }
}
