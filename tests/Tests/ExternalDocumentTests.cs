using System;
using System.IO;
using System.Linq;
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

    /// <summary>The tree as text: a node's text, then its children in brackets.</summary>
    static string Tree(TTreeNode node) => node.Text + (node.Count == 0 ? "" : "(" + string.Join(" ", Enumerable.Range(0, node.Count).Select(i => Tree(node[i]))) + ")");
    static string Tree(TTreeView tree) => string.Join(" ", Enumerable.Range(0, tree.Items.Count).Select(i => tree.Items[i]).Where(n => n.Parent == null).Select(Tree));

    /// <summary>The documents overview (049's TExternalDocumentsOverviewForm.ShowDlg, three levels in the tree): a group shows once
    /// under its parent, also when the same name stands under another parent, and a document whose group has fewer levels sits in its
    /// last group, with no group without a name; an address added with the tree's menu shows at once, and is gone once deleted.</summary>
    [Fact]
    public void OverviewTreeShowsEachGroupOnceAndFollowsTheMenusAddAndDelete()
    {
      var mgr = new TExternalDocumentManager(false);
      mgr.AddUrl("http://a.se/", "2023\\Invoices", "a");
      mgr.AddUrl("http://b.se/", "2024\\Invoices", "b");
      mgr.AddUrl("http://c.se/", "2024\\Invoices", "c");
      mgr.AddUrl("http://d.se/", "Misc", "d");
      var shown = new System.Collections.Generic.List<string>();
      TCustomForm.ShowModalHook = f =>
      {
        if (f is ExternalDocumentEditEmbeddedDocumentFormUnit.TExternalDocumentEditEmbeddedDocumentForm edit)
        {
          MvPages001Tests.Type(edit.FileNameEdit, "http://e.se/"); MvPages001Tests.Type(edit.DescriptionEdit, "e"); edit.OkButton.Click();
          return;
        }
        var frame = ((ExternalDocumentsOverviewFormUnit.TExternalDocumentsOverviewForm)f).ExternalDocumentViewFrame;
        shown.Add(Tree(frame.TreeView));
        frame.Addurl1.Click();
        shown.Add(Tree(frame.TreeView));
        frame.TreeView.Selected = Enumerable.Range(0, frame.TreeView.Items.Count).Select(i => frame.TreeView.Items[i]).First(n => n.Text == "http://e.se/");
        frame.Deletedocumenturl1.Click();
        shown.Add(Tree(frame.TreeView));
      };
      CYVEVIAMessagesUnit.TMEPMessages.SetInterface(new Answers { Answer = CYVEVIAMessagesUnit.TAskMsgResult.Yes });
      try { ExternalDocumentsOverviewFormUnit.TExternalDocumentsOverviewForm.ShowDlg(mgr, "Misc", null, "Tests", 3, null, Path.GetTempPath(), ""); }
      finally { TCustomForm.ShowModalHook = null; CYVEVIAMessagesUnit.TMEPMessages.SetInterface(null); }
      string before = "2023(Invoices(http://a.se/)) 2024(Invoices(http://b.se/ http://c.se/)) Misc(http://d.se/)";
      Assert.Equal(new[] { before, before.Replace("http://d.se/", "http://d.se/ http://e.se/"), before }, shown);
      Assert.Equal(4, mgr.Count);
    }
  }
}
