// 029: the three members TJournalEntryFormMainFrame calls and no file declares, written from their callers
// (UpdateAccountingObjectTypeColumns, the rebuild of the models, FillModel).
using AccountsManagerInterfaceUnit;
using MvModelUnit;

namespace JournalEntryFormMainFrameUnit
{
    public partial class TJournalEntryFormMainFrame
    {
        // Whether the grid has a column for the accounting object type with this unique id (its Tag).
        internal bool ExistsAcountingObjectTypeCol(int UniqueId)
        {
            for (int I = 0; I < LEMvEndless.Columns.Count; I++)
                if (IsAccountingObjectsMd(LEMvEndless.Columns[I].Control) && LEMvEndless.Columns[I].Control.Tag == UniqueId) return true;
            return false;
        }

        // Removes the column of that object type, or all object type columns for -1.
        internal void DeleteAccountingObjectTypeColumns(int UniqueId)
        {
            for (int I = LEMvEndless.Columns.Count - 1; I >= 0; I--)
                if (IsAccountingObjectsMd(LEMvEndless.Columns[I].Control) && (UniqueId == -1 || LEMvEndless.Columns[I].Control.Tag == UniqueId))
                    LEMvEndless.Columns.Delete(I);
        }

        // Fills grid row Index+1 from a stored ledger entry: account, text, amount as debit (>0) or credit, and its objects.
        internal void AddLedgerEntry(ILedgerEntry LedgerEntry, int Index, TGridMd LedgerEntries)
        {
            string Row = "[" + (Index + 1) + "]";
            var Account = AMUtilitiesUnit.TAMUtilities.GetAccountByUniqueId(LedgerEntry.GetAccountUniqueId(), FAM);
            ((TStrMd)LedgerEntries.GetModelWithAddress("accountid" + Row)).Value = Account != null ? Account.AccountId : "";
            ((TStrMd)LedgerEntries.GetModelWithAddress("text" + Row)).Value = LedgerEntry.GetLedgerEntryText();
            if (LedgerEntry.GetAmount() > (Borland.Delphi.Currency)0)
                ((TFloatMd)LedgerEntries.GetModelWithAddress("debit" + Row)).Value = (double)LedgerEntry.GetAmount();
            else
                ((TFloatMd)LedgerEntries.GetModelWithAddress("credit" + Row)).Value = (double)(-LedgerEntry.GetAmount());
            IAccountingObjectList Objects = LedgerEntry.GetAccountingObjectList();
            for (int I = 0; Objects != null && I < Objects.GetCount(); I++)
            {
                IAccountingObject AO = Objects.GetAccountingObject(I);
                if (LedgerEntries.GetModelWithAddress(MakeAccountingObjectsAddress(AO.AccountingObjectTypeUniqueId) + Row) is TStrMd Md) Md.Value = AO.ObjectId;
            }
        }
    }
}
