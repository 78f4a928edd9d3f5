namespace tiTigerConnectionUnit
{
	using Borland.Delphi;
	using Borland.Delphi.Units;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using ComToDotNetHelpersUnit;
	using Microsoft.CSharp;
	using System;
	using TiAdministratorInfoListUnit;
	
	
	[
		TUnitName("tiTigerConnectionUnit")
	]
	public partial class TTigerConnection
		: IDisposable
	{
	}
}
