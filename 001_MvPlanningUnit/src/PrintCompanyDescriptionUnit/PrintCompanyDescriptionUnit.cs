/*
 * Prints the body sections of several company description reports into an audit printout. Each
 * class loads a text file of caption lines into a string list, then looks up models by address
 * under BasicAddress through the storage unit's model manager. Each non-empty memo is printed
 * under the caption at a fixed index, followed by the shared risk list from the base class. The
 * caption list is freed in a finally block, and the attachment list is printed after it whenever
 * no exception escapes. Each PrintBodyContent override forwards to a static routine, and each
 * static constructor first runs the unit class's type initializer.
 */
using System;
using Borland.Delphi;
using AuditStorageUnit;

namespace PrintCompanyDescriptionUnit
{
    public partial class TPrintSummaryCompanyDescription : TPrintCompanyDescriptionBase
    {
      internal static void PrintBodyContentToReport(TPrintSummaryCompanyDescription.MetaClass Self, string BasicAddress, MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd, AuditPrint.TAuditMvPrintout Report)
      {
        Borland.Vcl.TStringList SL;
        SL = new Borland.Vcl.TStringList();
        try
        {
          // When the file does not load, the checklist, the memo and the risk list are all
          // skipped, and only the attachment list below is printed.
          if (AuditPrint.Units.AuditPrint.FillStringListFromFile(SL, "CompanyDescriptionSummary.txt"))
          {
            MvModelUnit.TStrMd SMd;
            if (SL.Count > 0)
              Report.PrintCheckList(SL.get_Strings(0), MvFormItemMd);
            // The direct cast throws InvalidCastException if the model at this address is not a
            // TStrMd; a null result passes the cast and then fails on SMd.Value.
            SMd = (MvModelUnit.TStrMd) ((TAuditStorageUnit) Report.AppStorageUnit).ModelManager.GetModelWithAddress(BasicAddress + "/" + "descriptiontext-memo");
            // The memo needs both a second caption line and non-empty text; for example, a
            // one-line file prints the checklist but never the memo.
            if ((SL.Count > 1) && !(SMd.Value == ""))
              Report.PrintMemo(SL.get_Strings(1), SMd.Value);
            // The risk list is printed only inside the loaded-file branch, and always after the
            // memos.
            TPrintCompanyDescriptionBase.PrintRiskList(Self, BasicAddress, MvFormItemMd, Report);
          }
        }
        finally
        {
          // Freeing in finally releases the list even when a print call throws.
          SL.Free();
        }
        // Sits outside the try, so it runs after the list is freed and whether or not the caption
        // file loaded.
        Report.PrintAttachmentList(MvFormItemMd);
      }
      /// <summary>
      /// Delegates to the static routine and passes the class's MetaClass singleton as Self, which
      /// PrintRiskList then receives.
      /// </summary>
      public override void PrintBodyContent(string BasicAddress, MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd, AuditPrint.TAuditMvPrintout Report)
      {
        PrintBodyContentToReport(TPrintSummaryCompanyDescription.MetaClass.Instance, BasicAddress, MvFormItemMd, Report);
      }
      /// <summary>
      /// Forces the unit class's type initializer to run before any member of this class is used,
      /// so whatever it sets up exists first.
      /// </summary>
      static TPrintSummaryCompanyDescription()
      {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PrintCompanyDescriptionUnit.Units.PrintCompanyDescriptionUnit).TypeHandle);
      }
      public TPrintSummaryCompanyDescription(string ReportName, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd, string FormAddress)
        : base(ReportName, AppStorageUnit, MvFormItemMd, FormAddress)
      {
      }
    }

    public partial class TPrintBusinessDescription : TPrintCompanyDescriptionBase
    {
      internal static void PrintBodyContentToReport(TPrintBusinessDescription.MetaClass Self, string BasicAddress, MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd, AuditPrint.TAuditMvPrintout Report)
      {
        Borland.Vcl.TStringList SL;
        TAuditStorageUnit Storage = default(TAuditStorageUnit);
        SL = new Borland.Vcl.TStringList();
        // The storage unit is cast once and reused for every model lookup below.
        Storage = (TAuditStorageUnit) Report.AppStorageUnit;
        try
        {
          if (AuditPrint.Units.AuditPrint.FillStringListFromFile(SL, "BusinessDescription.txt"))
          {
            string S = "";
            S = ((MvModelUnit.TStrMd) Storage.ModelManager.GetModelWithAddress(BasicAddress + "/" + "descriptiontext-memo")).Value;
            // Each memo needs its caption line and non-empty text; for example, a two-line file
            // with all three memos filled prints the first two and skips the management goal.
            if ((SL.Count > 0) && !(S == ""))
              Report.PrintMemo(SL.get_Strings(0), S);
            S = ((MvModelUnit.TStrMd) Storage.ModelManager.GetModelWithAddress(BasicAddress + "/" + "businessgoal-memo")).Value;
            if ((SL.Count > 1) && !(S == ""))
              Report.PrintMemo(SL.get_Strings(1), S);
            S = ((MvModelUnit.TStrMd) Storage.ModelManager.GetModelWithAddress(BasicAddress + "/" + "managementgoal-memo")).Value;
            if ((SL.Count > 2) && !(S == ""))
              Report.PrintMemo(SL.get_Strings(2), S);
            // The risk list follows the memos, and only when the caption file loaded.
            TPrintCompanyDescriptionBase.PrintRiskList(Self, BasicAddress, MvFormItemMd, Report);
          }
        }
        finally
        {
          SL.Free();
        }
        // Runs after the finally block, whatever the file load returned.
        Report.PrintAttachmentList(MvFormItemMd);
      }
      public override void PrintBodyContent(string BasicAddress, MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd, AuditPrint.TAuditMvPrintout Report)
      {
        PrintBodyContentToReport(TPrintBusinessDescription.MetaClass.Instance, BasicAddress, MvFormItemMd, Report);
      }
      static TPrintBusinessDescription()
      {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PrintCompanyDescriptionUnit.Units.PrintCompanyDescriptionUnit).TypeHandle);
      }
      public TPrintBusinessDescription(string ReportName, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd, string FormAddress)
        : base(ReportName, AppStorageUnit, MvFormItemMd, FormAddress)
      {
      }
    }

    public partial class TPrintOwnerManagementDescription : TPrintCompanyDescriptionBase
    {
      internal static void PrintBodyContentToReport(TPrintOwnerManagementDescription.MetaClass Self, string BasicAddress, MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd, AuditPrint.TAuditMvPrintout Report)
      {
        Borland.Vcl.TStringList SL;
        SL = new Borland.Vcl.TStringList();
        try
        {
          if (AuditPrint.Units.AuditPrint.FillStringListFromFile(SL, "OwnerManagement.txt"))
          {
            string S = "";
            S = ((MvModelUnit.TStrMd) ((TAuditStorageUnit) Report.AppStorageUnit).ModelManager.GetModelWithAddress(BasicAddress + "/" + "specialinterest-memo")).Value;
            // S is overwritten for each model, so every check tests only the memo just read.
            if ((SL.Count > 0) && !(S == ""))
              Report.PrintMemo(SL.get_Strings(0), S);
            S = ((MvModelUnit.TStrMd) ((TAuditStorageUnit) Report.AppStorageUnit).ModelManager.GetModelWithAddress(BasicAddress + "/" + "generalcondition-memo")).Value;
            if ((SL.Count > 1) && !(S == ""))
              Report.PrintMemo(SL.get_Strings(1), S);
            // Shared risk list, printed only when OwnerManagement.txt loaded.
            TPrintCompanyDescriptionBase.PrintRiskList(Self, BasicAddress, MvFormItemMd, Report);
          }
        }
        finally
        {
          SL.Free();
        }
        Report.PrintAttachmentList(MvFormItemMd);
      }
      public override void PrintBodyContent(string BasicAddress, MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd, AuditPrint.TAuditMvPrintout Report)
      {
        PrintBodyContentToReport(TPrintOwnerManagementDescription.MetaClass.Instance, BasicAddress, MvFormItemMd, Report);
      }
      static TPrintOwnerManagementDescription()
      {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PrintCompanyDescriptionUnit.Units.PrintCompanyDescriptionUnit).TypeHandle);
      }
      public TPrintOwnerManagementDescription(string ReportName, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd, string FormAddress)
        : base(ReportName, AppStorageUnit, MvFormItemMd, FormAddress)
      {
      }
    }

    public partial class TPrintPlainCompanyDescription : TPrintCompanyDescriptionBase
    {
      internal static void PrintBodyContentToReport(TPrintPlainCompanyDescription.MetaClass Self, string BasicAddress, MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd, AuditPrint.TAuditMvPrintout Report)
      {
        Borland.Vcl.TStringList SL;
        SL = new Borland.Vcl.TStringList();
        try
        {
          if (AuditPrint.Units.AuditPrint.FillStringListFromFile(SL, "CompanyDescriptionPlain.txt"))
          {
            string S = "";
            S = ((MvModelUnit.TStrMd) ((TAuditStorageUnit) Report.AppStorageUnit).ModelManager.GetModelWithAddress(BasicAddress + "/" + "descriptiontext-memo")).Value;
            // With an empty caption file or blank text, no memo is printed, but the risk list
            // below still is.
            if ((SL.Count > 0) && !(S == ""))
              Report.PrintMemo(SL.get_Strings(0), S);
            TPrintCompanyDescriptionBase.PrintRiskList(Self, BasicAddress, MvFormItemMd, Report);
          }
        }
        finally
        {
          SL.Free();
        }
        Report.PrintAttachmentList(MvFormItemMd);
      }
      public override void PrintBodyContent(string BasicAddress, MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd, AuditPrint.TAuditMvPrintout Report)
      {
        PrintBodyContentToReport(TPrintPlainCompanyDescription.MetaClass.Instance, BasicAddress, MvFormItemMd, Report);
      }
      static TPrintPlainCompanyDescription()
      {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PrintCompanyDescriptionUnit.Units.PrintCompanyDescriptionUnit).TypeHandle);
      }
      public TPrintPlainCompanyDescription(string ReportName, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd, string FormAddress)
        : base(ReportName, AppStorageUnit, MvFormItemMd, FormAddress)
      {
      }
    }

    public partial class TPrintBookkeepingPrinciplesCompanyDescription : TPrintCompanyDescriptionBase
    {
      internal static void PrintBodyContentToReport(TPrintBookkeepingPrinciplesCompanyDescription.MetaClass Self, string BasicAddress, MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd, AuditPrint.TAuditMvPrintout Report)
      {
        Borland.Vcl.TStringList SL;
        TAuditStorageUnit Storage = default(TAuditStorageUnit);
        SL = new Borland.Vcl.TStringList();
        Storage = (TAuditStorageUnit) Report.AppStorageUnit;
        try
        {
          if (AuditPrint.Units.AuditPrint.FillStringListFromFile(SL, "CompanyDescriptionBookkeepingPrinciples.txt"))
          {
            string S = "";
            S = ((MvModelUnit.TStrMd) Storage.ModelManager.GetModelWithAddress(BasicAddress + "/" + "accounting-and-valuation-principles")).Value;
            if ((SL.Count > 0) && !(S == ""))
              Report.PrintMemo(SL.get_Strings(0), S);
            S = ((MvModelUnit.TStrMd) Storage.ModelManager.GetModelWithAddress(BasicAddress + "/" + "special-legal-requirements")).Value;
            if ((SL.Count > 12) && !(S == ""))
              Report.PrintMemo(SL.get_Strings(12), S);
            S = ((MvModelUnit.TStrMd) Storage.ModelManager.GetModelWithAddress(BasicAddress + "/" + "accounting-issues")).Value;
            if ((SL.Count > 11) && !(S == ""))
              Report.PrintMemo(SL.get_Strings(11), S);
            S = ((MvModelUnit.TStrMd) Storage.ModelManager.GetModelWithAddress(BasicAddress + "/" + "related-parties")).Value;
            if ((SL.Count > 1) && !(S == ""))
              Report.PrintMemo(SL.get_Strings(1), S);
            S = ((MvModelUnit.TStrMd) Storage.ModelManager.GetModelWithAddress(BasicAddress + "/" + "accounting-estimates")).Value;
            if ((SL.Count > 7) && !(S == ""))
              Report.PrintMemo(SL.get_Strings(7), S);
            S = ((MvModelUnit.TStrMd) Storage.ModelManager.GetModelWithAddress(BasicAddress + "/" + "unusual-transactions")).Value;
            if ((SL.Count > 9) && !(S == ""))
              Report.PrintMemo(SL.get_Strings(9), S);
            S = ((MvModelUnit.TStrMd) Storage.ModelManager.GetModelWithAddress(BasicAddress + "/" + "tax-issues")).Value;
            if ((SL.Count > 3) && !(S == ""))
              Report.PrintMemo(SL.get_Strings(3), S);
            S = ((MvModelUnit.TStrMd) Storage.ModelManager.GetModelWithAddress(BasicAddress + "/" + "charge-issues")).Value;
            if ((SL.Count > 4) && !(S == ""))
              Report.PrintMemo(SL.get_Strings(4), S);
            S = ((MvModelUnit.TStrMd) Storage.ModelManager.GetModelWithAddress(BasicAddress + "/" + "audit-related-challenges")).Value;
            if ((SL.Count > 5) && !(S == ""))
              Report.PrintMemo(SL.get_Strings(5), S);
            S = ((MvModelUnit.TStrMd) Storage.ModelManager.GetModelWithAddress(BasicAddress + "/" + "conclusion")).Value;
            if ((SL.Count > 6) && !(S == ""))
              Report.PrintMemo(SL.get_Strings(6), S);
            TPrintCompanyDescriptionBase.PrintRiskList(Self, BasicAddress, MvFormItemMd, Report);
          }
        }
        finally
        {
          SL.Free();
        }
        Report.PrintAttachmentList(MvFormItemMd);
      }
      public override void PrintBodyContent(string BasicAddress, MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd, AuditPrint.TAuditMvPrintout Report)
      {
        PrintBodyContentToReport(TPrintBookkeepingPrinciplesCompanyDescription.MetaClass.Instance, BasicAddress, MvFormItemMd, Report);
      }
      static TPrintBookkeepingPrinciplesCompanyDescription()
      {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PrintCompanyDescriptionUnit.Units.PrintCompanyDescriptionUnit).TypeHandle);
      }
      public TPrintBookkeepingPrinciplesCompanyDescription(string ReportName, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd, string FormAddress)
        : base(ReportName, AppStorageUnit, MvFormItemMd, FormAddress)
      {
      }
    }

    public partial class TPrintInformationSystemCompanyDescription : TPrintCompanyDescriptionBase
    {
      internal static void PrintBodyContentToReport(TPrintInformationSystemCompanyDescription.MetaClass Self, string BasicAddress, MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd, AuditPrint.TAuditMvPrintout Report)
      {
        Borland.Vcl.TStringList SL;
        TAuditStorageUnit Storage = default(TAuditStorageUnit);
        SL = new Borland.Vcl.TStringList();
        Storage = (TAuditStorageUnit) Report.AppStorageUnit;
        try
        {
          if (AuditPrint.Units.AuditPrint.FillStringListFromFile(SL, "CompanyDescriptionInformationSystem.txt"))
          {
            MvModelUnit.TGridMd Grid = default(MvModelUnit.TGridMd);
            MvModelUnit.TColMd Col = default(MvModelUnit.TColMd);
            string S = "";
            MvModelUnit.TColMd AnswerCol = default(MvModelUnit.TColMd);
            // The checklist grid supplies the caption column for the question text and the answer
            // column for the replies.
            Grid = (MvModelUnit.TGridMd) Storage.ModelManager.GetModelWithAddress(BasicAddress + "/" + "checklist");
            Col = (MvModelUnit.TColMd) Grid.GetModelWithAddress("caption");
            AnswerCol = (MvModelUnit.TColMd) Grid.GetModelWithAddress("answer");
            // The sub-header and the table are printed only when IsEmptyColumn on the answer
            // column returns false; the table covers every grid row as counted by RowCount.
            if (!AnswerCol.IsEmptyColumn())
            {
              if (SL.Count > 0)
                Report.TextPrint(SL.get_Strings(0), 0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.faSubHeader), ReportTypesUnit.TTabAlignment.taLeft);
              Report.NewRow(ReportTypesUnit.TRowSpacing.rsSingle);
              // No third column is supplied, so the table gets only the question and answer
              // columns.
              Report.PrintQuestionYesNoCommentTable(Col, AnswerCol, null, Grid.RowCount());
            }
            // AnsiSameText ignores case, so a LocalLanguage of "nor" or "Nor" also takes this
            // branch.
            if (Borland.Vcl.Units.SysUtils.AnsiSameText(Storage.LocalLanguage, "NOR"))
            {
              string T = "";
              Int32 Row = 1;
              // T and Row are passed by reference and start as "" and 1; only the text returned in
              // T is used afterwards.
              MvCompanyDescriptionUnit.TInformationSystemCompanyDescriptionModel.IsDisabledRow(MvCompanyDescriptionUnit.TInformationSystemCompanyDescriptionModel.iv.bpx, Report.AppStorageUnit, 1, ref T, ref Row);
              // This memo has an empty caption and, unlike the others, is printed even when T is
              // empty; markup tags are stripped first by the local StringReplace.
              Report.PrintMemo("", StringReplace(T));
            }
            S = ((MvModelUnit.TStrMd) Storage.ModelManager.GetModelWithAddress(BasicAddress + "/" + "auditor-memo")).Value;
            if ((SL.Count > 1) && !(S == ""))
              Report.PrintMemo(SL.get_Strings(1), S);
            // The applications heading depends only on the caption count, so it can print above an
            // empty applications column.
            if (SL.Count > 2)
              Report.TextPrint(SL.get_Strings(2), 0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.faSubHeader), ReportTypesUnit.TTabAlignment.taLeft);
            Report.NewRow(ReportTypesUnit.TRowSpacing.rsSingle);
            // Grid and Col are reused here for the applications grid and its application column.
            Grid = (MvModelUnit.TGridMd) Storage.ModelManager.GetModelWithAddress(BasicAddress + "/" + "applications");
            Col = (MvModelUnit.TColMd) Grid.GetModelWithAddress("application");
            // The applications column prints only when the application column of the grid has
            // entries, whatever the auditor memo holds.
            if ((SL.Count > 3) && !Col.IsEmptyColumn())
              Report.PrintColumn(SL.get_Strings(3), Col, Grid.RowCount());
            S = ((MvModelUnit.TStrMd) Storage.ModelManager.GetModelWithAddress(BasicAddress + "/" + "systemmanager-memo")).Value;
            if ((SL.Count > 4) && !(S == ""))
              Report.PrintMemo(SL.get_Strings(4), S);
            S = ((MvModelUnit.TStrMd) Storage.ModelManager.GetModelWithAddress(BasicAddress + "/" + "hardware-memo")).Value;
            if ((SL.Count > 5) && !(S == ""))
              Report.PrintMemo(SL.get_Strings(5), S);
            S = ((MvModelUnit.TStrMd) Storage.ModelManager.GetModelWithAddress(BasicAddress + "/" + "operatingsystem-memo")).Value;
            if ((SL.Count > 6) && !(S == ""))
              Report.PrintMemo(SL.get_Strings(6), S);
            S = ((MvModelUnit.TStrMd) Storage.ModelManager.GetModelWithAddress(BasicAddress + "/" + "changesandupdates-memo")).Value;
            if ((SL.Count > 7) && !(S == ""))
              Report.PrintMemo(SL.get_Strings(7), S);
            S = ((MvModelUnit.TStrMd) Storage.ModelManager.GetModelWithAddress(BasicAddress + "/" + "admission-memo")).Value;
            if ((SL.Count > 8) && !(S == ""))
              Report.PrintMemo(SL.get_Strings(8), S);
            S = ((MvModelUnit.TStrMd) Storage.ModelManager.GetModelWithAddress(BasicAddress + "/" + "backup-memo")).Value;
            if ((SL.Count > 9) && !(S == ""))
              Report.PrintMemo(SL.get_Strings(9), S);
            S = ((MvModelUnit.TStrMd) Storage.ModelManager.GetModelWithAddress(BasicAddress + "/" + "summary-memo")).Value;
            if ((SL.Count > 10) && !(S == ""))
              Report.PrintMemo(SL.get_Strings(10), S);
            // The risk list closes the section, and only when the caption file loaded.
            TPrintCompanyDescriptionBase.PrintRiskList(Self, BasicAddress, MvFormItemMd, Report);
          }
        }
        finally
        {
          SL.Free();
        }
        // Printed after the caption list is freed, whether or not the file loaded.
        Report.PrintAttachmentList(MvFormItemMd);
      }
      public override void PrintBodyContent(string BasicAddress, MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd, AuditPrint.TAuditMvPrintout Report)
      {
        PrintBodyContentToReport(TPrintInformationSystemCompanyDescription.MetaClass.Instance, BasicAddress, MvFormItemMd, Report);
      }
      static TPrintInformationSystemCompanyDescription()
      {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PrintCompanyDescriptionUnit.Units.PrintCompanyDescriptionUnit).TypeHandle);
      }
      public TPrintInformationSystemCompanyDescription(string ReportName, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd, string FormAddress)
        : base(ReportName, AppStorageUnit, MvFormItemMd, FormAddress)
      {
      }
      /// <summary>
      /// Removes bold and italic tags and turns line-break tags into CR/LF; for example
      /// "&lt;b&gt;A&lt;/b&gt;&lt;br&gt;B" becomes "A" + "\r\n" + "B". The SysUtils calls are fully
      /// qualified, so they reach the library routine rather than this same-named method. No
      /// rfIgnoreCase flag is passed, so matching is case-sensitive and an upper-case "&lt;B&gt;"
      /// stays in the text.
      /// </summary>
      private static string StringReplace(string S)
      {
        string Result = "";
        S = Borland.Vcl.Units.SysUtils.StringReplace(S, "<b>", "", Borland.Vcl.TReplaceFlags.rfReplaceAll);
        S = Borland.Vcl.Units.SysUtils.StringReplace(S, "</b>", "", Borland.Vcl.TReplaceFlags.rfReplaceAll);
        S = Borland.Vcl.Units.SysUtils.StringReplace(S, "<i>", "", Borland.Vcl.TReplaceFlags.rfReplaceAll);
        S = Borland.Vcl.Units.SysUtils.StringReplace(S, "</i>", "", Borland.Vcl.TReplaceFlags.rfReplaceAll);
        // Only the five listed tags are handled, and any other markup passes through unchanged.
        S = Borland.Vcl.Units.SysUtils.StringReplace(S, "<br>", "\r\n", Borland.Vcl.TReplaceFlags.rfReplaceAll);
        Result = S;
        return Result;
      }
    }

}
