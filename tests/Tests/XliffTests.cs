using System.IO;
using Borland.Vcl;
using LocalizationDictionaryUnit;
using LocalizationPropertyUnit;
using Xunit;

namespace Tests
{
  /// <summary>Part 043: XLIFF translation property files and TMX dictionaries.</summary>
  public class XliffTests
  {
    static string Temp(string ext) => Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ext);

    [Fact]
    public void PropertyListSavesAndLoadsXliff()
    {
      string f = Temp(".xlf");
      var list = new TLocalizationPropertyList();
      list.XliffData.SourceLanguage = "en"; list.XliffData.TargetLanguage = "sv";
      list.XliffData.DataType = TXliffDataType.xdtResX;
      list.Add(new TLocalizationProperty("Form1.Caption", "Open", "Öppna", TLocalizationPropertyStatus.lpsTranslated));
      list.Add(new TLocalizationProperty("Form1.Label", "Close", "", TLocalizationPropertyStatus.lpsUntranslated));
      list.Save(f);

      var back = new TLocalizationPropertyList();
      back.Load(f);
      Assert.Equal(2, back.Count);
      var p = back.FindByAddress("Form1.Caption");
      Assert.Equal("Öppna", p.Target);
      Assert.Equal(TLocalizationPropertyStatus.lpsTranslated, p.Status);
      Assert.Equal("sv", back.XliffData.TargetLanguage);
      int t = 0, u = 0;
      TLocalizationPropertyList.GetStatus(null, f, ref t, ref u);
      Assert.Equal(1, t); Assert.Equal(1, u);
    }

    [Fact]
    public void UnknownDatatypeIsRefused()
    {
      string f = Temp(".xlf");
      File.WriteAllText(f, "<xliff version=\"1.0\"><file original=\"x\" source-language=\"en\" target-language=\"sv\" datatype=\"html\"><header/><body/></file></xliff>");
      Assert.ThrowsAny<System.Exception>(() => new TLocalizationPropertyList().Load(f));
    }

    [Fact]
    public void DictionarySavesTmxAndKeepsDuplicatesByOption()
    {
      string f = Temp(".tmx");
      var d = new TLocalizationDictionary { SourceLanguage = "en" };
      d.AddTranslation("Open", "sv", "Öppna", TDuplicateOption.doAdd);
      d.AddTranslation("Open", "sv", "Öppna", TDuplicateOption.doAdd);   // same translation: not added again
      d.AddTranslation("Open", "sv", "Öppen", TDuplicateOption.doIgnore); // other translation, ignored
      d.AddTranslation("Open", "sv", "Visa", TDuplicateOption.doAdd);
      d.AddTranslation("Open", "da", "Åbn", TDuplicateOption.doAdd);
      d.Save(f);

      var back = new TLocalizationDictionary();
      back.Load(f);
      Assert.Equal("en", back.SourceLanguage);
      var list = new TStringList();
      Assert.True(back.GetTranslations("Open", "sv", list));
      Assert.Equal(new[] { "Öppna", "Visa" }, new[] { list.get_Strings(0), list.get_Strings(1) });
      Assert.True(back.GetTranslations("Open", "da", list));
      Assert.Equal("Åbn", list.get_Strings(0));
      Assert.Contains("da", back.TargetLanguages.Text);
      back.ModifyTranslation("Open", "sv", "Visa", "Visa mer");
      back.GetTranslations("Open", "sv", list);
      Assert.Equal("Visa mer", list.get_Strings(1));
    }

    [Fact]
    public void PropertyTakesSingleDictionaryTranslation()
    {
      var d = new TLocalizationDictionary { SourceLanguage = "en" };
      d.AddTranslation("Save", "sv", "Spara", TDuplicateOption.doAdd);
      var p = new TLocalizationProperty("F.Save", "Save", "", TLocalizationPropertyStatus.lpsUntranslated);
      Assert.True(p.UpdateFromDictionary(d, "sv", TDuplicateOption.doIgnore));
      Assert.Equal("Spara", p.Target);
    }

    [Fact]
    public void FrameCopiesTheSourceIntoTheSelectedTargets()
    {
      var list = new TLocalizationPropertyList();
      list.Add(new TLocalizationProperty("Form1.Caption", "Open", "Öppna", TLocalizationPropertyStatus.lpsTranslated));
      list.Add(new TLocalizationProperty("Form1.Label", "Close", "", TLocalizationPropertyStatus.lpsUntranslated));
      var frame = new LocalizationFrameUnit.TLocalizationFrame(null);
      frame.Init(list);
      frame.SelectAll();
      frame.CopyFromSource();
      Assert.Equal("Close", list[1].Target);
    }
  }
}
