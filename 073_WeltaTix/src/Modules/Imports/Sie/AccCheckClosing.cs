using AccountsManagerInterfaceUnit;
using SieModelPart2Unit;
using System;
using System.Linq;

namespace WeltaTix.Modules.Imports.Sie
{
    /// <summary>
    /// An helper class used to handle and compare Closing Balances in an SIE import.
    /// </summary>
    public class AccCheckClosing : IComparable
    {
        /// <summary>
        /// Only AccountId takes part in sorting. The other properties are carried along for the
        /// balance check.
        /// </summary>
        public int IndexInAM { get; set; }
        public string AccountId { get; set; }
        public string AccountName { get; set; }                      // Used only for presenting
        public IAccount AccAMM { get; set; }                         // Index in iAccountsManagerParser.Accounts (from Links in Closing)
        public TClosingBalance AccClosingBalSM { get; set; }         // Index in iSieModel.ClosingBalances
        public TResultAccount AccResSM { get; set; }                 // Index in iSieModel.ResultAccounts
        public bool IsInternal { get; set; }

        public int CompareTo(object obj)
        {
            // By the IComparable rule, any instance sorts after null.
            if (obj == null) return 1;

            AccCheckClosing otherLine = obj as AccCheckClosing;

            if (otherLine != null)
                return string.Compare(AccountId, otherLine.AccountId);
            else
                throw new ArgumentException("Object is not a AccCheckClosing");
        }
    }
}
