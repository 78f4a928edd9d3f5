// AMPeriodUnit: the two steps of TPeriod.ValidateFinancialYearPeriods that the first commit calls and lacks. A financial year's
// periods are its calendar months (the first from its begin date, the last up to its end date; numbered from 0 as the Balances
// columns Credit1.. are); the existing periods are rewritten in order, missing ones added, the rest handed back for deletion.
// Journal entries dated before the new begin date go to the first period (the caller deletes those after the new end).
using System;
using System.Collections.Generic;
using Borland.Delphi;
using AccountsDbUnit;
using AccountsManagerInterfaceUnit;
using SortedObjectListUnit;

namespace AMPeriodUnit
{
  public partial class TPeriod
  {
    static void ModifyPeriodsWithinYear(TDateTime ABeginDate, TDateTime AEndDate, TAccountsDatabase DB, int FinancialYearUniqueId,
      IPeriodList ExistingPeriodsList, out byte[] NumberArr, out IPeriod Period, out IPeriodList PeriodsThatNeedToBeDeletedList)
    {
      int Existing = ExistingPeriodsList == null ? 0 : ExistingPeriodsList.Count, I = 0;
      var Numbers = new List<byte>(); var ToDelete = new TPeriodList(DB.AccountsManager);
      Period = null;
      for (DateTime Begin = ABeginDate; Begin <= (DateTime)AEndDate; I++)
      {
        DateTime End = new DateTime(Begin.Year, Begin.Month, 1).AddMonths(1).AddDays(-1);
        if (End > (DateTime)AEndDate) End = AEndDate;
        IPeriod P;
        if (I < Existing) { P = ExistingPeriodsList[I]; WritePeriod(DB, I, Begin, End, P.UniqueId); }
        else P = AddPeriod(Begin, End, FinancialYearUniqueId, I, DB);
        if (I == 0) Period = P;
        Numbers.Add((byte)I);
        Begin = End.AddDays(1);
      }
      for (int J = I; J < Existing; J++) ToDelete.Add(ExistingPeriodsList[J]);
      NumberArr = Numbers.ToArray(); PeriodsThatNeedToBeDeletedList = ToDelete;
    }

    static TSortedObjectList MoveStartingJournalEntries(TAccountsDatabase DB, TDateTime OldBeginDate, TDateTime NewBeginDate, int FirstPeriodUniqueId)
    {
      DB.ExecuteNonQueryCommand("UPDATE JournalEntries SET PeriodUniqueId = ? WHERE ((? <= JournalEntryDate) AND (JournalEntryDate < ?));",
        new object[] { FirstPeriodUniqueId, (DateTime)OldBeginDate, (DateTime)NewBeginDate });
      return null;
    }
  }
}
