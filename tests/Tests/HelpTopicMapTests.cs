// Tests of part 067 (HelpSystemTopicIDCodingClasses): the help topic-id map.
using System.IO;
using System.Text;
using HelpSystemTopicIDCodingClasses;
using Xunit;

namespace Tests
{
  public class HelpTopicMapTests
  {
    static void Str(BinaryWriter w, string s) { var b = Encoding.Default.GetBytes(s); w.Write(b.Length); w.Write(b); }

    [Fact]
    public void MapFileIsLoadedAndLookedUpAndWrittenAsXml()
    {
      var f = Path.GetTempFileName();
      using (var w = new BinaryWriter(File.Create(f)))
      {
        Str(w, "page1"); Str(w, "help.chm::/page1.htm"); w.Write(17);
        Str(w, "Nourl"); Str(w, "plain.htm"); w.Write(18);
      }
      var map = new TTopicIDList(f);
      Assert.Equal(2, map.Count);
      Assert.Equal("/PAGE1.HTM", map.GetUrl("Page1"));
      Assert.Equal("", map.GetUrl("nourl"));
      Assert.Equal(18, map.GetMapNumber("NOURL"));
      Assert.Equal(-1, map.GetMapNumber("missing"));
      Assert.Equal("PLAIN.HTM", map.GetUrl(18)); // a context number finds its own entry
      Assert.Equal("PAGE1", map.GetTopicID(17));
      Assert.Equal("", map.GetTopicID(19));
      var x = f + ".xml";
      map.WriteListToXml(x);
      var doc = new System.Xml.XmlDocument(); doc.Load(x);
      Assert.Equal("TopicMapping", doc.DocumentElement.Name);
      Assert.Equal("17", doc.DocumentElement.SelectSingleNode("TopicObject/TopicNumber").InnerText);
    }
  }
}
