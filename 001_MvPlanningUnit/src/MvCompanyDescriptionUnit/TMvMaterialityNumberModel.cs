/*
 * Builds the materiality-number page model. PageFactory first lets the base class build the page,
 * then registers this page's named float, integer, string and boolean models on the model itself.
 * The first of these is the percent model that TKeyOnPlanDlgForm2.EstablishBasicMd supplies.
 * AddOwnReportData adds the annotations note, gated by the three conclusion flags, and then the
 * risk frame's report data.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using MvCompanyDescriptionUnit.Units;
using MvModelUnit;
using MvNavigationTreeUnit;
namespace MvCompanyDescriptionUnit
{
  [TUnitNameAttribute("MvCompanyDescriptionUnit")]
  public partial class TMvMaterialityNumberModel : TMvCompanyDescriptionModel
  {
    /// <summary>
    /// AddOwnReportData looks up "annotations" and the add-to-*-conclusion flags by these exact
    /// names, so the two places must stay in step.
    /// </summary>
    internal void MaterialityNumberPageFactory(TMd FormMd, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
    {
      KeyOnPlanDlg2.TKeyOnPlanDlgForm2.EstablishBasicMd(KeyOnPlanDlg2.TKeyOnPlanDlgForm2.MetaTKeyOnPlanDlgForm2.Instance, FormMd);
      FormMd.AddModel(new TFloatMd("total-result-error-in-qualified-opinion"), true);
      FormMd.AddModel(new TBoolMd("use-apta-dlg", false,true), true);
      FormMd.AddModel(new TFloatMd("overall-work-materiality"), true);
      FormMd.AddModel(new TFloatMd("limit-balance-sheet-item"), true);
      FormMd.AddModel(new TIntMd("total-result-error-limit"), true);
      FormMd.AddModel(new TIntMd("classification-error"), true);
      FormMd.AddModel(new TIntMd("distribution-amount-single-post"), true);
      FormMd.AddModel(new TStrMd("annotations"), true);
      FormMd.AddModel(new TBoolMd("add-to-pm-conclusion", false,true), true);
      FormMd.AddModel(new TBoolMd("add-to-letter-conclusion", false,true), true);
      FormMd.AddModel(new TBoolMd("add-to-modified-conclusion", false,true), true);
      // The Other memo's text, as the Danish and Norwegian file conversions add it beside the
      // add-to-*-other flags.
      FormMd.AddModel(new TStrMd("other"), true);
      FormMd.AddModel(new TBoolMd("add-to-pm-other", false,true), true);
      FormMd.AddModel(new TBoolMd("add-to-letter-other", false,true), true);
      FormMd.AddModel(new TBoolMd("add-to-modified-other", false,true), true);
    }
    
    public override void PageFactory(TMvFormItemMd ItemMd, [In()]string FormCaption)
    {
      base.PageFactory(ItemMd, FormCaption);
      // This model serves as FormMd, and the storage unit is taken from ItemMd.
      MaterialityNumberPageFactory(this, MvUtilsUnit.TMvUtil.GetAppStorageUnitFromModel(ItemMd));
    }
    
    public override void AddOwnReportData(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, TItemMd TreeMd, ReTypes.TOwnReportOptions ReportOptions, 
        PrintOwnReportUnit.TOwnReportPage ReportPage)
    {
      object SelfFormReference;
      // The frame is created only to read Label8's caption for use as the note heading. It is
      // freed in the finally block whether or not AddNoteCb3 throws.
      SelfFormReference = new MvPlanning_MaterialityNumberViewUnit.TMvMaterialityNumberFrame(null);
      try {
        if (SelfFormReference != null)
          ReportPage.AddNoteCb3((SelfFormReference as MvPlanning_MaterialityNumberViewUnit.TMvMaterialityNumberFrame).Label8.Caption, this, "annotations",
              new string[]{"add-to-pm-conclusion", "add-to-letter-conclusion", "add-to-modified-conclusion"}, ReTypes.TReportIncludeNCOption.ncNotes, ReportOptions.Options);
      }finally {
        TObjectHelper.Free(SelfFormReference);
      }
      // Risk data is added after the note and outside the try, so it runs only once the frame has
      // been freed.
      RiskFrameUnit.TRisk_Frame.AddOwnReportData(this, ReportOptions, ReportPage);
    }
    /// <summary>
    /// Runs the unit's class constructor before this type's static members are used.
    /// </summary>
    static TMvMaterialityNumberModel()
    {
      RuntimeHelpers.RunClassConstructor(typeof(Units.MvCompanyDescriptionUnit).TypeHandle);
    }
    
    public TMvMaterialityNumberModel(TMvFormItemMd ItemMd) : 
            base(ItemMd)
    {
    }
    
    [TIdentifierAttribute("CreateXml")]
    public TMvMaterialityNumberModel(Borland.Vcl.IXMLNode ModelElement, string FileVersion, [In()][DefaultParameterValue(TMd.__n61fe8b8c67aa6043a72eb7fa.New)]TMd.__n61fe8b8c67aa6043a72eb7fa lDataHandling) : 
            base(ModelElement, FileVersion, lDataHandling)
    {
    }
  }
}
