/*
 * Declares TTiAdministratorInfoList, an empty TObjectList subclass tagged with its unit name.
 */
namespace TiAdministratorInfoListUnit
{
	using Borland.Delphi;
	using Borland.Delphi.Units;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using ComToDotNetHelpersUnit;
	using Microsoft.CSharp;
	
	
	[
		TUnitName("TiAdministratorInfoListUnit")
	]
	public class TTiAdministratorInfoList
		: TObjectList
	{
	}
}
