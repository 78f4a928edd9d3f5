/*
 * Declares TAccountInfoForm as a TForm descendant; the class body declares no members at all.
 */
namespace AccountInfoFormUnit
{
	using System.Windows.Forms;
	using Borland.Vcl;




	using AccountsManagerInterfaceUnit;

	using AccountsManagerUnit;


	using DataProviderInterfaceUnit;
















	using AccountsManagerUIInterfaceUnit;


	public class TAccountInfoForm : TForm
	{
	}
}
