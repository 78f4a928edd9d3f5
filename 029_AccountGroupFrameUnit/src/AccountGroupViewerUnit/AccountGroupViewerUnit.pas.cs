/*
 * Declares TAccountGroupViewer, a panel control deriving from TCustomPanel, with no members.
 */
namespace AccountGroupViewerUnit
{
	using Borland.Vcl;

	using AccountGroupFrameUnit;

	using AccountsManagerUnit;



	using AccountsManagerInterfaceUnit;



	using DataProviderTypesUnit;
	public class TAccountGroupViewer : TCustomPanel
	{
	}
}
