/*
 * Planning model whose page gets two string models, "internal-control-description" and
 * "internal-control-text", added after the base page setup. Its own-report hook adds nothing to
 * the given page. Report generation hands back a new, empty TReportGeneratorData for any settings.
 */
using System.Runtime.InteropServices;
using AuditReportGeneratorUnit;
using BaseAppStorageUnit;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using MvModelUnit;
using MvNavigationTreeUnit;
using PrintOwnReportUnit;
using ReTypes;

namespace MvPlanningUnit
{
  public partial class TMvEvalOfInternalControlPlanningModel : TMvPlanningModel
  {
    public override void PageFactory(TMvFormItemMd ItemMd, string FormCaption)
    {
      base.PageFactory(ItemMd, FormCaption);
      this.AddModel(new TStrMd("internal-control-description"), true);
      this.AddModel(new TStrMd("internal-control-text"), true);
    }

    public override void AddOwnReportData(
      TBaseAppStorageUnit AppStorageUnit,
      TItemMd TreeMd,
      TOwnReportOptions ReportOptions,
      TOwnReportPage ReportPage)
    {
    }

    /// <summary>
    /// Each call returns a separate new TReportGeneratorData, so callers never share one result
    /// object.
    /// </summary>
    public override TReportGeneratorData GenerateReport(
      TReportGeneratorSettings Settings)
    {
      return new TReportGeneratorData();
    }

    public TMvEvalOfInternalControlPlanningModel(TMvFormItemMd ItemMd)
      : base(ItemMd)
    {
    }

    [TIdentifier("CreateXml")]
    public TMvEvalOfInternalControlPlanningModel(
      IXMLNode ModelElement,
      string FileVersion,
      [DefaultParameterValue(TMd.__n61fe8b8c67aa6043a72eb7fa.clu), In] TMd.__n61fe8b8c67aa6043a72eb7fa a)
      : base(ModelElement, FileVersion, a)
    {
    }
  }
}
