/*
 * Initializes the case-limiter form unit and its dependencies in a set order when the class is
 * first used. The static constructor runs the class constructors of the base system and VCL units,
 * the case-limiter XML and core units, the delete-form unit, and the message, license-string, help
 * and XML-interface units, then calls an empty hook. Several of these units list one another. A
 * call on a type that is already initializing on the same thread returns at once, so each unit's
 * initializer still runs once.
 */
using Borland.Vcl;
using CaseLimiterUnit.Units;
using Licensestrings.Units;
using CYVEVIAMessagesUnit.Units;
using HelpSystemUnit.Units;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using CyveviaSystemTypes.Units;
using CaseLimiterXmlUnit.Units;

namespace CaseLimiterFormUnit.Units
{
	public sealed class CaseLimiterFormUnit
	{

        /// <summary>
        /// Holds a private static field of the form type that is reachable only from within this
        /// nested class.
        /// </summary>
        private static class CaseLimiterFormTypes
		{
			
			private static TCaseLimiterForm TCaseLimiterForm;
		}

        static CaseLimiterFormUnit()
        {
            // This targets the class itself, so it returns immediately, because this initializer
            // is the one already in progress.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CaseLimiterFormUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CaseLimiterXmlUnit.Units.CaseLimiterXmlUnit).TypeHandle);
            // Trace: if the core case-limiter unit is touched first, its initializer reaches this
            // class at its own form-unit step. This call then returns without waiting, and this
            // class finishes, delete-form unit included, before the core unit runs its remaining
            // steps.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CaseLimiterUnit.Units.CaseLimiterUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemTypes.Units.CyveviaSystemTypes).TypeHandle);
            // The delete-form unit also lists the core and XML case-limiter units, and both were
            // requested above, so when it runs here those calls inside it do no new work.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CaseLimiterDeleteFormUnit.Units.CaseLimiterDeleteFormUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Licensestrings.Units.Licensestrings).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(HelpSystemUnit.Units.HelpSystemUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
            az();
        }
        
        /// <summary>
        /// Empty final step of the static constructor. Calling it from outside forces this class
        /// and every unit it lists to be initialized first.
        /// </summary>
        public static void az()
		{
		}
	}
}
