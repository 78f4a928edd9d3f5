namespace AccountGroupViewerUnit
{
	using CyveviaGUIUnit;
	using Borland.Vcl;

	using AccountGroupFrameUnit;

	using AccountsManagerUnit;

	using CyveviaRefCountUnit;

	using ReportGeneratorUnit;

	using AccountsManagerInterfaceUnit;

	using ReportGeneratorInterfaceUnit;

	using PeriodListViewerInterfaceUnit;

	using DataProviderTypesUnit;
	/// <summary>
	/// Panel that hosts an account group frame inside the viewer.
	/// </summary>
	public class TAccountGroupViewer : TCustomPanel
	{
	}
}
