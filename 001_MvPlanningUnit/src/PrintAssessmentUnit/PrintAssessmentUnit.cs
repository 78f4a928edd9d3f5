/*
 * Prints the assessment sections of an audit report from models found by address under a form's
 * base address. Each printout reads section headings from a text file, one per line. It prints the
 * checklist table only when the answer or note column holds something, and prints a memo only when
 * its heading line exists and its text is non-empty. It finishes with the attachment list.
 * TPrintAssessmentHead works through its PrintBodyContent override against a "checklisten" grid.
 * The five TPrintBaseAssessment subclasses print a headline in Body and then call the shared
 * PrintBody with their own heading file, which reads a "checklist" grid plus "note" and
 * "conclusion" memos.
 */
using Borland.Delphi;

namespace PrintAssessmentUnit
{
  [TUnitName("PrintAssessmentUnit")]
  public partial class TPrintAssessmentHead : AuditPrint.TAuditMvPrintout
  {
    [TMethod(4)]
    internal static void PrintBodyContentToReport(
      TPrintAssessmentHead.TMetaClass Self,
      string BasicAddress,
      MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd,
      AuditPrint.TAuditMvPrintout Report)
    {
      // Heading lines from the file: index 0 heads the checklist and index 1 heads the conclusion.
      // The list is freed in the finally block, so it is released even when a lookup or cast below
      // throws.
      Borland.Vcl.TStringList texts = new Borland.Vcl.TStringList();
      try
      {
        // The file may give fewer than two lines, so each use below checks Count first and skips
        // only that heading's output.
        AuditPrint.Units.AuditPrint.FillStringListFromFile(texts, "AssessmentHead.txt");
        if (texts.Count > 0)
          Report.PrintCheckList(texts[0], MvFormItemMd);
        // The grid must exist at BasicAddress + "/checklisten", for example "x/y/checklisten" for
        // "x/y", because its columns are looked up without a null check.
        MvModelUnit.TGridMd grid = (MvModelUnit.TGridMd) ((AuditStorageUnit.TAuditStorageUnit) Report.AppStorageUnit).ModelManager.GetModelWithAddress(string.Concat(BasicAddress, "/", "checklisten"));
        MvModelUnit.TColMd captionColumn = (MvModelUnit.TColMd) grid.GetModelWithAddress("caption");
        MvModelUnit.TColMd answerColumn = (MvModelUnit.TColMd) grid.GetModelWithAddress("answer");
        MvModelUnit.TColMd noteColumn = (MvModelUnit.TColMd) grid.GetModelWithAddress("col-note");
        // The table is skipped only when both the answer and note columns are empty; captions
        // alone never trigger it.
        if (!answerColumn.IsEmptyColumn() || !noteColumn.IsEmptyColumn())
          Report.PrintAuditActionControlledByNoteTable(captionColumn, answerColumn, noteColumn, grid.RowCount());
        // Read before the check below, so a missing "conclusion" model fails even when the file
        // gave only one heading.
        string conclusion = ((MvModelUnit.TStrMd) ((AuditStorageUnit.TAuditStorageUnit) Report.AppStorageUnit).ModelManager.GetModelWithAddress(string.Concat(BasicAddress, "/", "conclusion"))).Value;
        if (texts.Count > 1 && !string.IsNullOrEmpty(conclusion))
          Report.PrintMemo(texts[1], conclusion);
      }
      finally
      {
        texts.Free();
      }

      // Printed after the finally block, so attachments appear whether or not the table or
      // conclusion did.
      Report.PrintAttachmentList(MvFormItemMd);
    }

    public override void PrintBodyContent(
      string BasicAddress,
      MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd,
      AuditPrint.TAuditMvPrintout Report)
    {
      // Routes the virtual call into the static routine, passing the metaclass instance as Self.
      TPrintAssessmentHead.PrintBodyContentToReport(TPrintAssessmentHead.TMetaClass.Instance, BasicAddress, MvFormItemMd, Report);
    }

    public TPrintAssessmentHead(
      string ReportName,
      BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit,
      MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd,
      string FormAddress)
      : base(ReportName, AppStorageUnit, MvFormItemMd, FormAddress)
    {
    }
  }

  /// <summary>
  /// base class
  /// </summary>
  [TUnitName("PrintAssessmentUnit")]
  public partial class TPrintBaseAssessment : AuditPrint.TAuditMvPrintout
  {
    /// <summary>
    /// Deliberately empty: the subclasses produce their content in Body through PrintBody instead.
    /// </summary>
    public override void PrintBodyContent(
      string BasicAddress,
      MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd,
      AuditPrint.TAuditMvPrintout Report)
    {
    }

    [TMethod(4)]
    public static void PrintBody(
      TPrintBaseAssessment.TMetaClass Self,
      string aBasicAddress,
      string aFileName,
      AuditPrint.TAuditMvPrintout Report,
      MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd)
    {
      // With no model at the base address nothing at all is printed, not even help text or
      // attachments.
      if (((AuditStorageUnit.TAuditStorageUnit) Report.AppStorageUnit).ModelManager.GetModelWithAddress(aBasicAddress) == null)
        return;
      // The help lookup gets the base address with a trailing slash, for example "x/y/".
      if (RePaths.Units.RePaths.GetIfHelptext())
        Report.PrintHelpAtTop(aBasicAddress + "/");
      Borland.Vcl.TStringList texts = new Borland.Vcl.TStringList();
      try
      {
        // Heading lines here: index 0 heads the note memo and index 1 heads the conclusion memo.
        AuditPrint.Units.AuditPrint.FillStringListFromFile(texts, aFileName);
        MvModelUnit.TGridMd grid = (MvModelUnit.TGridMd) ((AuditStorageUnit.TAuditStorageUnit) Report.AppStorageUnit).ModelManager.GetModelWithAddress(string.Concat(aBasicAddress, "/", "checklist"));
        MvModelUnit.TColMd captionColumn = (MvModelUnit.TColMd) grid.GetModelWithAddress("caption");
        MvModelUnit.TColMd answerColumn = (MvModelUnit.TColMd) grid.GetModelWithAddress("answer");
        MvModelUnit.TColMd noteColumn = (MvModelUnit.TColMd) grid.GetModelWithAddress("col-note");
        if (!answerColumn.IsEmptyColumn() || !noteColumn.IsEmptyColumn())
          Report.PrintAuditActionControlledByNoteTable(captionColumn, answerColumn, noteColumn, grid.RowCount());
        // The single memo variable is reused for the "note" and then the "conclusion" text; each
        // is printed only when its heading line exists and the text is non-empty.
        string memo = ((MvModelUnit.TStrMd) ((AuditStorageUnit.TAuditStorageUnit) Report.AppStorageUnit).ModelManager.GetModelWithAddress(string.Concat(aBasicAddress, "/", "note"))).Value;
        if (texts.Count > 0 && !string.IsNullOrEmpty(memo))
          Report.PrintMemo(texts[0], memo);
        memo = ((MvModelUnit.TStrMd) ((AuditStorageUnit.TAuditStorageUnit) Report.AppStorageUnit).ModelManager.GetModelWithAddress(string.Concat(aBasicAddress, "/", "conclusion"))).Value;
        if (texts.Count > 1 && !string.IsNullOrEmpty(memo))
          Report.PrintMemo(texts[1], memo);
      }
      finally
      {
        texts.Free();
      }

      // Attachments come last, after the checklist and both memos.
      Report.PrintAttachmentList(MvFormItemMd);
    }

    public TPrintBaseAssessment(
      string ReportName,
      BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit,
      MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd,
      string FormAddress)
      : base(ReportName, AppStorageUnit, MvFormItemMd, FormAddress)
    {
    }
  }

  [TUnitName("PrintAssessmentUnit")]
  public partial class TPrintAssessM : TPrintBaseAssessment
  {
    public override void Body()
    {
      base.Body();
      this.PrintHeadline(this.ReportName, this.MvFormItemMd);
      // The headline is printed first, and each subclass differs from the others only in the
      // heading file it passes here.
      TPrintBaseAssessment.PrintBody(TObjectHelper.ClassType(this) as TPrintAssessM.TMetaClass, this.FormAddress, "AssessmentAssessM.txt", this, this.MvFormItemMd);
    }

    public TPrintAssessM(
      string ReportName,
      BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit,
      MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd,
      string FormAddress)
      : base(ReportName, AppStorageUnit, MvFormItemMd, FormAddress)
    {
    }
  }

  [TUnitName("PrintAssessmentUnit")]
  public partial class TPrintAccountingNote : TPrintBaseAssessment
  {
    public override void Body()
    {
      base.Body();
      this.PrintHeadline(this.ReportName, this.MvFormItemMd);
      TPrintBaseAssessment.PrintBody(TObjectHelper.ClassType(this) as TPrintAccountingNote.TMetaClass, this.FormAddress, "AssessmentAccountingNote.txt", this, this.MvFormItemMd);
    }

    public TPrintAccountingNote(
      string ReportName,
      BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit,
      MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd,
      string FormAddress)
      : base(ReportName, AppStorageUnit, MvFormItemMd, FormAddress)
    {
    }
  }

  [TUnitName("PrintAssessmentUnit")]
  public partial class TPrintNote : TPrintBaseAssessment
  {
    public override void Body()
    {
      base.Body();
      this.PrintHeadline(this.ReportName, this.MvFormItemMd);
      TPrintBaseAssessment.PrintBody(TObjectHelper.ClassType(this) as TPrintNote.TMetaClass, this.FormAddress, "AssessmentNote.txt", this, this.MvFormItemMd);
    }

    public TPrintNote(
      string ReportName,
      BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit,
      MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd,
      string FormAddress)
      : base(ReportName, AppStorageUnit, MvFormItemMd, FormAddress)
    {
    }
  }

  [TUnitName("PrintAssessmentUnit")]
  public partial class TPrintCashFlow : TPrintBaseAssessment
  {
    public override void Body()
    {
      base.Body();
      this.PrintHeadline(this.ReportName, this.MvFormItemMd);
      TPrintBaseAssessment.PrintBody(TObjectHelper.ClassType(this) as TPrintCashFlow.TMetaClass, this.FormAddress, "AssessmentCashFlow.txt", this, this.MvFormItemMd);
    }

    public TPrintCashFlow(
      string ReportName,
      BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit,
      MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd,
      string FormAddress)
      : base(ReportName, AppStorageUnit, MvFormItemMd, FormAddress)
    {
    }
  }

  [TUnitName("PrintAssessmentUnit")]
  public partial class TPrintKoncern : TPrintBaseAssessment
  {
    public override void Body()
    {
      base.Body();
      this.PrintHeadline(this.ReportName, this.MvFormItemMd);
      TPrintBaseAssessment.PrintBody(TObjectHelper.ClassType(this) as TPrintKoncern.TMetaClass, this.FormAddress, "AssessmentKoncern.txt", this, this.MvFormItemMd);
    }

    public TPrintKoncern(
      string ReportName,
      BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit,
      MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd,
      string FormAddress)
      : base(ReportName, AppStorageUnit, MvFormItemMd, FormAddress)
    {
    }
  }
}
