/*
 * Ties the query manager into two factories. At type initialization it forces a long list of
 * dependent unit constructors to run, passes Finalization to a System routine, and then registers
 * two things: a creator under TTaQueryManager.ClassId, and a storage read entry class under the
 * key "ta-query-manager". Finalization removes both registrations in reverse order, with the same
 * key and class id. The second namespace declares a view callback interface, a one-value manager
 * state enum with its flag-set form, and three small value holder structs.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using SiChartOfAccount.Units;
using CyveviaSystemTypes.Units;
using TorvaVio.Units;
using NorteTo.Units;
using CYVEVIAMessagesUnit.Units;
using StorageEntryFactoryUnit.Units;
using TransactionAnalysisTypes.Units;
using CreateQueryFolderFormUnit.Units;
using ChooseQueryTypeFormUnit.Units;
using AccountStatementUnit.Units;
using AccountQueryFormUnit.Units;
using JournalEntryStatementUnit.Units;
using JournalEntryQueryFormUnit.Units;
using JournalEntryStatementReportTypeFormUnit.Units;
using RenameQueryOrFolderFormUnit.Units;
using TaQueriesUnit.Units;
using TaQueryMiscellaneousRoutinesUnit.Units;
using TaQueryConstantsNotLocalizableUnit.Units;
using TaQueryTreeNodeUnit.Units;
using TaQueryUnit.Units;
using TaStatementUnit.Units;
using AccountsManagerUnit.Units;
using TaQueryDataUnit.Units;
using DataProviderInterfaceUnit.Units;
using DataModelTypes.Units;
using StorageTypes.Units;
using StorageXmlIndexUnit.Units;
using PelviZo.Units;
using CYVEVIAZipFileUnit.Units;
using AccountIdExpressionUnit.Units;
using FinancialYearsManagerUnit.Units;
using CustomVisualRows.Units;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Drawing.Printing;
namespace TaQueryManagerUnit.Units
{
	public sealed class TaQueryManagerUnit
	{
		/// <summary>
		/// Private nested class whose static fields only name the manager's types, each field typed
		/// as the type it is named after; none is assigned here, so each stays at its default.
		/// </summary>
		private static class TaQueryManagerReferences
		{
			private static TManagerState TManagerState;
			private static TManagerStates TManagerStates;
			private static IQueryView IQueryView;
			private static TTaQueryManagerCreator TTaQueryManagerCreator;
			private static TTaQueryManagerStorageReadEntry TTaQueryManagerStorageReadEntry;
			private static TTaQueryManager TTaQueryManager;
		}
		/// <summary>
		/// First of three public string constants whose names mark them as parts of a query files
		/// password; this class neither reads nor combines them.
		/// </summary>
		public const string TransactionAnalysisQueriesFilesPasswordPart1 = "<query-files-password-part-1>";
		/// <summary>
		/// Public constant user name; nothing in this class compares against it.
		/// </summary>
		public const string AdminUserName = "MASTER";
		public const string TransactionAnalysisQueriesFilesPasswordPart2 = "<query-files-password-part-2>";
		public const string TransactionAnalysisQueriesFilesPasswordPart3 = "<query-files-password-part-3>";
		static TaQueryManagerUnit()
		{
			// The runtime counts this class's constructor as already running on this thread, so
			// this self call returns at once.
			RuntimeHelpers.RunClassConstructor(typeof(TaQueryManagerUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDoc).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDom).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TransactionAnalysisTypes.Units.TransactionAnalysisTypes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TaQueryTreeNodeUnit.Units.TaQueryTreeNodeUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TaQueryUnit.Units.TaQueryUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TaQueriesUnit.Units.TaQueriesUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TorvaVio.Units.TorvaVio).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TaStatementUnit.Units.TaStatementUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TaQueryDataUnit.Units.TaQueryDataUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerInterfaceUnit.Units.AccountsManagerInterfaceUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAZipFileUnit.Units.CYVEVIAZipFileUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DataModelTypes.Units.DataModelTypes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(NorteTo.Units.NorteTo).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(StorageTypes.Units.StorageTypes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(StorageXmlIndexUnit.Units.StorageXmlIndexUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(PelviZo.Units.PelviZo).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(FinancialYearsManagerUnit.Units.FinancialYearsManagerUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DataProviderInterfaceUnit.Units.DataProviderInterfaceUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountIdExpressionUnit.Units.AccountIdExpressionUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CustomVisualRows.Units.CustomVisualRows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemTypes.Units.CyveviaSystemTypes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TransactionAnalysisUIStrings.Units.TransactionAnalysisUIStrings).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CreateQueryFolderFormUnit.Units.CreateQueryFolderFormUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ChooseQueryTypeFormUnit.Units.ChooseQueryTypeFormUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountStatementUnit.Units.AccountStatementUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountQueryFormUnit.Units.AccountQueryFormUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(JournalEntryStatementUnit.Units.JournalEntryStatementUnit).TypeHandle);
			// JournalEntryQueryFormUnit, JournalEntryStatementReportTypeFormUnit and
			// RenameQueryOrFolderFormUnit each run this class's constructor from their own. The
			// one started first finishes last, and the nested call returns while the outer
			// constructor is still in progress. If initialization began here, those units' calls
			// back into this class return before RegisterFactories has made its registrations.
			RuntimeHelpers.RunClassConstructor(typeof(JournalEntryQueryFormUnit.Units.JournalEntryQueryFormUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(JournalEntryStatementReportTypeFormUnit.Units.JournalEntryStatementReportTypeFormUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(RenameQueryOrFolderFormUnit.Units.RenameQueryOrFolderFormUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StrUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerUnit.Units.AccountsManagerUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemUtils.Units.CyveviaSystemUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(StorageEntryFactoryUnit.Units.StorageEntryFactoryUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SiChartOfAccount.Units.SiChartOfAccount).TypeHandle);
			// Passes Finalization to this System routine before any registration exists.
			// Finalization unregisters by the same key and class id that RegisterFactories uses on
			// the next line.
			Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(Finalization);
			// Registers last, once every dependency above, including the model manager factory
			// unit and StorageEntryFactoryUnit, has been initialized.
			RegisterFactories();
		}
		/// <summary>
		/// Undoes RegisterFactories in reverse order: the storage entry first, then the model
		/// manager creator.
		/// </summary>
		public static void Finalization()
		{
			// The key matches the one passed to RegisterEntry in RegisterFactories.
			StorageEntryFactoryUnit.TStorageEntryFactory.UnregisterEntry("ta-query-manager");
			NorteTo.TMEPModelManagerFactory.UnregisterModelManager(TTaQueryManager.ClassId);
		}
		/// <summary>
		/// Called from the static constructor. A new TTaQueryManagerCreator instance is made per
		/// call, while the storage factory receives the entry class itself rather than an instance.
		/// </summary>
		public static void RegisterFactories()
		{
			NorteTo.TMEPModelManagerFactory.RegisterModelManager(TTaQueryManager.ClassId, new TTaQueryManagerCreator());
			StorageEntryFactoryUnit.TStorageEntryFactory.RegisterEntry("ta-query-manager", TTaQueryManagerStorageReadEntry.EntryClass);
		}
	}
}
namespace TaQueryManagerUnit
{
	/// <summary>
	/// LayoutKind.Auto lets the runtime order the fields as it likes, so this struct cannot be
	/// marshaled to native code or relied on for field order. It groups an access level, the
	/// current tree node and the two members named Dummy, and has no behavior of its own.
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
	internal struct QueryManagerViewState
	{
		public TransactionAnalysisTypes.TQueryAccessLevel QueryAccessLevel;
		public TaQueryTreeNodeUnit.TTaQueryTreeNode CurrentQueryTreeNode;
		public string DummyCategory;
		public int DummyIndex;
	}
	[StructLayout(LayoutKind.Auto)]
	internal struct QueryTreeNodeHolder
	{
		/// <summary>
		/// Wraps a single tree node reference so it can be passed as a value of its own type;
		/// copying the struct copies the reference, not the node.
		/// </summary>
		public TaQueryTreeNodeUnit.TTaQueryTreeNode Node;
	}
	[StructLayout(LayoutKind.Auto)]
	internal struct InfoHolder
	{
		/// <summary>
		/// Holds any object; a value type stored here is boxed.
		/// </summary>
		public object aInfo;
	}
	/// <summary>
	/// Three callbacks with no results: rebuild the query tree, repaint it, and a notice before a
	/// model is removed. The Guid attribute gives the interface a fixed identity.
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("TaQueryManagerUnit")]
	[Guid("DE2F289A-2497-4D0B-9DE8-297C1AC11942")]
	public interface IQueryView
	{
		void RebuildQueryTree();
		void RepaintQueryTree();
		void BeforeModelRemoved();
	}
	/// <summary>
	/// Single state with ordinal 0, stored in a byte.
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("TaQueryManagerUnit")]
	public enum TManagerState : byte
	{
		msQueryRunning = 0,
	}
	/// <summary>
	/// Flag form of TManagerState, linked to it by TSetElementTypeAttribute. Each state's bit is 1
	/// shifted left by its ordinal, so msQueryRunning with ordinal 0 becomes 1 &lt;&lt; 0 = 1. With
	/// a byte base, at most eight states fit.
	/// </summary>
	[Serializable]
	[Borland.Delphi.TUnitNameAttribute("TaQueryManagerUnit")]
	[Borland.Delphi.TSetElementTypeAttribute(typeof(TManagerState))]
	[Flags]
	public enum TManagerStates : byte
	{
		msQueryRunning = 1,
	}
}
