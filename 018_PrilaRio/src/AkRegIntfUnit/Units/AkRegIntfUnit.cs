/*
 * Declares a byte enum of four company-detail kinds; the static constructor runs the System and
 * Types unit constructors before the empty InitUnit.
 */
using System.Runtime.CompilerServices;

namespace AkRegIntfUnit.Units
{
	public sealed class AkRegIntfUnit
	{
		static AkRegIntfUnit()
		{
			// Initialization code for package dependencies
			unchecked {
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
				// Initialization code for this unit
				InitUnit();
			}
		}
		
		public static void InitUnit() {}
	}
}

namespace AkRegIntfUnit
{
	#region Types
	
	/// <summary>
	/// Same names and values as webservices.TAkRegCompanyDetail, but a distinct type.
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("AkRegIntfUnit")]
	public enum TAkRegCompanyDetail : byte
	{
		cdEmploees = 0,
		cdOwnership = 1,
		cdBoard = 2,
		cdKeyPersons = 3
	}
	#endregion
}
