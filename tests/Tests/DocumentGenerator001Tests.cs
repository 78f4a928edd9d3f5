using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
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

    // a group's condition (its node settings' condition button, Add and Edit in the formula dialog): the user chooses the
    // address's kind in 065's address dialog and fills its frame; a DC-engine and a named address are listed in the condition,
    // an edited one keeps its kind, and "(None)" gives no address
    [Fact]
    public void AddressesOfTheChosenKindsAreListedInTheGroupsCondition()
    {
      var unit = new PelviZo.TMEPStorageUnit(new DocumentGeneratorUITests.Init(), false);
      var mgr = (DocumentGeneratorModelManagerUnit.TDocumentGeneratorModelManager)unit.InsertModelManager(typeof(DocumentGeneratorModelManagerUnit.TDocumentGeneratorModelManager));
      Host001.Start().DgdSettings.UpdateSettings(mgr.Settings);
      var model = mgr.InsertModel(2);
      File.WriteAllText(model.DgdFileName, DocumentGeneratorUITests.Dgd);
      var view = DocumentGeneratorViewFactoryUnit.TDocumentGeneratorViewFactory.CreateView(model, null, null, null);
      view.SetModel(model, new DocumentGeneratorViewOptionsUnit.TDocumentGeneratorViewOptions());
      view.ViewOpen();
      var docGen = (DocGenViewUnit.TDocGenView)view.GetInstance();
      docGen.TreeView.Selected = docGen.TreeView.Items[1]; // the group
      var settings = ((GroupFrameUnit.TGroupFrame)typeof(DocGenViewUnit.TDocGenView).GetField("FCurrentFrame", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(docGen)).NodeSettingsFrame;
      string[] listed = null;
      string editedKind = null;
      Func<AddressFormUnit.TChangeAddressForm, TWinControl> frame = a => (TWinControl)a.AddressScrollBox.get_Controls(0);
      var answers = new Queue<Action<TCustomForm>>(new Action<TCustomForm>[] {
        f => { var e = (ExpressionFormUnit.TExpressionForm)f; e.AddButton.Click(); e.AddButton.Click(); e.AddressStringGrid.Row = 1; e.EditButton.Click(); e.OKButton.Click(); },
        f => { var a = (AddressFormUnit.TChangeAddressForm)f; DocumentPages001Tests.Choose(a.AddressKindComboBox, "DC engine (Delf/Viper)");
               var dc = (DcCyveviaAddressFrameUnit.TDcCyveviaAddressFrame)frame(a);
               MvPages001Tests.Type(a.AddressIdEdit, "dc"); MvPages001Tests.Type(dc.FormEdit, "INK2"); MvPages001Tests.Type(dc.FieldEdit, "7011"); a.OkButton.Click(); },
        f => { var a = (AddressFormUnit.TChangeAddressForm)f; DocumentPages001Tests.Choose(a.AddressKindComboBox, "Named addresses");
               MvPages001Tests.Type(a.AddressIdEdit, "na"); MvPages001Tests.Type(((NaCyveviaAddressFrameUnit.TNaCyveviaAddressFrame)frame(a)).AddressEdit, "firm-name"); a.OkButton.Click(); },
        f => { var a = (AddressFormUnit.TChangeAddressForm)f; editedKind = a.AddressKindComboBox.Text;
               MvPages001Tests.Type(((DcCyveviaAddressFrameUnit.TDcCyveviaAddressFrame)frame(a)).FieldEdit, "7012"); a.OkButton.Click(); },
        f => { var e = (ExpressionFormUnit.TExpressionForm)f; listed = new[] { 1, 2 }.Select(r => e.AddressStringGrid.get_Cells(0, r) + " " + e.AddressStringGrid.get_Cells(1, r)).ToArray(); e.CancelButton.Click(); },
        f => { var a = (AddressFormUnit.TChangeAddressForm)f; DocumentPages001Tests.Choose(a.AddressKindComboBox, "(None)"); a.OkButton.Click(); } });
      TCustomForm.ShowModalHook = f => answers.Dequeue()(f);
      try
      {
        settings.GroupConditionSpeedButton.Click();
        settings.GroupConditionSpeedButton.Click(); // reopened: the condition's addresses
        Assert.Equal("DC engine (Delf/Viper)", editedKind);
        Assert.StartsWith("dc DC", listed[0]);
        Assert.Contains("7012", listed[0]);
        Assert.Equal("na NA: firm-name", listed[1]);
        string id = "na";
        IxreVo.ICyveviaAddress address = new NaNorteRen.TNaCyveviaAddress();
        Assert.True(AddressFormUnit.TChangeAddressForm.Show(true, ref id, false, ref address));
        Assert.Null(address);
      }
      finally { TCustomForm.ShowModalHook = null; }
    }
  }
}
