namespace AccountInfoFormUnit
{
	using System.Windows.Forms;
	using CyveviaGUIUnit;
	using Borland.Vcl;

	using CyveviaInitiatingFieldsFormUnit;

	using CyveviaDialogUnit;

	using CyveviaAccountInfoUnit;

	using AccountsManagerInterfaceUnit;

	using AccountsManagerUnit;

	using CyveviaDataManagerUnit;

	using DataProviderInterfaceUnit;

	using CyveviaEnumUnit;

	using CyveviaRefCountUnit;

	using CyveviaSecurityUnit;

	using AddressSelectorUnit;

	using GroupAddressSelectorFrameUnit;

	using AccountsManagerUIUnit;

	using InvalidateRequestUnit;

	using CyveviaQueryUnit;

	using BankTransactionsUnit;

	using SchemaBankTransactionFrameUnit;

	using BalanceVerificationUnit;

	using QueryEditFrameUnit;

	using ActionFrameUnit;

	using CyveviaComboBoxUnit;

	using BankTransactionsInterfaceUnit;

	using AccountsManagerUIInterfaceUnit;

	using CyveviaEnumFunctionsUnit;

	using CyveviaBasicTypesUnit;
	/// <summary>
	/// Form for viewing and editing information about one account.
	/// </summary>
	public class TAccountInfoForm : TForm
	{
	}
}
