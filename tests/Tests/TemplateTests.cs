using System.IO;
using System.Linq;
using Borland.Vcl;
using TemplateFileBaseUnit;
using TemplateFileUnit;
using TemplateGroupUnit;
using TemplateManagerUnit;
using TemplateMetadataUnit;
using Xunit;

namespace Tests
{
  /// <summary>Part 072: template archives (zip with metadata.xml) and new files from templates.</summary>
  public class TemplateTests
  {
    static string NewDir() { var d = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()); Directory.CreateDirectory(d); return d; }

    static void MakeTemplate(string file, string name, string law, string data, string userAppVersion = null)
    {
      var t = new TTemplateFile(file, TTemplateFileMode.tfmWrite);
      t.Metadata.Name = name; t.Metadata.TemplateType = "client"; t.Metadata.LawOfTemplate = law;
      if (userAppVersion != null) { t.Metadata.State = TemplateXml.TTemplateState.tsUser; t.Metadata.AppVersion = userAppVersion; }
      t.AddDataStream("data.dat", new TStringStream(data));
      t.WriteMetadata();
      t.Dispose();
    }

    [Fact]
    public void NewFileFromTemplateAndListFilteredByLaw()
    {
      string dir = NewDir();
      MakeTemplate(Path.Combine(dir, "a.tpl"), "K2 client", "accounts=K2", "k2-data");
      MakeTemplate(Path.Combine(dir, "b.tpl"), "K3 client", "accounts=K2|K3", "k3-data");
      File.WriteAllText(Path.Combine(dir, "c.tpl"), "not a zip");

      var list = new TObjectList();
      TTemplateManager.GetTemplateList(null, dir, "*.tpl", "client", "accounts=K3", TTemplateKind.tkFile, list, "");
      Assert.Equal(1, list.Count);
      var meta = (TTemplateMetadata)list[0];
      Assert.Equal("K3 client", meta.Name);

      string output = Path.Combine(dir, "new.dat");
      Assert.True(TTemplateManager.TemplateContainsDataFile(null, meta.Filename, "data.dat"));
      TTemplateManager.GetFileFromTemplate(null, meta.Filename, output, "data.dat");
      Assert.Equal("k3-data", File.ReadAllText(output));
      Assert.Throws<System.Exception>(() => new TTemplateFile(Path.Combine(dir, "c.tpl"), TTemplateFileMode.tfmRead));

      // a template law written with spaces round its bars ("B | C", as LawMatches reads it) matches too
      string spaced = NewDir();
      MakeTemplate(Path.Combine(spaced, "d.tpl"), "K2/K3 client", "accounts=K2 | K3", "d-data");
      list = new TObjectList();
      TTemplateManager.GetTemplateList(null, spaced, "*.tpl", "client", "accounts=K3", TTemplateKind.tkFile, list, "");
      Assert.Equal(1, list.Count);

      // user templates older than the oldest version asked for are left out, compared part by part as numbers
      string users = NewDir();
      MakeTemplate(Path.Combine(users, "new.tpl"), "Newer", "", "n", "2015.1.0.12");
      MakeTemplate(Path.Combine(users, "old.tpl"), "Older", "", "o", "2015.1.0.8");
      list = new TObjectList();
      TTemplateManager.GetTemplateList(null, users, "*.tpl", "client", "", TTemplateKind.tkFile, list, "2015.1.0.9");
      Assert.Equal("Newer", Assert.Single(list.Cast<TTemplateMetadata>()).Name);
    }

    [Fact]
    public void GroupKeepsLanguagesAndFileMetadata()
    {
      string f = Path.Combine(NewDir(), "g.tpg");
      var g = new TTemplateGroup(f, TTemplateFileMode.tfmWrite);
      g.Metadata.Name = "Group";
      g.AddLanguage("sv", "Svenska");
      g.AddDataFile(new TStringStream("x"), "sv", new TFileMetadata(null) { Filename = "report.dgd", Name = "Report" });
      g.WriteMetadata();
      g.Dispose();

      var back = new TTemplateGroup(f, TTemplateFileMode.tfmRead);
      Assert.Equal(1, back.LanguageCount);
      Assert.Equal("Report", back.FindFileMetadata("sv", "REPORT.dgd").Name);
      Assert.True(back.ContainsDataFile("report.dgd"));
      Assert.Throws<System.Exception>(() => back.AddFileMetadata("en", new TFileMetadata(null)));
    }

    [Fact]
    public void SavingWithoutPickingMakesAUserTemplateBasedOnTheSystemOne()
    {
      string dir = NewDir();
      MakeTemplate(Path.Combine(dir, "a.tpl"), "K3 client", "accounts=K3", "k3-data");
      var list = new TObjectList();
      TTemplateManager.GetTemplateList(null, dir, "*.tpl", "client", "", TTemplateKind.tkFile, list, "");
      var current = (TTemplateMetadata)list[0];
      string fileName = "";
      TCustomForm.ShowModalHook = f => { var d = (NoSelectTemplateFileNameUnit.TNoSelectTemplateFileName)f; d.TemplateNameComboBox.Text = "My client"; d.OKButton.Click(); };
      try { Assert.True(NoSelectTemplateFileNameUnit.TNoSelectTemplateFileName.Execute(dir, dir, "tpl", "client", current, 0, out var meta, ref fileName)
        && meta.Name == "My client" && meta.BasedOnName == "K3 client" && meta.State == TemplateXml.TTemplateState.tsUser); }
      finally { TCustomForm.ShowModalHook = null; }
      Assert.NotEqual("", fileName);
    }
  }
}
