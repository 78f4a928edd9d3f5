/*
 * Defines a planning page that holds two free-text notes and the flags that choose which reports
 * each note goes into. PageFactory registers the text and boolean sub-models under string
 * addresses, and both report methods read them back through those same addresses. Each report
 * method builds a temporary planning frame only to borrow its label captions as note headings,
 * then frees it in a finally block. The own-text note is included only when editnotes is set and
 * uses the flags ending in 2, while the observations note uses the unsuffixed flags.
 */
using TRestoreType = MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa;
namespace MvPlanningUnit {
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using AuditReportGeneratorUnit;
  using BaseAppStorageUnit;
  using Borland.Delphi;
  using Borland.Vcl;
  using Borland.Vcl.Units;
  using MvModelUnit;
  using MvNavigationTreeUnit;
  using MvPlanning_EventsAndObservationsPlanningViewUnit;
  using PrintOwnReportUnit;
  using ReTypes;

  public partial class TMvEventsAndObservationsPlanningModel : TMvPlanningModel {
    /// <summary>
    /// These address strings must match those used in AddOwnReportData and GenerateReport, or
    /// GetModelWithAddress there will not find the registered models.
    /// </summary>
    public override void PageFactory(TMvFormItemMd ItemMd, [In] string FormCaption) {
      base.PageFactory(ItemMd, FormCaption);
      this.AddModel(new TStrMd("own-text"), true);
      this.AddModel(new TStrMd("observations-previous-audits-text"), true);
      this.AddModel(new TBoolMd("editnotes", false, true), true);
      this.AddModel(new TStrMd("comment-last-year"), true);
      this.AddModel(new TBoolMd("add-to-pm", false, true), true);
      this.AddModel(new TBoolMd("add-to-letter-description", false, true), true);
      this.AddModel(new TBoolMd("add-to-modified", false, true), true);
      this.AddModel(new TBoolMd("add-to-pm2", false, true), true);
      this.AddModel(new TBoolMd("add-to-letter-description2", false, true), true);
      this.AddModel(new TBoolMd("add-to-modified2", false, true), true);
    }

    public override void AddOwnReportData(TBaseAppStorageUnit AppStorageUnit, TItemMd TreeMd, TOwnReportOptions ReportOptions, TOwnReportPage ReportPage) {
      // The frame is created without an owner and is freed in the finally block, so it lives only
      // long enough to supply heading text.
      TMvPlanning_EventsAndObservationsPlanningFrame Frame = new TMvPlanning_EventsAndObservationsPlanningFrame(null);
      try {
        if (Frame != null) {
          if (((TBoolMd)base.GetModelWithAddress("editnotes")).Value) {
            string text = Frame.SignificantLabel.Caption;
            ReportPage.AddNoteCb3(text, this, "own-text", new string[] { "add-to-pm2", "add-to-letter-description2", "add-to-modified2" }, TReportIncludeNCOption.ncNotes, ReportOptions.Options);
          }

          string text_1 = Frame.ConclusionLabel.Caption;
          // The observations note is passed here whatever the editnotes flag holds.
          ReportPage.AddNoteCb3(text_1, this, "observations-previous-audits-text", new string[] { "add-to-pm", "add-to-letter-description", "add-to-modified" }, TReportIncludeNCOption.ncNotes, ReportOptions.Options);
        }
      }
      finally {
        Frame.Free();
      }
    }

    public override TReportGeneratorData GenerateReport(TReportGeneratorSettings Settings) {
      TReportGeneratorData Result = new TReportGeneratorData();
      TMvPlanning_EventsAndObservationsPlanningFrame Frame = new TMvPlanning_EventsAndObservationsPlanningFrame(null);
      try {
        if (Frame != null) {
          if (((TBoolMd)base.GetModelWithAddress("editnotes")).Value) {
            string text = Frame.SignificantLabel.Caption;
            // The destinations are tried in the order PM, letter to board, modified, and each
            // later AddComment runs only if the previous one returned false. Each call receives
            // whether its bit is set in Settings.Statuses; for example, with only rgsToModified
            // set, the PM and letter calls are passed false before the modified call is reached.
            if (!Result.AddComment(text, this, "own-text", "add-to-pm2", (Settings.Statuses & TReportGeneratorStatuses.rgsToPM) != 0) && !Result.AddComment(text, this, "own-text", "add-to-letter-description2", (Settings.Statuses & TReportGeneratorStatuses.rgsLetterToBoard) != 0)) {
              Result.AddComment(text, this, "own-text", "add-to-modified2", (Settings.Statuses & TReportGeneratorStatuses.rgsToModified) != 0);
            }
          }

          string text_1 = Frame.ConclusionLabel.Caption;
          if (!Result.AddComment(text_1, this, "observations-previous-audits-text", "add-to-pm", (Settings.Statuses & TReportGeneratorStatuses.rgsToPM) != 0) && !Result.AddComment(text_1, this, "observations-previous-audits-text", "add-to-letter-description", (Settings.Statuses & TReportGeneratorStatuses.rgsLetterToBoard) != 0)) {
            Result.AddComment(text_1, this, "observations-previous-audits-text", "add-to-modified", (Settings.Statuses & TReportGeneratorStatuses.rgsToModified) != 0);
          }
        }
      }
      finally {
        Frame.Free();
      }

      return Result;
    }

    public TMvEventsAndObservationsPlanningModel(TMvFormItemMd ItemMd) : base(ItemMd) {
    }

    /// <summary>
    /// Restore constructor: the XML node, file version and restore type go straight to the base
    /// class.
    /// </summary>
    [Borland.Delphi.TIdentifierAttribute("CreateXml")]
    public TMvEventsAndObservationsPlanningModel(Borland.Vcl.IXMLNode ModelElement, string FileVersion, [In] TRestoreType RestoreType = default(TRestoreType)) : base(ModelElement, FileVersion, RestoreType) {
    }
  }
}
