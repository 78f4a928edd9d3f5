/*
 * A TObjectList subclass whose constructors pass straight to the base and whose static constructor
 * makes the unit's class initializer run before first use.
 */
using System.Runtime.CompilerServices;
using Borland.Vcl;
using Borland.Delphi;
using Borland.Delphi.Units;

namespace TiAdministratorInfoListUnit
{
	[TUnitName("TiAdministratorInfoListUnit")]
	public class TTiAdministratorInfoList : TObjectList
	{
	    public TTiAdministratorInfoList() {}

	    public TTiAdministratorInfoList(bool AOwnsObjects)
	    : base(AOwnsObjects)
	    {}

	    static TTiAdministratorInfoList()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Units.TiAdministratorInfoListUnit).TypeHandle);
		}
	}
}
