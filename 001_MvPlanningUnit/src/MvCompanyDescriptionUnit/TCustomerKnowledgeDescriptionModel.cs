/*
 * Builds and reports the customer knowledge description page of a company description. PageFactory
 * adds two memo fields, each with three include flags, along with an application grid and an
 * eight-column checklist grid, and then loads an .xcl template named after the form id into the
 * model. AddOwnReportData later writes the two memos and their flags into a report, using label
 * captions from a short-lived description frame as headings, and then appends the risk frame's
 * data. Class functions supply checklist row locking by language and build or look up the
 * applications grid.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace MvCompanyDescriptionUnit
{
  [Borland.Delphi.TUnitNameAttribute("MvCompanyDescriptionUnit")]
  public partial class TCustomerKnowledgeDescriptionModel : TMvCompanyDescriptionModel
  {
    // -----------------------
    public override void PageFactory(MvNavigationTreeUnit.TMvFormItemMd ItemMd, [In] string FormCaption)
    {
      // The base page is built first. Every model below is then added with the same true argument.
      base.PageFactory(ItemMd, FormCaption);
      // Each memo is paired with three flags named add-to-pm, add-to-letter and add-to-modified.
      // AddOwnReportData looks these up by exact name, so renaming one side breaks the report.
      AddModel(new MvModelUnit.TStrMd("countermeasure-memo", ""), true);
      AddModel(new MvModelUnit.TBoolMd("add-to-pm-countermeasure", false), true);
      AddModel(new MvModelUnit.TBoolMd("add-to-letter-countermeasure", false), true);
      AddModel(new MvModelUnit.TBoolMd("add-to-modified-countermeasure", false), true);
      AddModel(new MvModelUnit.TStrMd("note-memo", ""), true);
      AddModel(new MvModelUnit.TBoolMd("add-to-pm-note", false), true);
      AddModel(new MvModelUnit.TBoolMd("add-to-letter-note", false), true);
      AddModel(new MvModelUnit.TBoolMd("add-to-modified-note", false), true);
      // The grid comes from TInformationSystemCompanyDescriptionModel's factory with an empty
      // first row requested. The value AddModel returns is cast back to a grid.
      MvModelUnit.TGridMd appGrid = ((MvModelUnit.TGridMd)AddModel(TInformationSystemCompanyDescriptionModel.ApplicationGridFactory(TInformationSystemCompanyDescriptionModel.iv.bpx, true), true));
      MvModelUnit.TGridMd checklistGrid;
      // The column order here fixes the checklist layout. The "menu" and "answer" columns are the
      // ones the checklist row-locking code reads by name.
      checklistGrid = new MvModelUnit.TGridMd("checklist", "");
      checklistGrid.AddModel(new MvModelUnit.TColMd("id", new MvModelUnit.TStrMd("", "")), true);
      checklistGrid.AddModel(new MvModelUnit.TColMd("menu", new MvModelUnit.TBoolMd("", false)), true);
      checklistGrid.AddModel(new MvModelUnit.TColMd("caption", new MvModelUnit.TStrMd("", "")), true);
      checklistGrid.AddModel(new MvModelUnit.TColMd("description", new MvModelUnit.TStrMd("", "")), true);
      checklistGrid.AddModel(new MvModelUnit.TColMd("col-note", new MvModelUnit.TStrMd("", "")), true);
      checklistGrid.AddModel(new MvModelUnit.TColMd("answer", new MvModelUnit.TStrMd("", "")), true);
      checklistGrid.AddModel(new MvModelUnit.TColMd("ref", new MvModelUnit.TStrMd("", "")), true);
      checklistGrid.AddModel(new MvModelUnit.TColMd("add-to-pm", new MvModelUnit.TBoolMd("", false)), true);
      AddModel(checklistGrid, true);
      // Runs last, once the checklist grid is part of this model, which is passed to the loader.
      // The file name is the form id plus ".xcl", so an id "X" gives "X.xcl".
      MvCheckListUnit.TMvCheckListModel.LoadTemplateFile(MvCheckListUnit.TMvCheckListModel.MetaTMvCheckListModel.bpk, ((TCustomerKnowledgeDescriptionModel.ja)Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(this)).HardCodedFormId()+ ".xcl", this, null);
    }
    //-------------------------
    public override void AddOwnReportData(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, MvNavigationTreeUnit.TItemMd TreeMd, ReTypes.TOwnReportOptions ReportOptions, PrintOwnReportUnit.TOwnReportPage ReportPage)
    {
      { MvCompanyDescriptionViewUnit.TMvCompanyDescriptionFrame descrFrame = new MvCompanyDescriptionViewUnit.TMvCompanyDescriptionFrame(null);
        // The frame is created with no owner only to borrow two label captions as note headings.
        // The finally block frees it even if adding a note throws.
        try
        {
          if (descrFrame != null)
          {
            string s = descrFrame.Label33.Caption;
            // Each note passes the memo name and its three flag names under the notes option,
            // together with the caller's report options.
            ReportPage.AddNoteCb3(s, this, "countermeasure-memo", new[] { "add-to-pm-countermeasure", "add-to-letter-countermeasure", "add-to-modified-countermeasure" }, ReTypes.TReportIncludeNCOption.ncNotes, ReportOptions.Options);
            s = descrFrame.Label34.Caption;
            ReportPage.AddNoteCb3(s, this, "note-memo", new[] { "add-to-pm-note", "add-to-letter-note", "add-to-modified-note" }, ReTypes.TReportIncludeNCOption.ncNotes, ReportOptions.Options);
          }
        }
        finally
        {
          Borland.Delphi.TObjectHelper.Free(descrFrame);
        }
      }
      // Risk data is added after the frame is freed and after the two notes.
      RiskFrameUnit.TRisk_Frame.AddOwnReportData(this, ReportOptions, ReportPage);
    }
    //-------------------------
    [Borland.Delphi.TMethodAttribute(MethodKind.mkClassFunction)]
    public static bool IsDisabledRow(TCustomerKnowledgeDescriptionModel.ja Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, int ARow, ref string AnswerStr, ref int UpdateIndex)
    {
      bool resultValue;
      bool Result;
      CheckListAnswer_InfoSystDan2Unit.TChLiAnswer_InfoSysDan2 CheckListAnswer;
      // The language check ignores case, so "dan" or "Dan" also pass. Any other language throws,
      // and the message names that language. AppStorageUnit must be a TAuditStorageUnit, or the
      // cast throws.
      if (Borland.Vcl.Units.SysUtils.AnsiSameText(((AuditStorageUnit.TAuditStorageUnit)AppStorageUnit).LocalLanguage, "DAN")) CheckListAnswer = new CheckListAnswer_InfoSystDan2Unit.TChLiAnswer_InfoSysDan2(); else throw new Exception(((AuditStorageUnit.TAuditStorageUnit)AppStorageUnit).LocalLanguage + " not supported in TAuditStorageUnit.GetCountrySpecific.");
      // The answer object works out the lock, the text and the update index. This function only
      // picks the object by language and passes its results through unchanged.
      Result = CheckListAnswer.IsDisabledRow(AppStorageUnit, ARow, ref AnswerStr, ref UpdateIndex);
      {
        // FreeAndNil takes an object by reference, so the instance goes through an object
        // temporary, and the nil is copied back to the typed local.
        object freeHelperObject = CheckListAnswer;
        Borland.Vcl.Units.SysUtils.FreeAndNil(ref freeHelperObject);
        CheckListAnswer = (CheckListAnswer_InfoSystDan2Unit.TChLiAnswer_InfoSysDan2)freeHelperObject;
      }
      resultValue = Result;
      return resultValue;
    }
    //---------------------------------- Information system elements --------------------------------------
    [Borland.Delphi.TMethodAttribute(MethodKind.mkClassFunction)]
    public static MvModelUnit.TGridMd ApplicationGridFactory(TCustomerKnowledgeDescriptionModel.ja Self, bool AddEmptyRow)
    {
      MvModelUnit.TGridMd resultValue;
      // The grid has three columns: application text, an "effective" flag and connections text.
      // With AddEmptyRow it starts with one blank row; without it, the grid has no rows.
      MvModelUnit.TGridMd Result = new MvModelUnit.TGridMd("applications");
      Result.AddModel(new MvModelUnit.TColMd("application", new MvModelUnit.TStrMd("", "")), true);
      Result.AddModel(new MvModelUnit.TColMd("effective", new MvModelUnit.TBoolMd("", false)), true);
      Result.AddModel(new MvModelUnit.TColMd("connections", new MvModelUnit.TStrMd("", "")), true);
      if (AddEmptyRow) Result.AddRow();
      resultValue = Result;
      return resultValue;
    }
    //-------------------------
    [Borland.Delphi.TMethodAttribute(MethodKind.mkClassFunction)]
    public static MvModelUnit.TGridMd GetApplicationGrid(TCustomerKnowledgeDescriptionModel.ja Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
    {
      MvModelUnit.TGridMd resultValue;
      // The address joins the year string, ja.bqc's group string, ja.bqc's form id and
      // "applications" with slashes. A year string Y, group G and form id F give
      // "Y/G/F/applications".
      resultValue = ((MvModelUnit.TGridMd)((AuditStorageUnit.TAuditStorageUnit)AppStorageUnit).ModelManager.GetModelWithAddress(CompDataUnit.TCompData.MakeYearsStr(1) + "/" + TCustomerKnowledgeDescriptionModel.ja.bqc.GroupString() + "/" + TCustomerKnowledgeDescriptionModel.ja.bqc.HardCodedFormId() + "/" + "applications"));
      return resultValue;
    }
    //-------------------------
    public TCustomerKnowledgeDescriptionModel(MvNavigationTreeUnit.TMvFormItemMd ItemMd)
      : base(ItemMd)
    {
    }
    //-------------------------
    [Borland.Delphi.TIdentifier("CreateXml")]
    public TCustomerKnowledgeDescriptionModel(Borland.Vcl.IXMLNode ModelElement, string FileVersion, [In, DefaultParameterValue(default(MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa))] MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa a)
      : base(ModelElement, FileVersion, a)
    {
    }
  }
}
