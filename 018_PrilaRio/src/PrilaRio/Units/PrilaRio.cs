/*
 * Runs the class constructors of fourteen units in the listed order, then the empty InitUnit. It
 * also declares the AkReg section name and a record of requested company details.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PrilaRio.Units
{
	public sealed class PrilaRio
	{
		#region Constants
		
		/// <summary>
		/// A separate constant from TrackingManagerUnit.RegSection, which is "Usage Tracking".
		/// </summary>
		public const String RegSection = "AkReg";
		#endregion
		
		static PrilaRio()
		{
			// Initialization code for package dependencies
			unchecked {
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(VelvoZo.Units.VelvoZo).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(IdHTTP.Units.IdHTTP).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(webservices.Units.IAkRegservice).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StrUtils).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(CYVEVIASettingsUnit.Units.CYVEVIASettingsUnit).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(DorviLio.Units.DorviLio).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(DalriBex.Units.DalriBex).TypeHandle);
				// ZalriVel's static constructor asks for this unit's constructor again; since this
				// one is already running on the thread, that inner request returns at once.
				RuntimeHelpers.RunClassConstructor(typeof(ZalriVel.Units.ZalriVel).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(XmlObject.Units.XmlObject).TypeHandle);
				// Initialization code for this unit
				InitUnit();
			}
		}
		
		public static void InitUnit() {}
	}
}

namespace PrilaRio
{
	#region Records / Static classes
	
	[StructLayout(LayoutKind.Auto)]
	internal struct TAkRegDetailsRec
	{
		/// <summary>
		/// Typed with the webservices enum, not AkRegIntfUnit's; the values match (0 to 3), but
		/// converting between the two needs a cast.
		/// </summary>
		public webservices.TAkRegCompanyDetail[] ADetails;
	}
	#endregion
}
