// AMBalanceUnit: TBalance.Create (DB, Kind, FieldHelper, Reader), the constructor that the other constructors and the readers of
// the Balances table chain to and that the first commit lacks. A year reads its row (the columns TFieldHelper names, and its extended fields) and builds its
// periods from the row's Credit/Debit/Unknown columns (each period's opening: the year's opening plus the earlier periods), then sums them.
using System.Data.OleDb;
using Borland.Delphi;
using Borland.Vcl;
using AccountsDbUnit;

namespace AMBalanceUnit
{
  public partial class TBalance
  {
    [TIdentifier("Create")]
    public TBalance(TAccountsDatabase DB, TBalanceKind AKind, TFieldHelper FieldHelper, OleDbDataReader Reader) : base(DB, "Balances")
    {
      FKind = AKind; FUniqueId = -1; FFinancialYearUniqueId = -1; FPeriodUniqueId = -1;
      if (AKind == TBalanceKind.bkYear) FPeriodList = new TInterfaceList();
      if (FieldHelper != null && Reader != null)
      {
        FUniqueId = FieldHelper.BalanceUniqueId; FAccountUniqueId = FieldHelper.BalanceAccountUniqueId;
        FFinancialYearUniqueId = FieldHelper.FinancialYearUniqueId; FOpening = FieldHelper.OpeningBalance;
        FNumberOfPeriods = FieldHelper.NumberOfPeriods;
        FExtendedTableInfo.InitializeExtendedFields(Reader);
        if (Reader.ColumnIndex("OpeningQuantity") >= 0) { FOpeningQuantity = FieldHelper.OpeningQuantity; FClosingQuantity = FieldHelper.ClosingQuantity; }
        if (AKind == TBalanceKind.bkYear)
        {
          for (int I = 0; I < FNumberOfPeriods; I++)
          {
            var Period = new TBalance(DB, FOpening, FUniqueId, FFinancialYearUniqueId, FAccountUniqueId, FNumberOfPeriods, I, Reader, TCreatePeriodsForFinancialYearMarker.Default);
            Period.CalculatePeriodOpeningBalance(Reader);
            FPeriodList.Add(Period);
          }
          UpdateLocalSumVariables();
        }
      }
      AssignDbFields();
    }
  }
}
