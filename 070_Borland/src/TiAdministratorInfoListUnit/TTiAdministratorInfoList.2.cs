namespace TiAdministratorInfoListUnit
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
	using Cyvevia.System.CyveviaSystem;
	using Cyvevia.CyveviaSystemUtils.CyveviaSystemUtils;
	using MultiLanguageFormUnit;
	using ProgressFormUnit;
	using SafeCompuFileEngineUnit;
	using ServerComApiUnit;
	using ServerNetToCom.SsnAssembly;
	using SettingsUnit;
	using Storage.UtilityLibrary.StorageAssembly;
	using StringsUnit;
	using TaxWebUtilsUnit;
	using tiCommunicationUnit;
	using tiDialogs;
	using tiDomainUnit;
	using TigerConnectionStateUnit;
	using tigerProtoTypes;
	using TiGeography;
	using tiProtoHelperUnit;
	using TiRegionCodeListUnit;
	using Microsoft.CSharp;
	using Cyvevia.CyveviaGui.CyveviaGuiAssembly;
	
	
	/// <summary>
	/// Derives from TObjectList and adds no members of its own here. Storage and item ownership are
	/// those of TObjectList.
	/// </summary>
	[
		TUnitName("TiAdministratorInfoListUnit")
	]
	public class TTiAdministratorInfoList
		: TObjectList
	{
	}
}
