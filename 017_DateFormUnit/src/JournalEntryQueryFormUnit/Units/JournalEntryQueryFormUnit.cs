/*
 * Initializes this query form unit by forcing static constructors to run in a listed order: the
 * VCL units, the query and statement units, each value-type form unit and then each expression
 * unit. It then calls an empty hook. It also carries one assembly-wide flag and a holder class
 * that only declares a field of the form type. RunClassConstructor runs a given type's static
 * constructor at most once, so this order matters only the first time any of these units is
 * touched. A unit reached earlier through another path keeps whatever order that path imposed.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using CYVEVIAMessagesUnit.Units;
using TransactionAnalysisTypes.Units;
using HelpSystemUnit.Units;
using TaQueryManagerUnit.Units;
using TaQueryMiscellaneousRoutinesUnit.Units;
using TaQueryConstantsNotLocalizableUnit.Units;
using TaStatementUnit.Units;
using AccountIdFormUnit.Units;
using TaQueryUnit.Units;
using CountFormUnit.Units;
using JournalIdFormUnit.Units;
using JournalEntryIdFormUnit.Units;
using TaExpressionUnit.Units;
using DateFormUnit.Units;
using AmountFormUnit.Units;
using TextFormUnit.Units;
using JournalEntryTotalFormUnit.Units;
using JournalEntryRelationshipFormUnit.Units;
using AccountingObjectFormUnit.Units;
using SizeSamplingFormUnit.Units;
using AuditSamplingFormUnit.Units;
using AccountIdExpressionUnit.Units;
using AmountExpressionUnit.Units;
using JournalEntryStatementUnit.Units;
using DateExpressionUnit.Units;
using SieObjectExpressionUnit.Units;
using LabeledLine.Units;
using TextExpressionUnit.Units;
using JournalEntryTotalExpressionUnit.Units;
using CountExpressionUnit.Units;
using JournalEntryRelationshipExpressionUnit.Units;
using LedgerEntryRelationshipExpressionUnit.Units;
using SizeSamplingExpressionUnit.Units;
using AuditSamplingExpressionUnit.Units;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Drawing;
using System.Drawing.Printing;
using JournalIdExpressionUnit.Units;
using JournalEntryIdExpressionUnit.Units;
using ReportTypesUnit.Units;
namespace JournalEntryQueryFormUnit.Units
{
	public sealed class JournalEntryQueryFormUnit
	{
		/// <summary>
		/// Private nested class with a single static field typed as the form class; nothing here
		/// assigns it, so it stays null.
		/// </summary>
		private static class JournalEntryQueryFormHolder
		{
			private static TJournalEntryQueryForm TJournalEntryQueryForm;
		}
		/// <summary>
		/// Internal static flag visible across the assembly; it starts false, as every static bool
		/// does, and this class neither sets nor reads it.
		/// </summary>
		internal static bool DoNotSetQueryIsChangedSinceLastSave;
		static JournalEntryQueryFormUnit()
		{
			// A call on the class's own type inside its own static constructor returns
			// immediately, since the runtime already counts that constructor as in progress on
			// this thread.
			RuntimeHelpers.RunClassConstructor(typeof(JournalEntryQueryFormUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Buttons).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ActnList).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(LabeledLine.Units.LabeledLine).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(JournalEntryStatementUnit.Units.JournalEntryStatementUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TaQueryUnit.Units.TaQueryUnit).TypeHandle);
			// TaQueryManagerUnit's static constructor in turn runs this class's constructor. If
			// initialization started here, that nested call returns at once with this class only
			// partly initialized. If it started in TaQueryManagerUnit, this line returns at once
			// instead.
			RuntimeHelpers.RunClassConstructor(typeof(TaQueryManagerUnit.Units.TaQueryManagerUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TransactionAnalysisTypes.Units.TransactionAnalysisTypes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(HelpSystemUnit.Units.HelpSystemUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit).TypeHandle);
			// TaQueryConstantsLocalizableUnit has no using directive in this file and is reached
			// by its fully qualified type name, as TransactionAnalysisUIStrings is further down.
			RuntimeHelpers.RunClassConstructor(typeof(TaQueryConstantsLocalizableUnit.Units.TaQueryConstantsLocalizableUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TaQueryConstantsNotLocalizableUnit.Units.TaQueryConstantsNotLocalizableUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TaStatementUnit.Units.TaStatementUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TaExpressionUnit.Units.TaExpressionUnit).TypeHandle);
			// The value-type form units from here through AuditSamplingFormUnit are forced in a
			// row. AuditSamplingFormUnit's own constructor runs TaQueryManagerUnit again, which by
			// then is either finished or already in progress, so that call returns at once.
			RuntimeHelpers.RunClassConstructor(typeof(AmountFormUnit.Units.AmountFormUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DateFormUnit.Units.DateFormUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TextFormUnit.Units.TextFormUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountIdFormUnit.Units.AccountIdFormUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CountFormUnit.Units.CountFormUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(JournalIdFormUnit.Units.JournalIdFormUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(JournalEntryIdFormUnit.Units.JournalEntryIdFormUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(JournalEntryTotalFormUnit.Units.JournalEntryTotalFormUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(JournalEntryRelationshipFormUnit.Units.JournalEntryRelationshipFormUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountingObjectFormUnit.Units.AccountingObjectFormUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SizeSamplingFormUnit.Units.SizeSamplingFormUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AuditSamplingFormUnit.Units.AuditSamplingFormUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TransactionAnalysisUIStrings.Units.TransactionAnalysisUIStrings).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ReportTypesUnit.Units.ReportTypesUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ReportGeneratorManagerUnit.Units.ReportGeneratorManagerUnit).TypeHandle);
			// The expression units come after all form units. An expression unit that a form
			// unit's constructor already ran, such as AuditSamplingExpressionUnit, is initialized
			// early, and its call here then does nothing.
			RuntimeHelpers.RunClassConstructor(typeof(JournalIdExpressionUnit.Units.JournalIdExpressionUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(JournalEntryIdExpressionUnit.Units.JournalEntryIdExpressionUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DateExpressionUnit.Units.DateExpressionUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TextExpressionUnit.Units.TextExpressionUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(JournalEntryTotalExpressionUnit.Units.JournalEntryTotalExpressionUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CountExpressionUnit.Units.CountExpressionUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(JournalEntryRelationshipExpressionUnit.Units.JournalEntryRelationshipExpressionUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountIdExpressionUnit.Units.AccountIdExpressionUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AmountExpressionUnit.Units.AmountExpressionUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SieObjectExpressionUnit.Units.SieObjectExpressionUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(LedgerEntryRelationshipExpressionUnit.Units.LedgerEntryRelationshipExpressionUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SizeSamplingExpressionUnit.Units.SizeSamplingExpressionUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AuditSamplingExpressionUnit.Units.AuditSamplingExpressionUnit).TypeHandle);
			// Runs last, after every listed unit has been initialized; the body is empty, so any
			// setup added to it can rely on all of them.
			InitializeJournalEntryQueryForm();
		}
		public static void InitializeJournalEntryQueryForm()
		{
		}
	}
}
