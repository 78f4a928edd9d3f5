using Borland.Delphi;

namespace PrintIncommingBalanceUnit
{
  [TUnitName("PrintIncommingBalanceUnit")]
  public partial class TPrintIncommingBalance : AuditPrint.TAuditMvPrintout
  {
    [TMethod(4)]
    internal static void PrintBodyContentToReport(
      TPrintIncommingBalance.TMetaClass Self,
      string BasicAddress,
      MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd,
      AuditPrint.TAuditMvPrintout Report)
    {
      Borland.Vcl.TStringList texts = new Borland.Vcl.TStringList();
      try
      {
        if (AuditPrint.Units.AuditPrint.FillStringListFromFile(texts, "IncommingBalance.txt"))
        {
          string memo = ((MvModelUnit.TStrMd) ((AuditStorageUnit.TAuditStorageUnit) Report.AppStorageUnit).ModelManager.GetModelWithAddress(string.Concat(BasicAddress, "/", "description-memo"))).Value;
          Report.PrintMemo(texts[0], memo);
          memo = ((MvModelUnit.TStrMd) ((AuditStorageUnit.TAuditStorageUnit) Report.AppStorageUnit).ModelManager.GetModelWithAddress(string.Concat(BasicAddress, "/", "conclusion-memo"))).Value;
          Report.PrintMemo(texts[1], memo);
        }
      }
      finally
      {
        texts.Free();
      }

      // Attachments are printed whether or not the heading file loaded.
      Report.PrintAttachmentList(MvFormItemMd);
    }

    public override void PrintBodyContent(
      string BasicAddress,
      MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd,
      AuditPrint.TAuditMvPrintout Report)
    {
      TPrintIncommingBalance.PrintBodyContentToReport(TPrintIncommingBalance.TMetaClass.Instance, BasicAddress, MvFormItemMd, Report);
    }

    public TPrintIncommingBalance(
      string ReportName,
      BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit,
      MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd,
      string FormAddress)
      : base(ReportName, AppStorageUnit, MvFormItemMd, FormAddress)
    {
    }
  }
}
