using System;

namespace AccountGroupFrameUnit
{
	using Borland.Delphi.System;
	using CyveviaGUIUnit;
	using Borland.Vcl;

	using AccountGroupUnit;

	using CyveviaEntryDatasetUnit;

	using CyveviaQueryUnit;

	using AccountsManagerInterfaceUnit;

	using DataProviderInterfaceUnit;

	using TextPropertyInterfaceUnit;

	using IxreVo;

	using QueryEditFormUnit;

	using CyveviaPeriodFormUnit;

	using CyveviaTextExportUnit;

	using CyveviaReportEditFormUnit;

	using ReportGeneratorInterfaceUnit;

	using AlreVia;

	using CyveviaInitiatingFieldsFormUnit;

	using CyveviaReportPreviewFormUnit;

	using AccountsManagerUnit;

	using ReportGeneratorUnit;

	using QueryEditFrameUnit;

	using CyveviaEnumFrameUnit;

	using PeriodListViewerInterfaceUnit;

	using ActionFrameUnit;

	using CyveviaCheckBoxWithStateUnit;

	using CyveviaComboBoxUnit;

	using CyveviaEnumUnit;

	using StructuredInfoManagerUnit;

	using StructInfo;

	using DipepFinans;

	using CyveviaYesNoFormUnit;

	using CyveviaPrintPreviewUnit;

	using Borland.Vcl.Classes;


	using FinansCommon;

	using QueryEditFrameInterfaceUnit;

	using CyveviaGbfFunctionUnit;
	/// <summary>
	/// Frame showing account groups with their reports and period balances.
	/// </summary>
	public class TAccountGroupFrame : TFrame
	{
	}
	public partial class TAccountGroupDataList : IDisposable
	{
	}
	public partial class TAccountGroupData : IDisposable
	{
	}
	/// <summary>
	/// Holds the balance for one period of an account group.
	/// </summary>
	public class TPeriodBalance
	{
	}
	/// <summary>
	/// Report produced from the account group frame.
	/// </summary>
	internal class TAccountGroupFrameReport : TCyveviaReport
	{
	}
}
