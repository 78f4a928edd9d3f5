using System;
using System.IO;
using Borland.Vcl;
using TreeNodeDataUnit;
using Xunit;

namespace Tests
{
  /// <summary>051's document generator with the settings that 001's application hands to each file's documents.</summary>
  [Collection("Licence")]
  public class DocumentGenerator001Tests
  {
    // the add-group and add-text commands: the user names the group in its dialog, the new group and its new text are shown
    // (their frames read their content) and the document, which gives no field format of its own, compiles to its output
    [Fact]
    public void AddedGroupAndTextAreShownAndTheDocumentCompilesToItsOutput()
    {
      var unit = new PelviZo.TMEPStorageUnit(new DocumentGeneratorUITests.Init(), false);
      var mgr = (DocumentGeneratorModelManagerUnit.TDocumentGeneratorModelManager)unit.InsertModelManager(typeof(DocumentGeneratorModelManagerUnit.TDocumentGeneratorModelManager));
      Host001.Start().DgdSettings.UpdateSettings(mgr.Settings);
      var model = mgr.InsertModel(1);
      model.UsePreCompile = true; // as the documents made from the template archive
      File.WriteAllText(model.DgdFileName, DocumentGeneratorUITests.Dgd);
      var view = DocumentGeneratorViewFactoryUnit.TDocumentGeneratorViewFactory.CreateView(model, null, null, null);
      view.SetModel(model, new DocumentGeneratorViewOptionsUnit.TDocumentGeneratorViewOptions());
      view.ViewOpen();
      var docGen = (DocGenViewUnit.TDocGenView)view.GetInstance();
      docGen.TreeView.Selected = docGen.TreeView.Items[1];
      TCustomForm.ShowModalHook = f => { var d = (AddGroupFormUnit.TAddGroupForm)f; d.NameEdit.Text = "Summary"; d.OkButton.Click(); };
      try { docGen.Commands.AddGroup(); }
      finally { TCustomForm.ShowModalHook = null; }
      Assert.Equal("Summary", ((TTreeNodeData)docGen.TreeView.Selected.Data).Name);
      TCustomForm.ShowModalHook = f => { var d = (AddNodeFormUnit.TAddNodeForm)f; d.TextRadioButton.Checked = true; d.OkButton.Click(); };
      try { docGen.Commands.AddNode(true, "Note"); } // a text in the new group, compiled with it
      finally { TCustomForm.ShowModalHook = null; }
      Assert.Equal("Note", ((TTreeNodeData)docGen.TreeView.Selected.Data).Name);
      string output = Audit001.Temp("doc.rtf");
      Assert.True(model.CompileDoc(output, out bool made, null));
      Assert.True(made && new FileInfo(output).Length > 0);
    }
  }
}
