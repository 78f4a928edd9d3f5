/*
 * Declares four empty classes, each tagged with a TUnitName attribute that names
 * BureauServerTalkUnit. The classes have no members, so nothing here holds state, takes data or
 * needs calls in a set order. The attribute ties each class to that unit name. The large set of
 * using directives is not used by any code in this file.
 */
namespace BureauServerTalkUnit
{
	using Borland.Delphi;
	using Borland.Delphi.Units;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using BureauDetailInfoListUnit;
	using BureauImportInfoListUnit;
	using BureauInfoListUnit;
	using BureauServerNetToCom_TLB;
	using Com;
	using ComToDotNetHelpersUnit;
	using DownloadInfoListUnit;
	using EclipseAdministrationToolHandlerUnit;
	using EclipseAdministrationToolInfoListUnit;
	using FileImportHandlerUnit;
	using FileImportTypesUnit;
	using Microsoft.CSharp;
	using MoneyInBankListUnit;
	using MoneyInHandlerUnit;
	using MoneyInInfoListUnit;
	using CyveviaDialogs.CyveviaDialogsAssembly;
	using Cyvevia.CyveviaGui.CyveviaGuiAssembly;
	using Cyvevia.CyveviaSystemUtils.CyveviaSystemUtils;
	using NetToComLogonHandlerUnit;
	using OpCodeConstAndTypeUnit;
	using OperationInfoListUnit;
	using OperationStatusInfoListUnit;
	using OperationTypeInfoListUnit;
	using ReportGenerator.ReportGeneratorAssembly;
	using ServerComApiUnit;
	using Storage.UtilityLibrary.StorageAssembly;
	using ServerNetToCom.SsnAssembly;
	using TaxWebUtilsUnit;
	using tigerProtoTypes;
	using tiCommunicationUnit;
	using tiDialogs;
	
	
	/// <summary>
	/// Like the other three classes in this namespace, this one has no members and carries only the
	/// unit-name attribute.
	/// </summary>
	[
		TUnitName("BureauServerTalkUnit")
	]
	public class TBureauBasicFacadeTalk
	{
	}
	[
		TUnitName("BureauServerTalkUnit")
	]
	public class TBureauOperationFacadeTalk
	{
	}
	[
		TUnitName("BureauServerTalkUnit")
	]
	public class TBureauFacadeHandler
	{
	}
	[
		TUnitName("BureauServerTalkUnit")
	]
	public class TBureauOperationStatusFacadeTalk
	{
	}
}
