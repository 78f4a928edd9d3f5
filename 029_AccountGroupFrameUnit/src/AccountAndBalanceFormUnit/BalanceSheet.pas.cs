namespace AccountAndBalanceFormUnit
{
	using Borland.Delphi.Units;
	using System.Windows.Forms;
	using CyveviaGUIUnit;
	using Borland.Vcl;

	using CyveviaInitiatingFieldsFormUnit;

	using AlreVia;

	using AccountsManagerUnit;

	using CyveviaReportPreviewFormUnit;

	using ReportGeneratorUnit;

	using CyveviaQueryUnit;

	using QueryEditFormUnit;

	using CyveviaGroupAddressSelectorUnit;

	using AddressSelectorUnit;

	using CyveviaTextExportUnit;

	using CyveviaDialogUnit;

	using CyveviaEnumUnit;

	using AccountsManagerInterfaceUnit;

	using GeneralLedgerUnit;

	using AccountsManagerUIUnit;

	using QueryEditFrameUnit;

	using CyveviaEnumFrameUnit;

	using FinancialYearFormUnit;

	using CyveviaInitiatingFieldsFrameUnit;

	using IxreVo;

	using ReportGeneratorInterfaceUnit;

	using QueryEditFrameInterfaceUnit;

	using AccountGroupFrameUnit;

	using AccountGroupViewerUnit;

	using CyveviaProgBarUnit;

	using ColumnSelectionUnit;

	using CyveviaEnumFunctionsUnit;

	using CyveviaDoPostQueuedUnit;

	using CyveviaDialogPostProcUnit;

	using CyveviaMenuUnit;

	using CyveviaRefCountUnit;

	using Dipep;

	using DialogsUnit;

	using BankTransactionsInterfaceUnit;

	using BankTransactionsUnit;

	using StructuredInfoManagerInterfaceUnit;

	using ReportList;


	using Cyvevia.System;
	/// <summary>
	/// Main account and balance form; its behaviour lives in the units it imports.
	/// </summary>
	public class TAccountAndBalanceForm : TForm
	{
	}
	/// <summary>
	/// Formatting helper used only within this unit.
	/// </summary>
	internal class TFormatHandler
	{
	}
}
