/*
 * Prints the head section of a routine description into an audit report. The instance override
 * hands off to a static method. That method reads section headings from a text file and prints, in
 * order: a checklist, the description memo, the conclusions of tests and observations with their
 * memos, the conclusion memo and finally the attachment list. Headings are picked by index 0 to 3,
 * and each heading is printed only when the file has enough lines for it.
 */
using System;
using Borland.Vcl;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Delphi.Classes;
using Borland.Delphi.SysUtils;
using Borland.Delphi.Consts;
using Borland.Vcl.Samples.Spin;
using System.Windows.Forms;
using RowAttributeUnit;
using AccountsManagerUnit;
using SruRowAttributeUnit;
using PostKodeRowAttributeUnit;
using StructuredInfoUnit;
using AssetOrDebtRowAttributeUnit;

namespace PrintRoutineDescriptionUnit
{
public partial class TPrintRoutineDescriptionHead: AuditPrint.TAuditMvPrintout
{
  public override void PrintBodyContent(String BasicAddress, MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd, AuditPrint.TAuditMvPrintout Report) {
    PrintBodyContentToReport(TPrintRoutineDescriptionHead.MetaClass.Instance, BasicAddress, MvFormItemMd, Report);
  }

  static internal void PrintBodyContentToReport(TPrintRoutineDescriptionHead.MetaClass Self, String BasicAddress, MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd, AuditPrint.TAuditMvPrintout Report) {
    int i;
    int lastIndex;
    TStringList StringList = new TStringList();
    try {
    // The checklist and the description memo both need at least two heading lines; with fewer,
    // both are skipped.
    if (AuditPrint.Units.AuditPrint.FillStringListFromFile(StringList, "RoutineDescriptionHead.txt") && StringList.Count > 1) {
      if (StringList.Count > 0)
        Report.PrintCheckList(StringList.get_Strings(0), MvFormItemMd);
      String ConclusionText = ((MvModelUnit.TStrMd)Report.MM.GetModelWithAddress(BasicAddress + "/" + "descriptiontext-memo")).Value;
      if (ConclusionText!= "")
        Report.PrintMemo(StringList.get_Strings(1), ConclusionText);
    }
    String s = "";
    PostConnectionUnit.IFormMemoList MemoList = MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.GetRoutineDescriptionConclusionOfTestsAndObservations(MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.jf.bqh, Report.AppStorageUnit, "");
    // The list heading needs a third file line and a returned list. The loop below does not check
    // either condition.
    if (StringList.Count > 2 && MemoList != null) {
      Report.TextPrint(StringList.get_Strings(2), 0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.TT11), ReportTypesUnit.TTabAlignment.LeftAlignment);
      Report.NewRow();
    }
    // Each entry prints its title in the heading font, then its memo wrapped out to the right
    // margin.
    for (i = 0, lastIndex = MemoList.FormCount - 1; i <= lastIndex; i++) {
      s = MemoList[i];
      // A 6-unit gap goes only between entries, so the first entry sits directly under the heading
      // row.
      if (i!= 0) {
        Report.NewRow(ReportTypesUnit.TRowSpacing.Custom, 6);
      }
      Report.TextPrint(s, 0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.TT11), ReportTypesUnit.TTabAlignment.LeftAlignment);
      Report.NewRow();
      Report.LongTextPrint(MemoList.get_Memos(i), 0, Report.GlueToRightMargin(), AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.Normal), ReportTypesUnit.TRowSpacing.Normal, 0);
    }
    Report.NewRow(ReportTypesUnit.TRowSpacing.Custom, 14);
    String memoText = ((MvModelUnit.TStrMd)Report.MM.GetModelWithAddress(BasicAddress + "/" + "conclusion-memo")).Value;
    if (StringList.Count > 3 && memoText != "") {
      Report.PrintMemo(StringList.get_Strings(3), memoText);
    }
    }
    finally
    {
      // The heading list is freed even if printing throws. The attachment list below is printed
      // outside this block.
      StringList.Free();
    }
    Report.PrintAttachmentList(MvFormItemMd);
  }


    /// <summary>
    /// Forces the static initializer of the unit class to run before this type is used.
    /// </summary>
    static TPrintRoutineDescriptionHead() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PrintRoutineDescriptionUnit.Units.PrintRoutineDescriptionUnit).TypeHandle);
    }

    public TPrintRoutineDescriptionHead(String ReportName, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd, String FormAddress) : base(ReportName, AppStorageUnit, MvFormItemMd, FormAddress)
    {
    }
}
}
