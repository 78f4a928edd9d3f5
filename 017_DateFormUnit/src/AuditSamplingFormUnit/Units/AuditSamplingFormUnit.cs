/*
 * Forces a fixed set of other units' static constructors to run, in a set order, the first time
 * this class is touched, and then calls an empty initialization hook. The nested holder class only
 * declares a field of the form type, and nothing assigns it. Each RunClassConstructor call runs
 * that type's static constructor at most once per application domain. Repeating a unit that was
 * already initialized along another path costs nothing and changes nothing.
 */
using System;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using CYVEVIAMessagesUnit.Units;
using TransactionAnalysisTypes.Units;
using HelpSystemUnit.Units;
using DataModelTypes.Units;
using TaQueryManagerUnit.Units;
using TaQueryMiscellaneousRoutinesUnit.Units;
using TaQueryConstantsNotLocalizableUnit.Units;
using TaQueryUnit.Units;
using TaExpressionUnit.Units;
using TaStatementUnit.Units;
using AuditSamplingExpressionUnit.Units;
using SizeSamplingExpressionUnit.Units;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Drawing;
using System.Drawing.Printing;
using RanmarUnit.Units;
namespace AuditSamplingFormUnit.Units
{
	public sealed class AuditSamplingFormUnit
	{
		/// <summary>
		/// Private nested class whose one static field is typed as the form class; nothing in this
		/// file assigns it, so it keeps its default null.
		/// </summary>
		private static class AuditSamplingFormHolder
		{
			private static TAuditSamplingForm TAuditSamplingForm;
		}
		static AuditSamplingFormUnit()
		{
			// The runtime counts a class constructor that is already in progress on the current
			// thread as done, so this call on the class's own type returns at once.
			RuntimeHelpers.RunClassConstructor(typeof(AuditSamplingFormUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TaExpressionUnit.Units.TaExpressionUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Buttons).TypeHandle);
			// TaQueryManagerUnit's static constructor runs JournalEntryQueryFormUnit's, which runs
			// this class's again. That nested call returns immediately while this one is still in
			// progress, so code reached from there must not rely on this class being fully set up.
			RuntimeHelpers.RunClassConstructor(typeof(TaQueryManagerUnit.Units.TaQueryManagerUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AuditSamplingExpressionUnit.Units.AuditSamplingExpressionUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(HelpSystemUnit.Units.HelpSystemUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TaQueryConstantsNotLocalizableUnit.Units.TaQueryConstantsNotLocalizableUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(RanmarUnit.Units.RanmarUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TransactionAnalysisTypes.Units.TransactionAnalysisTypes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
			// Called last, so it runs only after every unit listed above has been initialized; its
			// body is empty, so setup added here can rely on all of them.
			InitializeAuditSamplingForm();
		}
		public static void InitializeAuditSamplingForm()
		{
		}
	}
}
