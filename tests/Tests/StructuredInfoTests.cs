// Tests of part 060 (StructuredInfoUnit): reference tables read from a password zip archive, searched,
// filtered and computed through the structured-info manager.
using System.IO;
using System.Linq;
using System.Text;
using StructuredInfoUnit;
using Xunit;

namespace Tests
{
  public class StructuredInfoTests
  {
    const string Xml = @"<?xml version=""1.0""?>
<structured-info><caption>Kommuner</caption><meta-data><type>tax</type></meta-data>
<table><column-def width-unit=""mm"">
<column><name>code</name><caption>Kod</caption><data-type>string</data-type><sort>key</sort></column>
<column><name>name</name><caption>Namn</caption><data-type>string</data-type><sort>yes</sort></column>
<column><name>tax</name><caption>Skatt</caption><data-type>double</data-type><sort>no</sort></column>
<column><name>double-tax</name><caption>2x</caption><data-type>double</data-type><calculated>true</calculated><expression>tax * 2</expression></column>
</column-def><table-data>
<row><code>0180</code><name>Stockholm</name><tax>29.82</tax></row>
<row><code>0114</code><name>Upplands Väsby</name><tax>33</tax></row>
<row><code>1480</code><name>Göteborg</name><tax>32.6</tax></row>
</table-data></table></structured-info>";

    static string Archive(string Name = "kommuner.xml", string Text = Xml)
    {
      var f = Path.Combine(Path.GetTempPath(), "si" + System.Guid.NewGuid().ToString("N").Substring(0, 8) + ".sia");
      var z = CYVEVIAZipFileUnit.TZipFileFactory.GetZipFile();
      z.Open(f, false);
      z.Password = "ZIP_ARCHIVE_PASSWORD";
      z.Zip(new MemoryStream(Encoding.UTF8.GetBytes(Text)), Name);
      z.Close();
      return f;
    }

    [Fact]
    public void TableFromZipArchiveIsLoadedSortedSearchedAndComputed()
    {
      var man = TStructuredInfoManager.GetInstance();
      man.Init(Archive());
      var si = man.GetModel("kommuner.xml");
      Assert.Same(si, man.GetModel("KOMMUNER.XML"));
      Assert.Equal("Kommuner", si.Caption);
      Assert.Equal(3, si.RowCount);
      Assert.Equal("0114", ((TStringCyveviaData)si[0].GetValue("code")).Value);
      var row = si.FindRow("1480", out int idx);
      Assert.Equal("Göteborg", ((TStringCyveviaData)row.GetValue("name")).Value);
      Assert.Equal(65.2, ((TDoubleCyveviaData)row.GetValue("double-tax")).Value, 6);
      Assert.Equal(2, si.FindColumnRowindex("Göteborg", si.GetColumnIndexFromName("name")));
      si.QueryData("select * from data where name like 'St%'");
      Assert.Equal(1, si.RowCount);
      si.QueryData("");
      Assert.Equal(3, si.RowCount);
      // a name column sorted descending (Upplands Väsby, Stockholm, Göteborg) finds each name where it stands
      var col = si.get_Columns(si.GetColumnIndexFromName("name"));
      const System.Reflection.BindingFlags Any = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
      col.GetType().GetMethod("SortColumn", Any).Invoke(col, new object[] { false });
      var search = col.GetType().GetMethod("BinarySearchPosition", Any, null, new[] { typeof(string), typeof(bool), typeof(int).MakeByRefType() }, null);
      foreach (var (name, at) in new[] { ("Upplands Väsby", 0), ("Stockholm", 1) })
      {
        var args = new object[] { name, false, -9 };
        Assert.True((bool)search.Invoke(col, args));
        Assert.Equal(at, args[2]);
      }
    }

    [Fact]
    public void KeyOrderPutsEmptyNumbersAndDatesFirstAlsoBeforeNegativeOnes()
    {
      // empty values come first (TDoubleCyveviaData.Compare), also before a negative amount or a date before 1899-12-30
      foreach (var t in new[] { "double", "date" })
      {
        string name = "neg" + t + System.Guid.NewGuid().ToString("N").Substring(0, 8) + ".xml";
        string v = t == "double" ? "-5" : "1850-06-01", w = t == "double" ? "3" : "2020-01-01";
        var man = TStructuredInfoManager.GetInstance();
        man.Init(Archive(name, @"<?xml version=""1.0""?>
<structured-info><caption>Belopp</caption><table><column-def width-unit=""mm"">
<column><name>amount</name><caption>Belopp</caption><data-type>" + t + @"</data-type><sort>key</sort></column>
<column><name>text</name><caption>Text</caption><data-type>string</data-type><sort>no</sort></column>
</column-def><table-data>
<row><amount>" + v + @"</amount><text>negative</text></row>
<row><amount></amount><text>empty</text></row>
<row><amount>" + w + @"</amount><text>positive</text></row>
</table-data></table></structured-info>"));
        var si = man.GetModel(name, null, false);
        Assert.Equal(new[] { "empty", "negative", "positive" },
          new[] { 0, 1, 2 }.Select(i => ((TStringCyveviaData)si[i].GetValue("text")).Value).ToArray());
      }
    }

    [Fact]
    public void AccessTableIsReadFromTheMdbSearchPath()
    {
      // the Access file as the OleDb stand-in keeps it: an SQLite database
      var dir = Path.Combine(Path.GetTempPath(), "mdb" + System.Guid.NewGuid().ToString("N").Substring(0, 8));
      Directory.CreateDirectory(dir);
      using (var c = new Mono.Data.Sqlite.SqliteConnection("Data Source=" + Path.Combine(dir, "cars.mdb")))
      {
        c.Open();
        foreach (var sql in new[] { "create table data (model varchar(40), price double)", "insert into data values ('Volvo V70', 310000)", "insert into data values ('Saab 9-5', 295000)" })
          new Mono.Data.Sqlite.SqliteCommand(sql, c).ExecuteNonQuery();
      }
      var man = TStructuredInfoManager.GetInstance();
      man.AddMdbSearchPath(dir);
      var si = man.GetModel("cars.mdb", null, false);
      Assert.Equal(2, si.RowCount);
      Assert.Equal("Saab 9-5", ((TStringCyveviaData)si[0].GetValue("model")).Value);
      Assert.Equal(310000, ((TDoubleCyveviaData)si.FindRow("Volvo V70", out _).GetValue("price")).Value);
    }

    [Fact]
    public void UnknownModelFileIsRefused()
    {
      Assert.ThrowsAny<System.Exception>(() => TStructuredInfoManager.GetInstance().GetModel("missing.xml", null, false));
    }
  }
}
