/*
 * Declares the resource key strings for the journal entries frame's column headers, list headers
 * and print time format. On first touch it also initializes the runtime, the VCL grid, dialog and
 * printing units, and the project's formatting, report and date units, in the listed order. Each
 * key is "JournalEntriesFrameUnit:" followed by the constant's own name. That unit-name prefix is
 * what separates two keys that share a member name.
 */
using System;
using System.Runtime.CompilerServices;
using Borland.Vcl;
using Borland.Delphi;

namespace JournalEntriesFrameUnit
{
namespace Units
{
	public sealed class JournalEntriesFrameUnit
	{
		/// <summary>
		/// Each key is a const, so its value is copied into every assembly that references it at
		/// compile time. A changed key string reaches callers only after they are rebuilt.
		/// </summary>
		[TResourceKeyString]
		public const string JournalEntryDateHeader = "JournalEntriesFrameUnit:JournalEntryDateHeader";
		[TResourceKeyString]
		public const string PrintTimeFormat = "JournalEntriesFrameUnit:PrintTimeFormat";
		[TResourceKeyString]
		public const string AccountIdHeader = "JournalEntriesFrameUnit:AccountIdHeader";
		[TResourceKeyString]
		public const string AccountNameHeader = "JournalEntriesFrameUnit:AccountNameHeader";
		[TResourceKeyString]
		public const string LedgerEntryTextHeader = "JournalEntriesFrameUnit:LedgerEntryTextHeader";
		[TResourceKeyString]
		public const string LedgerEntryDebitHeader = "JournalEntriesFrameUnit:LedgerEntryDebitHeader";
		[TResourceKeyString]
		public const string LedgerEntryCreditHeader = "JournalEntriesFrameUnit:LedgerEntryCreditHeader";
		[TResourceKeyString]
		public const string JournalEntryListHeader = "JournalEntriesFrameUnit:JournalEntryListHeader";
		[TResourceKeyString]
		public const string JournalEntryListHeaderEmpty = "JournalEntriesFrameUnit:JournalEntryListHeaderEmpty";

		/// <summary>
		/// Reading the const keys above never triggers this constructor, because their values are
		/// inlined at compile time. It runs only on other access to the type or on a
		/// RunClassConstructor call that names it. A failure in any dependency then surfaces as a
		/// TypeInitializationException.
		/// </summary>
		static JournalEntriesFrameUnit()
		{
			RuntimeHelpers.RunClassConstructor(typeof(JournalEntriesFrameUnit).TypeHandle);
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
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
			// Grids is initialized among the VCL units, before any project unit. Its static state
			// therefore exists by the time AccountsManagerInterfaceUnit and the units after it
			// run.
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Grids).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerInterfaceUnit.Units.AccountsManagerInterfaceUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SortedObjectListUnit.Units.SortedObjectListUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DataProviderInterfaceUnit.Units.DataProviderInterfaceUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StrUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CyveviaFormattingUnit.Units.CyveviaFormattingUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AlreVia.Units.AlreVia).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ReportTypesUnit.Units.ReportTypesUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Printers).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ReportGeneratorManagerUnit.Units.ReportGeneratorManagerUnit).TypeHandle);
			// MemoTextSplitUnit is requested after the report and printer units and before the
			// date, settings and format-list units.
			RuntimeHelpers.RunClassConstructor(typeof(MemoTextSplitUnit.Units.MemoTextSplitUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CYVEVIADateUnit.Units.CYVEVIADateUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(NaNorteRen.Units.NaNorteRen).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CYVEVIASettingsUnit.Units.CYVEVIASettingsUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(FormatListUnit.Units.FormatListUnit).TypeHandle);
		}
	}
}
}
