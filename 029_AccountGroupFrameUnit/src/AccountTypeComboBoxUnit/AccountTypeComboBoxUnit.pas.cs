/*
 * Declares TAccountTypeComboBox, a combo box deriving from TCustomComboBox, without members.
 */
namespace AccountTypeComboBoxUnit
{

	using Borland.Vcl;
	using AccountsManagerInterfaceUnit;

	using AccountsManagerUnit;
	public class TAccountTypeComboBox : TCustomComboBox
	{
	}
}
