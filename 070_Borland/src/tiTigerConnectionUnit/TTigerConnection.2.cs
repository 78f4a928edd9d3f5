namespace tiTigerConnectionUnit
{
	using ApplicationDefaultsUnit;
	using ApplicationUnit;
	using ApplicationVersionInfoUnit;
	using BdBackupRestoreUnit;
	using BureauServerConnectionSettingsUnit;
	using BureauUnit;
	using Borland.Delphi;
	using Borland.Delphi.Units;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using Com;
	using ComToDotNetHelpersUnit;
	using DownloadFilenameInfoListUnit;
	using Microsoft.CSharp;
	using CyveviaDialogs.CyveviaDialogsAssembly;
	using Cyvevia.CyveviaGui.CyveviaGuiAssembly;
	using Cyvevia.System.ExceptionInit;
	using Cyvevia.System.CyveviaSystem;
	using Cyvevia.CyveviaSystemUtils.CyveviaSystemUtils;
	using MultiLanguageFormUnit;
	using ProgressFormUnit;
	using ReportGenerator.ReportGeneratorAssembly;
	using SafeCompuFileEngineUnit;
	using ServerComApiUnit;
	using ServerNetToCom.SsnAssembly;
	using SettingsUnit;
	using Storage.UtilityLibrary.StorageAssembly;
	using StringsUnit;
	using System;
	using TaxWebUtilsUnit;
	using TiAdministratorInfoListUnit;
	using tiCommunicationUnit;
	using tiDialogs;
	using tiDomainUnit;
	using TigerConnectionStateUnit;
	using tigerProtoTypes;
	using TiGeography;
	using tiProtoHelperUnit;
	using TiRegionCodeListUnit;
	using TiTigerProto;
	using tiUtils;
	
	
	[
		TUnitName("tiTigerConnectionUnit")
	]
	public partial class TTigerConnection
		: IDisposable
	{
	}
}
