#pragma warning disable 1591
namespace CompDataUnit.Units
{
	using System.Runtime.CompilerServices;
	using Borland.Delphi;
	using ReTypes.Units;
	using AuditAccountRowTypes.Units;
	using WindowFrameUnit.Units;
	using MvConstUnit.Units;
	using ModelEditDialogUnit.Units;
	using ModelEditItemFrameUnit.Units;
	using WordProcessorModelUnit.Units;
	using WordProcessorEditItemUnit.Units;
	using StructuredInfo_sveUnit.Units;
	using StructuredInfoUnit.Units;
	using AuditBinderUnit.Units;
	using GraphUnit.Units;
	using DocumentViewUnit.Units;
	using MvModelNodeAttributes.Units;
	using MvModelTreeInterfaceUnit.Units;
	using BaseModelNodeAttributes.Units;
	using MvModelFilterUnit.Units;
	using MvModelUnit.Units;
	using SruModelManagerUnit.Units;
	using MvUi.Units;
	using ShortnameHandlerUnit.Units;
	using AccountsManagerRowsInterfaceUnit.Units;
	using MvModelNodeAttributeObserverUnit.Units;
	using CyveviaStrings.Units;
	using StructuredInfoExecFrameUnit.Units;
	using ApplicationConnectionTypes.Units;
	using MvContextMenuActionManagerUnit.Units;
	using MenuActionListCreatorInterfaceUnit.Units;
	using MvSourceDocumentViewGuidesUnit.Units;
	using AuditModelManagerUnit.Units;
	using AccountsManagerInterfaceUnit.Units;
	using CyveviaUtilsUnit.Units;
	using AccountsManagerTypes.Units;
	using AccountBalanceClassUnit.Units;
	using ModelExchange.Units;
	using GraphProperties.Units;
	using MvAccountReferenceModelUnit.Units;
	using CommentTypesUnit.Units;
	using PelviZo.Units;
	using MvModelClassesUnit.Units;
	using AuditConstUnit.Units;
	using AccountsManagerUIInterfaceUnit.Units;
	using MvDocumentTypesUnit.Units;
	using AccountingStandardUnit.Units;
	using AccountsXmlReadContUnit.Units;
	using CountrySpecificMatrisUnit.Units;
	using CountrySpecificBaseUnit.Units;
	using CountrySpecificUnit.Units;
	using CountrySpecificLikvidationUnit.Units;
	using BaseAppStorageUnit.Units;
	using MvModelViewControlsUnit.Units;
	using AMEstimationModelUnit.Units;
	using LargeWarningUnit.Units;
	using NotificationInterfaceUnit.Units;
	using CompanyUnit.Units;
	using AMUtilitiesUnit.Units;
	using JMModelUnit.Units;
	using PickDecisionLabelGroupUnit.Units;
	using EventHandlingUnit.Units;
	using JMManagerUnit.Units;
	using MvDecoratingViewUnit.Units;
	using ModelViewComboLabelUnit.Units;
	using SSNUnit.Units;
	using WordProcessorConvertUnit.Units;
	using ReUtilitiesUnit.Units;
	using MvModelViewDecoratorUnit.Units;
	using MvClasses.Units;
	using MvLanguages.Units;
	using CyveviaEstimateValueGuidesUnit.Units;
	using MvModelEditStepsGuidesUnit.Units;
	using MvModelViewGuidesUnit.Units;
	using StorageInterfaceUnit.Units;
	using ModelLinkHelperUnit.Units;
	using ModelFrameUnit.Units;
	using WpTreeViewControlUnit.Units;
	using KeyRatioModelManagerClassUnit.Units;
	using MvFundamentalDataUnit.Units;
	using MvFundamentalDataEditStepsGuidesUnit.Units;
	using MvDataProvidersUnit.Units;
	using MvCalculations.Units;
	using MvDataAttribute.Units;
	using MvModelAttributeUnit.Units;
	using ActKCFPostUnit.Units;
	using ActKCFPostClassUnit.Units;
	using MvUtilsUnit.Units;
	using SignatureFrameUnit.Units;
	using AMFinancialYearUnit.Units;
	using AMFinancialYear.Units;
	using AdressTypesUnit.Units;
	using ReSimpleTypesUnit.Units;
	using MvModelEditItemFrameUnit.Units;
	using MvModelGuidesUnit.Units;
	using ReRowManagerDocumentUnit.Units;
	using RowAttributeUnit.Units;
	using WorkPageRowAttributeUnit.Units;
	using WordProcessorModelUtilities.Units;
	using ParseCheckUnit.Units;
	using ModelEditFrameUnit.Units;
	using MvNavigationTreeUnit.Units;
	using ReAccountRowTypesUnit.Units;
	using AuditStorageUnit.Units;
	using MvFormPageArchiveEntryGuideUnit.Units;
	using ModelManagementUnit.Units;
	using AuditStrings.Units;
	using ServiceProviderUnit.Units;
	using JMTemplateClassUnit.Units;
	using JMTemplateSingletonClassUnit.Units;
	using BnGUnit.Units;
	using XmlWriteContJavaConUnit.Units;
	using IntChangeUnit.Units;
	using MvMutex.Units;
	using MvLockUnit.Units;
	using XmlVer.Units;
	using AccountReconciliationViewUnit.Units;
	using PasswordUnit.Units;
	using MvNewModelOptionsUnit.Units;
	using SsnUnit.Units;
	using TigerConnectionUnit.Units;
	using PersonDataInterfaceUnit.Units;
	using PersonDataClient.Units;
	using ProposalProvider.Units;
	using JuridicalPersonClient.Units;
	using ReRowTypeIds.Units;
	using StructuredAttDialogUnit.Units;
	using StructuredReportHeadersUnit.Units;
	using GraphNrTypes.Units;
	using WordProcessorNavigateUnit.Units;
	using CountrySpecificSveUnit.Units;
	using GraphViewUnit.Units;
	using VTableUnit.Units;
	using ReAuditRowAttribute.Units;
	using AuditAccountBalanceUnit.Units;
	using IndexCategoryMapping.Units;
	using ReAccountTypeIds.Units;
	using ReAccountModelAttributeUnit.Units;
	using AccountPeriodManagers.Units;
	using AccountsManager_sveUnit.Units;
	using DelfApiUnit.Units;
	using AppUnit.Units;
	using AccountsBalancesDocumentViewUnit.Units;
	using AccountsBalances.Units;
	using MvModelEditDialogUnit.Units;
	using AccountsBalancesDocumentView.Units;
	using AccountCondensationUnit.Units;
	using MvModelNodeAttribute.Units;
	using GraphTitleDlgUnit.Units;
	using MvModelGuides.Units;
	using BookKeepingXmlUnit.Units;
	using DocumentationGuideUnit.Units;
	using WorkpageRowAttributeUnit.Units;
	using MvAuditDocViewUnit.Units;
	using MvAuditDocView.Units;
	using DelfModelManagerUnit.Units;
	using MvKeyRatioUnit.Units;
	using MvClasses.MvViewFrame.Units;
	using CyveviaKeyRatioRowGuidesUnit.Units;
	using KeyRatioRowUnit.Units;
	using MelodyPluginAPI;
	using ReCompanyOrganizationNumber.Units;
	using PostKodRowAttributeUnit.Units;

	/// <summary>
	/// Shared constants for company data, such as how many years of history to keep and the names
	/// of the import actions. The static constructor only initializes dependencies; the
	/// initialization section is empty.
	/// </summary>
	public sealed class CompDataUnit
	{
		/// <summary>
		/// The long run of class-constructor calls makes sure date, storage, model and audit units
		/// are ready before any of these constants' users run.
		/// </summary>
		static CompDataUnit()
		{
			RuntimeHelpers.RunClassConstructor(typeof(global::CompDataUnit.Units.CompDataUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.DateUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::CYVEVIADateUnit.Units.CYVEVIADateUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.StdCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::MvModelViewControlsUnit.Units.MvModelViewControlsUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::MvModelUnit.Units.MvModelUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::AMUtilitiesUnit.Units.AMUtilitiesUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::MvFundamentalDataUnit.Units.MvFundamentalDataUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::MvUtilsUnit.Units.MvUtilsUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::ReRowManagerDocumentUnit.Units.ReRowManagerDocumentUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::RowAttributeUnit.Units.RowAttributeUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::WorkPageRowAttributeUnit.Units.WorkPageRowAttributeUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::AccountsManagerInterfaceUnit.Units.AccountsManagerInterfaceUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::KeyRatioModelManagerClassUnit.Units.KeyRatioModelManagerClassUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::AMFinancialYearUnit.Units.AMFinancialYearUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::SignatureFrameUnit.Units.SignatureFrameUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::MvNavigationTreeUnit.Units.MvNavigationTreeUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::AuditStrings.Units.AuditStrings).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::AuditConstUnit.Units.AuditConstUnit).TypeHandle);
			InitializationSection();
		}
		
		/// <summary>
		/// Upper limit on how many account years are kept. As a byte it allows 0 to 255; the
		/// current value is 6.
		/// </summary>
		public const byte MaxSavedAccountYears = 6;
		
		/// <summary>
		/// Upper limit on how many audit step years are kept. It is lower than the account limit, 4
		/// against 6, so audit step history can be trimmed while account years for the same period
		/// still remain.
		/// </summary>
		public const byte MaxSavedAuditStepYears = 4;
		
		/// <summary>
		/// Action name for importing accounts from SIE files. It is matched as text, so it must
		/// stay identical wherever it is looked up.
		/// </summary>
		public const string cImportAccSIE = "ImportAccSIE";
		
		/// <summary>
		/// Action name for the BKS import, with the same text-matching rule as cImportAccSIE.
		/// </summary>
		public const string cImportAccBKS = "ImportAccBKS";
		
		public static void InitializationSection()
		{
		}
	}
}
