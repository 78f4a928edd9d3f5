/*
 * Ties the account row model manager into two shared registries the first time this class is used.
 * The static constructor first forces the static constructors of every unit it lists, in order. It
 * then hands Finalization to the System unit as a _FinalizeHandler delegate and last calls yi. yi
 * registers a creator with TMEPModelManagerFactory and a read entry with TStorageEntryFactory.
 * Finalization removes both registrations again using the same two keys.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using TorvaVio.Units;
using DataModelTypes.Units;
using StorageTypes.Units;
using StorageXmlIndexUnit.Units;
using AccountRows.Units;
using AccountVisualRows.Units;
using MainAccountListUnit.Units;
using CustomVisualRows.Units;
using TemplateMetadataUnit.Units;
using ConsolidatedRows.Units;
using ConsolidatedVisualRows.Units;
using CustomDataRows.Units;
using CashFlowRows.Units;
using CashFlowVisualRows.Units;
using CustomRuntimeRows.Units;
using CustomRuntimeVisualRows.Units;
using AccountRowManagerStrings.Units;
using NorteTo.Units;
using StorageEntryFactoryUnit.Units;
using PelviZo.Units;
using CYVEVIAEventUnit.Units;
using TemplateFileUnit.Units;
using AccountRowManagerTypes.Units;
using CYVEVIAMessagesUnit.Units;
using TemplateManagerUnit.Units;
using StorageManagerUnit.Units;
using TemplateFileBaseUnit.Units;
using TemplateXml.Units;
using CyveviaSystemUtils.Units;
using SelectTemplateFileNameUnit.Units;
namespace AccountRowModelManagerUnit.Units
{
	/// <summary>
	/// Holds only static members, so all of its work happens through the type initializer and the
	/// two public static methods rather than through instances.
	/// </summary>
	public sealed class AccountRowModelManagerUnit
	{
		/// <summary>
		/// The runtime runs this at most once, before the first access to a static member such as
		/// yi or Finalization. An exception thrown here makes every later access fail with a
		/// TypeInitializationException.
		/// </summary>
		static AccountRowModelManagerUnit()
		{
			// Naming its own type here is harmless: the runtime sees this initializer already
			// running on the current thread and returns at once.
			RuntimeHelpers.RunClassConstructor(typeof(AccountRowModelManagerUnit).TypeHandle);
			// Each call runs that unit's static constructor only if it has not run yet and
			// otherwise does nothing, so the listed order only decides which units not yet
			// initialized start first.
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TorvaVio.Units.TorvaVio).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DataModelTypes.Units.DataModelTypes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(StorageTypes.Units.StorageTypes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(StorageXmlIndexUnit.Units.StorageXmlIndexUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountRows.Units.AccountRows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountVisualRows.Units.AccountVisualRows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(MainAccountListUnit.Units.MainAccountListUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CustomVisualRows.Units.CustomVisualRows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TemplateMetadataUnit.Units.TemplateMetadataUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ConsolidatedRows.Units.ConsolidatedRows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ConsolidatedVisualRows.Units.ConsolidatedVisualRows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CustomDataRows.Units.CustomDataRows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CashFlowRows.Units.CashFlowRows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CashFlowVisualRows.Units.CashFlowVisualRows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CustomRuntimeRows.Units.CustomRuntimeRows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CustomRuntimeVisualRows.Units.CustomRuntimeVisualRows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerStrings.Units.AccountRowManagerStrings).TypeHandle);
			// NorteTo and StorageEntryFactoryUnit are initialized here, ahead of yi, which
			// registers into the factories reached through those two names.
			RuntimeHelpers.RunClassConstructor(typeof(NorteTo.Units.NorteTo).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(StorageEntryFactoryUnit.Units.StorageEntryFactoryUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(PelviZo.Units.PelviZo).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAEventUnit.Units.CYVEVIAEventUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TemplateFileUnit.Units.TemplateFileUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerTypes.Units.AccountRowManagerTypes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TemplateManagerUnit.Units.TemplateManagerUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(StorageManagerUnit.Units.StorageManagerUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TemplateFileBaseUnit.Units.TemplateFileBaseUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TemplateXml.Units.TemplateXml).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemUtils.Units.CyveviaSystemUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SelectTemplateFileNameUnit.Units.SelectTemplateFileNameUnit).TypeHandle);
			// Finalization is wrapped in a _FinalizeHandler delegate and passed to the System unit
			// before yi registers anything; this file calls Finalization only through that
			// delegate.
			Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new Borland.Delphi._FinalizeHandler(Finalization));
			// Registration comes last, after every unit listed above has been initialized.
			AccountRowModelManagerUnit.yi();
		}
		
		/// <summary>
		/// Undoes yi in reverse order, removing the storage entry before the model manager. The
		/// string AccountRowModelManager and the key TAccountRowModelManager.bx.qj must stay
		/// identical to the ones yi uses, so that each call names the same registration.
		/// </summary>
		public static void Finalization()
		{
			StorageEntryFactoryUnit.TStorageEntryFactory.UnregisterEntry("AccountRowModelManager");
			NorteTo.TMEPModelManagerFactory.UnregisterModelManager(TAccountRowModelManager.bx.qj);
		}

		/// <summary>
		/// Registers a newly created TAccountRowModelManagerCreator under
		/// TAccountRowModelManager.bx.qj, then registers TAccountRowModelManagerReadEntry.ez.ti
		/// under the fixed name AccountRowModelManager. yi is public, so a second call would pass
		/// the same keys to both factories again; how they handle a duplicate is decided there.
		/// </summary>
		public static void yi()
		{
			NorteTo.TMEPModelManagerFactory.RegisterModelManager(TAccountRowModelManager.bx.qj, new TAccountRowModelManagerCreator());
			StorageEntryFactoryUnit.TStorageEntryFactory.RegisterEntry("AccountRowModelManager", TAccountRowModelManagerReadEntry.ez.ti);
		}
		
		/// <summary>
		/// Private and static, so the typed fields below cannot be reached from outside this class.
		/// </summary>
		private static class UnitTypes
		{
			private static TOnGetSummationObj TOnGetSummationObj;
			private static TOnRowManagerCreated TOnRowManagerCreated;
			private static TOnVisualRowManagerCreated TOnVisualRowManagerCreated;
			private static TGetTemplatePathsEvent TGetTemplatePathsEvent;
			private static TGetCashFlowAccountListEvent TGetCashFlowAccountListEvent;
			private static TAccountRowModelManager TAccountRowModelManager;
			private static TAccountRowModelManagerReadEntry TAccountRowModelManagerReadEntry;
		}
	}
}
