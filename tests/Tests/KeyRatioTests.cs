using System.IO;
using System.Linq;
using Borland.Delphi;
using Borland.Vcl;
using CYVEVIAZipFileUnit;
using KeyRatioModelManagerClassUnit;
using Xunit;

public class KeyRatioTests
{
  const string Xml = "<KeyRatioDefault Version=\"1\">"
    + "<KeyRatio><Term>Sales</Term><Name>Sales</Name><TypeOfUnit>Number</TypeOfUnit><Divider>1</Divider></KeyRatio>"
    + "<KeyRatio><Term>Profit</Term><Name>Profit</Name><TypeOfUnit>Number</TypeOfUnit><Divider>1</Divider></KeyRatio>"
    + "<KeyRatio><Term>Margin</Term><Name>Margin</Name><Formula>Profit/Sales*100</Formula><TypeOfUnit>Percent</TypeOfUnit><Divider>1</Divider></KeyRatio>"
    + "</KeyRatioDefault>";

  // the default definitions zip (password "KeyRatio") where the manager looks for it
  internal static TKeyRatioModelManager Manager()
  {
    AuditDelphiAssemblyStart.UnitInitialization.InitializeUnits();
    string Dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()) + "/";
    Directory.CreateDirectory(Dir);
    var M = new TKeyRatioModelManager { PathToDefaultFile = Dir };
    IZipFile Zip = TZipFileFactory.GetZipFile();
    Zip.Password = "KeyRatio";
    Zip.Open(Dir + "KeyRatioResourceStrings:rsDefaultFileName", false);
    Zip.Zip(new MemoryStream(System.Text.Encoding.UTF8.GetBytes(Xml)), "default.xml");
    Zip.Close();
    return M;
  }

  [Fact]
  public void DefaultRatiosLoadFromTheZip()
  {
    var M = Manager();
    Assert.True(M.LoadDefaultKeyRatio(false, -1));
    Assert.Equal("Margin", M.GetNameForTerm("Margin"));
    Assert.Equal("Profit/Sales*100", M.GetTermModel("Margin").Formula);
  }

  [Fact]
  public void RatioIsComputedForAYearFromGivenValues()
  {
    var M = Manager();
    M.LoadDefaultKeyRatio(false, -1);
    Assert.True(M.AddFinancialYear(new TDateTime(2025, 1, 1), new TDateTime(2025, 12, 31)));
    M.UpdateCalculatedRowByIndex(0, "Sales", 200);
    M.UpdateCalculatedRowByIndex(0, "Profit", 50);
    Assert.Equal(25, M.GetValueForYearAndTerm(new TDateTime(2025, 1, 1), new TDateTime(2025, 12, 31), "Margin"), 6);
  }

  [Fact]
  public void SavedModelLoadsBack()
  {
    var M = Manager();
    M.LoadDefaultKeyRatio(false, -1);
    M.AddFinancialYear(new TDateTime(2025, 1, 1), new TDateTime(2025, 12, 31));
    M.UpdateCalculatedRowByIndex(0, "Sales", 300);
    var S = new TMemoryStream();
    Assert.True(M.SaveToStream(S));
    S.Position = 0;
    var Loaded = new TKeyRatioModelManager();
    Assert.True(Loaded.LoadFromStream(S));
    Assert.Equal(1, Loaded.FinancialYearCount());
    Assert.Equal(300, Loaded.GetValueForYearAndTerm(0, "Sales"), 6);
  }

  // An empty line in an ST comparative file is no ANTFTG line, and each year keeps its own year
  [Fact]
  public void STFileWithAnEmptyLineLoadsItsYears()
  {
    string F = Path.GetTempFileName();
    File.WriteAllText(F, "#SAR 2020\n\n#ANTFTG 0 10\n#ANTFTG -1 12\n#SNIKOD 12345 Text\n");
    MvModelUnit.TMd List = new MvModelUnit.TMd("KeyRatioComparativeModelList");
    Assert.True(KeyRatioComparativeSTFileImportUnit.TKeyRatioComparativeSTFileLoad.ReadFile(KeyRatioComparativeSTFileImportUnit.TKeyRatioComparativeSTFileLoad.ae.ex, F, ref List, true));
    Assert.Equal(new[] { 2020, 2019 }, new[] { 0, 1 }.Select(I => ((KeyRatioComparativeFileModelUnit.TKeyRatioComparativeFileModel)List.GetModel(I)).Year));
    Assert.Equal(2, List.ModelCount());
  }

  // the box captioned to use the average formula turns it on when ticked
  [Fact]
  public void AverageFormulaBoxTickedUsesTheAverageFormula()
  {
    var M = Manager();
    M.LoadDefaultKeyRatio(false, -1);
    var Engine = M.KeyRatioEngineModel();
    var Box = (TCheckBox)System.Activator.CreateInstance(typeof(TKeyRatioModelManager).Assembly.GetType("KeyRatioFrameClassesUnit.TAverageFormulaCheckBox"), null, 0, 0, Engine);
    Assert.True(Box.Checked);
    Box.Toggle();
    Assert.False(Engine.UseAverageFormula);
  }
}

public class KeyRatioReportTests
{
  // with "print only selected rows" a group has rows to print only once one of its ratios is selected
  [Fact]
  public void GroupHasRowsOnlyWhenARatioIsSelected()
  {
    var M = KeyRatioTests.Manager();
    M.LoadDefaultKeyRatio(false, -1);
    M.AddFinancialYear(new TDateTime(2025, 1, 1), new TDateTime(2025, 12, 31));
    var Options = new KeyRatioUtilityClassesUnit.TKeyRatioVisualOptions(null, "", false) { PrintOnlySelectedRows = true };
    var Settings = new KeyRatioUtilityClassesUnit.TKeyRatioSettingList();
    Settings.Add(new KeyRatioUtilityClassesUnit.TKeyRatioSetting("Margin", false));
    var Rows = typeof(KeyRatioReportsUnit.TKeyRatioReport).GetMethod("IsThereRowsToPrint", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic);
    object[] Args = { null, Settings, M.KeyRatioEngineModel(), Options };
    M.GetTermModel("Margin").Selected = false;
    Assert.False((bool)Rows.Invoke(null, Args));
    M.GetTermModel("Margin").Selected = true;
    Assert.True((bool)Rows.Invoke(null, Args));
  }

  // A caption-only group (no ratio list, as the Swedish balance list starts with) neither stops the
  // detailed key-ratio report nor the standard comparative report
  [Fact]
  public void ReportsPrintPastACaptionOnlyGroup()
  {
    Host001.Start(); // the chart engine, as App gives it
    var M = KeyRatioTests.Manager();
    M.LoadDefaultKeyRatio(false, -1);
    M.AddFinancialYear(new TDateTime(2025, 1, 1), new TDateTime(2025, 12, 31));
    M.GetTermModel("Margin").Selected = true;
    var Country = KeyRatioUtilityClassesUnit.TTypeOfComparativeValues.tcvCountry;
    M.KeyRatioEngineModel().ComparativeFiles.AddComparativeFile(2025, Country);
    M.KeyRatioEngineModel().ComparativeFiles.FindComparativeFile(2025, Country).AddComparativeRow("Margin", "Marginal", "%", 9.75, 5, 15, true, true, true);
    var Settings = new KeyRatioUtilityClassesUnit.TKeyRatioSettingList();
    Settings.Add(new KeyRatioUtilityClassesUnit.TKeyRatioSetting("Margin", false));
    var Groups = new TObjectList();
    Groups.Add(new KeyRatioUtilityClassesUnit.TKeyRatioGroup("Tillgångar", null));
    Groups.Add(new KeyRatioUtilityClassesUnit.TKeyRatioGroup("Lönsamhet", Settings));
    var Options = new KeyRatioUtilityClassesUnit.TKeyRatioVisualOptions(Groups, "", false) { ComparativeYear = 2025, ComparativeType = Country,
      FirstFinancialYearStart = new TDateTime(2025, 1, 1), LastFinancialYearEnd = new TDateTime(2025, 12, 31) };
    var Manager = new MvModelUnit.TModelManager(null) { Model = M.KeyRatioEngineModel() };
    foreach (AlreVia.TCyveviaReport Report in new AlreVia.TCyveviaReport[] {
      new KeyRatioReportsUnit.TKeyRatioReport(new DataProviderUnit.TDataProvider(), Manager, Options, KeyRatioUtilityClassesUnit.TKeyRatioReportType.krtDetailed, "Nyckeltal"),
      new KeyRatioReportsUnit.TKeyRatioComparativeValuesReport(new DataProviderUnit.TDataProvider(), Manager, Options, KeyRatioUtilityClassesUnit.TKeyRatioReportType.krtStandard, "Jämförelsetal") })
    {
      Report.InitReport();
      string F = Path.GetTempFileName();
      ExportToFile_TabSeparated_Unit.TExportTabSeparatedFile.SendAllPagesToTabSeparatedFile(Report, F);
      Assert.Contains("Margin", File.ReadAllText(F));
    }
  }

  // a comparative-values node left at zero print-outs runs no report, not even a preview
  [Fact]
  public void ComparativeNodeWithNoPrintOutsShowsNoPreview()
  {
    Host001.Start(); // the chart engine, as App gives it
    var M = KeyRatioTests.Manager();
    M.LoadDefaultKeyRatio(false, -1);
    var Country = KeyRatioUtilityClassesUnit.TTypeOfComparativeValues.tcvCountry;
    M.KeyRatioEngineModel().ComparativeFiles.AddComparativeFile(2025, Country);
    var Settings = new KeyRatioUtilityClassesUnit.TKeyRatioSettingList();
    Settings.Add(new KeyRatioUtilityClassesUnit.TKeyRatioSetting("Margin", false));
    var Groups = new TObjectList();
    Groups.Add(new KeyRatioUtilityClassesUnit.TKeyRatioGroup("Lönsamhet", Settings));
    var Options = new KeyRatioUtilityClassesUnit.TKeyRatioVisualOptions(Groups, "", false) { ComparativeYear = 2025, ComparativeType = Country };
    var Node = new KeyRatioPrintTreeUnit.TComparativeValuesPrintTree(new DataProviderUnit.TDataProvider(), "Jämförelsetal", Options,
      new MvModelUnit.TModelManager(null) { Model = M.KeyRatioEngineModel() }, KeyRatioUtilityClassesUnit.TKeyRatioReportType.krtStandard, 0);
    DelphiUnityUnit.TDelphiUnity.GetInstance().RegisterType(typeof(IImageBuilderUnit.IImageBuilder), typeof(Tests.PrintJobs001Tests.PlainImages));
    bool Shown = false;
    TCustomForm.ShowModalHook = f => Shown = true;
    try { Node.Print(true); } finally { TCustomForm.ShowModalHook = null; }
    Assert.False(Shown);
  }
}
