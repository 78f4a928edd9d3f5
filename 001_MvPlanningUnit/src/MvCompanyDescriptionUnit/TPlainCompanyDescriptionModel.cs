/*
 * A company-description form model that adds one text memo and three yes/no flags to its page and
 * writes them into a report. PageFactory registers the models under fixed keys, and
 * AddOwnReportData later refers to those same keys when it adds the note to the report page. The
 * report step creates a temporary view frame only to borrow a label caption as the note heading,
 * frees it, and then appends risk data for this model.
 */
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace MvCompanyDescriptionUnit
{
    [Borland.Delphi.TUnitNameAttribute("MvCompanyDescriptionUnit")]
    unsafe public  partial class TPlainCompanyDescriptionModel : TMvCompanyDescriptionModel
    {
        #region Constructors and destructors
        public  TPlainCompanyDescriptionModel(MvNavigationTreeUnit.TMvFormItemMd ItemMd)

        : base(ItemMd)

        {
        }


        [Borland.Delphi.TIdentifierAttribute("CreateXml")]
        public  TPlainCompanyDescriptionModel(IXMLNode ModelElement, string FileVersion, [In]MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa        a = 0)
        : base(ModelElement, FileVersion, a)

        {
        }
        #endregion
        public        override void PageFactory(MvNavigationTreeUnit.TMvFormItemMd ItemMd, [In]string FormCaption)

      {
          base.PageFactory(ItemMd, FormCaption);
          // The four keys registered here are the same strings AddOwnReportData hands to
          // ReportPage.AddNoteCb3, so renaming a key means renaming it in both places.
          AddModel(new MvModelUnit.TStrMd("descriptiontext-memo", ""), true);
          AddModel(new MvModelUnit.TBoolMd("add-to-pm-description", false, true), true);
          AddModel(new MvModelUnit.TBoolMd("add-to-letter-description", false, true), true);
          AddModel(new MvModelUnit.TBoolMd("add-to-modified-description", false, true), true);
      }
        
        public        override void AddOwnReportData(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, MvNavigationTreeUnit.TItemMd TreeMd, ReTypes.TOwnReportOptions ReportOptions, PrintOwnReportUnit.TOwnReportPage ReportPage)

      {
          MvCompanyDescriptionViewUnit.TMvCompanyDescriptionFrame MvCompanyDescriptionFrame;
          {
              // The frame is built with no owner purely to read Label2's caption for the note
              // heading; the finally block frees it even if AddNoteCb3 throws.
              MvCompanyDescriptionFrame = new MvCompanyDescriptionViewUnit.TMvCompanyDescriptionFrame(null);
              try
              {
                  if (MvCompanyDescriptionFrame != null)
                      ReportPage.AddNoteCb3(MvCompanyDescriptionFrame.Label2.Caption, this, "descriptiontext-memo", new string[] 
                  {"add-to-pm-description", "add-to-letter-description", "add-to-modified-description"}, ReTypes.TReportIncludeNCOption.ncNotes, ReportOptions.Options);
              }
              finally
              {
                  TObjectHelper.Free(MvCompanyDescriptionFrame);
              }
          }
          // This sits outside the try block, so it runs only when adding the description note did
          // not throw, and always after that note.
          RiskFrameUnit.TRisk_Frame.AddOwnReportData(this, ReportOptions, ReportPage);
      }
        
        static TPlainCompanyDescriptionModel()
        {
            // Forces the unit class's static initializer to run before this type is first used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.MvCompanyDescriptionUnit).TypeHandle);
        }
    }
}
