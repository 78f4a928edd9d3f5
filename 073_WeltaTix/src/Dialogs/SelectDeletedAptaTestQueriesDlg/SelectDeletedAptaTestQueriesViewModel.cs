/*
 * Finds the test questions in the program's AptaTestQuestions.xml file whose Id matches none of
 * the audit's current test questions, and wraps each one in a SelectableTestQuestion for display.
 * Each wrapper formats the query's fields once, in its constructor, and picks the new or old
 * chart-of-accounts lists by the flag passed in. The texts therefore do not follow later changes
 * to the query. Only IsSelected changes afterwards, and it raises a change notification.
 */
using AmountExpressionUnit;
using AptaTestTypesUnit;
using BaseAppStorageUnit;
using DataProviderInterfaceUnit;
using CyveviaFormattingUnit;
using CyveviaSystemTypes;
using System.Collections.ObjectModel;
using WeltaTix.ViewModel;
using AuditStorageUnit;

namespace WeltaTix.Dialogs.SelectDeletedAptaTestQueriesDlg
{
    public class SelectableTestQuestion : ViewModelBase
    {
        private bool isSelected;

        public SelectableTestQuestion(TAptaTestQuery query, bool newChartOfAccountActive, TaStatementUnit.ITaNotifyApp taNotifyApp, IDataProvider dataProvider)
        {
            this.Query = query;
            Caption = query.Caption;
            Description = query.Description;
            BaseAccounts = (newChartOfAccountActive) ? query.BaseAccountsNewCOAT.GetAsText() : query.BaseAccountsOldCOAT.GetAsText();
            DebitOrCredit = ToString(query.DebitOrCredit);
            SmallestSumBaseAccount = GetAmountValueAsStr(query.SmallestSumBaseAccount, dataProvider);
            JournalIdExpression = query.JournalIdExpression.AsShortText(false, taNotifyApp);
            ContraAccounts = (newChartOfAccountActive) ? query.ContraAccountsNewCOAT.GetAsText() : query.ContraAccountsOldCOAT.GetAsText();
            // A range is shown only when ToPercentage is set, and FromPercentage is then read for
            // the lower end. When only FromPercentage is set, a single value is shown. Example:
            // from 10 and to 25 give the two formatted numbers joined by " - ".
            if (!query.ToPercentage.IsNothing)
                Percentage = PercentageToStr(query.FromPercentage.Amount.ToDouble()) + " - " + PercentageToStr((query.ToPercentage.Amount.ToDouble()));
            else if (!query.FromPercentage.IsNothing)
                Percentage = PercentageToStr(query.FromPercentage.Amount.ToDouble());
            else
                Percentage = "";
            SmallestSumDifference = GetAmountValueAsStr(query.SmallestSumDifference, dataProvider);
            // -1 marks an unset period. From 3 and to 6 give "3 - 6", only from 3 gives "3", and
            // otherwise the text is empty; a ToPeriod without a FromPeriod is not shown.
            if ((query.FromPeriod != -1) && (query.ToPeriod != -1))
                Period = query.FromPeriod.ToString() + " - " + query.ToPeriod.ToString();
            else if (query.FromPeriod != -1)
                Period = query.FromPeriod.ToString();
            else
                Period = "";

            TAptaTestQueryResult result = new TAptaTestQueryResult();
            // A question with no stored result shows an empty count, not zero.
            if (query.GetResult(out result))
                NumberOfApprovedJournalEntries = FormatResultValue(result.NumberOfJournalEntriesAfterSampling);
            else
                NumberOfApprovedJournalEntries = "";
        }
        /// <summary>
        /// Returns empty for an unset amount. Otherwise it formats the amount that the query would
        /// use, resolved through dataProvider, and for a field-based amount it appends the field
        /// caption in brackets on a new line.
        /// </summary>
        private string GetAmountValueAsStr(TAmountValue value, IDataProvider dataProvider)
        {
            string valueStr = "";
            if (value.IsNothing)
                return "";
            if (value.IsField())
                valueStr = "\n[" + value.AmmountAddress.Caption + "]";
            double amount = value.AmmountToUseInQuestion(dataProvider).ToDouble();
            // The caption suffix is built before the number, so here it is appended after the
            // formatted amount.
            valueStr = TCyveviaFormatting.FormatNumber(amount, !value.IsNothing, 0, 2, true) + valueStr;
            return valueStr;
        }
        /// <summary>
        /// Maps debit to "+" and credit to "-". Both sides, or any other value, map to an empty
        /// string.
        /// </summary>
        private string ToString(TaExpressionUnit.TBothDebitCreditChoice debitOrCredit)
        {
            switch (debitOrCredit)
            {
                case TaExpressionUnit.TBothDebitCreditChoice.dccAll:
                    return "";
                case TaExpressionUnit.TBothDebitCreditChoice.dccDebit:
                    return "+";
                case TaExpressionUnit.TBothDebitCreditChoice.dccCredit:
                    return "-";
            }
            return "";
        }
        private string PercentageToStr(double value)
        {
            return TCyveviaFormatting.FormatNumber(value, true, 0, 2, true);
        }
        private string FormatResultValue(int value)
        {
            return TCyveviaFormatting.FormatNumber(value, true, 0, 0, true);
        }

        /// <summary>
        /// The setter raises a notification on every assignment, even when the value does not
        /// change.
        /// </summary>
        public bool IsSelected
        {
            get
            {
                return isSelected;
            }
            set
            {
                isSelected = value;
                NotifyChanged("IsSelected");
            }
        }

        public string Caption { get; private set; }
        public string Description { get; private set; }
        public string BaseAccounts { get; private set; }
        public string DebitOrCredit { get; private set; }
        public string SmallestSumBaseAccount { get; private set; }
        public string JournalIdExpression { get; private set; }
        public string ContraAccounts { get; private set; }
        public string Percentage { get; private set; }
        public string SmallestSumDifference { get; private set; }
        public string Period { get; private set; }
        public string NumberOfApprovedJournalEntries { get; private set; }
        public TAptaTestQuery Query { get; private set; }
    }
    public class SelectDeletedAptaTestQueriesViewModel : ViewModelBase
    {
        public ObservableCollection<SelectableTestQuestion> RemovedTestQuestions { get; private set; }

        public SelectDeletedAptaTestQueriesViewModel(TBaseAppStorageUnit appStorageUnit)
        {
            this.RemovedTestQuestions = GetRemovedTestQuestions(appStorageUnit);
        }

        private ObservableCollection<SelectableTestQuestion> GetRemovedTestQuestions(TBaseAppStorageUnit appStorageUnit)
        {
            ObservableCollection<SelectableTestQuestion> removedTestQuestions = new ObservableCollection<SelectableTestQuestion>();
            // The cast assumes an audit storage unit; its query manager supplies both the notify
            // app and the active chart-of-accounts flag.
            var auditStorage = appStorageUnit as TAuditStorageUnit;
            TaStatementUnit.ITaNotifyApp taNotifyApp = auditStorage.TaQueryManager;
            bool newChartOfAccountActive = auditStorage.TaQueryManager.NewChartOfAccountsTypeActive();
            IDataProvider dataProvider = auditStorage.GetDataProvider();

            TAptaTestQueries manufacturerTestQuestions = new TAptaTestQueries();
            // The manufacturer set is read from the file again each time the view model is built.
            string file = TMEPGlobal.GetInstance().ProgramPath + "AptaTestQuestions.xml";
            manufacturerTestQuestions.LoadFromFile(file);

            TAptaTestQueries clientTestQuestions = (appStorageUnit as TAuditStorageUnit).AptaQueryManager.TestQuestions;

            // Each manufacturer question is checked against all client questions by exact,
            // case-sensitive Id, and unmatched ones are added in file order.
            for (int m = 0; m < manufacturerTestQuestions.Count; m++)
            {
                string id = (manufacturerTestQuestions[m]).Id;
                bool found = false;
                for (int c = 0; c < clientTestQuestions.Count; c++)
                {
                    if (id.Equals((clientTestQuestions[c]).Id))
                    {
                        found = true;
                        break;
                    }
                }
                if (!found)
                    removedTestQuestions.Add(new SelectableTestQuestion(manufacturerTestQuestions[m], newChartOfAccountActive, taNotifyApp, dataProvider));
            }
            return removedTestQuestions;
        }
    }
}
