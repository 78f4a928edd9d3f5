using System;
using System.IO;
using System.Text;
using ContentManagerUnit;
using CYVEVIAZipFileUnit;
using Xunit;

namespace Tests
{
  /// <summary>Part 054: the document catalogue read from the content file (a password zip with content.xml), demo activation.</summary>
  public class ContentManagerTests
  {
    class Manager : TContentManager { }

    static string ContentFile()
    {
      string file = Path.Combine(Path.GetTempPath(), "pg-content-" + Guid.NewGuid().ToString("N") + ".zip");
      var zip = TZipFileFactory.GetZipFile(file);
      zip.Password = "PASSWORD_PLACEHOLDER";
      zip.Zip(new MemoryStream(Encoding.UTF8.GetBytes(
        "<content><menu><text>Reports</text><menu-docs>" +
        "<document><code>A1</code><text>Annual report</text><engine>0</engine><demo>t</demo></document>" +
        "<document><code>B1</code><text>Balance</text><engine>0</engine></document>" +
        "<document><code>OLD</code><text>Old</text><engine>0</engine><olddoc>t</olddoc></document>" +
        "</menu-docs></menu></content>")), "content.xml");
      zip.Close();
      return file;
    }

    static bool Valid(TContentManager cm, string code) { int i = -1; return cm.FindDocIndex(code, ref i) && cm.get_ListIndex(i).ValidDoc; }

    [Fact]
    public void Demo_ActivatesOnlyDemoDocuments_ElseAllAreValid()
    {
      string file = ContentFile();
      var demo = new Manager { OnIsDemo = () => true };
      demo.ReadContent(file);
      Assert.True(demo.DocExist("A1") && demo.DocExist("B1"));
      Assert.Equal("Old", demo.GetText("OLD")); // old documents are kept apart from the tree
      Assert.True(Valid(demo, "A1"));
      Assert.False(Valid(demo, "B1"));

      var licensed = new Manager { OnIsDemo = () => false };
      licensed.ReadContent(file); // no module definitions: every document
      Assert.True(Valid(licensed, "B1"));
    }
  
    [Fact]
    public void ComponentLoadsItsFileIntoTheSharedManager()
    {
      var component = new ContentManagerComponentUnit.TContentManagerComponent(null) { FileName = ContentFile() };
      try
      {
        component.StartLoad();
        Assert.True(TContentManager.GetInstance().DocExist("B1"));
      }
      finally { component.Dispose(); }
    }

    [Fact]
    public void SearchingAgainTurnsCreateOffUntilADocumentIsPicked()
    {
      var component = new ContentManagerComponentUnit.TContentManagerComponent(null) { FileName = ContentFile() };
      bool pickedOn = false, searchedAgainOn = true;
      Borland.Vcl.TCustomForm.ShowModalHook = f =>
      {
        var form = (ContentManagerSearchFormUnit.TContentManagerSearchForm)f;
        form.SearchEdit.Text = "Annual";
        form.BtnSearch.Click();
        for (int i = 0; i < form.TreeView.Items.Count; i++)
          if (form.TreeView.Items[i].Text.StartsWith("A1 ")) form.TreeView.Selected = form.TreeView.Items[i];
        pickedOn = form.BtnCreate.Enabled;
        form.SearchEdit.Text = "Balance";
        form.BtnSearch.Click(); // A1 is no longer listed or picked
        searchedAgainOn = form.BtnCreate.Enabled;
        form.BtnCancel.Click();
      };
      try
      {
        component.StartLoad();
        Assert.Equal("", ContentManagerSearchFormUnit.TContentManagerSearchForm.CreateNewDocumentSearchForm());
        Assert.True(pickedOn);
        Assert.False(searchedAgainOn);
      }
      finally { Borland.Vcl.TCustomForm.ShowModalHook = null; component.Dispose(); }
    }
  }
}
