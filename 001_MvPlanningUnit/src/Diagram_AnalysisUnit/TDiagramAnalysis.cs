/*
 * Builds chart models (TMd trees) of monthly account-row figures for the diagram analysis views.
 * Each builder resolves a row type to a GUID, then to an account list, and asks
 * TDiagramAnalysEngine for the first period with data. It gathers per-period figures from the
 * accounts manager and turns them into a model whose "coordinate-list" holds "coordinate" nodes
 * with a date and a value. Combined charts build several single-row models and then merge their
 * coordinate lists index by index, adding, subtracting or forming a percentage. The public
 * CreateGraphNMd methods are the entry points and return null when no chart could be built.
 */
namespace Diagram_AnalysisUnit {
using System;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using AccountsManagerInterfaceUnit;
using AccountUnit;
using AuditAppRes.Properties;
using AuditMessageDlg.Units;
using AuditStorageUnit;
using BaseAppStorageUnit;
using CompDataUnit;
using Diagram_AnalysisEngineUnit;
using MvModelUnit;
using MvUtilsUnit;

/// <summary>
/// Holds only static members and keeps no state between calls; every method works from the storage
/// unit and graph setting it is passed.
/// </summary>
public class TDiagramAnalysis
{
  /// <summary>
  /// Charts the four rows rwIG3 to rwIG6 as one series: their account lists are joined into a
  /// single comma-separated list, so the engine gathers one combined difference figure per period.
  /// </summary>
  internal static TMd CreateGraph1_1Md(TBaseAppStorageUnit AppStorageUnit, TGraphSetting aGraphSetting, TDateTime FirstPeriod = default) {
    
    TObjectList List;
    IAccountsManager AM;
    String rwIG3Account;
    
    AM = ((TAuditStorageUnit)AppStorageUnit).AccountsManager;
    // A zero FirstPeriod (the default) means no shared start was given, so the earliest first
    // period over the four rows is used instead.
    if (FirstPeriod == (TDateTime)0)
      FirstPeriod = GetFirstPeriodOfRows(AM, AppStorageUnit, TRowType.rwIG3, TRowType.rwIG4, TRowType.rwIG5, TRowType.rwIG6);
    // AppendWithSeparator skips empty lists, so a row with no accounts adds neither an empty entry
    // nor a stray ", " to the combined list.
    rwIG3Account = GetAccountListFromRow(AppStorageUnit, TRowType.rwIG3);
    rwIG3Account = AppendWithSeparator(rwIG3Account, GetAccountListFromRow(AppStorageUnit, TRowType.rwIG4));
    rwIG3Account = AppendWithSeparator(rwIG3Account, GetAccountListFromRow(AppStorageUnit, TRowType.rwIG5));
    rwIG3Account = AppendWithSeparator(rwIG3Account, GetAccountListFromRow(AppStorageUnit, TRowType.rwIG6));
    // The returned list goes straight to Create12MonthChartModelList, which also receives the
    // graph setting filled in just below.
    List = TDiagramAnalysEngine.GatherData_Difference_ToDiagram(AM, rwIG3Account, FirstPeriod);
    aGraphSetting.GraphName = Resources.Diagram_Analysis_Products;
    aGraphSetting.YAxCaption = Resources.Diagram_Analysis_YTKrTitle;
    // Only this builder sets YAxCaption; the other builders keep whatever caption the caller's
    // setting already holds.
    aGraphSetting.ChangeSign = false;
    return TDiagramAnalysEngine.Create12MonthChartModelList(AppStorageUnit, aGraphSetting, List);
  }
  
  /// <summary>
  /// Charts rwIG2 alone, with ChangeSign set to true, and labels it with the sales graph name.
  /// </summary>
  internal static TMd CreateGraph1_2Md(TBaseAppStorageUnit AppStorageUnit, TGraphSetting aGraphSetting, TDateTime FirstPeriod = default) {
    
    TObjectList List;
    IAccountsManager tmpIAccountsManager;
    tmpIAccountsManager = ((TAuditStorageUnit)AppStorageUnit).AccountsManager;
    // When no start period was passed in, the first period is taken from rwIG2's own accounts.
    if (FirstPeriod == (TDateTime)0)
      FirstPeriod = TDiagramAnalysEngine.GetFirstPeriod(tmpIAccountsManager, GetAccountListFromRow(AppStorageUnit, TRowType.rwIG2));
    // When the first period equals MaxDateTime, no data is gathered and a null list is handed to
    // Create12MonthChartModelList.
    if (FirstPeriod != SysUtils.MaxDateTime())
      List = TDiagramAnalysEngine.GatherData_Difference_ToDiagram(tmpIAccountsManager, GetAccountListFromRow(AppStorageUnit, TRowType.rwIG2), FirstPeriod);
    else
      List = null;
    aGraphSetting.GraphName = Resources.Diagram_Analysis_Sales;
    // ChangeSign is the only setting that differs from the rwIG7 and rwIG8 builders, which leave
    // it false.
    aGraphSetting.ChangeSign = true;
    return TDiagramAnalysEngine.Create12MonthChartModelList(AppStorageUnit, aGraphSetting, List);
  }
  
  /// <summary>
  /// Same flow as CreateGraph1_2Md, but for rwIG7 under the staff graph name and with ChangeSign
  /// false.
  /// </summary>
  internal static TMd CreateGraph1_3Md(TBaseAppStorageUnit AppStorageUnit, TGraphSetting aGraphSetting, TDateTime FirstPeriod = default) {
    
    TObjectList List;
    IAccountsManager tmpIAccountsManager;
    tmpIAccountsManager = ((TAuditStorageUnit)AppStorageUnit).AccountsManager;
    if (FirstPeriod == (TDateTime)0)
      FirstPeriod = TDiagramAnalysEngine.GetFirstPeriod(tmpIAccountsManager, GetAccountListFromRow(AppStorageUnit, TRowType.rwIG7));
    if (FirstPeriod != SysUtils.MaxDateTime())
      List = TDiagramAnalysEngine.GatherData_Difference_ToDiagram(((TAuditStorageUnit)AppStorageUnit).AccountsManager, GetAccountListFromRow(AppStorageUnit, TRowType.rwIG7), FirstPeriod);
    else
      List = null;
    aGraphSetting.GraphName = Resources.Diagram_Analysis_Staff;
    aGraphSetting.ChangeSign = false;
    return TDiagramAnalysEngine.Create12MonthChartModelList(AppStorageUnit, aGraphSetting, List);
  }
  
  /// <summary>
  /// Same flow as CreateGraph1_3Md, but for rwIG8 under the overheads graph name.
  /// </summary>
  internal static TMd CreateGraph1_4Md(TBaseAppStorageUnit AppStorageUnit, TGraphSetting aGraphSetting, TDateTime FirstPeriod = default) {
    
    TObjectList List;
    IAccountsManager tmpIAccountsManager;
    tmpIAccountsManager = ((TAuditStorageUnit)AppStorageUnit).AccountsManager;
    if (FirstPeriod == (TDateTime)0)
      FirstPeriod = TDiagramAnalysEngine.GetFirstPeriod(tmpIAccountsManager, GetAccountListFromRow(AppStorageUnit, TRowType.rwIG8));
    if (FirstPeriod != SysUtils.MaxDateTime())
      List = TDiagramAnalysEngine.GatherData_Difference_ToDiagram(((TAuditStorageUnit)AppStorageUnit).AccountsManager, GetAccountListFromRow(AppStorageUnit, TRowType.rwIG8), FirstPeriod);
    else
      List = null;
    aGraphSetting.GraphName = Resources.Diagram_Analysis_Overheads;
    aGraphSetting.ChangeSign = false;
    return TDiagramAnalysEngine.Create12MonthChartModelList(AppStorageUnit, aGraphSetting, List);
  }
  
  /// <summary>
  /// Builds one series from rwIG2 minus the sum of rwIG3 to rwIG6, period by period. It returns a
  /// bare "diagram-data" node, not a container, and returns null when none of the five row charts
  /// yields a coordinate list.
  /// </summary>
  internal static TMd CreateGraph1_5Md(TBaseAppStorageUnit AppStorageUnit, TGraphSetting aGraphSetting, TDateTime FirstPeriod = default) {
    
    TMd result;
    TMd rwIG2_Md;
    TMd rwIG3_Md;
    TMd rwIG4_Md;
    TMd rwIG5_Md;
    TMd rwIG6_Md;
    TMd rwIG2_DiagramMd = null;
    TMd rwIG3_DiagramMd = null;
    TMd rwIG4_DiagramMd = null;
    TMd rwIG5_DiagramMd = null;
    TMd rwIG6_DiagramMd = null;
    TMd CoordinateList;
    IAccountsManager AM;
    TGraphSetting SalesGraphSetting;
    decimal Diff_Val;
    decimal rwIG2_Val;
    decimal rwIG3_Val;
    decimal rwIG4_Val;
    decimal rwIG5_Val;
    decimal rwIG6_Val;
    int i;
    int stop;
    
    Diff_Val = 0;
    rwIG2_Val = 0;
    rwIG3_Val = 0;
    rwIG4_Val = 0;
    rwIG5_Val = 0;
    rwIG6_Val = 0;
    AM = ((TAuditStorageUnit)AppStorageUnit).AccountsManager;
    // The rwIG2 chart is built with SalesGraphSetting, whose ChangeSign is true; the other four
    // rows are built with aGraphSetting.
    SalesGraphSetting = aGraphSetting;
    SalesGraphSetting.ChangeSign = true;
    // The fallback start is the earliest first period over all five rows, so every sub-chart
    // starts at the same period and indexes line up.
    if (FirstPeriod == (TDateTime)0)
      FirstPeriod = GetFirstPeriodOfRows(AM, AppStorageUnit, TRowType.rwIG2, TRowType.rwIG3, TRowType.rwIG4, TRowType.rwIG5, TRowType.rwIG6);
    // Each row gets its own full chart model first; only its "coordinate-list" child is used
    // below, and the rest of each model is discarded.
    rwIG2_Md = TDiagramAnalysEngine.Create12MonthChartModelList(AppStorageUnit, SalesGraphSetting, TDiagramAnalysEngine.GatherData_Difference_ToDiagram(AM, GetAccountListFromRow(AppStorageUnit, TRowType.rwIG2), FirstPeriod));
    rwIG3_Md = TDiagramAnalysEngine.Create12MonthChartModelList(AppStorageUnit, aGraphSetting, TDiagramAnalysEngine.GatherData_Difference_ToDiagram(AM, GetAccountListFromRow(AppStorageUnit, TRowType.rwIG3), FirstPeriod));
    rwIG4_Md = TDiagramAnalysEngine.Create12MonthChartModelList(AppStorageUnit, aGraphSetting, TDiagramAnalysEngine.GatherData_Difference_ToDiagram(AM, GetAccountListFromRow(AppStorageUnit, TRowType.rwIG4), FirstPeriod));
    rwIG5_Md = TDiagramAnalysEngine.Create12MonthChartModelList(AppStorageUnit, aGraphSetting, TDiagramAnalysEngine.GatherData_Difference_ToDiagram(AM, GetAccountListFromRow(AppStorageUnit, TRowType.rwIG5), FirstPeriod));
    rwIG6_Md = TDiagramAnalysEngine.Create12MonthChartModelList(AppStorageUnit, aGraphSetting, TDiagramAnalysEngine.GatherData_Difference_ToDiagram(AM, GetAccountListFromRow(AppStorageUnit, TRowType.rwIG6), FirstPeriod));
    // A null row model leaves its coordinate list null; the merge loop then treats that row as
    // zero for every period.
    if ((rwIG2_Md != null))
      rwIG2_DiagramMd = rwIG2_Md.GetModelWithAddress("coordinate-list");
    if ((rwIG3_Md != null))
      rwIG3_DiagramMd = rwIG3_Md.GetModelWithAddress("coordinate-list");
    if ((rwIG4_Md != null))
      rwIG4_DiagramMd = rwIG4_Md.GetModelWithAddress("coordinate-list");
    if ((rwIG5_Md != null))
      rwIG5_DiagramMd = rwIG5_Md.GetModelWithAddress("coordinate-list");
    if ((rwIG6_Md != null))
      rwIG6_DiagramMd = rwIG6_Md.GetModelWithAddress("coordinate-list");
    // At least one row must have produced a coordinate list, otherwise nothing is built and null
    // is returned.
    if (((rwIG2_DiagramMd != null) 
        || ((rwIG3_DiagramMd != null) 
        || ((rwIG4_DiagramMd != null) 
        || ((rwIG5_DiagramMd != null) 
        || (rwIG6_DiagramMd != null))))))
    {
      result = new TMd("diagram-data");
    }
    else
    {
      return null;
    }
    // Header children are added in the same order as in CreateBaseMdInCalcDiag, with the
    // coordinate list last.
    result.AddModel(new TStrMd("diagram-data-create-date", (aGraphSetting.DiagramName + TCompData.GetStandardDateName())), true);
    result.AddModel(new TStrMd("graph-name", Resources.Diagram_Analysis_TB), true);
    // The engine may add an error node to the result, which is why it is passed by ref.
    TDiagramAnalysEngine.InsertErrorMd(AppStorageUnit, ref result);
    result.AddModel(new TStrMd("yax-caption", aGraphSetting.YAxCaption), true);
    result.AddModel(new TStrMd("trend-type", TDiagramAnalysEngine.TrendToStr(aGraphSetting.Trend)), true);
    CoordinateList = result.AddModel(new TMd("coordinate-list"), true);
    // The loop runs over the longest non-empty list; with no non-empty lists, ObtainLength returns
    // 0 and stop becomes -1, so no coordinates are added.
    stop = ObtainLength(rwIG2_DiagramMd, rwIG3_DiagramMd, rwIG4_DiagramMd, rwIG5_DiagramMd, rwIG6_DiagramMd) - 1;
    for (i = 0; i <= stop; i++)
    {
      // Values are read as floats and cast to decimal for the arithmetic. A NaN, infinite or
      // out-of-range double makes that cast throw OverflowException.
      if (((rwIG2_DiagramMd != null) 
          && (rwIG2_DiagramMd.ModelCount() > 0)))
        rwIG2_Val = ((decimal)(TMvUtil.GetFloatModelValue(rwIG2_DiagramMd.GetModel(i), "coordinate-value")));
      else
        rwIG2_Val = 0;
      if (((rwIG3_DiagramMd != null) 
          && (rwIG3_DiagramMd.ModelCount() > 0)))
        rwIG3_Val = ((decimal)(TMvUtil.GetFloatModelValue(rwIG3_DiagramMd.GetModel(i), "coordinate-value")));
      else
        rwIG3_Val = 0;
      if (((rwIG4_DiagramMd != null) 
          && (rwIG4_DiagramMd.ModelCount() > 0)))
        rwIG4_Val = ((decimal)(TMvUtil.GetFloatModelValue(rwIG4_DiagramMd.GetModel(i), "coordinate-value")));
      else
        rwIG4_Val = 0;
      if (((rwIG5_DiagramMd != null) 
          && (rwIG5_DiagramMd.ModelCount() > 0)))
        rwIG5_Val = ((decimal)(TMvUtil.GetFloatModelValue(rwIG5_DiagramMd.GetModel(i), "coordinate-value")));
      else
        rwIG5_Val = 0;
      if (((rwIG6_DiagramMd != null) 
          && (rwIG6_DiagramMd.ModelCount() > 0)))
        rwIG6_Val = ((decimal)(TMvUtil.GetFloatModelValue(rwIG6_DiagramMd.GetModel(i), "coordinate-value")));
      else
        rwIG6_Val = 0;
      // For example, rwIG2 = 1000 and rwIG3 to rwIG6 = 200, 100, 50, 50 gives 1000 - (200 + 100 +
      // 50 + 50) = 600.
      Diff_Val = (rwIG2_Val - 
                 (rwIG3_Val + 
                 (rwIG4_Val + 
                 (rwIG5_Val + rwIG6_Val))));
      TMd coordinate = new TMd("coordinate");
      // The date is taken from the first list, in argument order, that has a model at index i, so
      // a missing row does not leave the point without a date.
      coordinate.AddModel(new TStrMd("coordinate-date", GetCoordinateDate(i, rwIG2_DiagramMd, rwIG3_DiagramMd, rwIG4_DiagramMd, rwIG5_DiagramMd, rwIG6_DiagramMd)), true);
      coordinate.AddModel(new TFloatMd("coordinate-value", ((double)(Diff_Val))), true);
      CoordinateList.AddModel(coordinate, true);
    }
    return result;
  }
  
  /// <summary>
  /// Sums rwIG9, rwIG10 and rwIG11 into one series under the result graph name, following the same
  /// build-and-merge steps as CreateGraph1_5Md.
  /// </summary>
  internal static TMd CreateGraph1_6Md(TBaseAppStorageUnit AppStorageUnit, TGraphSetting aGraphSetting, TDateTime FirstPeriod = default) {
    
    TMd result;
    TMd rwIG9_Md;
    TMd rwIG10_Md;
    TMd rwIG11_Md;
    TMd rwIG9_DiagramMd = null;
    TMd rwIG10_DiagramMd = null;
    TMd rwIG11_DiagramMd = null;
    TMd CoordinateList;
    IAccountsManager AM;
    decimal Diff_Val;
    decimal rwIG9_Val;
    decimal rwIG10_Val;
    decimal rwIG11_Val;
    int i;
    int stop;
    
    Diff_Val = 0;
    rwIG9_Val = 0;
    rwIG10_Val = 0;
    rwIG11_Val = 0;
    // ChangeSign is set on aGraphSetting itself before all three row charts are built, so all
    // three use it.
    aGraphSetting.ChangeSign = true;
    AM = ((TAuditStorageUnit)AppStorageUnit).AccountsManager;
    // The fallback start is the earliest first period over rwIG9 to rwIG11; CreateGraph4Md depends
    // on this because it passes no period.
    if (FirstPeriod == (TDateTime)0)
      FirstPeriod = GetFirstPeriodOfRows(AM, AppStorageUnit, TRowType.rwIG9, TRowType.rwIG10, TRowType.rwIG11);
    rwIG9_Md = TDiagramAnalysEngine.Create12MonthChartModelList(AppStorageUnit, aGraphSetting, TDiagramAnalysEngine.GatherData_Difference_ToDiagram(AM, GetAccountListFromRow(AppStorageUnit, TRowType.rwIG9), FirstPeriod));
    rwIG10_Md = TDiagramAnalysEngine.Create12MonthChartModelList(AppStorageUnit, aGraphSetting, TDiagramAnalysEngine.GatherData_Difference_ToDiagram(AM, GetAccountListFromRow(AppStorageUnit, TRowType.rwIG10), FirstPeriod));
    rwIG11_Md = TDiagramAnalysEngine.Create12MonthChartModelList(AppStorageUnit, aGraphSetting, TDiagramAnalysEngine.GatherData_Difference_ToDiagram(AM, GetAccountListFromRow(AppStorageUnit, TRowType.rwIG11), FirstPeriod));
    if ((rwIG9_Md != null))
      rwIG9_DiagramMd = rwIG9_Md.GetModelWithAddress("coordinate-list");
    if ((rwIG10_Md != null))
      rwIG10_DiagramMd = rwIG10_Md.GetModelWithAddress("coordinate-list");
    if ((rwIG11_Md != null))
      rwIG11_DiagramMd = rwIG11_Md.GetModelWithAddress("coordinate-list");
    // Null is returned only when all three rows lack a coordinate list.
    if (((rwIG9_DiagramMd != null) 
        || ((rwIG10_DiagramMd != null) 
        || (rwIG11_DiagramMd != null))))
    {
      result = new TMd("diagram-data");
    }
    else
    {
      return null;
    }
    result.AddModel(new TStrMd("diagram-data-create-date", (aGraphSetting.DiagramName + TCompData.GetStandardDateName())), true);
    result.AddModel(new TStrMd("graph-name", Resources.Diagram_Analysis_Result), true);
    TDiagramAnalysEngine.InsertErrorMd(AppStorageUnit, ref result);
    result.AddModel(new TStrMd("yax-caption", aGraphSetting.YAxCaption), true);
    result.AddModel(new TStrMd("trend-type", TDiagramAnalysEngine.TrendToStr(aGraphSetting.Trend)), true);
    CoordinateList = result.AddModel(new TMd("coordinate-list"), true);
    // For example, lists of 12, null and 10 models give stop = 11.
    stop = ObtainLength(rwIG9_DiagramMd, rwIG10_DiagramMd, rwIG11_DiagramMd) - 1;
    for (i = 0; i <= stop; i++)
    {
      if (((rwIG9_DiagramMd != null) 
          && (rwIG9_DiagramMd.ModelCount() > 0)))
        rwIG9_Val = ((decimal)(TMvUtil.GetFloatModelValue(rwIG9_DiagramMd.GetModel(i), "coordinate-value")));
      else
        rwIG9_Val = 0;
      if (((rwIG10_DiagramMd != null) 
          && (rwIG10_DiagramMd.ModelCount() > 0)))
        rwIG10_Val = ((decimal)(TMvUtil.GetFloatModelValue(rwIG10_DiagramMd.GetModel(i), "coordinate-value")));
      else
        rwIG10_Val = 0;
      if (((rwIG11_DiagramMd != null) 
          && (rwIG11_DiagramMd.ModelCount() > 0)))
        rwIG11_Val = ((decimal)(TMvUtil.GetFloatModelValue(rwIG11_DiagramMd.GetModel(i), "coordinate-value")));
      else
        rwIG11_Val = 0;
      // For example, 300 + (-50 + 20) = 270 for one period.
      Diff_Val = (rwIG9_Val + 
                 (rwIG10_Val + rwIG11_Val));
      TMd coordinate = new TMd("coordinate");
      coordinate.AddModel(new TStrMd("coordinate-date", GetCoordinateDate(i, rwIG9_DiagramMd, rwIG10_DiagramMd, rwIG11_DiagramMd)), true);
      coordinate.AddModel(new TFloatMd("coordinate-value", ((double)(Diff_Val))), true);
      CoordinateList.AddModel(coordinate, true);
    }
    return result;
  }
  
  /// <summary>
  /// Creates a "diagram-container" holding one "diagram-data" node with the header children. It
  /// hands back the container, the data node and its empty coordinate list through ref parameters,
  /// so the caller can append coordinates to CoordinateList directly.
  /// </summary>
  internal static void CreateBaseMdInCalcDiag(TBaseAppStorageUnit AppStorageUnit, ref TMd result, ref TMd DiagramData, ref TMd CoordinateList, TGraphSetting aGraphSetting) {
    result = new TMd("diagram-container");
    DiagramData = result.AddModel(new TMd("diagram-data"), true);
    DiagramData.AddModel(new TStrMd("diagram-data-create-date", (aGraphSetting.DiagramName + TCompData.GetStandardDateName())), true);
    // The graph name is left empty here, unlike the CreateGraph1_x builders, which set a resource
    // name.
    DiagramData.AddModel(new TStrMd("graph-name", ""), true);
    TDiagramAnalysEngine.InsertErrorMd(AppStorageUnit, ref DiagramData);
    DiagramData.AddModel(new TStrMd("yax-caption", aGraphSetting.YAxCaption), true);
    DiagramData.AddModel(new TStrMd("trend-type", TDiagramAnalysEngine.TrendToStr(aGraphSetting.Trend)), true);
    // CoordinateList is the same node that sits under DiagramData, so anything added to it appears
    // in the returned container.
    CoordinateList = DiagramData.AddModel(new TMd("coordinate-list"), true);
  }
  
  /// <summary>
  /// Maps a row type to the fixed GUID string of its account group. Only rwBG1 depends on the
  /// accounts-manager template name stored in the storage metadata.
  /// </summary>
  internal static String GetRowAsGUID(TBaseAppStorageUnit AppStorageUnit, TRowType aRow) {
    
    String TaTemplateName;
    
    // The template name is read on every call, although only the rwBG1 case uses it.
    TaTemplateName = (AppStorageUnit as TAuditStorageUnit).GetMetadataValue(TReMetaData.mdAccountsManagerTemplateName);
    switch (aRow)
    {
      case TRowType.rwIG1 :
        return "{10C43EF3-FF45-40D9-B611-658CB7ACB0D6}";
      case TRowType.rwIG2 :
        return "{C76F6EFB-E59F-4CD2-B0BC-C1DF20928065}";
      case TRowType.rwIG3 :
        return "{9D7F8D4C-464A-4C7F-A66E-901AA4B80115}";
      case TRowType.rwIG4 :
        return "{53B21C42-A8FE-46A3-BE4E-27F4AAD8E5B3}";
      case TRowType.rwIG5 :
        return "{C146C675-B7F4-47B8-BA47-742B0BDC1AA2}";
      case TRowType.rwIG6 :
        return "{19A5256E-219D-4F86-BDE1-5FB40231BC2C}";
      case TRowType.rwIG7 :
        return "{35E88C66-4585-4A4C-8A42-CD72344AADA0}";
      case TRowType.rwIG8 :
        return "{03D309C2-D32A-4ED5-B08C-08F5953CD40E}";
      case TRowType.rwIG9 :
        return "{5DDD8C51-BD3D-4395-A3C3-9445475ECB9F}";
      case TRowType.rwIG10 :
        return "{10C43EF3-FF45-40D9-B611-658CB7ACB0D6}";
      case TRowType.rwIG11 :
        return "{28658DE5-9089-4EE6-9E96-197EC23D676D}";
      // The comparisons are ordinal, so they are case-sensitive and exact. Any of the three listed
      // template names selects the first GUID; every other name, including null, selects the
      // second.
      case TRowType.rwBG1 :
        if (String.CompareOrdinal(TaTemplateName, "K2_ABBAS20xx")==0
            || String.CompareOrdinal(TaTemplateName, "K2_EFBAS20xx")==0
            || String.CompareOrdinal(TaTemplateName, "K2_HBBAS20xx")==0)
          return "{E3414F06-C0F1-47B3-AEA3-E470D299F522}";
        else
          return "{8A33B1A1-8A28-4D52-A30B-B5D8DDA2CFC4}";
      case TRowType.rwBG2 :
        return "{5960C669-6B46-42C2-BB89-7E2A4816846E}";
      // A row type with no case here raises an exception, so adding a TRowType value without
      // adding a case breaks every builder that reaches it.
      default:
        throw new Exception ("AccountGroup do not exist in TDiagramAnalysis.GetGuidAccountGroup");
    }
  }
  
  /// <summary>
  /// Returns the account list that TAccountManager finds for the row's GUID; this string is what
  /// the engine's GetFirstPeriod and GatherData_* calls take.
  /// </summary>
  internal static string GetAccountListFromRow(TBaseAppStorageUnit AppStorageUnit, TRowType aRow) {
    
    string result;
    
    result = "";
    result = TAccountManager.GetTaAccountListFromAccountRowManager(TAccountManager.hp.bov, AppStorageUnit, GetRowAsGUID(AppStorageUnit, aRow));
    return result;
  }
  
  internal static string GetTheFirstPeriod(IAccountsManager aAccountsManager, String AccountList) {
    
    return null;
  }
  
  /// <summary>
  /// Builds the six-chart container. The order is sales, products, staff, overheads, the
  /// rwIG2-minus-costs series, then the rwIG9 to rwIG11 sum. Charts that come back null are left
  /// out, and null is returned if none remain.
  /// </summary>
  public static TMd CreateGraph1Md(TBaseAppStorageUnit AppStorageUnit, TGraphSetting aGraphSetting) {
    
    TMd result;
    TMd rwIG2_DiagramMd;
    TMd rwIG3_DiagramMd;
    TMd rwIG4_DiagramMd;
    TMd rwIG5_DiagramMd;
    TMd rwIG6_DiagramMd;
    TMd rwIG7_DiagramMd;
    IAccountsManager AM;
    TDateTime FirstPeriod;
    
    AM = ((TAuditStorageUnit)AppStorageUnit).AccountsManager;
    result = new TMd("diagram-container");
    // One start period, the earliest over every row used by the six charts, is passed to all of
    // them so their month axes begin together.
    FirstPeriod = GetFirstPeriodOfGraph1(AM, AppStorageUnit);
    // Each sub-builder receives a non-default FirstPeriod here and so skips its own fallback,
    // unless the computed period is itself zero.
    rwIG3_DiagramMd = CreateGraph1_2Md(AppStorageUnit, aGraphSetting, FirstPeriod);
    if ((rwIG3_DiagramMd != null))
      result.AddModel(rwIG3_DiagramMd, true);
    rwIG2_DiagramMd = CreateGraph1_1Md(AppStorageUnit, aGraphSetting, FirstPeriod);
    if ((rwIG2_DiagramMd != null))
      result.AddModel(rwIG2_DiagramMd, true);
    rwIG5_DiagramMd = CreateGraph1_3Md(AppStorageUnit, aGraphSetting, FirstPeriod);
    if ((rwIG5_DiagramMd != null))
      result.AddModel(rwIG5_DiagramMd, true);
    rwIG6_DiagramMd = CreateGraph1_4Md(AppStorageUnit, aGraphSetting, FirstPeriod);
    if ((rwIG6_DiagramMd != null))
      result.AddModel(rwIG6_DiagramMd, true);
    rwIG4_DiagramMd = CreateGraph1_5Md(AppStorageUnit, aGraphSetting, FirstPeriod);
    if ((rwIG4_DiagramMd != null))
      result.AddModel(rwIG4_DiagramMd, true);
    rwIG7_DiagramMd = CreateGraph1_6Md(AppStorageUnit, aGraphSetting, FirstPeriod);
    if ((rwIG7_DiagramMd != null))
      result.AddModel(rwIG7_DiagramMd, true);
    // An empty container is turned into null so callers can test for "no chart" with one null
    // check.
    if (result.ModelCount() < 1)
      result = null;
    return result;
  }
  
  /// <summary>
  /// Charts (rwIG2 - rwIG3 - rwIG4) / rwIG2 * 100 per period, inside a container built by
  /// CreateBaseMdInCalcDiag.
  /// </summary>
  public static TMd CreateGraph2Md(TBaseAppStorageUnit AppStorageUnit, TGraphSetting aGraphSetting) {
    
    TMd result = null;
    TMd DiagramData = null;
    TMd CoordinateList = null;
    TMd rwIG2_Md;
    TMd rwIG3_Md;
    TMd rwIG4_Md;
    TMd rwIG2_DiagramMd = null;
    TMd rwIG3_DiagramMd = null;
    TMd rwIG4_DiagramMd = null;
    IAccountsManager AM;
    TGraphSetting SalesGraphSetting;
    decimal Res_Value;
    decimal rwIG2_Val;
    decimal rwIG3_Val;
    decimal rwIG4_Val;
    int i;
    int stop;
    TDateTime FirstPeriodDelphi;
    
    Res_Value = 0;
    rwIG2_Val = 0;
    rwIG3_Val = 0;
    rwIG4_Val = 0;
    AM = ((TAuditStorageUnit)AppStorageUnit).AccountsManager;
    // All three rows share the earliest first period among them, so index i refers to the same
    // period in each list.
    FirstPeriodDelphi = GetFirstPeriodOfRows(AM, AppStorageUnit, TRowType.rwIG2, TRowType.rwIG3, TRowType.rwIG4);
    SalesGraphSetting = aGraphSetting;
    SalesGraphSetting.ChangeSign = true;
    rwIG2_Md = TDiagramAnalysEngine.Create12MonthChartModelList(AppStorageUnit, SalesGraphSetting, TDiagramAnalysEngine.GatherData_Difference_ToDiagram(AM, GetAccountListFromRow(AppStorageUnit, TRowType.rwIG2), FirstPeriodDelphi));
    rwIG3_Md = TDiagramAnalysEngine.Create12MonthChartModelList(AppStorageUnit, aGraphSetting, TDiagramAnalysEngine.GatherData_Difference_ToDiagram(AM, GetAccountListFromRow(AppStorageUnit, TRowType.rwIG3), FirstPeriodDelphi));
    rwIG4_Md = TDiagramAnalysEngine.Create12MonthChartModelList(AppStorageUnit, aGraphSetting, TDiagramAnalysEngine.GatherData_Difference_ToDiagram(AM, GetAccountListFromRow(AppStorageUnit, TRowType.rwIG4), FirstPeriodDelphi));
    // Without an rwIG2 chart there is no divisor, so the user gets a confirmation dialog with a
    // single OK button, and null is returned.
    if (rwIG2_Md == null)
    {
      String tempLocal = Resources.Diagram_Analysis_NetSalesAreEmpty;
      AuditMessageDlg.AuMessageDlg(tempLocal, TMsgDlgType.mtConfirmation, new [] {TMsgDlgBtn.mbOK}, 0);
      result = null;
    }
    else
    {
      if ((rwIG2_Md != null))
      {
        rwIG2_DiagramMd = rwIG2_Md.GetModelWithAddress("coordinate-list");
      }
      if ((rwIG3_Md != null))
      {
        rwIG3_DiagramMd = rwIG3_Md.GetModelWithAddress("coordinate-list");
      }
      if ((rwIG4_Md != null))
      {
        rwIG4_DiagramMd = rwIG4_Md.GetModelWithAddress("coordinate-list");
      }
      // This test is reached only when rwIG2_Md is non-null, but its coordinate list can still be
      // null.
      if (((rwIG2_DiagramMd != null) 
          || ((rwIG3_DiagramMd != null) 
          || (rwIG4_DiagramMd != null))))
      {
        // result, DiagramData and CoordinateList are all assigned here; before this call result is
        // still null.
        CreateBaseMdInCalcDiag(AppStorageUnit, ref result, ref DiagramData, ref CoordinateList, aGraphSetting);
        stop = ObtainLength(rwIG2_DiagramMd, rwIG3_DiagramMd, rwIG4_DiagramMd) - 1;
        for (i = 0; i <= stop; i++)
        {
          if (((rwIG2_DiagramMd != null) 
              && (rwIG2_DiagramMd.ModelCount() > 0)))
          {
            rwIG2_Val = ((decimal)(TMvUtil.GetFloatModelValue(rwIG2_DiagramMd.GetModel(i), "coordinate-value")));
          }
          else
          {
            rwIG2_Val = 0;
          }
          if (((rwIG3_DiagramMd != null) 
              && (rwIG3_DiagramMd.ModelCount() > 0)))
          {
            rwIG3_Val = ((decimal)(TMvUtil.GetFloatModelValue(rwIG3_DiagramMd.GetModel(i), "coordinate-value")));
          }
          else
          {
            rwIG3_Val = 0;
          }
          if (((rwIG4_DiagramMd != null) 
              && (rwIG4_DiagramMd.ModelCount() > 0)))
          {
            rwIG4_Val = ((decimal)(TMvUtil.GetFloatModelValue(rwIG4_DiagramMd.GetModel(i), "coordinate-value")));
          }
          else
          {
            rwIG4_Val = 0;
          }
          // Periods where rwIG2 is zero are skipped to avoid dividing by zero, so the output can
          // have fewer coordinates than stop + 1.
          if (rwIG2_Val != 0)
          {
            // For example, 200, 50 and 30 give (200 - 50 - 30) / 200 * 100 = 60.
            Res_Value = (rwIG2_Val - rwIG3_Val - rwIG4_Val) / rwIG2_Val * 100;
            TMd coordinate = new TMd("coordinate");
            coordinate.AddModel(new TStrMd("coordinate-date", GetCoordinateDate(i, rwIG2_DiagramMd, rwIG3_DiagramMd, rwIG4_DiagramMd)), true);
            coordinate.AddModel(new TFloatMd("coordinate-value", ((double)(Res_Value))), true);
            CoordinateList.AddModel(coordinate, true);
          }
        }
      }
      else
      {
        result = null;
      }
    }
    return result;
  }
  
  /// <summary>
  /// Sums rwBG1 and rwBG2 per period. It uses the engine's total gathering and
  /// CreatePeriodChartModelList, not the difference and 12-month variants used by the other graphs.
  /// </summary>
  public static TMd CreateGraph3Md(TBaseAppStorageUnit AppStorageUnit, TGraphSetting aGraphSetting) {
    
    TMd result = null;
    TMd DiagramData = null;
    TMd CoordinateList = null;
    TMd rwBG1_Md;
    TMd rwBG2_Md;
    TMd rwBG1_DiagramMd = null;
    TMd rwBG2_DiagramMd = null;
    IAccountsManager AM;
    decimal Res_Value;
    decimal rwBG1_Val;
    decimal rwBG2_Val;
    int i;
    int stop;
    TDateTime FirstPeriodDelphi;
    
    Res_Value = 0;
    rwBG1_Val = 0;
    rwBG2_Val = 0;
    AM = ((TAuditStorageUnit)AppStorageUnit).AccountsManager;
    // Both rows share the earliest first period between them, so their coordinate lists align by
    // index.
    FirstPeriodDelphi = GetFirstPeriodOfRows(AM, AppStorageUnit, TRowType.rwBG1, TRowType.rwBG2);
    // GatherData_Total_ToDiagram is used here, while every IG-row chart uses
    // GatherData_Difference_ToDiagram.
    rwBG1_Md = TDiagramAnalysEngine.CreatePeriodChartModelList(AppStorageUnit, aGraphSetting, TDiagramAnalysEngine.GatherData_Total_ToDiagram(((TAuditStorageUnit)AppStorageUnit).AccountsManager, GetAccountListFromRow(AppStorageUnit, TRowType.rwBG1), FirstPeriodDelphi));
    rwBG2_Md = TDiagramAnalysEngine.CreatePeriodChartModelList(AppStorageUnit, aGraphSetting, TDiagramAnalysEngine.GatherData_Total_ToDiagram(((TAuditStorageUnit)AppStorageUnit).AccountsManager, GetAccountListFromRow(AppStorageUnit, TRowType.rwBG2), FirstPeriodDelphi));
    if ((rwBG1_Md != null))
      rwBG1_DiagramMd = rwBG1_Md.GetModelWithAddress("coordinate-list");
    if ((rwBG2_Md != null))
      rwBG2_DiagramMd = rwBG2_Md.GetModelWithAddress("coordinate-list");
    // The container is created only when at least one row produced a coordinate list; otherwise
    // null is returned before the loop.
    if (((rwBG1_DiagramMd != null) 
        || (rwBG2_DiagramMd != null)))
      CreateBaseMdInCalcDiag(AppStorageUnit, ref result, ref DiagramData, ref CoordinateList, aGraphSetting);
    else
    {
      return null;
    }
    // For example, lists of 8 and 0 models give stop = 7, and the empty list counts as zero in
    // every period.
    stop = ObtainLength(rwBG1_DiagramMd, rwBG2_DiagramMd) - 1;
    for (i = 0; i <= stop; i++)
    {
      if (((rwBG1_DiagramMd != null) 
          && (rwBG1_DiagramMd.ModelCount() > 0)))
        rwBG1_Val = ((decimal)(TMvUtil.GetFloatModelValue(rwBG1_DiagramMd.GetModel(i), "coordinate-value")));
      else
        rwBG1_Val = 0;
      if (((rwBG2_DiagramMd != null) 
          && (rwBG2_DiagramMd.ModelCount() > 0)))
        rwBG2_Val = ((decimal)(TMvUtil.GetFloatModelValue(rwBG2_DiagramMd.GetModel(i), "coordinate-value")));
      else
        rwBG2_Val = 0;
      // For example, 500 + 120 = 620 for one period.
      Res_Value = (rwBG1_Val + rwBG2_Val);
      TMd coordinate = new TMd("coordinate");
      coordinate.AddModel(new TStrMd("coordinate-date", GetCoordinateDate(i, rwBG1_DiagramMd, rwBG2_DiagramMd)), true);
      coordinate.AddModel(new TFloatMd("coordinate-value", ((double)(Res_Value))), true);
      CoordinateList.AddModel(coordinate, true);
    }
    return result;
  }
  
  /// <summary>
  /// Wraps the rwIG9 to rwIG11 sum chart alone in a "diagram-container", or returns null if that
  /// chart is null.
  /// </summary>
  public static TMd CreateGraph4Md(TBaseAppStorageUnit AppStorageUnit, TGraphSetting aGraphSetting) {
    
    TMd result;
    TMd rwIG7_DiagramMd;
    
    // No period is passed, so CreateGraph1_6Md computes its own start from rwIG9 to rwIG11.
    rwIG7_DiagramMd = CreateGraph1_6Md(AppStorageUnit, aGraphSetting);
    if ((rwIG7_DiagramMd != null))
    {
      result = new TMd("diagram-container");
      result.AddModel(rwIG7_DiagramMd, true);
    }
    else
      result = null;
    return result;
  }
  
  /// <summary>
  /// Returns the earliest first period over the given rows. At least one row is required, because
  /// Rows[0] is read before the loop.
  /// </summary>
  private static TDateTime GetFirstPeriodOfRows(IAccountsManager AM, TBaseAppStorageUnit AppStorageUnit, params TRowType[] Rows) {
    
    TDateTime result;
    TDateTime RowPeriod;
    int i;
    
    // The first row seeds the minimum so the loop only has to compare the rest.
    result = TDiagramAnalysEngine.GetFirstPeriod(AM, GetAccountListFromRow(AppStorageUnit, Rows[0]));
    // For example, rows whose first periods are March and January give January.
    for (i = 1; i < Rows.Length; i++)
    {
      RowPeriod = TDiagramAnalysEngine.GetFirstPeriod(AM, GetAccountListFromRow(AppStorageUnit, Rows[i]));
      if (RowPeriod < result)
        result = RowPeriod;
    }
    return result;
  }
  
  /// <summary>
  /// Returns the earliest first period over all rows used by the six charts in CreateGraph1Md.
  /// </summary>
  private static TDateTime GetFirstPeriodOfGraph1(IAccountsManager AM, TBaseAppStorageUnit AppStorageUnit) {
    
    TDateTime result;
    TDateTime CostsPeriod;
    TDateTime StaffPeriod;
    TDateTime OverheadsPeriod;
    TDateTime GrossPeriod;
    TDateTime ResultPeriod;
    
    // The six groups overlap. Since GetFirstPeriodOfRows already takes the minimum inside each
    // group, the result is simply the earliest period of any row.
    result = GetFirstPeriodOfRows(AM, AppStorageUnit, TRowType.rwIG2);
    CostsPeriod = GetFirstPeriodOfRows(AM, AppStorageUnit, TRowType.rwIG3, TRowType.rwIG4, TRowType.rwIG5, TRowType.rwIG6);
    StaffPeriod = GetFirstPeriodOfRows(AM, AppStorageUnit, TRowType.rwIG7);
    OverheadsPeriod = GetFirstPeriodOfRows(AM, AppStorageUnit, TRowType.rwIG8);
    GrossPeriod = GetFirstPeriodOfRows(AM, AppStorageUnit, TRowType.rwIG2, TRowType.rwIG3, TRowType.rwIG4, TRowType.rwIG5, TRowType.rwIG6);
    ResultPeriod = GetFirstPeriodOfRows(AM, AppStorageUnit, TRowType.rwIG9, TRowType.rwIG10, TRowType.rwIG11);
    if (CostsPeriod < result)
      result = CostsPeriod;
    if (StaffPeriod < result)
      result = StaffPeriod;
    if (OverheadsPeriod < result)
      result = OverheadsPeriod;
    if (GrossPeriod < result)
      result = GrossPeriod;
    if (ResultPeriod < result)
      result = ResultPeriod;
    return result;
  }
  
  /// <summary>
  /// Joins two comma-separated lists. For example, "A" and "B" give "A, B", while "A" and "" give
  /// "A"; a null or empty side returns the other side unchanged.
  /// </summary>
  private static String AppendWithSeparator(String OldList, String AddedList) {
    if (String.IsNullOrEmpty(OldList))
      return AddedList;
    else if (String.IsNullOrEmpty(AddedList))
      return OldList;
    else
      return OldList + ", " + AddedList;
  }
  
  /// <summary>
  /// Returns the largest ModelCount among the non-null lists, or 0 when all are null or empty.
  /// Callers subtract one to get their loop bound.
  /// </summary>
  private static int ObtainLength(params TMd[] Lists) {
    
    int result;
    
    result = 0;
    // A null entry and an empty list both leave the result unchanged.
    foreach (TMd CoordinateList in Lists)
    {
      if ((CoordinateList != null) 
          && (CoordinateList.ModelCount() > 0) 
          && (CoordinateList.ModelCount() > result))
        result = CoordinateList.ModelCount();
    }
    return result;
  }
  
  /// <summary>
  /// Returns the "coordinate-date" of the model at Index in the first list, in argument order, that
  /// is non-null and has a model there. It returns null when no list qualifies.
  /// </summary>
  private static String GetCoordinateDate(int Index, params TMd[] Lists) {
    
    String result;
    
    result = null;
    // The break stops at the first match, so earlier arguments take priority for the date.
    foreach (TMd CoordinateList in Lists)
    {
      if ((CoordinateList != null) 
          && (CoordinateList.GetModel(Index) != null))
      {
        result = TMvUtil.GetStrModelValue(CoordinateList.GetModel(Index), "coordinate-date");
        break;
      }
    }
    return result;
  }
}

}
