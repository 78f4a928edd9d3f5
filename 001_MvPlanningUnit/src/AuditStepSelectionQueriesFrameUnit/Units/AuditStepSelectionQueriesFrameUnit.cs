/*
 * Prepares the static state needed by TAuditStepSelectionQueriesFrame's unit. Its static
 * constructor runs once, on the first access to a static member. It forces the class constructors
 * of the Borland runtime and VCL units and of the model, expression, query, formatting, path and
 * storage units, in the listed order, and finally calls the empty Initialize hook. With forty-two
 * calls it carries the longest dependency list among these unit classes, so its first use can pull
 * in a large share of the application's static setup.
 */
namespace AuditStepSelectionQueriesFrameUnit.Units {

    public sealed class AuditStepSelectionQueriesFrameUnit
	{		
		/// <summary>
		/// A static constructor cannot be called directly; it runs when the runtime first needs the
		/// type initialized. A failure in any listed constructor is rethrown as a
		/// TypeInitializationException on every later use of this class.
		/// </summary>
		static AuditStepSelectionQueriesFrameUnit()
		{
			// Asks for this class's own constructor, which is already running on this thread, so
			// the call returns without effect.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditStepSelectionQueriesFrameUnit).TypeHandle);
			// Borland and VCL units are mixed with application units here rather than grouped;
			// ImgList, Types and Math come after several application units. A class listed after
			// another can rely on it having finished, unless a cycle of static constructors leads
			// back to one still in progress.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Buttons).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Grids).TypeHandle);
			// MvModelUnit and MvAuditStepModelsUnit are initialized before any of the expression
			// and query manager units below.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvAuditStepModelsUnit.Units.MvAuditStepModelsUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GarvoLia.Units.GarvoLia).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ImgList).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CSharpApplicationEventsUnit.Units.CSharpApplicationEventsUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TaStatementUnit.Units.TaStatementUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AmountExpressionUnit.Units.AmountExpressionUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ColorStyleUnit.Units.ColorStyleUnit).TypeHandle);
			// AptaSelectionQueryFormUnit is entered before ReAptaSelectionTypeUnit. If that form
			// unit's own chain needs ReAptaSelectionTypeUnit, it is initialized there first, and
			// the later call here returns at once.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AptaSelectionQueryFormUnit.Units.AptaSelectionQueryFormUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RePaths.Units.RePaths).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CompDataUnit.Units.CompDataUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ReAptaSelectionTypeUnit.Units.ReAptaSelectionTypeUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CyveviaFormattingUnit.Units.CyveviaFormattingUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TaExpressionUnit.Units.TaExpressionUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IxreVo.Units.IxreVo).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DateExpressionUnit.Units.DateExpressionUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TextExpressionUnit.Units.TextExpressionUnit).TypeHandle);
			// TaQueryManagerUnit comes after TaStatementUnit, TaExpressionUnit and the amount,
			// date and text expression units, but before the account, journal and journal entry id
			// expression units.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TaQueryManagerUnit.Units.TaQueryManagerUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountIdExpressionUnit.Units.AccountIdExpressionUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(JournalIdExpressionUnit.Units.JournalIdExpressionUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(JournalEntryIdExpressionUnit.Units.JournalEntryIdExpressionUnit).TypeHandle);
			// Called only after all the requests above have returned.
			Initialize();
		}
		
		public static void Initialize()
		{
		}
		
		private sealed class UnitTypes
		{
			
			/// <summary>
			/// Only field of the private nested class, typed TAuditStepSelectionQueriesFrame.
			/// </summary>
			private TAuditStepSelectionQueriesFrame TAuditStepSelectionQueriesFrame;
		}
	}
}
