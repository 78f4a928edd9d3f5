// AccountsListFrameUnit: TAccountsListFrame.UpdateLedgerEntryInfoList, which the frame calls and the first commit does not
// declare: the sums behind the WK and not-WK columns (TLedgerEntryInfo). For one account (all accounts for -1) it sums the
// ledger entries dated in the shown financial year or period: added entries (lesAdded) as WK, normal ones as not-WK,
// positive amounts as debit and negative ones as credit.
using Borland.Delphi;
using AccountsManagerInterfaceUnit;

namespace AccountsListFrameUnit
{
	public partial class TAccountsListFrame
	{
		protected internal void UpdateLedgerEntryInfoList(int aAccountUniqueId)
		{
			int i = 0;
			if (aAccountUniqueId == -1) FLedgerEntryInfos.Clear();
			else if (FLedgerEntryInfos.Search(new TLedgerEntryInfo(aAccountUniqueId), ref i)) FLedgerEntryInfos.Delete(i);
			if (FAM == null || FFinancialYearUniqueId == -1) return;
			IFinancialYear y = FAM.GetFinancialYearList(FAM.NewFinancialYearQuery()).GetFinancialYearByUniqueId(FFinancialYearUniqueId);
			if (y == null) return;
			IPeriod p = UsePeriodUniqueId() ? y.GetPeriodList().GetPeriodByUniqueId(FPeriodUniqueId) : null;
			ILedgerEntryQuery q = FAM.NewLedgerEntryQuery();
			q.AccountUniqueId = aAccountUniqueId;
			q.LedgerEntryDateAsFrom = p != null ? p.BeginDate : y.BeginDate;
			q.LedgerEntryDateUpTo = p != null ? p.EndDate : y.EndDate;
			ILedgerEntryList l = FAM.GetLedgerEntryList(q);
			for (int k = 0; k < l.Count; k++)
			{
				ILedgerEntry e = l[k];
				TLedgerEntryInfo info = new TLedgerEntryInfo(e.AccountUniqueId);
				if (FLedgerEntryInfos.Search(info, ref i)) info = (TLedgerEntryInfo)FLedgerEntryInfos.get_Items(i); else FLedgerEntryInfos.Add(info);
				bool debit = e.Amount > (Currency)0;
				if (e.Added) { if (debit) info.WKLedgerDeb += e.Amount; else info.WKLedgerCred += e.Amount; }
				else if (debit) info.NotWKLedgerDeb += e.Amount; else info.NotWKLedgerCred += e.Amount;
			}
		}
	}
}
