/*
 * Defines a planning page model that stores two text fields and three boolean report flags, and
 * feeds one of the texts into report output. PageFactory creates the models by address, and both
 * report methods reference those same addresses. Each report method builds a temporary
 * relation-letter frame only to read its conclusion label as a heading, and frees it in a finally
 * block.
 */
using System;
using Pas = Borland.Delphi.Units;
using BD = Borland.Delphi;
using BS = Borland.Vcl.SysUtils;
using BF = Borland.Vcl.Forms;
using BCL = Borland.Vcl.Classes;
using Bvx = Borland.Vcl;
using Borland.Delphi;
using AuditStorageUnit;
using MvNavigationTreeUnit;
using MvModelUnit;
using BaseAppStorageUnit;
using ReTypes;
using PrintOwnReportUnit;
using MvPlanning_RelationLetterViewUnit;
using AuditReportGeneratorUnit;
using Cyvevia.Utils;

namespace MvPlanningUnit {
  using RuntimeHelpers = System.Runtime.CompilerServices.RuntimeHelpers;
  using Units;
  
  
  /**
   <summary>TMvRelationLetterModel</summary>
  */
  [BD.TUnitName("MvPlanningUnit")]
  public partial class TMvRelationLetterModel : TMvPlanningModel {
    
    /// <summary>
    /// These addresses are the ones the report methods read back, so renaming one here requires the
    /// same change in AddOwnReportData and GenerateReport.
    /// </summary>
    public override void PageFactory(TMvFormItemMd ItemMd, [System.Runtime.InteropServices.In] string FormCaption) {
      base.PageFactory(ItemMd,FormCaption);
      AddModel(new TStrMd("significant-event-text"), true);
      AddModel(new TStrMd("observations-previous-audits-text"), true);
      AddModel(new TBoolMd("add-to-pm", false, true), true);
      AddModel(new TBoolMd("add-to-letter-description", false, true), true);
      AddModel(new TBoolMd("add-to-modified", false, true), true);
    }
    
    /// <summary>
    /// Adds a note with the conclusion caption as heading, the "observations-previous-audits-text"
    /// value as body, and the three flags as checkbox addresses. The frame is freed even if
    /// AddNoteCb3 throws.
    /// </summary>
    public override void AddOwnReportData(TBaseAppStorageUnit AppStorageUnit, TItemMd TreeMd, TOwnReportOptions ReportOptions, TOwnReportPage ReportPage) {
      TMvPlanning_RelationLetterFrame Gui;
      Gui = new TMvPlanning_RelationLetterFrame(default(System.ComponentModel.Component));
      try {
        ReportPage.AddNoteCb3(Gui.ConclusionLabel.Caption, this, "observations-previous-audits-text", new[] {"add-to-pm", "add-to-letter-description", "add-to-modified"}, TReportIncludeNCOption.ncNotes, ReportOptions.Options);
      }
      finally {
        BD.TObjectHelper.Free(Gui);
      }
    }
    public override TReportGeneratorData GenerateReport(TReportGeneratorSettings Settings) {
      TMvPlanning_RelationLetterFrame Gui;
      TReportGeneratorData Result;
      Result = new TReportGeneratorData();
      Gui = new TMvPlanning_RelationLetterFrame(default(System.ComponentModel.Component));
      try {
        // The "&&" makes the calls run in order: the letter call runs only if the PM call returns
        // false, and the modified call runs only if both return false. Each call is passed whether
        // its own status bit is set in Settings.Statuses.
        if (!Result.AddComment(Gui.ConclusionLabel.Caption, this, "observations-previous-audits-text", "add-to-pm", (Settings.Statuses & TReportGeneratorStatuses.rgsToPM) != 0) && !Result.AddComment(Gui.ConclusionLabel.Caption, this, "observations-previous-audits-text", "add-to-letter-description", (Settings.Statuses & TReportGeneratorStatuses.rgsLetterToBoard) != 0)) {
          Result.AddComment(Gui.ConclusionLabel.Caption, this, "observations-previous-audits-text", "add-to-modified", (Settings.Statuses & TReportGeneratorStatuses.rgsToModified) != 0);
        }
      }
      finally {
        BD.TObjectHelper.Free(Gui);
      }
      return Result;
    }

    static TMvRelationLetterModel() => RuntimeHelpers.RunClassConstructor(typeof(global::MvPlanningUnit.Units.MvPlanningUnit).TypeHandle);

    public TMvRelationLetterModel(TMvFormItemMd ItemMd) : base(ItemMd) { }
    
    [BD.TIdentifier("CreateXml")]
    public TMvRelationLetterModel(Bvx.IXMLNode ModelElement, string FileVersion, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(default(MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa))] MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa a) : base(ModelElement, FileVersion, a) { }
  }
}
