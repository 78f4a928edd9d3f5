/*
 * Forces a fixed order of static constructors to run when this class is first touched: the VCL
 * units, the query manager, the journal entry statement unit, the shared types and the help
 * system. It then calls an empty initialization hook. The nested holder only declares a field of
 * the form type.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using CYVEVIAMessagesUnit.Units;
using TransactionAnalysisTypes.Units;
using DataModelTypes.Units;
using HelpSystemUnit.Units;
using TaQueryManagerUnit.Units;
using SiChartOfAccount.Units;
using ReportTypesUnit.Units;
using TaQueryMiscellaneousRoutinesUnit.Units;
using TaQueryConstantsNotLocalizableUnit.Units;
using TaQueryUnit.Units;
using TaStatementUnit.Units;
using JournalEntryStatementUnit.Units;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Drawing;
using System.Drawing.Printing;
namespace JournalEntryStatementReportTypeFormUnit.Units
{
	public sealed class JournalEntryStatementReportTypeFormUnit
	{
		private static class JournalEntryStatementReportTypeFormHolder
		{
			/// <summary>
			/// Typed as the form class and never assigned in this file, so it keeps its default
			/// null.
			/// </summary>
			private static TJournalEntryStatementReportTypeForm TJournalEntryStatementReportTypeForm;
		}
		static JournalEntryStatementReportTypeFormUnit()
		{
			RuntimeHelpers.RunClassConstructor(typeof(JournalEntryStatementReportTypeFormUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
			// TaQueryManagerUnit's static constructor runs this class's constructor too. Whichever
			// of the two starts first finishes last, and the nested call returns at once while the
			// outer one is still running.
			RuntimeHelpers.RunClassConstructor(typeof(TaQueryManagerUnit.Units.TaQueryManagerUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(JournalEntryStatementUnit.Units.JournalEntryStatementUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TransactionAnalysisTypes.Units.TransactionAnalysisTypes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(HelpSystemUnit.Units.HelpSystemUnit).TypeHandle);
			// Called only after all the units above are initialized; its body is empty, so setup
			// added here can depend on them.
			InitializeJournalEntryStatementReportTypeForm();
		}
		public static void InitializeJournalEntryStatementReportTypeForm()
		{
		}
	}
}
