using System.IO;
using Borland.Vcl;
using MvConversionUnit;
using MvMemoEditFormUnit;
using MvModelUnit;
using MvModelViewControlsUnit;
using MvViewUnit;
using Xunit;

public class MvViewTests
{
  [Fact]
  public void EditBoundThroughTheViewFollowsTheModelAndWritesBack()
  {
    AuditDelphiAssemblyStart.UnitInitialization.InitializeUnits();
    var Root = new TMd("root", "Root");
    var Name = new TStrMd("name", "ACME");
    Root.AddModel(Name, true);
    var View = new TView(null) { ModelManager = new TModelManager(null) { Model = Root }, BaseAddress = "root" };
    var Edit = new TStrMvEdit(null);
    Edit.Address = "name";
    Edit.ReconnectToView(View);
    Assert.Equal("ACME", Edit.Text);
    Name.Value = "Globex";
    Assert.Equal("Globex", Edit.Text);
    Edit.Text = "Initech";
    Edit.Modified = true;
    View.StopEditing();
    Assert.Equal("Initech", Name.Value);
  }

  [Fact]
  public void ConversionManagerConvertsAnOldModel()
  {
    AuditDelphiAssemblyStart.UnitInitialization.InitializeUnits();
    var Root = new TMd("root", "Root");
    Root.AddModel(new TStrMd("oldname", "ACME"), true);
    Root.AddModel(new TStrMd("name", ""), true);
    var Data = new TModelManager(null) { Model = Root };
    string File = Path.Combine(Path.GetTempPath(), "MvViewTests_Cnv.xml");
    System.IO.File.WriteAllText(File, "<conversion><convert-year><base-address><address>root</address></base-address><copy><id>oldname</id><dest>name</dest></copy>" +
      "<clear><id>oldname</id></clear><renumber/></convert-year></conversion>");
    var Cnv = new TConversionManager(null);
    string Unknown = null;
    Cnv.OnConversionTag += (Sender, D, Node) => { Unknown = Node.GetLocalName(); return true; };
    Cnv.ConvertTag(Data, File, "convert-year");
    Assert.Equal("ACME", ((TStrMd)Data.GetModelWithAddress("root/name")).Value);
    Assert.Equal("", ((TStrMd)Data.GetModelWithAddress("root/oldname")).Value);
    Assert.Equal("renumber", Unknown);
  }

  [Fact]
  public void MemoEditFormReturnsTheEditedTextOnlyWhenEditable()
  {
    string Text = "old";
    TCustomForm.ShowModalHook = F => { var M = (TMvMemoEditForm)F; M.Memo.Text = "new"; M.OKButtonClick(M.OKButton); };
    try
    {
      Assert.False(TMvMemoEditForm.CreateModal(TMvMemoEditForm.hz.boj, true, ref Text));
      Assert.Equal("old", Text);
      Assert.True(TMvMemoEditForm.CreateModal(TMvMemoEditForm.hz.boj, false, ref Text));
      Assert.Equal("new", Text.TrimEnd()); // the memo stand-in keeps a closing line break under Mono
    }
    finally { TCustomForm.ShowModalHook = null; }
  }
}
