// 041/069: the row manager's row-attribute dialogs, opened where the program opens them (a template's menu action, a row
// frame's button, the split commands), their Mv controls bound by their .dfm texts (src/EditProcessFormUnit,
// src/EditWorkPagesFormUnit, src/OptionalCaptionsFormUnit, src/SplitRowAttributeFormUnit, src/SplitAccountRowAttributeFormUnit).
using System.Linq;
using AccountRowManagerTypes;
using Borland.Delphi;
using Borland.Vcl;
using MvModelUnit;
using RowAttributeFactoryUnit;
using Xunit;

namespace Tests
{
  public class RowAttributeDialogsTests
  {
    /// <summary>Runs the action while the user works in the dialog it shows (of type T).</summary>
    static void WithDialog<T>(System.Action open, System.Action<T> user) where T : TCustomForm
    {
      bool shown = false;
      TCustomForm.ShowModalHook = f => { shown = true; user((T)f); };
      try { open(); }
      finally { TCustomForm.ShowModalHook = null; }
      Assert.True(shown);
    }

    /// <summary>A template's menu action of the process and the work-page attributes (GetTemplateMenuAction, executed as the
    /// template editor's menu runs it; its Update enables it once the template has the attribute's list) opens its list editor
    /// on the template's languages; the user accepts it.</summary>
    [Theory]
    [InlineData("{B003E1C4-D67C-489E-B0C0-477FAEF26FBB}", "EditProcessFormUnit.TEditProcessesForm")]
    [InlineData("{2E18B8B9-020A-41D6-9B21-E5068E55B934}", "EditWorkPagesFormUnit.TEditWorkPagesForm")]
    public void TemplateListEditor_OpensWithEachMvControlBound(string attribute, string dialog)
    {
      AuditDelphiAssemblyStart.UnitInitialization.InitializeUnits();
      var rm = new TemplateAccountRows.TTemplateDataRowManager { DefaultSettingsXml = "<default-visual-settings/>" };
      rm.AddLanguage("SVE");
      var attr = TRowAttributeFactory.GetAttribute(attribute, TRowAttributeKind.rakRow);
      rm.RowAttributesMetaData.AddMetaData(attr.NewMetaData());
      var action = attr.GetTemplateMenuAction(rm, 0);
      WithDialog<TCustomForm>(() => action.Execute(), f =>
      {
        Assert.Equal(dialog, f.GetType().FullName);
        Assert.Empty(MvPages001Tests.Unbound(f));
        DialogAcceptTests.Press(f, "OkButton");
      });
      Assert.NotNull(rm.RowAttributesMetaData[attribute]); // the list the editor edited is the template's
    }

    /// <summary>The row frame's additional-captions button (TVisualDataRowFrame.AdditionalCaptionsSpeedButtonClick) opens the
    /// captions form on the row: it shows the row's caption for each exclusion kind in the template's language; the user
    /// deletes the row's caption and presses OK, and the row has no additional caption left. Cancel leaves the row's captions.</summary>
    [Fact]
    public void AdditionalCaptions_ShowTheRowsCaptions_DeletedOnOk()
    {
      AuditDelphiAssemblyStart.UnitInitialization.InitializeUnits();
      var rm = new TemplateAccountRows.TTemplateDataRowManager { DefaultSettingsXml = "<default-visual-settings/>" };
      rm.AddLanguage("SVE");
      RowExclusionAttributeUnit.TRowExclusionAttributeMetaData.GetInstance(rm, true).Kinds.Add("K1=Koncern");
      var row = new TemplateAccountRows.TTemplateDataRow(rm); rm.Root.AddChild(row);
      row.AddAdditionalCaption("K1", "SVE", "Koncernens intäkter");
      string caption;
      WithDialog<OptionalCaptionsFormUnit.TOptionalCaptionsForm>(() => OptionalCaptionsFormUnit.TOptionalCaptionsForm.Execute(row, OptionalCaptionsFormUnit.TOptionalCaptionsForm.TRowType.rtStandard), form =>
      {
        Assert.Empty(MvPages001Tests.Unbound(form));
        var grid = (TGridMd)form.View.GetModel(form.MvEndless.Address);
        Assert.Equal(new[] { "K1", "Koncernens intäkter" }, new[] { ((TStrMd)grid.GetCell(0, 0)).Value, ((TStrMd)grid.GetCell(1, 0)).Value });
        form.CancelButton.Click();
      });
      Assert.True(row.GetAdditionalCaption("K1", "SVE", out caption));
      WithDialog<OptionalCaptionsFormUnit.TOptionalCaptionsForm>(() => OptionalCaptionsFormUnit.TOptionalCaptionsForm.Execute(row, OptionalCaptionsFormUnit.TOptionalCaptionsForm.TRowType.rtStandard), form =>
      {
        form.DeleteButton.Click();
        form.OkButton.Click();
      });
      Assert.False(row.GetAdditionalCaption("K1", "SVE", out caption));
    }

    /// <summary>The captions form on a row with captions for two kinds: the user clicks the first kind's row, presses Delete and
    /// OK; that kind's caption is gone and the other kind's stays.</summary>
    [Fact]
    public void AdditionalCaptions_TheClickedKindIsDeleted()
    {
      AuditDelphiAssemblyStart.UnitInitialization.InitializeUnits();
      var rm = new TemplateAccountRows.TTemplateDataRowManager { DefaultSettingsXml = "<default-visual-settings/>" };
      rm.AddLanguage("SVE");
      var kinds = RowExclusionAttributeUnit.TRowExclusionAttributeMetaData.GetInstance(rm, true).Kinds;
      kinds.Add("K1=Koncern"); kinds.Add("K2=Moder");
      var row = new TemplateAccountRows.TTemplateDataRow(rm); rm.Root.AddChild(row);
      row.AddAdditionalCaption("K1", "SVE", "Koncernens intäkter");
      row.AddAdditionalCaption("K2", "SVE", "Moderbolagets intäkter");
      string caption;
      WithDialog<OptionalCaptionsFormUnit.TOptionalCaptionsForm>(() => OptionalCaptionsFormUnit.TOptionalCaptionsForm.Execute(row, OptionalCaptionsFormUnit.TOptionalCaptionsForm.TRowType.rtStandard), form =>
      {
        form.MvEndless.FocusCell(0, 1, true);
        form.DeleteButton.Click();
        form.OkButton.Click();
      });
      Assert.False(row.GetAdditionalCaption("K1", "SVE", out caption));
      Assert.True(row.GetAdditionalCaption("K2", "SVE", out caption));
    }

    /// <summary>An income statement whose sales row moves 20 of its income to the costs row (a split made before).</summary>
    static (AccountRows.TDataRow sales, AccountRows.TDataRow costs, AccountRows.TDataRow result, AccountVisualRows.TVisualRowManager vrm) Statement()
    {
      AuditDelphiAssemblyStart.UnitInitialization.InitializeUnits();
      var rm = new AccountRows.TDataRowManager(new MainAccountListUnit.TMainAccountList(AccountRowManagerJobTests.Book(), 1), null);
      rm.AddLanguage("SVE");
      var result = new AccountRows.TDataRow(rm) { HasSum = true }; rm.Root.AddChild(result);
      var sales = new AccountRows.TDataRow(rm); result.AddChild(sales); rm.AddAccounts("3000-3999", sales);
      var costs = new AccountRows.TDataRow(rm); result.AddChild(costs); rm.AddAccounts("4000-4999", costs);
      var vrm = new AccountVisualRows.TVisualRowManager(rm, new AccountRowManagerSummation.TIncomeStatementSummation()) { Language = "SVE" };
      sales[vrm.Language] = "Försäljning"; costs[vrm.Language] = "Kostnader";
      SplitRowAttributeUnit.TSplitRowAttribute.Split(SplitRowAttributeUnit.TSplitRowAttribute.fx.ug, sales, costs, new TARMValues(new Currency[] { -20 }));
      vrm.Summation();
      return (sales, costs, result, vrm);
    }

    /// <summary>The sales row, split toward the costs row, is deleted; in the tree the user right-clicks the split row left on
    /// the costs row and chooses Remove split: the costs row shows its own balance again.</summary>
    [Fact]
    public void SplitOfADeletedRowIsRemovedFromTheOtherRow()
    {
      var (sales, costs, result, vrm) = Statement();
      sales.RowManager.DeleteRow(sales);
      vrm.Summation();
      var tree = new AccountRowManagerTreeFrameUnit.TAccountRowManagerTreeFrame(null);
      tree.VisualRowManager = vrm;
      var costsRow = vrm.FindVisualRow(costs, true);
      var split = Enumerable.Range(0, costsRow.ChildCount).Select(i => costsRow[i]).OfType<SplitRowAttributeUnit.TSplitRow>().Single();
      tree.SelectAndFocusRow(split, 0);
      tree.RightClickPopupMenuPopup(null);
      tree.RightClickPopupMenu.Items.Items.Single(m => m.Name == "TSplitRowAttributeMenuItem_Remove").Click();
      vrm.Summation();
      Assert.Equal((Currency)180m, vrm.FindVisualRow(costs, true).Values[0]);
    }

    /// <summary>The split command on the sales row toward the costs row (TSplitRowAttribute.SplitWithDlg): the dialog shows
    /// the target row and the amount moved before; the user presses OK, and the split stays as it was.</summary>
    [Fact]
    public void SplitRowDialog_ShowsTheSplit_KeptOnOk()
    {
      var (sales, costs, result, vrm) = Statement();
      WithDialog<SplitRowAttributeFormUnit.TSplitRowAttributeForm>(() => SplitRowAttributeUnit.TSplitRowAttribute.SplitWithDlg(SplitRowAttributeUnit.TSplitRowAttribute.fx.ug,
        sales.RowManager, vrm.Language, vrm.FindVisualRow(sales, true), costs), form =>
      {
        Assert.Empty(MvPages001Tests.Unbound(form));
        Assert.Equal("Kostnader", form.RowComboBox.Text);
        var grid = (TGridMd)form.ModelManager.GetModelWithAddress("/base/endless");
        Assert.Equal(-20, ((TFloatMd)grid.GetCell(2, 0)).Value);
        DialogAcceptTests.Press(form, "OkButton");
      });
      vrm.Summation();
      Assert.Equal((Currency)(-100m), vrm.FindVisualRow(sales, true).Values[0]);
      Assert.Equal((Currency)160m, vrm.FindVisualRow(costs, true).Values[0]);
    }

    /// <summary>The split command on an account of the sales row (TSplitAccountRowAttribute.SplitWithDlg): the dialog lists the
    /// account's balances and the rows it can move them to; the user cancels, and the account stays on its row.</summary>
    [Fact]
    public void SplitAccountDialog_ShowsTheAccountsBalances()
    {
      var (sales, costs, result, vrm) = Statement();
      var account = vrm.FindVisualRow(sales, true).GetNextRow();
      WithDialog<SplitAccountRowAttributeFormUnit.TSplitAccountRowAttributeForm>(() => SplitAccountRowAttributeUnit.TSplitAccountRowAttribute.SplitWithDlg(vrm, (CustomVisualRows.TCustomVisualRow)account), form =>
      {
        Assert.Empty(MvPages001Tests.Unbound(form));
        var grid = (TGridMd)form.ModelManager.GetModelWithAddress("/base/endless");
        Assert.Equal(-100, ((TFloatMd)grid.GetCell(1, 0)).Value);
        Assert.Contains("Kostnader", Enumerable.Range(0, form.RowComboBox.Items.Count).Select(i => form.RowComboBox.Items[i]));
        form.CancelButton.Click();
      });
      vrm.Summation();
      Assert.Equal((Currency)(-100m), vrm.FindVisualRow(sales, true).Values[0]);
    }
  }
}
