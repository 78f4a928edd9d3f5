/*
 * Registers the audit model manager and five storage read-entry kinds with their factories, and
 * supplies a Finalization method that removes them again. The static constructor first forces the
 * class constructors of the units this one depends on, in the listed order, so their static state
 * exists before anything is registered here. It then hands Finalization to the Borland.Delphi
 * System unit and only after that calls InitializationSection. InitializationSection and
 * Finalization must stay paired: the same model manager meta and the same five entry names appear
 * in both. The three string constants are slash-separated addresses for a root node and its tree
 * child.
 */
#pragma warning disable 1591
namespace AuditModelManagerUnit.Units
{
	using System.Runtime.CompilerServices;
	using Borland.Delphi;
	using ReTypes.Units;
	using StructuredInfoUnit.Units;
	using CyveviaSystemTypes.Units;
	using TorvaVio.Units;
	using DataModelTypes.Units;
	using MvModelUnit.Units;
	using ReMultiUser.Units;
	using AuditKeyRatioUnit.Units;
	using StorageTypes.Units;
	using NorteTo;
	using NorteTo.Units;
	using CYVEVIAModelUnit.Units;
	using MvNavigationTreeUnit.Units;
	using CountrySpecificBaseUnit.Units;
	using AuditConstUnit.Units;
	using ImportControlModelUnit.Units;
	using BaseAppStorageUnit.Units;
	using StorageXmlIndexUnit.Units;
	using TigerConnectionUnit.Units;
	using MvConversionUnit.Units;
	using DGDStyleModelManagerUnit.Units;
	using TiClientInfoUnit.Units;
	using ISieImportControlServiceUnit.Units;
	using StorageEntryFactoryUnit;
	using StorageEntryFactoryUnit.Units;
	using PelviZo.Units;
	using AuditMvViewUnit.Units;
	using AuditMvModelUnit.Units;
	using StorageManagerUnit.Units;
	using ZipStorageUnit.Units;
	using AuditStorageUnit.Units;
	using AuditAppUnit.Units;
	using ReRowManagerDocumentUnit.Units;
	using ReRowManagerViewUnit.Units;
	using CountrySpecificSveUnit.Units;
	using CountrySpecificNorUnit.Units;
	using CountrySpecificDanUnit.Units;
	using CountrySpecificEnuUnit.Units;
	using LogNetUnit.Units;
	using MvAuditStepUnit.Units;
	using MvAuditStepViewUnit.Units;
	using MvUtilsUnit.Units;
	using MvEmptyDocUnit.Units;
	using EmptyViewUnit.Units;
	using AccountsBalancesUnit.Units;
	using AccountsBalancesDocumentViewUnit.Units;
	using MvAuditStepModelsUnit.Units;
	using BasicXmlUnit.Units;
	using ServiceProviderUnit.Units;
	using WpfViewFactoryUnit.Units;
	using AuditStorageUnitList.Units;

	/// <summary>
	/// Exposes only static members and constants, so no instance is needed for anything shown here.
	/// </summary>
	public sealed class AuditModelManagerUnit
	{
		/// <summary>
		/// Has no beforefieldinit, so it runs once, just before the first static method call.
		/// Reading a constant never triggers it, because const values are fixed into the reading
		/// code. If outside code calls InitializationSection before this class is initialized, that
		/// call first runs this constructor, which already calls InitializationSection. In that
		/// case the registrations run twice.
		/// </summary>
		static AuditModelManagerUnit()
		{
			// Naming this class itself does nothing further: the runtime sees that its
			// initialization is already under way on this thread and returns at once.
			RuntimeHelpers.RunClassConstructor(typeof(global::AuditModelManagerUnit.Units.AuditModelManagerUnit).TypeHandle);
			// Each dependency's class constructor, and whatever it sets up, finishes before the
			// next line. Reordering these lines changes which unit's static state exists when
			// another unit's constructor runs.
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.XmlDoc).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.XmlDom).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.XmlIntf).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Variants).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::CyveviaSystemTypes.Units.CyveviaSystemTypes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::TorvaVio.Units.TorvaVio).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::DataModelTypes.Units.DataModelTypes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::MvModelUnit.Units.MvModelUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::ReMultiUser.Units.ReMultiUser).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::AuditKeyRatioUnit.Units.AuditKeyRatioUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::StorageTypes.Units.StorageTypes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::NorteTo.Units.NorteTo).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::CYVEVIAModelUnit.Units.CYVEVIAModelUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::MvNavigationTreeUnit.Units.MvNavigationTreeUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::CountrySpecificBaseUnit.Units.CountrySpecificBaseUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::StorageXmlIndexUnit.Units.StorageXmlIndexUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::TigerConnectionUnit.Units.TigerConnectionUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::MvConversionUnit.Units.MvConversionUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::DGDStyleModelManagerUnit.Units.DGDStyleModelManagerUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::TiClientInfoUnit.Units.TiClientInfoUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::ISieImportControlServiceUnit.Units.ISieImportControlServiceUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.StrUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::StorageEntryFactoryUnit.Units.StorageEntryFactoryUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::PelviZo.Units.PelviZo).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::AuditMvViewUnit.Units.AuditMvViewUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::AuditMvModelUnit.Units.AuditMvModelUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::StorageManagerUnit.Units.StorageManagerUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::ZipStorageUnit.Units.ZipStorageUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::AuditAppUnit.Units.AuditAppUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::ReRowManagerDocumentUnit.Units.ReRowManagerDocumentUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::ReRowManagerViewUnit.Units.ReRowManagerViewUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::CountrySpecificSveUnit.Units.CountrySpecificSveUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::CountrySpecificNorUnit.Units.CountrySpecificNorUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::CountrySpecificDanUnit.Units.CountrySpecificDanUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::CountrySpecificEnuUnit.Units.CountrySpecificEnuUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::LogNetUnit.Units.LogNetUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::MvAuditStepUnit.Units.MvAuditStepUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::MvAuditStepViewUnit.Units.MvAuditStepViewUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::MvEmptyDocUnit.Units.MvEmptyDocUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::EmptyViewUnit.Units.EmptyViewUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::AccountsBalancesUnit.Units.AccountsBalancesUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::AccountsBalancesDocumentViewUnit.Units.AccountsBalancesDocumentViewUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::MvAuditStepModelsUnit.Units.MvAuditStepModelsUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::BasicXmlUnit.Units.BasicXmlUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::ServiceProviderUnit.Units.ServiceProviderUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::ImportControlModelUnit.Units.ImportControlModelUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::WpfViewFactoryUnit.Units.WpfViewFactoryUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::AuditStorageUnitList.Units.AuditStorageUnitList).TypeHandle);
			// VersionUnit has no using directive; the global-qualified name is enough to reach it,
			// and it is the last dependency forced before the finalization hook is set.
			RuntimeHelpers.RunClassConstructor(typeof(global::VersionUnit.Units.VersionUnit).TypeHandle);
			// The cleanup delegate is handed over before InitializationSection runs.
			global::Borland.Delphi.Units.System.AddFinalization(new _FinalizeHandler(AuditModelManagerUnit.Finalization));
			InitializationSection();
		}
		
		/// <summary>
		/// cFullTreeAddr is written out rather than built, so it must be kept equal to
		/// cFullRootAddr + "/" + cTreeRelAddr, that is "/root" + "/" + "tree" = "/root/tree".
		/// </summary>
		public const string cFullRootAddr = "/root";
		
		/// <summary>
		/// Has no leading slash. It only gives the full tree address once it is appended to the
		/// root address with a separator.
		/// </summary>
		public const string cTreeRelAddr = "tree";
		
		public const string cFullTreeAddr = "/root/tree";
		
		/// <summary>
		/// TMEPModelManagerFactory gets the TAuditModelManager meta paired with a new
		/// TAuditModelManagerCreator. TStorageEntryFactory gets five entry names, each mapped to
		/// the meta of its read-entry class.
		/// </summary>
		public static void InitializationSection()
		{
			// A new creator object is built on every call of this method, so a second call hands
			// the factory a second creator.
			TMEPModelManagerFactory.RegisterModelManager(TAuditModelManager.Meta.Instance, new TAuditModelManagerCreator());
			// Finalization unregisters by these same literal strings, so any entry name changed
			// here must be changed there as well.
			TStorageEntryFactory.RegisterEntry("AuditModelManager", TAuditModelManagerReadEntry.Meta.Instance);
			TStorageEntryFactory.RegisterEntry("mvaudit_formpages", TMvXmlFormArchiveReadEntry.Meta.Instance);
			TStorageEntryFactory.RegisterEntry("access", TAccessArchiveReadEntry.Meta.Instance);
			TStorageEntryFactory.RegisterEntry("clientinfo", TClientInfoArchiveReadEntry.Meta.Instance);
			TStorageEntryFactory.RegisterEntry("import-history", TImportHistoryArchiveReadEntry.Meta.Instance);
		}
		
		/// <summary>
		/// Undoes InitializationSection with the same five names and the same meta, in a different
		/// order. The "AuditModelManager" entry is removed before the model manager itself.
		/// </summary>
		public static void Finalization()
		{
			TStorageEntryFactory.UnregisterEntry("AuditModelManager");
			// The model manager is unregistered by its meta alone; the creator given at
			// registration is not passed back.
			TMEPModelManagerFactory.UnregisterModelManager(TAuditModelManager.Meta.Instance);
			TStorageEntryFactory.UnregisterEntry("mvaudit_formpages");
			TStorageEntryFactory.UnregisterEntry("access");
			TStorageEntryFactory.UnregisterEntry("clientinfo");
			TStorageEntryFactory.UnregisterEntry("import-history");
		}
	}
}
