/*
 * Declares TAccountAndBalanceForm, a TForm descendant, and an internal TFormatHandler class; both
 * are declared without members.
 */
namespace AccountAndBalanceFormUnit
{
	using Borland.Delphi.Units;
	using System.Windows.Forms;
	using Borland.Vcl;


	using AlreVia;

	using AccountsManagerUnit;










	using AccountsManagerInterfaceUnit;







	using IxreVo;



	using AccountGroupFrameUnit;

	using AccountGroupViewerUnit;















	public class TAccountAndBalanceForm : TForm
	{
	}
	internal class TFormatHandler
	{
	}
}
