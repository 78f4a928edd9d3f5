// RiskFrameUnit (001): the form's defined risks into its own report, which the company description models call
// (the first commit has GetAllRisksToReport for the generated report only); the same grid rows, when roDefinedRisks is chosen.
namespace RiskFrameUnit
{
  partial class TRisk_Frame
  {
    public static void AddOwnReportData(MvModelUnit.TMd aBaseModel, ReTypes.TOwnReportOptions ReportOptions, PrintOwnReportUnit.TOwnReportPage ReportPage)
    {
      if ((ReportOptions.Options & ReTypes.TReportIncludeOptionSet.roDefinedRisks) == 0) return;
      MvModelUnit.TMd TextMd = aBaseModel.GetModelWithAddress("inherentrisk-grid/inherentrisknot-str");
      if (TextMd != null)
      {
        MvModelUnit.TMd SpecialRiskMd = aBaseModel.GetModelWithAddress("inherentrisk-grid/inherentspecialrisk-toggel");
        MvModelUnit.TMd PostListMd = aBaseModel.GetModelWithAddress("inherentrisk-grid/postconnectionlist-str");
        MvModelUnit.TMd AccountClaimMd = aBaseModel.GetModelWithAddress("inherentrisk-grid/accountclaimconnection-str");
        for (int Index = 0; Index <= TextMd.ModelCount() - 1; Index++)
          if (TextMd.GetModel(Index).ValueAsString() != "")
            ReportPage.AddRisk(((MvModelUnit.TStrMd)TextMd.GetModel(Index)).Value, ((MvModelUnit.TStrMd)PostListMd.GetModel(Index)).Value, ((MvModelUnit.TStrMd)AccountClaimMd.GetModel(Index)).Value,
              ((MvModelUnit.TBoolMd)SpecialRiskMd.GetModel(Index)).Value ? ReTypes.TRiskType.rtInherentSpecRisk : ReTypes.TRiskType.rtInherentRisk);
      }
      MvModelUnit.TMd ControlRiskMd = aBaseModel.GetModelWithAddress("control-risk");
      if (ControlRiskMd != null && ControlRiskMd.ValueAsString() != "")
        ReportPage.AddRisk(((MvModelUnit.TStrMd)ControlRiskMd).Value, "", "", ReTypes.TRiskType.rtControlRisk);
    }
  }
}
