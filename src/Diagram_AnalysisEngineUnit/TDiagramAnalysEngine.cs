// Diagram_AnalysisEngineUnit (001): the class methods as the diagram units call them, without the class reference (Self).
namespace Diagram_AnalysisEngineUnit
{
  partial class TDiagramAnalysEngine
  {
    public static MvModelUnit.TMd Create12MonthChartModelList(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, TGraphSetting GraphSetting, Borland.Vcl.TObjectList DiagramDataList) => Create12MonthChartModelList(xz.cex, AppStorageUnit, GraphSetting, DiagramDataList);
    public static Borland.Vcl.TObjectList GatherData_Difference_ToDiagram(AccountsManagerInterfaceUnit.IAccountsManager aAccountsManager, string AccountList, Borland.Delphi.TDateTime FirstPeriod) => GatherData_Difference_ToDiagram(xz.cex, aAccountsManager, AccountList, FirstPeriod);
    public static Borland.Vcl.TObjectList GatherData_Total_ToDiagram(AccountsManagerInterfaceUnit.IAccountsManager aAccountsManager, string AccountList, Borland.Delphi.TDateTime FirstPeriod) => GatherData_Total_ToDiagram(xz.cex, aAccountsManager, AccountList, FirstPeriod);
    public static Borland.Delphi.TDateTime GetFirstPeriod(AccountsManagerInterfaceUnit.IAccountsManager aAccountsManager, string aAccountList) => GetFirstPeriod(xz.cex, aAccountsManager, aAccountList);
    public static void InsertErrorMd(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, ref MvModelUnit.TMd BaseMd) => InsertErrorMd(xz.cex, AppStorageUnit, ref BaseMd);
    public static string TrendToStr(TTrend aTrend) => TrendToStr(xz.cex, aTrend);
  }
}
namespace Diagram_AnalysisEngineUnit
{
  partial class TDiagramAnalysEngine { public static MvModelUnit.TMd CreatePeriodChartModelList(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, TGraphSetting GraphSetting, Borland.Vcl.TObjectList DiagramDataList) => CreatePeriodChartModelList(xz.cex, AppStorageUnit, GraphSetting, DiagramDataList); }
}
