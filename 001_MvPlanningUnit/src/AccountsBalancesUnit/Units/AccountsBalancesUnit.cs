/*
 * Defines five distinct byte codes, numbered 1 to 5, for account-balance message kinds, and a
 * static constructor that calls an empty initialization method; a nested holder keeps one private
 * model field.
 */
using Borland.Delphi;
using Borland.Delphi.Classes;

namespace AccountsBalancesUnit.Units {
    public sealed class AccountsBalancesUnit {
        public const byte abm_GetListView = 1;
        public const byte abm_GetYear = 2;
        public const byte abm_HideAcc = 3;
        public const byte abm_GetOpeningS = 4;
        public const byte abm_GetClosingS = 5;
        static AccountsBalancesUnit() {
            InitializeUnit();
        }

        public static void InitializeUnit() {
        }

        private static class ModelHolder {
            private static TAccountsBalancesModel TAccountsBalancesModel;
        }
    }
}
