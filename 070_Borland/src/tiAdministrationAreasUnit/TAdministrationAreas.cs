namespace tiAdministrationAreasUnit
{
	using Borland.Delphi;
	using Borland.Delphi.Units;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using ComToDotNetHelpersUnit;
	using System;
	using TiAdministratorInfoListUnit;
	using tiTigerConnectionUnit;
	using Microsoft.CSharp;
	
	
	[
		TUnitName("tiAdministrationAreasUnit")
	]
	public partial class TAdministrationAreas
		: IDisposable
	{
	}
}
