/*
 * Holds fixed account numbers, kept as comma-separated strings, each paired as an old and a new
 * chart-of-accounts form. It holds no logic, and its Initialization does nothing.
 */
namespace BasStandardConstantsNotLocalizableUnit.Units
{
    public sealed class BasStandardConstantsNotLocalizableUnit
    {
        /// <summary>
        /// Ids that keep the same number in both the old and the new chart, so a lookup in either
        /// chart can use this one list.
        /// </summary>
        public const string AccountIdsThatAreEqualInOldAndNewChartOfAccountsTypes = "3710,3750,3751,3752,3790,4700,8890,8892,8899,8910,8920,8990,8999";
        public const string AssetAccountsWithDeviatingNumbersInOldChartOfAccountsTypes = "";
        /// <summary>
        /// The text is a plain comma-separated list with no spaces, so a caller must split it on
        /// commas before matching a single account id.
        /// </summary>
        public const string AssetAccountsWithDeviatingNumbersInNewChartOfAccountsTypes = "2640,2641,2642,2643,2644,2645,2646,2647,2648,2649";
        public const string LiabilityAccountsWithDeviatingNumbersInOldChartOfAccountsTypes = "";
        public const string LiabilityAccountsWithDeviatingNumbersInNewChartOfAccountsTypes = "";
        /// <summary>
        /// Each Old/New pair below splits the deviating accounts by kind, and a caller picks the
        /// member that matches the chart being read.
        /// </summary>
        public const string RevenueAccountsWithDeviatingNumbersInOldChartOfAccountsTypes = "7811,7821,7831,7841,7851,7861,7871,7894";
        public const string RevenueAccountsWithDeviatingNumbersInNewChartOfAccountsTypes = "";
        public const string CostAccountsWithDeviatingNumbersInOldChartOfAccountsTypes = "3722";
        public const string CostAccountsWithDeviatingNumbersInNewChartOfAccountsTypes = "";
        public const string RevenueOrCostAccountsWithDeviatingNumbersInOldChartOfAccountsTypes = "7870";
        public const string RevenueOrCostAccountsWithDeviatingNumbersInNewChartOfAccountsTypes = "";
        /// <summary>
        /// Single ids with no commas, unlike the lists above, so they can be compared directly with
        /// an account id: the cash account is 1010 in the old chart and 1910 in the new one.
        /// </summary>
        public const string CashAccountIdInOldChartOfAccountsTypes = "1010";
        public const string CashAccountIdInNewChartOfAccountsTypes = "1910";
        public const string AccountsReceivableAccountIdInOldChartOfAccountsTypes = "1210";
        public const string AccountsReceivableAccountIdInNewChartOfAccountsTypes = "1510";

        static BasStandardConstantsNotLocalizableUnit()
        {
            Initialization();
        }

        public static void Initialization()
        {
        }
    }
}
