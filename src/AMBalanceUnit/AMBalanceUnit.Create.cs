// AMBalanceUnit: TBalance.Create (DB, Kind, FieldHelper, Reader), the constructor that the other constructors and the readers of
// the Balances table chain to and that the first commit lacks. A year reads its row (the columns TFieldHelper names, and its extended fields) and builds its
// periods from the row's Credit/Debit/Unknown columns (each period's opening: the year's opening plus the earlier periods), then sums them;
// a period reads its own columns of that row and its id and order from the joined Periods row.
using System.Data.OleDb;
using Borland.Delphi;
using Borland.Vcl;
using AccountsDbUnit;
using static AMConstantsUnit.Units.AMConstantsUnit;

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
        else if (AKind == TBalanceKind.bkPeriod)
        {
          // A period row (Balances joined with Periods) takes its period's id and columns from the year's row.
          FOrderNumberInFinancialYear = Reader.GetInt32(Reader.GetOrdinal("OrderNumberWithinFinancialYear"));
          FPeriodUniqueId = Reader.GetInt32(TBalanceList.PeriodIdColumn(Reader));
          FLedgerEntriesDebit = (Currency)Reader.GetDecimal(Reader.GetOrdinal(DebitFieldArray[FOrderNumberInFinancialYear]));
          FLedgerEntriesCredit = (Currency)Reader.GetDecimal(Reader.GetOrdinal(CreditFieldArray[FOrderNumberInFinancialYear]));
          FUnknownLedgerEntries = (Currency)Reader.GetDecimal(Reader.GetOrdinal(UnknownFieldArray[FOrderNumberInFinancialYear]));
          CalculatePeriodOpeningBalance(Reader);
        }
      }
      AssignDbFields();
    }
  }
}
