/*
 * Prints the documentation-guide section of an audit printout. Fixed text lines are loaded from
 * DocumentationsGuide.txt, and the form's models under BasicAddress choose what gets printed: a
 * checklist table, a note memo, and a heading followed by one of two texts. The attachment list is
 * printed last. The override simply delegates to the static method.
 */
using AuditPrint;
using BaseAppStorageUnit;
using Borland.Vcl;
using MvModelUnit;
using MvNavigationTreeUnit;
using ReportTypesUnit;

namespace PrintDocumentationGuideUnit
{
   public class TPrintDocumentationGuide : TAuditMvPrintout
   {
      public TPrintDocumentationGuide(string ReportName, TBaseAppStorageUnit AppStorageUnit, TMvFormItemMd MvFormItemMd, string FormAddress)
         : base(ReportName, AppStorageUnit, MvFormItemMd, FormAddress)
      {
      }

      /// <summary>
      /// Reads all data through Report.MM rather than this instance, so any TAuditMvPrintout can
      /// reuse it.
      /// </summary>
      internal static void PrintBodyContentToReport(string BasicAddress, TMvFormItemMd MvFormItemMd, TAuditMvPrintout Report)
      {
         TStringList Strings = new TStringList();
         try
         {
            // Expected line roles: 0 is the memo caption, 1 is the emphasized heading, 2 is the
            // text for "full", and 3 is the alternative text.
            AuditPrint.Units.AuditPrint.FillStringListFromFile(Strings, "DocumentationsGuide.txt");

            TGridMd checklist = (TGridMd)Report.MM.GetModelWithAddress(BasicAddress + "/checklist");
            TColMd question = (TColMd)checklist.GetModelWithAddress("question");
            TColMd answer = (TColMd)checklist.GetModelWithAddress("answer");
            // The table is skipped entirely when no answers were given.
            if (!answer.IsEmptyColumn())
               Report.PrintQuestionYesNoCommentTable(question, answer, null, checklist.RowCount());

            string note = ((TStrMd)Report.MM.GetModelWithAddress(BasicAddress + "/note")).Value;
            if (Strings.Count > 0 && !string.IsNullOrEmpty(note))
               Report.PrintMemo(Strings.get_Strings(0), note);

            // At least four lines are required. For example, a three-line file prints only the
            // memo.
            if (Strings.Count > 3)
            {
               Report.TextPrint(Strings.get_Strings(1), 0d, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.apafEmph), TTabAlignment.taLeft);
               Report.NewRow(TRowSpacing.rsNormal);
               if (((TStrMd)Report.MM.GetModelWithAddress(BasicAddress + "/amount-of-doc")).Value == "full")
                  Report.TextPrint(Strings.get_Strings(2), 0d, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.apafNormal), TTabAlignment.taLeft);
               else
                  Report.TextPrint(Strings.get_Strings(3), 0d, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.apafNormal), TTabAlignment.taLeft);
               Report.NewRow(TRowSpacing.rsHalfBlankRow);
            }
         }
         finally
         {
            // The list is freed even if a lookup or cast throws. In that case the attachment list
            // is not printed.
            Strings.Free();
         }

         Report.PrintAttachmentList(MvFormItemMd);
      }

      public override void PrintBodyContent(string BasicAddress, TMvFormItemMd MvFormItemMd, TAuditMvPrintout Report)
      {
         PrintBodyContentToReport(BasicAddress, MvFormItemMd, Report);
      }
   }
}
