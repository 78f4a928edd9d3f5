using System;
using System.IO;
using Borland.Vcl;
using DataModelTypes;
using ExternalDocumentUnit;
using PelviZo;
using Xunit;

namespace Tests
{
  /// <summary>Part 049: files and URLs attached to a client file.</summary>
  public class ExternalDocumentTests
  {
    class Init : IMEPModelManagerInitializator { public void InitModelManager(object s) { } }

    static ExternalDocumentTests() { AuditDelphiAssemblyStart.UnitInitialization.InitializeUnits(); }

    static string TempFile(string name, string text)
    {
      string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
      Directory.CreateDirectory(dir);
      string f = Path.Combine(dir, name);
      File.WriteAllText(f, text);
      return f;
    }

    [Fact]
    public void EmbeddedFileIsStoredInTheClientFileAndExtractedAgain()
    {
      var unit = new TMEPStorageUnit(new Init(), false);
      var mgr = (TExternalDocumentManager)unit.InsertModelManager(typeof(TExternalDocumentManager));
      string source = TempFile("notes.txt", "attached text");
      TExternalDocument doc = mgr.AddEmbedded(source, "Group", false, "my notes");
      Assert.True(doc.IsEmbedded);
      Assert.Null(mgr.AddLinked(source + ".missing", "", null, ""));
      string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".cyv");
      var writers = new TInterfaceList();
      writers.Add(unit);
      StorageManagerUnit.TStorageManager.SaveFile(writers, new StorageTypes.TStorageMetaData(), file, null, null);

      var loaded = new TMEPStorageUnit(new Init(), false);
      StorageManagerUnit.TStorageManager.LoadFile(file, null, loaded);
      var mgr2 = (TExternalDocumentManager)loaded.FindModelManager(typeof(TExternalDocumentManager));
      TExternalDocument back = mgr2.Find("notes.txt");
      Assert.Equal("my notes", back.Description);
      Assert.Equal("Group", back.GroupName);
      string target = Path.Combine(Path.GetDirectoryName(source), "extracted.txt");
      mgr2.ExtractEmbeddedDocument(back, target, false);
      Assert.Equal("attached text", File.ReadAllText(target));
    }

    [Fact]
    public void SnapshotRestoresTheDocumentList()
    {
      var mgr = new TExternalDocumentManager(false);
      mgr.AddUrl("http://localhost/", "Links", "home");
      Assert.Null(mgr.AddUrl("", "Links", "none"));
      var snapshot = mgr.CreateSnapshot();
      var copy = new TExternalDocumentManager(true);
      copy.LoadSnapshot(snapshot);
      Assert.Equal(1, copy.Count);
      Assert.Equal("http://localhost/", copy[0].Url);
    }
  }
}
