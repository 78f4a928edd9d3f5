/*
 * Holds a fixed table of braced GUID strings and one command name for other units to use as shared
 * string keys. The first static method call on the class forces its dependency units to
 * initialize. The static constructor runs each listed class constructor in order and then calls
 * InitializationSection, which is empty, so nothing is registered and no state is kept beyond
 * these constants. Every value is a string constant, so code reading one gets the text fixed into
 * itself rather than a live reference to this class. A changed value only reaches callers once
 * they are rebuilt.
 */
#pragma warning disable 1591
namespace CountrySpecificBaseUnit.Units
{
	using System.Runtime.CompilerServices;
	using Borland.Delphi;
	using ReTypes.Units;
	using MvNavigationTreeUnit.Units;
	using MvAuditStepModelsUnit.Units;
	using MvDocumentationGuideUnit.Units;
	using AccountsManagerInterfaceUnit.Units;
	using AccountsManagerUIInterfaceUnit.Units;
	using BaseAppStorageUnit.Units;
	using MvModelUnit.Units;
	using ReSimpleTypesUnit.Units;
	using AuditStorageUnit.Units;
	using AuditAppUnit.Units;
	using MvUtilsUnit.Units;

	public sealed class CountrySpecificBaseUnit
	{
		/// <summary>
		/// Forces these units before InitializationSection, in the order written: the
		/// navigation-tree, audit-step, documentation-guide, accounts-manager, storage and app
		/// units, plus the Borland Windows, Classes, SysUtils and Forms units.
		/// </summary>
		static CountrySpecificBaseUnit()
		{
			RuntimeHelpers.RunClassConstructor(typeof(global::CountrySpecificBaseUnit.Units.CountrySpecificBaseUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::ReTypes.Units.ReTypes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::MvNavigationTreeUnit.Units.MvNavigationTreeUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::MvAuditStepModelsUnit.Units.MvAuditStepModelsUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::MvDocumentationGuideUnit.Units.MvDocumentationGuideUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::AccountsManagerInterfaceUnit.Units.AccountsManagerInterfaceUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::AccountsManagerUIInterfaceUnit.Units.AccountsManagerUIInterfaceUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::MvModelUnit.Units.MvModelUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::ReSimpleTypesUnit.Units.ReSimpleTypesUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Forms).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::AuditAppUnit.Units.AuditAppUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::MvUtilsUnit.Units.MvUtilsUnit).TypeHandle);
			InitializationSection();
		}
		
		/// <summary>
		/// Every GUID here is written braced, hyphenated and upper-case, 38 characters in all. An
		/// ordinal string comparison would not match the same GUID in lower case or without braces,
		/// so new entries need this same form.
		/// </summary>
		public const string cIT_SYSTEM_GUID = "{87A46439-2DE1-4F76-A7DD-438A9B53A601}";
		
		public const string cPURCHASE_GUID = "{B6D95957-1371-4A6E-8EF5-833ADCE33FC9}";
		
		public const string cSALE_GUID = "{ACE7BD0C-A098-43BF-AAD9-453706349263}";
		
		public const string cSALARY_GUID = "{BBFC27C6-7C3E-4AD0-A122-E31A8F46E19B}";
		
		public const string cSTOCK_GUID = "{72A5C5C8-4D98-461C-8309-68E74E373FC5}";
		
		public const string cPAYMENT_GUID = "{137232C8-A4FF-431A-81B1-7A25F56015E2}";
		
		public const string cOTHER_PROC_GUID = "{C6AA6E19-E639-490D-B8A4-B64568FAFE9C}";
		
		public const string cACCOUNTING_PROC_GUID = "{97588A67-7A27-4482-BC74-EEBDE72066C9}";
		
		public const string cIT_PROCESS_GUID = "{B06352EC-82C4-46BB-B079-2904C5A9C494}";
		
		public const string cCOMBINED_RISK_GUID = "{19F99288-442A-4C57-B34A-FA73E494E9FF}";
		
		public const string cDOCUMENTGUIDE_GUID = "{7BA7A806-CAA3-4E16-9E40-122893B74339}";
		
		/// <summary>
		/// Although its name has no GUID suffix, this holds a braced GUID like its neighbours.
		/// </summary>
		public const string cPageAccountsection = "{C49DA2CE-2719-4155-B19A-8022D9DB08DA}";
		
		public const string cAnalysisHead_GUID = "{4312D252-4D51-44F6-BCD7-4997B6986C88}";
		
		public const string cImportControlView_GUID = "{7F96102D-8FBB-473F-8370-63F629B93EC0}";
		
		public const string cPageGroup_Assesm_Top_GUID = "{DFCC9AAE-049A-4BB1-B9CD-96B143FC77CB}";
		
		public const string cPageGroup_GeneralActions_Top_GUID = "{639D2AED-33CE-459A-B1EA-9BE5F6A95801}";
		
		public const string cPageGroup_OtherInformation_Top_GUID = "{C98AC448-5B6B-4EB2-9E6B-EE80B175DB99}";
		
		public const string cDataGUID = "{97C5E447-87DA-43FD-9163-A714DE5FC905}";
		
		public const string cPageGroup1GUID = "{1F8D4DB2-DFA4-46AD-8FBA-E9A1FE939496}";
		
		public const string cPageGroup2GUID = "{9CBDAC89-FCE4-4414-A80B-3D474355CBA6}";
		
		public const string cPageGroup3GUID = "{B76488B0-B456-4078-8C72-AB91D6C1C3D6}";
		
		public const string cPageGroup4GUID = "{D0773E93-70D1-4AC7-80DC-FE5DE03D49A9}";
		
		public const string cPageGroup5_0_GUID = "{29F58B72-8D71-480C-98EF-7D931555335E}";
		
		public const string cPageGroup5_1_GUID = "{978FB9BC-9F78-4829-BFC1-62D2ECA26C89}";
		
		public const string cPageGroup5_2_GUID = "{B4224842-8B43-4D38-BEF1-70F556350083}";
		
		public const string cPageGroup5_3_GUID = "{ABD6BF3C-418B-4213-84BB-05C48B28C8B9}";
		
		public const string cPageGroup6GUID = "{FF09814C-C886-49AC-B435-A958D0913B31}";
		
		public const string cPageGroup7GUID = "{8F5878DC-382F-45CA-8AB8-82F2EA9B8DAE}";
		
		public const string cPageGroup8GUID = "{CE1689C6-E175-487F-B1F0-7A2B5F1C297D}";
		
		public const string cPlanning_GUID = "{1FF71796-09D1-451B-BD3C-BAB93D282621}";
		
		public const string cItEnvironmentCompanyGUID = "{FA24AD49-1F97-4E86-A67C-C3BA173EB432}";
		
		public const string cTotalAuditPlanGUID = "{6B1063C8-9FC7-4166-928A-5F3693FC2EA2}";
		
		/// <summary>
		/// Holds the same GUID as cOverallAuditStrategyGUID, so any lookup or comparison by value
		/// treats these two names as one key.
		/// </summary>
		public const string cOverallAuditPlanGUID = "{F041CBAF-0562-4B44-A833-99707A6D053A}";
		
		public const string cOverallAuditStrategyGUID = "{F041CBAF-0562-4B44-A833-99707A6D053A}";
		
		/// <summary>
		/// Likewise identical in value to cOverallAuditStrategyDocumentGUID; wherever only the
		/// string counts, the two document constants are interchangeable.
		/// </summary>
		public const string cOverallAuditPlanDocumentGUID = "{6E24B776-34EC-44E2-955E-0AECCB7A0111}";
		
		public const string cOverallAuditStrategyDocumentGUID = "{6E24B776-34EC-44E2-955E-0AECCB7A0111}";
		
		public const string cTaTestPage_GUID = "{4EBE44A8-E938-433C-9069-1461104F8648}";
		
		public const string cTaTestReportGUID = "{56DBB6F3-73E6-4ED7-BB53-04B4CE09851D}";
		
		public const string cMaterialityNumberGUID = "{0FE2733A-CE54-40C3-964C-3049C5222EE2}";
		
		/// <summary>
		/// cExamening_GUID and cExameningGUID differ in name only by the underscore but hold
		/// different GUIDs, so picking the wrong one selects a different key.
		/// </summary>
		public const string cExamening_GUID = "{F0F1C5A9-59CB-4C54-A9EA-7E0C3E7BC686}";
		
		public const string cConclusion_GUID = "{9C59F5DC-1A90-4AAA-92BA-2C46CFD79EDC}";
		
		public const string cPageGroup9GUID = "{F470ED0C-8625-4BEA-9F87-8BCF4744B179}";
		
		public const string cExameningGUID = "{9C791C62-77C3-458D-B0D4-23097D70C8AC}";
		
		public const string cReport_GUID = "{EF160FA0-8ECC-40CF-A323-206547B6E51F}";
		
		public const string cDiagram_GUID = "{470771ED-C640-4FB8-A3CE-0DEFDF94D026}";
		
		public const string cDiagram_Conclusion_GUID = "{6115DF3C-361D-4757-8F3D-618AA9BA3209}";
		
		/// <summary>
		/// cTableOfContents and cBinderLabels1 lack the GUID suffix, and LetterToBoardGUID and
		/// InternalNotesGUID lack the c prefix, yet all four hold braced GUIDs.
		/// </summary>
		public const string cTableOfContents = "{4D8CC417-29AC-43FD-A005-B2AA25338708}";
		
		public const string cBinderLabels1 = "{D3E9DD89-A7C4-421D-A916-44356E984158}";
		
		public const string LetterToBoardGUID = "{5B7D90CD-745D-4382-A9B3-B7E001B930FE}";
		
		public const string InternalNotesGUID = "{FE88E72E-E591-4B6D-9645-8498FC79E12E}";
		
		/// <summary>
		/// The only value in this class that is a plain word rather than a GUID.
		/// </summary>
		public const string cShowAccountBalanceViewCommandName = "ShowAccountBalanceView";
		
		public const string cAuditReportActionNameGUID = "{1F8F47EE-4F3B-4762-B8E0-6B08EC3698B9}";
		
		/// <summary>
		/// Empty and with no finalization counterpart, so using this unit only forces its
		/// dependencies' class constructors.
		/// </summary>
		public static void InitializationSection()
		{
		}
	}
}
