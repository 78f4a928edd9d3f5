/*
 * Prints a specified-accounts report from a tree of visual account rows. A recursive walk picks
 * out marked report lines and gathers the accounts under each one into TSRegnskapReportItem
 * objects in FLineList. Body then prints each line, a control-sum row and the accounts left over.
 * VisitNode, IterateLine and HasChildren decide which rows become lines, while ProcessLine and
 * ScanAccounts fill the current line through CurrentParentIndex and strike each placed account id
 * from AllAccounts. AllAccounts must therefore be filled by AddComposedAccounts before the walk,
 * and whatever remains in it when Body runs is printed as unlinked. FShowUB switches Header,
 * ScanAccounts and Body between a multi-year closing-balance layout and a this-year/last-year
 * comparison layout.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using static AuditPrint.Units.AuditPrint;

using Borland.Vcl;
using Borland.Delphi;

namespace ReSRegnskap
{
  [TUnitName("ReSRegnskap")]
  public partial class TSRegnskapReport : AuditPrint.TAuditPrintout
  {

    /// <summary>
    /// One TSRegnskapReportItem per marked report line, in the order VisitNode meets them. Body
    /// prints them in this order, and ScanAccounts appends account items to the entry at
    /// CurrentParentIndex.
    /// </summary>
    internal TList FLineList;
    /// <summary>
    /// Ids of every account, sorted. ScanAccounts deletes each id it places under a line, so the
    /// ids still here at print time are the unlinked accounts. Body frees the list after printing.
    /// </summary>
    internal TStringList AllAccounts;
    /// <summary>
    /// Index in FLineList of the line ScanAccounts is filling. VisitNode increments it right after
    /// each Add, so it points at the new item only if it starts one below FLineList.Count, which is
    /// -1 for an empty list.
    /// </summary>
    internal int CurrentParentIndex;
    /// <summary>
    /// FNumOfYears is the number of earlier years shown beside the current one in the FShowUB
    /// layout, so UBList has FNumOfYears + 1 slots. FThisYear is the newest year printed in the
    /// header.
    /// </summary>
    internal int FNumOfYears, FThisYear;
    /// <summary>
    /// True selects closing balances over several years with reference and comment columns. False
    /// selects this year against last year with change columns.
    /// </summary>
    internal bool FShowUB;
    internal string FRef;

    /// <summary>
    /// Set from the base AppStorageUnit at the start of Body. Header and ScanAccounts read it.
    /// </summary>
    internal BaseAppStorageUnit.TBaseAppStorageUnit FAppStorageUnit;
    internal AuditAppUnit.TAuditApp AuditApp;
    internal AccountVisualRows.TVisualRowManager FRowManager;

    /// <summary>
    /// Forces the type initializer of ReSRegnskap.Units.ReSRegnskap to run before this class is
    /// used. This class reads that type's static members throughout.
    /// </summary>
    static TSRegnskapReport()
    {
      #region initialization
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ReSRegnskap.Units.ReSRegnskap).TypeHandle);
      #endregion
    }

    /// <summary>
    /// Prints each line through its own DoReport, then a control-sum row, then the accounts left in
    /// AllAccounts that have a balance. With no financial years nothing is printed, AllAccounts is
    /// not freed and the cursor is not popped.
    /// </summary>
    public override void Body()
    {
      base.Body();

      int i, LCount, StCount, Page;
      AccountsManagerInterfaceUnit.IAccount Account; 
      double ib = 0, ub = 0, le = 0;
      string Str; 
      string TmpStr;
      FormatListUnit.TFormatFloat formatfloat = new FormatListUnit.TFormatFloat(CyveviaFormattingUnit.TShowZero.ShowZero, CyveviaFormattingUnit.TShowThousandOptions.ShowThousands2, "", false, CyveviaFormattingUnit.TDecimalSeparator.CommaDecimalSeparator, 2, 2, FormatListUnit.TFormatFloat.__nee0afb030fe0274152779b8c.DefaultFormatString1);
      // Str is the default font alias, used for every amount printed below.
      Str = CnvFontAlias(AuditPrint.TAuditFontAlias.afDefault);
      this.FAppStorageUnit = base.AppStorageUnit;
      TSRegnskapReport Self = this;
      AuditStorageUnit.TAuditStorageUnit AuditStorageUnit = (AuditStorageUnit.TAuditStorageUnit)(object)this.FAppStorageUnit;
      if (ReSRegnskap.Units.ReSRegnskap.FinancialYears.GetCount() > 0)
      {

        // ib, ub and le are passed by ref to every item's DoReport, and whatever they hold after
        // this loop is printed as the control sum. The printing has to come before the later
        // loops, which reuse ub for each account.
        for (i = 0, LCount = FLineList.Count - 1; i <= LCount; i++)
        {
          (FLineList[i] as TSRegnskapReportItem).DoReport(Self, ref ib, ref ub, ref le, FShowUB, FNumOfYears);
        }

        NewRow(ReportTypesUnit.TRowSpacing.rsNoRowSpacing, 6);
        TextPrint(" ", 0, Str);
        TextPrint("Kontrollsum:", 12, CnvFontAlias(AuditPrint.TAuditFontAlias.afBold2));
        // In the FShowUB layout the totals sit under year columns: le at 165 - FNumOfYears*20 and
        // ub one 20-unit step to the right. For example, FNumOfYears = 2 puts le at 125 and ub at
        // 145, and FNumOfYears = 0 prints only le, at 165.
        if (FShowUB)
        {
          NumberPrint(le, (165 - FNumOfYears * 20), Str, ReportTypesUnit.TTabAlignment.taRight, formatfloat);
          if (FNumOfYears > 0)
            NumberPrint(ub, (165 - (FNumOfYears - 1) * 20), Str, ReportTypesUnit.TTabAlignment.taRight, formatfloat);
        }
        else
        {
          // Comparison layout: column 75 gets le - ib, 102 gets ib, 115 gets le, 142 gets ub and
          // 162 gets le - ub, at the same positions as the headings Header prints.
          NumberPrint(le - ib, 75.0, Str, ReportTypesUnit.TTabAlignment.taRight, formatfloat);
          NumberPrint(ib, 102.0, Str, ReportTypesUnit.TTabAlignment.taRight, formatfloat);
          NumberPrint(le, 115.0, Str, ReportTypesUnit.TTabAlignment.taRight, formatfloat);
          NumberPrint(ub, 142.0, Str, ReportTypesUnit.TTabAlignment.taRight, formatfloat);
          NumberPrint(le - ub, 162.0, Str, ReportTypesUnit.TTabAlignment.taRight, formatfloat);
        }

        NewRow(ReportTypesUnit.TRowSpacing.rsNoRowSpacing, 6);

        Page = 0;
        for (i = 0, StCount = AllAccounts.Count - 1; i <= StCount; i++)
        {
          Account = ReSRegnskap.Units.ReSRegnskap.AM.GetAccount(AllAccounts[i]);
          ReSRegnskap.Units.ReSRegnskap.Balance0 = ReSRegnskap.Units.ReSRegnskap.Balances0.GetFinancialYearBalance(Account.GetUniqueId(), ReSRegnskap.Units.ReSRegnskap.FinancialYears.GetFinancialYear(0).GetUniqueId());
          if (ReSRegnskap.Units.ReSRegnskap.Balance0 != null)
          {
            ub = (double)ReSRegnskap.Units.ReSRegnskap.Balance0.GetOpening(); 
            if ((Account.GetAccountType() == AccountsManagerInterfaceUnit.TAccountType.atBalance) &&
              (ReSRegnskap.Units.ReSRegnskap.FinancialYears.GetCount() > 1))
            {
              ReSRegnskap.Units.ReSRegnskap.Balance1 = ReSRegnskap.Units.ReSRegnskap.Balances1.GetFinancialYearBalance(Account.GetUniqueId(), ReSRegnskap.Units.ReSRegnskap.FinancialYears.GetFinancialYear(1).GetUniqueId());
              if (ReSRegnskap.Units.ReSRegnskap.Balance1 != null)
                ub = (double)ReSRegnskap.Units.ReSRegnskap.Balance1.GetClosing();
            }
          }
        }
        // The heading says that the following accounts with a balance are not linked in the line
        // layout. It is printed whenever any id is left in AllAccounts, since Page is 0, even if
        // none of those accounts passes the balance test below.
        TmpStr = "Følgende kontoer med saldo er ikke koblet i linjeinndelingen:";
        if (AllAccounts.Count > Page)
        {
          NewRow(ReportTypesUnit.TRowSpacing.rsNoRowSpacing, 6);
          TextPrint(TmpStr, 12, CnvFontAlias(AuditPrint.TAuditFontAlias.afBold2));
          NewRow(ReportTypesUnit.TRowSpacing.rsNoRowSpacing, 6);
          TextPrint("", 12, CnvFontAlias(AuditPrint.TAuditFontAlias.afBold2));
          NewRow(ReportTypesUnit.TRowSpacing.rsNoRowSpacing, 6);
        }

        // Ids still here were never matched by ScanAccounts. AllAccounts was sorted as strings, so
        // they print in that order, for example "1000" before "200".
        for (i = 0, StCount = AllAccounts.Count - 1; i <= StCount; i++)
        {
          Account = ReSRegnskap.Units.ReSRegnskap.AM.GetAccount(AllAccounts[i]);
          ReSRegnskap.Units.ReSRegnskap.Balance0 = ReSRegnskap.Units.ReSRegnskap.Balances0.GetFinancialYearBalance(Account.GetUniqueId(), ReSRegnskap.Units.ReSRegnskap.FinancialYears.GetFinancialYear(0).GetUniqueId());
          if (ReSRegnskap.Units.ReSRegnskap.Balance0 != null)
          {
            // ub falls back to the year-0 opening balance. For balance-sheet accounts, when there
            // are at least two years, it is replaced by the year-1 closing if that balance exists.
            ub = (double)ReSRegnskap.Units.ReSRegnskap.Balance0.GetOpening();
            if ((Account.GetAccountType() == AccountsManagerInterfaceUnit.TAccountType.atBalance) &&
              (ReSRegnskap.Units.ReSRegnskap.FinancialYears.GetCount() > 1))
            {
              ReSRegnskap.Units.ReSRegnskap.Balance1 = ReSRegnskap.Units.ReSRegnskap.Balances1.GetFinancialYearBalance(Account.GetUniqueId(), ReSRegnskap.Units.ReSRegnskap.FinancialYears.GetFinancialYear(1).GetUniqueId());
              if (ReSRegnskap.Units.ReSRegnskap.Balance1 != null)
                ub = (double)ReSRegnskap.Units.ReSRegnskap.Balance1.GetClosing();
            }
            // An account is listed only if this ub or its year-0 closing is non-zero. Accounts
            // with no year-0 balance are skipped entirely.
            if ((ub != 0.0) || (ReSRegnskap.Units.ReSRegnskap.Balance0.GetClosing() != 0))
            {
              TextPrint(Account.AccountId, 12, CnvFontAlias(AuditPrint.TAuditFontAlias.afBold2));
              TmpStr = Account.GetAccountName();
              // Names longer than 40 characters are shortened to what Copy returns for a count of
              // 39. A null name counts as length 0 and goes to the else branch.
              if ((TmpStr != null ? TmpStr.Length : 0) > 40)
                TextPrint(Borland.Delphi.Units.System.Copy(Account.GetAccountName(), 0, 39), 27, CnvFontAlias(AuditPrint.TAuditFontAlias.afBold2));
              else
                TextPrint(Account.GetAccountName(), 27, CnvFontAlias(AuditPrint.TAuditFontAlias.afBold2));
              // The row shows ledger entries at 102, the year-0 closing at 145 and the fallback ub
              // at 172. It then advances 14 instead of the 6 used between the other body rows.
              NumberPrint((double)ReSRegnskap.Units.ReSRegnskap.Balance0.GetLedgerEntries(), 102.0, Str, ReportTypesUnit.TTabAlignment.taRight, formatfloat);
              NumberPrint((double)ReSRegnskap.Units.ReSRegnskap.Balance0.GetClosing(), 145.0, Str, ReportTypesUnit.TTabAlignment.taRight, formatfloat);
              NumberPrint(ub, 172.0, Str, ReportTypesUnit.TTabAlignment.taRight, formatfloat);              
              NewRow(ReportTypesUnit.TRowSpacing.rsNoRowSpacing, 14);
            }
          }
        }
        // AllAccounts is freed here, so a later run needs AddComposedAccounts to build it again.
        this.AllAccounts.Free();
        ScreenCursorStackUnit.Units.ScreenCursorStackUnit.PopScreenCursor();
      }
    }

    /// <summary>
    /// Builds a report over the given storage and row manager, then previews or prints it. Any
    /// other ReportBehaviour value constructs the report but shows nothing. AppStorageUnit must
    /// really be a TAuditStorageUnit, because it is cast to one before construction.
    /// </summary>
    [TMethod(4)]
    public static void Print(TSRegnskapReport.TSRegnskapReportClass Self,
      BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit,
      AccountVisualRows.TVisualRowManager RowManager,
      CyveviaSystemTypes.TReportBehaviour ReportBehaviour,
      bool CallInitPrint,
      bool ShowUB,
      int NumOfYears,
      [DefaultParameterValue(1)]int NoOfCopies)
    {
      AuditStorageUnit.TAuditStorageUnit AuditStorageUnit = (AuditStorageUnit.TAuditStorageUnit)(object)AppStorageUnit;
      ReportTypesUnit.IRendableReportData rendable = new TSRegnskapReport(AuditStorageUnit, RowManager, CallInitPrint, false, ShowUB, NumOfYears);
      if (ReportBehaviour == CyveviaSystemTypes.TReportBehaviour.rbPreview)
        ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().Preview(rendable);
      else if (ReportBehaviour == CyveviaSystemTypes.TReportBehaviour.rbPrint)
        ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().Print(rendable, null);
    }

    private static void BuildLineList(TSRegnskapReport Self, AccountVisualRows.TVisualRowManager Manager)
    {
      // a is passed by ref through the whole walk, so a.Child, a.Index and a.SRegnskapReportItem
      // are overwritten as rows are visited.
      TSubNodeAccounts a = default(TSubNodeAccounts);
      CustomVisualRows.TCustomVisualRow Row;
      bool BalanceExists = CheckIfBalanceExists();
      // The walk starts from the manager's first row. VisitNode examines that row's children, not
      // the row itself, and a null first row leaves FLineList unchanged.
      Row = (CustomVisualRows.TCustomVisualRow)Manager.GetNextRow(null);
      if (Row != null)
        VisitNode(Self, ref a, Row);
    }

    /// <summary>
    /// True only when Balances0 holds at least one balance and neither the year-0 id nor the first
    /// balance's period id is -1. An empty Balances0 gives false without touching FinancialYears.
    /// </summary>
    private static bool CheckIfBalanceExists() 
    {
      bool Result = false;
      if (ReSRegnskap.Units.ReSRegnskap.Balances0.GetCount() > 0)
      {
        Result = (ReSRegnskap.Units.ReSRegnskap.FinancialYears.GetFinancialYear(0).GetUniqueId() != -1) &&
          (ReSRegnskap.Units.ReSRegnskap.Balances0.GetBalance(0).GetPeriodUniqueId() != -1);
      }
      return Result;
    }

    /// <summary>
    /// Reports whether any direct child that is an account row, split-account row or split row has
    /// a non-zero Values[0] or Values[1]. Other child types are ignored, and the scan stops at the
    /// first hit. As a side effect, a.Child is left on the last account row examined.
    /// </summary>
    private static bool IterateRow(ref TSubNodeAccounts a, CustomVisualRows.TCustomVisualRow Row)
    {
      bool Result = false;
      int i ;
      double PreviousClosing;
      SplitAccountRowAttributeUnit.TSplitAccountRow SplitAccountRow;
      SplitRowAttributeUnit.TSplitRow SplitRow;
      Result = false;
      for (i = 0; i <= Row.ChildCount - 1; i++)
      {
        PreviousClosing = 0;
        if (Row[i] is AccountVisualRows.TVisualAccountRow)
        {
          a.Child = ((AccountVisualRows.TVisualAccountRow)Row[i]);
          string AccountId = a.Child.RowAccount.AccountId;
          AccountsManagerInterfaceUnit.IAccount Account = ReSRegnskap.Units.ReSRegnskap.AM.GetAccount(AccountId);        
            if ((a.Child.Values[0] != 0) ||
              (a.Child.Values[1] != 0) ||
              (PreviousClosing != 0))
            {
              Result = true;
              break;
            }
        }
        else if (Row[i] is SplitAccountRowAttributeUnit.TSplitAccountRow)
        {
          SplitAccountRow = (SplitAccountRowAttributeUnit.TSplitAccountRow)Row[i];
          string AccountId = SplitAccountRow.GetAccountId();
          AccountsManagerInterfaceUnit.IAccount Account = ReSRegnskap.Units.ReSRegnskap.AM.GetAccount(AccountId);          
          if ((SplitAccountRow.Values[0] != 0) ||
            (SplitAccountRow.Values[1] != 0) || (PreviousClosing != 0))
          {
            Result = true;
            break;
          }
        }
        else if ((Row[i] is SplitRowAttributeUnit.TSplitRow))
        {
          SplitRow = (SplitRowAttributeUnit.TSplitRow)Row[i];
          if ((SplitRow.Values[0] != 0) || (SplitRow.Values[1] != 0))
          {
            Result = true;
            break;
          }
        }
      }
      return Result;
    }

    /// <summary>
    /// Decides whether a row has anything to print. Null or hidden rows, rows without attributes
    /// and rows whose DataRowId contains "SUM" give false. Rows that take accounts defer to
    /// IterateRow. Other rows with a non-zero Values[0] or Values[1] give true at once, and
    /// all-zero rows are true only if some child row is, checked depth-first until the first true.
    /// </summary>
    private static bool IterateLine(ref TSubNodeAccounts a, CustomVisualRows.TCustomVisualRow Row)
    {
      bool Result = false;
      if ((Row != null) && (Row.Visible) && (Row.RowAttributes != null) && !Row.DataRowId.Contains("SUM"))
      {
        if (((AccountVisualRows.TVisualRow)Row).DataRow.AccountsAllowed())
          Result = IterateRow(ref a, Row);
        else if ((Row.Values[0] == 0) && (Row.Values[1] == 0))
        {
          for (int i = 0; i <= Row.ChildCount - 1; i++)
          {
            if (Row[i] is CustomVisualRows.TCustomVisualRow)
            {
              Result = IterateLine(ref a, (CustomVisualRows.TCustomVisualRow)Row[i]);
              if (Result)
                break;
            }
          }
        }
        else
          Result = true;
      }
      return Result;
    }

    /// <summary>
    /// True when the row's SumRow carries the same marker attribute id that VisitNode and
    /// HasChildren use for report lines. A row without a SumRow gives false, and the cast requires
    /// Row to be a TVisualRow.
    /// </summary>
    private static bool MonitorLineCheck(CustomVisualRows.TCustomVisualRow Row)
    {
      bool Result = false;
      if (((AccountVisualRows.TVisualRow)Row).SumRow != null)
      {
        RowAttributeUnit.IRowAttribute RowAttribute = ((AccountVisualRows.TVisualRow)Row).SumRow.RowAttributes.ContainsId("{2E18B8B9-020A-41D6-9B21-E5068E55B934}");
        if (RowAttribute != null)
        {
          RowAttributeUnit.IRowAttributeMetaData MetaData = (RowAttributeUnit.IRowAttributeMetaData)(RowAttribute.GetInstance());
          Result = true;
        }
      }
      return Result;
    }

    /// <summary>
    /// True only when some direct child row with a non-empty DataRowId carries the report-line
    /// marker attribute; plain child rows do not count. VisitNode uses this to descend further
    /// instead of making a line at this row.
    /// </summary>
    private static bool HasChildren(CustomVisualRows.TCustomVisualRow Row)
    {
      int i;
      CustomVisualRows.TCustomVisualRow Child0;
      bool Result = false;
      if (Row != null)
      {
        for (i = 0; i <= Row.ChildCount - 1; i++)
        {
          if (Row[i] is CustomVisualRows.TCustomVisualRow)
          {
            Child0 = (CustomVisualRows.TCustomVisualRow)Row[i];
            if (!string.IsNullOrEmpty(Child0.DataRowId))
            {
              RowAttributeUnit.IRowAttribute RowAttribute = Child0.RowAttributes.ContainsId("{2E18B8B9-020A-41D6-9B21-E5068E55B934}");
              if (RowAttribute != null)
              {
                Result = true;
                break;
              }
            }
          }
        }
      }
      return Result;
    }

    /// <summary>
    /// Turns each direct child of a line row into an account item on FLineList[CurrentParentIndex]
    /// and strikes that child's id from AllAccounts. Account rows, split-account rows and split
    /// rows are handled, and other children are skipped. Values[0] is taken as this year's closing
    /// and Values[1] as last year's.
    /// </summary>
    private static void ScanAccounts(TSRegnskapReport Self, ref TSubNodeAccounts a, CustomVisualRows.TCustomVisualRow Row)
    {
      double Closing = 0, PrevClosing =0, Change;
      bool LineHasAllowedAccounts;
      int i;
      AccountsManagerInterfaceUnit.IAccount Account;
      TAccountItem AccountItem = default(TAccountItem);
      TSRegnskapReportItem SRegnskapReportItem2;
      SplitAccountRowAttributeUnit.TSplitAccountRow SplitAccountRow;
      SplitRowAttributeUnit.TSplitRow SplitRow;
      string AccountId = null, AccountName = null;
      bool HasUBValues, UBHasOnBalanceAccounts;
      MvAccountReferenceModelUnit.TMvAccountReferenceModel AccountReferenceModel;
      string AccountRef;
            for (i = 0; i <= Row.ChildCount - 1; i++)
            {
              // The per-child flags are reset so that a skipped child type cannot act on the
              // previous child's values.
              Closing = 0; PrevClosing = 0;LineHasAllowedAccounts = false;
              HasUBValues = false; UBHasOnBalanceAccounts = false;
              if (Row[i] is AccountVisualRows.TVisualAccountRow)
              {
                a.Child = ((AccountVisualRows.TVisualAccountRow)Row[i]);
                AccountId = a.Child.RowAccount.AccountId;
                Account = ReSRegnskap.Units.ReSRegnskap.AM.GetAccount(AccountId);
                AccountName = Account.GetAccountName();
                Closing = (double)a.Child.Values[0];
                PrevClosing = (double)a.Child.Values[1];
                // The reference is looked up for every account row but stored only in the FShowUB
                // item.
                AccountReferenceModel = MvAccountReferenceModelUnit.TMvAccountReferenceModel.GetReferenceModel(MvAccountReferenceModelUnit.TMvAccountReferenceModel.hy.bpe, Self.FAppStorageUnit);
                AccountRef = AccountReferenceModel.GetReference(AccountId);
                if (Self.FShowUB)
                {                  
                  AccountItem = new TAccountItem();
                  AccountItem.Id = AccountId;
                  AccountItem.Name = AccountName;
                  AccountItem.Ref = AccountRef;
                  // UBList has one slot per shown year: [0] is this closing and [1] the row's
                  // previous closing. Slots [2] to [5] hold the closings of financial years 2 to 5
                  // from Balances2 to Balances5, filled when FNumOfYears reaches them. Slots with
                  // no balance, and any slot past 5, stay 0.
                  AccountItem.UBList = new double[Self.FNumOfYears+1];
                  AccountItem.UBList[0] = Closing;
                  if (Self.FNumOfYears > 0)
                    AccountItem.UBList[1] = PrevClosing;
                  if (Self.FNumOfYears > 1)
                  {
                    ReSRegnskap.Units.ReSRegnskap.Balance2 = ReSRegnskap.Units.ReSRegnskap.Balances2.GetFinancialYearBalance(Account.GetUniqueId(), ReSRegnskap.Units.ReSRegnskap.FinancialYears.GetFinancialYear(2).GetUniqueId());
                    if (ReSRegnskap.Units.ReSRegnskap.Balance2 != null)
                      AccountItem.UBList[2] = (double)ReSRegnskap.Units.ReSRegnskap.Balance2.GetClosing();
                  }
                  if (Self.FNumOfYears > 2)
                  {
                    ReSRegnskap.Units.ReSRegnskap.Balance3 = ReSRegnskap.Units.ReSRegnskap.Balances3.GetFinancialYearBalance(Account.GetUniqueId(), ReSRegnskap.Units.ReSRegnskap.FinancialYears.GetFinancialYear(3).GetUniqueId());
                    if (ReSRegnskap.Units.ReSRegnskap.Balance3 != null)
                      AccountItem.UBList[3] = (double)ReSRegnskap.Units.ReSRegnskap.Balance3.GetClosing();
                  }
                  if (Self.FNumOfYears > 3)
                  {
                    ReSRegnskap.Units.ReSRegnskap.Balance4 = ReSRegnskap.Units.ReSRegnskap.Balances4.GetFinancialYearBalance(Account.GetUniqueId(), ReSRegnskap.Units.ReSRegnskap.FinancialYears.GetFinancialYear(4).GetUniqueId());
                    if (ReSRegnskap.Units.ReSRegnskap.Balance4 != null)
                      AccountItem.UBList[4] = (double)ReSRegnskap.Units.ReSRegnskap.Balance4.GetClosing();
                  }
                  if (Self.FNumOfYears > 4)
                  {
                    ReSRegnskap.Units.ReSRegnskap.Balance5 = ReSRegnskap.Units.ReSRegnskap.Balances5.GetFinancialYearBalance(Account.GetUniqueId(), ReSRegnskap.Units.ReSRegnskap.FinancialYears.GetFinancialYear(5).GetUniqueId());
                    if (ReSRegnskap.Units.ReSRegnskap.Balance5 != null)
                      AccountItem.UBList[5] = (double)ReSRegnskap.Units.ReSRegnskap.Balance5.GetClosing();
                  }
                  // The item survives only if some year is non-zero. For example, UBList {0, 0,
                  // 150} keeps the item, while all zeros drop it at the decision below.
                  for (int j = 0; j <= (AccountItem.UBList != null ? AccountItem.UBList.Length : 0) - 1; j++)
                  {
                    if (AccountItem.UBList[j] != 0)
                    {
                      UBHasOnBalanceAccounts = true;
                      break;
                    }
                  }
                }
                // Only account rows set HasUBValues, so split rows take the else branch below even
                // in the FShowUB layout.
                LineHasAllowedAccounts = true;
                HasUBValues = true;
              }
              else if (Row[i] is SplitAccountRowAttributeUnit.TSplitAccountRow)
              {
                SplitAccountRow = (SplitAccountRowAttributeUnit.TSplitAccountRow)Row[i];
                AccountId = SplitAccountRow.GetAccountId();
                AccountName = SplitAccountRow.Caption;
                Closing = (double)SplitAccountRow.Values[0];
                PrevClosing = (double)SplitAccountRow.Values[1];                
                LineHasAllowedAccounts = true;
              }
              else if ((Row[i] is SplitRowAttributeUnit.TSplitRow))
              {
                SplitRow = (SplitRowAttributeUnit.TSplitRow)Row[i];
                // Split rows have no account, so they use the id "0". That id is removed from
                // AllAccounts only if an account with id "0" exists.
                AccountId = "0";
                AccountName = SplitRow.Caption;
                Closing = (double)SplitRow.Values[0];
                PrevClosing = (double)SplitRow.Values[1];                
                LineHasAllowedAccounts = true;
              }
              
              if (LineHasAllowedAccounts)
              {
                // Change stays 0, so items made below carry LE = 0, and only the two closings
                // decide whether a row is kept.
                Change = 0;
                if (Self.FShowUB && HasUBValues)
                {
                  if (UBHasOnBalanceAccounts)
                  {
                    // The item goes onto the line VisitNode added last. In this layout, an account
                    // that is zero this year and last year is still listed if an older year is
                    // non-zero.
                    SRegnskapReportItem2 = (TSRegnskapReportItem)Self.FLineList[Self.CurrentParentIndex];
                    SRegnskapReportItem2.Accounts.Add(AccountItem);                  
                  }
                  else
                  {
                    AccountItem.UBList = new double[0];
                    AccountItem.Free();
                  }
                }
                else
                  if ((PrevClosing != 0) || (Closing != 0) || (Change != 0))
                  {
                    SRegnskapReportItem2 = (TSRegnskapReportItem)Self.FLineList[Self.CurrentParentIndex];                  
                    AccountItem = new TAccountItem();
                    AccountItem.IB = PrevClosing;
                    AccountItem.UB = Closing;
                    AccountItem.LE = Change;
                    AccountItem.Id = AccountId;
                    AccountItem.Name = AccountName;
                    if (Self.FShowUB && !HasUBValues)
                    {
                      // Split rows in the FShowUB layout get a UBList with only this year's and
                      // last year's values and zeros for older years, since no balance lookup is
                      // done for them.
                      AccountItem.UBList = new double[Self.FNumOfYears + 1];
                      AccountItem.UBList[0] = Closing;
                      if (Self.FNumOfYears > 0)
                        AccountItem.UBList[1] = PrevClosing;
                      for (int j = 2, k = Self.FNumOfYears; j <= k; j++)
                        AccountItem.UBList[j] = 0;
                    }
                    SRegnskapReportItem2.Accounts.Add(AccountItem);
                  }
                // Every handled child, even one whose item was dropped as all zero, is struck from
                // AllAccounts. That keeps it out of Body's unlinked list. An empty id is never
                // deleted.
                a.Index = Self.AllAccounts.IndexOf(AccountId);
                if ((((AccountId!=null)?AccountId.Length:0) > 0) && (a.Index > -1))
                  Self.AllAccounts.Delete(a.Index);
              }
            }
    }

    /// <summary>
    /// Collects accounts for the current line. A row that takes accounts is scanned directly;
    /// otherwise its child rows are walked depth-first, skipping sum and rounding rows. Every
    /// account found at any depth lands on the same FLineList entry, because CurrentParentIndex is
    /// not changed here.
    /// </summary>
    private static void ProcessLine(ref TSubNodeAccounts a, TSRegnskapReport Self, CustomVisualRows.TCustomVisualRow Row)
    {
      if (((AccountVisualRows.TVisualRow)Row).DataRow.AccountsAllowed())
      {
        ScanAccounts(Self, ref a, Row);
      }
      else
      {
        for (int i = 0; i <= Row.ChildCount-1; i++)
        {
          if (Row[i] is CustomVisualRows.TCustomVisualRow)
          {
            CustomVisualRows.TCustomVisualRow Child0 = (CustomVisualRows.TCustomVisualRow)Row[i];
            if ((!(Child0 is CustomVisualRows.TVisualSumRow)) && (!(Child0 is AccountVisualRows.TVisualRoundRow)))
            {
              if (((AccountVisualRows.TVisualRow)Child0).DataRow.AccountsAllowed())
                ScanAccounts(Self, ref a, Child0);
              else
                ProcessLine(ref a, Self, Child0);
            }
          }
        }
      }
    }

    /// <summary>
    /// Walks the row tree and makes report lines. A visible child with attributes and something to
    /// print, as IterateLine judges, is recursed into when it has marked child rows, or becomes a
    /// new line if it carries the marker itself. Rows whose values are all zero are left out, and
    /// unmarked rows without marked children add nothing.
    /// </summary>
    private static void VisitNode(TSRegnskapReport Self, ref TSubNodeAccounts a, CustomVisualRows.TCustomVisualRow Parent)
    {
      CustomVisualRows.TCustomVisualRow Row;      
      for (int i = 0; i <= Parent.ChildCount - 1; i++)
      {
        if (Parent[i] is CustomVisualRows.TCustomVisualRow)
        {
          Row = (CustomVisualRows.TCustomVisualRow)Parent[i];
          if ((Row.Visible) && (Row.RowAttributes != null) && IterateLine(ref a, Row))
          {
            if (!HasChildren(Row))
            {
              RowAttributeUnit.IRowAttribute RowAttribute = Row.RowAttributes.ContainsId("{2E18B8B9-020A-41D6-9B21-E5068E55B934}");
              if ((RowAttribute != null) && (Row.Visible))
              {
                // The item must be added and CurrentParentIndex advanced before ProcessLine,
                // because ScanAccounts writes into FLineList[CurrentParentIndex].
                a.SRegnskapReportItem = new TSRegnskapReportItem();
                a.SRegnskapReportItem.LineName = Row.Caption;
                Self.FLineList.Add(a.SRegnskapReportItem);
                Self.CurrentParentIndex++;                
                ProcessLine(ref a, Self, Row);                
              }
            }
            else
              VisitNode(Self, ref a, Row);
          }
        }
      }
    }

    /// <summary>
    /// Fills AllAccounts with the id of every account the shared AM returns for a fresh query, then
    /// sorts it. This order becomes the print order of Body's unlinked list.
    /// </summary>
    private static void AddComposedAccounts(TSRegnskapReport Self, AccountsManagerInterfaceUnit.IAccountsManager AccountsManager)
    {
      int i, LCount;
      AccountsManagerInterfaceUnit.IAccountList AccountList;
      Self.AllAccounts = new Borland.Vcl.TStringList();
      AccountList = ReSRegnskap.Units.ReSRegnskap.AM.GetAccountList(ReSRegnskap.Units.ReSRegnskap.AM.NewAccountQuery());
      for (i = 0, LCount = AccountList.GetCount() - 1; i <= LCount; i++)
        Self.AllAccounts.Add(AccountList.GetAccount(i).AccountId);
      Self.AllAccounts.Sort();
    }

    /// <summary>
    /// Prints the firm name and the closing date from the fundamental data model at path
    /// "/root/years[1]/", then a title and the column headings for the current layout between rule
    /// lines. The closing-date row is left out when that value is empty. The comparison layout adds
    /// "including additional postings" to the title.
    /// </summary>
    public override void Header(int aPage)
    {
#pragma warning disable 168, 219, 414
      int i;
      string TmpStr;
      MvFundamentalDataUnit.TMvFundamentalDataModel FundamentalDataModel;
#pragma warning restore 168, 219, 414

      AuditStorageUnit.TAuditStorageUnit AuditStorageUnit = (AuditStorageUnit.TAuditStorageUnit)(object)FAppStorageUnit;
      FundamentalDataModel = MvFundamentalDataUnit.TMvFundamentalDataModel.GetFundamentalModel(MvFundamentalDataUnit.TMvFundamentalDataModel.ga.bng, AuditStorageUnit, "/root/years[1]/");
      TextPrint(MvUtilsUnit.TMvUtil.GetStrModelValue(FundamentalDataModel, "firmname-edit"), 0, CnvFontAlias(AuditPrint.TAuditFontAlias.afBold2));
      NewRow(ReportTypesUnit.TRowSpacing.rsNoRowSpacing, 14);
      TmpStr = MvUtilsUnit.TMvUtil.GetStrModelValue(FundamentalDataModel, "financial-year-end-edit");
      if (!string.IsNullOrEmpty(TmpStr))
      {
        TextPrint("Avslutningsdato " + TmpStr, 0, CnvFontAlias(AuditPrint.TAuditFontAlias.afBold2));
        NewRow(ReportTypesUnit.TRowSpacing.rsNoRowSpacing, 9);
      }
      TmpStr = "Spesifisert regnskap";
      if (!FShowUB)
        TmpStr = TmpStr + " (inklusiv tilleggsposteringer)";
      TextPrint(TmpStr, 0, CnvFontAlias(AuditPrint.TAuditFontAlias.afBold2));
      NewRow(ReportTypesUnit.TRowSpacing.rsNoRowSpacing, 6);
      TextPrint("________________________________________________________________________________________________________________", 0, CnvFontAlias(AuditPrint.TAuditFontAlias.afNormal));
      NewRow(ReportTypesUnit.TRowSpacing.rsNoRowSpacing, 6);                 
      NewRow(ReportTypesUnit.TRowSpacing.rsNoRowSpacing, 6);      
      TmpStr = "Referanse";
      if (FShowUB)
      {
        TextPrint("Konto", 0, CnvFontAlias(AuditPrint.TAuditFontAlias.afBold2));
        TextPrint("Kontonavn", 15, CnvFontAlias(AuditPrint.TAuditFontAlias.afBold2));
        TextPrint(TmpStr, 75, CnvFontAlias(AuditPrint.TAuditFontAlias.afBold2));
        TextPrint("Kommentar", 97, CnvFontAlias(AuditPrint.TAuditFontAlias.afBold2));
        // Year headings run from column 165 leftward in steps of 21, newest leftmost. With
        // FThisYear = Y and FNumOfYears = 2, Y goes at 123, Y-1 at 144 and Y-2 at 165.
        for (i = FNumOfYears; i>=0; i--)
          TextPrint(Borland.Vcl.Units.SysUtils.IntToStr(FThisYear - FNumOfYears + i), (165 - i * 21), CnvFontAlias(AuditPrint.TAuditFontAlias.afBold2));
      }
      else
      {        
        // Comparison-layout headings. Positions 75 to 162 line up with the control-sum columns
        // Body prints.
        TextPrint("Konto", 0, CnvFontAlias(AuditPrint.TAuditFontAlias.afNormal));
        TextPrint("Foreløpig i år", 75, CnvFontAlias(AuditPrint.TAuditFontAlias.afNormal));
        TextPrint("Tilleggspost.", 102, CnvFontAlias(AuditPrint.TAuditFontAlias.afNormal));
        TextPrint("I år", 115, CnvFontAlias(AuditPrint.TAuditFontAlias.afNormal));
        TextPrint("I fjor", 142, CnvFontAlias(AuditPrint.TAuditFontAlias.afNormal));
        TextPrint("Endring i kr", 162, CnvFontAlias(AuditPrint.TAuditFontAlias.afNormal));
        TextPrint("Endring i %", 182, CnvFontAlias(AuditPrint.TAuditFontAlias.afNormal));
      }      
      NewRow(ReportTypesUnit.TRowSpacing.rsNoRowSpacing, 6);
      TextPrint("________________________________________________________________________________________________________________", 0, CnvFontAlias(AuditPrint.TAuditFontAlias.afNormal));
      NewRow(ReportTypesUnit.TRowSpacing.rsNoRowSpacing, 6);
      NewRow(ReportTypesUnit.TRowSpacing.rsNoRowSpacing, 6); 
    }

    /// <summary>
    /// Prints a rule, then today's date as day, month name and year, then the time on a new row,
    /// with the page-number pattern right-aligned at 180 on that same row.
    /// </summary>
    public override void Footer(int aPage)
    {
#pragma warning disable 168, 219, 414
      string Tid;
      string Str;
      CYVEVIADateUnit.TCyveviaDate Dt;
#pragma warning restore 168, 219, 414
      
      TextPrint("________________________________________________________________________________________________________________", 0, CnvFontAlias(AuditPrint.TAuditFontAlias.afNormal));
      NewRow(ReportTypesUnit.TRowSpacing.rsNoRowSpacing, 14);
      Tid = AuditBasicUnit.TAuditBasic.TimeStr();
      // Pads a one-digit hour and minute. "9.5" has "." at position 2 and becomes "09.5"; that has
      // length 4, so Insert puts "0" before the fourth character, giving "09.05". Pos and Insert
      // count from 1.
      if (Borland.Delphi.Units.System.Pos(".", Tid) == 2)
        Tid = "0" + Tid;
      if ((Tid != null ? Tid.Length : 0) == 4)
        Borland.Delphi.Units.System.Insert("0", ref Tid, 4);
      // Dt is freed in the finally block even if CurrentDate or MonthName throws.
      Dt = new CYVEVIADateUnit.TCyveviaDate();
      try
      {
        Dt.CurrentDate();        
        Str = Borland.Vcl.Units.SysUtils.IntToStr(Dt.Day) + " " + Dt.MonthName() + " " + Borland.Vcl.Units.SysUtils.IntToStr(Dt.Year);
      }
      finally
      {
        Dt.Free();
      }
      TextPrint(Str, 0, CnvFontAlias(AuditPrint.TAuditFontAlias.afBold2));
      NewRow(ReportTypesUnit.TRowSpacing.rsNoRowSpacing, 14);
      TextPrint(Tid, 0, CnvFontAlias(AuditPrint.TAuditFontAlias.afBold2));      
      PageNumberPrint("Side %P", 180, CnvFontAlias(AuditPrint.TAuditFontAlias.afDefault), ReportTypesUnit.TTabAlignment.taRight, null);
      NewRow(ReportTypesUnit.TRowSpacing.rsNoRowSpacing, 6);
    }

  }
}
