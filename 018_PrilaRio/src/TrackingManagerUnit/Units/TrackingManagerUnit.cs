/*
 * Declares the usage-tracking registry section name. Its static constructor initializes twelve
 * units in order before the empty InitUnit.
 */
using System;
using System.Runtime.CompilerServices;

namespace TrackingManagerUnit.Units
{
	public sealed class TrackingManagerUnit
	{
		#region Constants
		
		/// <summary>
		/// Kept apart from PrilaRio.RegSection ("AkReg"), so the two units use different section
		/// names.
		/// </summary>
		public const String RegSection = "Usage Tracking";
		#endregion
		
		static TrackingManagerUnit()
		{
			// Initialization code for package dependencies
			unchecked {
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
				// TrackingXml's InitUnit registers the tracking-event XML class, so that class is
				// registered before anything later in this list runs.
				RuntimeHelpers.RunClassConstructor(typeof(TrackingXml.Units.TrackingXml).TypeHandle);
				// The confirmation-form unit initializes its own VCL dependencies, so they are
				// ready before this unit's InitUnit.
				RuntimeHelpers.RunClassConstructor(typeof(TrackingConfirmationFormUnit.Units.TrackingConfirmationFormUnit).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(webservices.Units.IAkRegservice).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StrUtils).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemTypes.Units.CyveviaSystemTypes).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(CYVEVIASettingsUnit.Units.CYVEVIASettingsUnit).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(XmlObject.Units.XmlObject).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(CustomerInfoUnit.Units.CustomerInfoUnit).TypeHandle);
				// Initialization code for this unit
				InitUnit();
			}
		}
		
		public static void InitUnit() {}
	}
}
