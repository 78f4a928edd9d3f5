/*
 * Holds the shared TrackingConfirmationForm reference. The static constructor makes thirteen
 * runtime and VCL units initialize, in the listed order, before the empty InitUnit runs.
 */
using System;
using System.Runtime.CompilerServices;

namespace TrackingConfirmationFormUnit.Units
{
	public sealed class TrackingConfirmationFormUnit
	{
		/// <summary>
		/// The static constructor does not assign this field, so it stays null until some other
		/// code stores a form in it.
		/// </summary>
		public static TTrackingConfirmationForm TrackingConfirmationForm;
		
		static TrackingConfirmationFormUnit()
		{
			// Initialization code for package dependencies
			unchecked {
				// A type constructor runs at most once, so units already initialized through
				// another unit's list cost nothing more here.
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
				// Initialization code for this unit
				InitUnit();
			}
		}
		
		public static void InitUnit() {}
	}
}
