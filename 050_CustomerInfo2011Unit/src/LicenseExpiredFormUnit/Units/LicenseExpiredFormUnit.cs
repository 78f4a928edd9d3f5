/*
 * Fixes the initialization order for the license-expired form unit. The static constructor starts
 * the system and VCL units, application events and common controls among them, then the
 * system-type, customer-info 2011, help, date-utilities and customer-info units, and finishes by
 * calling an empty hook. Apart from common controls taking the place of math, the list matches the
 * one in the exception form unit.
 */
using Borland.Vcl;
using Licensestrings.Units;
using HelpSystemUnit.Units;
using CustomerInfoUnit.Units;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using CyveviaSystemTypes.Units;
using CustomerInfo2011Unit.Units;

namespace LicenseExpiredFormUnit.Units
{
	public sealed class LicenseExpiredFormUnit
	{

        /// <summary>
        /// Declares a private static field of the form type, reachable only inside this nested
        /// class.
        /// </summary>
        private static class LicenseExpiredFormTypes
		{
			
			private static TLicenseExpiredForm TLicenseExpiredForm;
		}

        static LicenseExpiredFormUnit()
        {
            // This names the class already being initialized on this thread, so it returns at once
            // without re-entering.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LicenseExpiredFormUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.AppEvnts).TypeHandle);
            // The common-controls unit is started before the project units below, so their
            // initializers find it ready.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemTypes.Units.CyveviaSystemTypes).TypeHandle);
            // This pulls in the 2011 unit and its full chain at this step, with registry,
            // case-limiter and settings units among them, unless they already ran.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomerInfo2011Unit.Units.CustomerInfo2011Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(HelpSystemUnit.Units.HelpSystemUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.DateUtils).TypeHandle);
            // Already on the 2011 unit's list, so this call usually does no new work. It still
            // ensures the unit has run before this initializer ends.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomerInfoUnit.Units.CustomerInfoUnit).TypeHandle);
            bf();
        }
        
        /// <summary>
        /// Empty; runs after every unit listed above, and calling it from outside forces that whole
        /// chain first.
        /// </summary>
        public static void bf()
		{
		}
	}
}
