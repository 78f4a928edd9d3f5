/*
 * Initializes the core case-limiter unit. The static constructor first stores a fixed GUID in
 * PasswordGuid, then runs the class constructors of the system, zip-file, system-type, XML, VCL,
 * case-limiter form, license-string, message and XML-interface units in that order, and ends with
 * an empty hook. The form unit lists this unit in turn, so work reached from there sees this class
 * while it is still initializing.
 */
using System;
using Borland.Vcl;
using CaseLimiterXmlUnit.Units;
using CYVEVIAZipFileUnit.Units;
using Licensestrings.Units;
using CaseLimiterFormUnit.Units;
using CYVEVIAMessagesUnit.Units;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using CyveviaSystemTypes.Units;

namespace CaseLimiterUnit.Units
{
	public sealed class CaseLimiterUnit
	{
		/// <summary>
		/// Shared across the assembly as an internal static value, and set once by the static
		/// constructor.
		/// </summary>
		internal static Guid PasswordGuid;
		
        private static class CaseLimiterTypes
		{
			
			private static TCaseLimiter TCaseLimiter;
		}

        static CaseLimiterUnit()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CaseLimiterUnit).TypeHandle);
            // This is assigned before any dependency is started, so units that reach back into
            // this class during the cycle already see it set.
            PasswordGuid = new Guid("{B51E3FF4-4E35-4857-8DA9-35239676CDFB}");
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAZipFileUnit.Units.CYVEVIAZipFileUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemTypes.Units.CyveviaSystemTypes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CaseLimiterXmlUnit.Units.CaseLimiterXmlUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            // Starting the form unit here runs its whole list, including the delete-form unit. Its
            // call back to this class returns at once, because this initializer is still in
            // progress on the thread.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CaseLimiterFormUnit.Units.CaseLimiterFormUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Licensestrings.Units.Licensestrings).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
            ba();
        }
        
        /// <summary>
        /// Empty; it runs last, after every dependency listed above.
        /// </summary>
        public static void ba()
		{
		}
	}
}
