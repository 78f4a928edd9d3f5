// 048: the key-ratio row attribute (registered with 069's TRowAttributeFactory by its unit initialiser), the
// key-ratio setting that collects the rows' values per term, the Swedish/Norwegian term utilities and the forms.
using AccountRowManagerTypes;
using Borland.Delphi;
using Borland.Vcl;
using KeyRatioRowAttributeUnit;
using RowAttributeFactoryUnit;
using RowAttributeUnit;
using Xunit;

namespace Tests
{
  public class KeyRatioRowAttributeTests
  {
    /// <summary>An income statement: a result row tagged R1 over sales (3000-3999, no attribute) and costs (4000-4999, tagged costsTerm).</summary>
    static (AccountRows.TDataRowManager, AccountRows.TDataRow, AccountRows.TDataRow, AccountVisualRows.TVisualRowManager) Statement(string costsTerm)
    {
      AuditDelphiAssemblyStart.UnitInitialization.InitializeUnits();
      var rm = new AccountRows.TDataRowManager(new MainAccountListUnit.TMainAccountList(AccountRowManagerJobTests.Book(), 1), null);
      var md = TKeyRatioRowAttributeMetaData.GetInstance(rm, true);
      md.AddKeyRatioItem(new TKeyRatioItem("R1", "Nettoomsättning", false));
      md.AddKeyRatioItem(new TKeyRatioItem("R2", "Kostnader", true));
      var result = new AccountRows.TDataRow(rm) { HasSum = true }; rm.Root.AddChild(result);
      var sales = new AccountRows.TDataRow(rm); result.AddChild(sales); rm.AddAccounts("3000-3999", sales);
      var costs = new AccountRows.TDataRow(rm); result.AddChild(costs); rm.AddAccounts("4000-4999", costs);
      rm.AddRowAttribute(TRowAttributeFactory.GetAttribute(KeyRatioRowAttributeUnit.Units.KeyRatioRowAttributeUnit.KeyRatioRowAttributeId, TRowAttributeKind.rakRow));
      Tag(result, "R1"); Tag(costs, costsTerm);
      return (rm, sales, costs, new AccountVisualRows.TVisualRowManager(rm, new AccountRowManagerSummation.TIncomeStatementSummation()));
    }

    /// <summary>Every row got the attribute from the row manager ("*": its parent's term); this row's is set.</summary>
    static TKeyRatioRowAttribute Tag(AccountRows.TDataRow row, string value)
    {
      IRowAttribute attr = row.RowAttributes.ContainsId(KeyRatioRowAttributeUnit.Units.KeyRatioRowAttributeUnit.KeyRatioRowAttributeId);
      attr.SetValue("", null, value);
      return (TKeyRatioRowAttribute)attr.GetInstance();
    }

    [Fact]
    public void KeyRatioAttributeGivesItsRowsValueToItsTerm()
    {
      var (rm, sales, costs, vrm) = Statement("Kostnader"); // chosen by caption
      Assert.Equal("R2", ((TKeyRatioRowAttribute)costs.RowAttributes.ContainsId(KeyRatioRowAttributeUnit.Units.KeyRatioRowAttributeUnit.KeyRatioRowAttributeId).GetInstance()).GetTerm());
      var setting = TKeyRatioRowAttributeSetting.GetInstance(vrm, true);
      vrm.Summation();
      Assert.Equal((Currency)180m, setting.GetKeyRatioValue("r2").Values[0]);
      Assert.True(setting.GetKeyRatioValue("R2").ChangeSign);
      Assert.Null(setting.GetKeyRatioValue("R9"));
      // the terms and the key-ratio items are saved with the row manager and read back
      vrm.SetDefaultSettings();
      var stream = new TMemoryStream();
      rm.SaveStream(stream);
      stream.Position = 0;
      var copy = new AccountRows.TDataRowManager(null, null);
      copy.LoadStream(stream);
      var row = (AccountRows.TDataRow)copy.Root[0][1];
      Assert.Equal("Kostnader", row.RowAttributes.ContainsId(KeyRatioRowAttributeUnit.Units.KeyRatioRowAttributeUnit.KeyRatioRowAttributeId).GetValue("", null));
    }

    [Fact]
    public void TermUtilitiesReturnTheAccountsOfATerm()
    {
      var (rm, sales, costs, vrm) = Statement("R1.1");
      vrm.Summation();
      // costs carry a sub-term of R1: left out of R1 unless sub-terms are asked for; sales inherit R1 from the result row
      Assert.Equal("3010,3020", KeyRatioSveUnit.TKeyRatioSveUtils.GetAccountsConnectedToTerm("R1", vrm).CommaText);
      Assert.Equal("3010,3020,4010", KeyRatioSveUnit.TKeyRatioSveUtils.GetAccountsConnectedToTermIncSubTerms("R1", vrm).CommaText);
      Assert.Equal("4010", KeyRatioNorUnit.TKeyRatioNorUtils.GetAccountsConnectedToTerm("R1.1", vrm).CommaText);
    }

    /// <summary>The row's key-ratio button (the attribute's ButtonClicked) opens the select form, its fields bound by its .dfm
    /// (src/SelectKeyRatioFormUnit): the user chooses the term in the default-term box and presses OK, or chooses another and
    /// presses Cancel.</summary>
    [Fact]
    public void SelectFormSetsTheRowsTermOnlyOnOk()
    {
      var (rm, sales, costs, vrm) = Statement("R2");
      var attr = (TKeyRatioRowAttribute)sales.RowAttributes.ContainsId(KeyRatioRowAttributeUnit.Units.KeyRatioRowAttributeUnit.KeyRatioRowAttributeId).GetInstance();
      try
      {
        TCustomForm.ShowModalHook = f =>
        {
          var form = (SelectKeyRatioFormUnit.TSelectKeyRatioForm)f;
          Assert.Empty(MvPages001Tests.Unbound(form));
          MvPages001Tests.Type(form.DefaultTermStrMvComboBox, "Nettoomsättning");
          form.OkButton.Click();
        };
        attr.ButtonClicked(sales);
        Assert.Equal("R1", attr.GetTerm());
        TCustomForm.ShowModalHook = f =>
        {
          var form = (SelectKeyRatioFormUnit.TSelectKeyRatioForm)f;
          Assert.Equal("Nettoomsättning", form.DefaultTermStrMvComboBox.Text); // the row's term is shown
          MvPages001Tests.Type(form.DefaultTermStrMvComboBox, "Kostnader");
          form.CancelButton.Click();
        };
        Assert.False(SelectKeyRatioFormUnit.TSelectKeyRatioForm.Execute(attr));
        Assert.Equal("R1", attr.GetTerm());
      }
      finally { TCustomForm.ShowModalHook = null; }
    }

    /// <summary>A row's optional terms whose first term has no key-ratio item (R3): the select form opens and shows the other
    /// term's caption in the first row of its grid.</summary>
    [Fact]
    public void SelectFormShowsTheOptionalTermsThatHaveAnItem()
    {
      var (rm, sales, costs, vrm) = Statement("R2");
      var attr = (TKeyRatioRowAttribute)sales.RowAttributes.ContainsId(KeyRatioRowAttributeUnit.Units.KeyRatioRowAttributeUnit.KeyRatioRowAttributeId).GetInstance();
      attr.OptionalTerms.CommaText = "a=R3,b=R1";
      string shown = null;
      try
      {
        TCustomForm.ShowModalHook = f =>
        {
          var form = (SelectKeyRatioFormUnit.TSelectKeyRatioForm)f;
          shown = ((MvModelUnit.TStrMd)((MvModelUnit.TGridMd)form.ModelManager.GetModelWithAddress("/base/grid")).GetCell(1, 0)).Value;
          form.CancelButton.Click();
        };
        Assert.False(SelectKeyRatioFormUnit.TSelectKeyRatioForm.Execute(attr));
      }
      finally { TCustomForm.ShowModalHook = null; }
      Assert.Equal("Nettoomsättning", shown);
    }

    [Fact]
    public void EditFormRewritesTheKeyRatioItemsOnOk()
    {
      AuditDelphiAssemblyStart.UnitInitialization.InitializeUnits();
      var items = new TObjectList(); items.Add(new TKeyRatioItem("R1", "Nettoomsättning", false)); items.Add(new TKeyRatioItem("R2", "Kostnader", true));
      bool useParent = true;
      try
      {
        TCustomForm.ShowModalHook = f =>
        {
          var form = (EditKeyRatioAttributeFormUnit.TEditKeyRatioAttributeForm)f;
          var grid = (MvModelUnit.TGridMd)form.ModelManager.GetModelWithAddress("/root/grid");
          ((MvModelUnit.TStrMd)grid.GetCell(1, 0)).Value = "Omsättning";
          ((MvModelUnit.TStrMd)grid.GetCell(1, 1)).Value = ""; // an item without caption is dropped
          form.UseParentRowCheckBox.Checked = false;
          form.OkButton.Click();
        };
        Assert.True(EditKeyRatioAttributeFormUnit.TEditKeyRatioAttributeForm.ShowDlg(EditKeyRatioAttributeFormUnit.TEditKeyRatioAttributeForm.EditFormFactory.ap, new AccountRows.TDataRowManager(null, null), items, ref useParent));
      }
      finally { TCustomForm.ShowModalHook = null; }
      Assert.False(useParent);
      Assert.Equal("Omsättning", ((TKeyRatioItem)Assert.Single(items)).Caption);
    }
  }
}
