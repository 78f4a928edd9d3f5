using System;
using System.Linq;
using AccountsManagerInterfaceUnit;
using SieModelPart2Unit;

namespace WeltaTix.Modules.Imports.Sie
{
    /// <summary>
    /// A simple helper class used to handle and compare Opening Balances in an SIE import.
    /// </summary>
    public class AccCheckOpening : IComparable
    {
        /// <summary>
        /// Instances sort by AccountId only. The remaining properties link the account to its
        /// opening and previous-result data.
        /// </summary>
        public int IndexInAM { get; set; }
        public string AccountId { get; set; }
        public string AccountName { get; set; }                      // Used only for presenting
        public IAccount AccAMM { get; set; }                         // Index in iAccountsManagerParser.Accounts (from Links in Opening)
        public TOpeningBalance AccOpeningBalSM { get; set; }         // Index in iSieModel.OpeningBalances
        public TResultAccount AccPrevResultSM { get; set; }          // Index in iSieModel.PrevResultAccounts
        public bool IsInternal { get; set; }

        public int CompareTo(object obj)
        {
            // Any instance sorts after null.
            if (obj == null) return 1;

            AccCheckOpening otherLine = obj as AccCheckOpening;

            // The culture-sensitive string.Compare means the order of ids follows the current
            // culture.
            if (otherLine != null)
                return string.Compare(AccountId, otherLine.AccountId);
            else
                throw new ArgumentException("Object is not a AccCheckOpening");
        }
    }
}
