/*
 * Makes the runtime initialize the base runtime unit, SysUtils and the date unit, in that order,
 * when this class is first used. Calling the empty method coy from elsewhere is enough to trigger
 * that.
 */
namespace AuditUtilsUnit.Units
{
	using System.Runtime.CompilerServices;
	using Borland.Delphi;
	using Borland.Vcl;
	using Borland.Delphi.Units;
	using Borland.Vcl.Units;
	
	public sealed class AuditUtilsUnit
	{
		#region Initialization
		static AuditUtilsUnit()
		{
			RuntimeHelpers.RunClassConstructor(typeof(AuditUtilsUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CYVEVIADateUnit.Units.CYVEVIADateUnit).TypeHandle);
			coy();
		}
		
		public static void coy()
		{
		}
		#endregion
	}
}
