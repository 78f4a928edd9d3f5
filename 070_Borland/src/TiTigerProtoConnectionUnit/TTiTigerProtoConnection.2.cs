namespace TiTigerProtoConnectionUnit
{
	using Borland.Delphi;
	using Borland.Delphi.Units;
	using Com;
	using Microsoft.CSharp;
	using Cyvevia.System.ExceptionInit;
	using Cyvevia.System.CyveviaSystem;
	using Cyvevia.CyveviaSystemUtils.CyveviaSystemUtils;
	using ProgressFormUnit;
	using ReportGenerator.ReportGeneratorAssembly;
	using tiNetTalkUnit;
	using SafeCompuFileEngineUnit;
	using ServerComApiUnit;
	using StringsUnit;
	using System;
	using TaxWebUtilsUnit;
	using tigerProtoTypes;
	using tiProto2Unit;
	using TiTigerProto;
	
	
	[
		TUnitName("TiTigerProtoConnectionUnit")
	]
	public abstract partial class TTiTigerProtoConnection
		: IDisposable
	{
	}
}
