/*
 * Declares a chart of accounts service whose four members each take an account id string: fetch
 * its info, show the list, and query its type and internal flag.
 */
using System.Runtime.InteropServices;
using AccountsManagerInterfaceUnit;
using AccountsManagerUIComponents;
using AccountsManagerUIInterfaceUnit;
using AccountsManagerUIStrings;
using AccountsManagerUITypes;
using Borland.Vcl.TypesUnit;
using Borland.Vcl;
using CYVEVIAMessagesUnit;
using Borland.Delphi.Types;
using Borland.Delphi.Units;
using Borland.Delphi;

namespace AccountsManagerUIInterfaceUnit
{ 

    /// <summary>
    /// The fixed Guid gives the interface a stable identity for COM-style lookup.
    /// </summary>
    [Borland.Delphi.TUnitNameAttribute("AccountsManagerUIInterfaceUnit")]
    [Guid("27DD1F54-CD95-4923-88A9-DD6AC3DE0B1E")]
    public interface IChartOfAccounts
	{
		TAccountInfoObject GetAccountInfo([In()] string AccountId, bool ShowList);
		void ShowList([In()] string AccountId);
		TAccountType GetAccountType([In()] string AccountId);
		bool GetAccountInternal([In()] string AccountId);
	}
}
