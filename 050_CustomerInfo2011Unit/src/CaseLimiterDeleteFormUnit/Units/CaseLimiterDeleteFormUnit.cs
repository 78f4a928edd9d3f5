/*
 * Fixes the start-up order for the delete-form unit. The first time any static member of the class
 * is used, its static constructor asks the runtime to run the class constructors of each listed
 * unit in turn: the base system and VCL units first, then the case-limiter, message,
 * license-string, system-type and help units. It then calls an empty hook. A type initializer runs
 * only once, so units that are already initialized are skipped, and the listed order matters only
 * for units that have not run yet.
 */
using Borland.Vcl;
using Licensestrings.Units;
using CaseLimiterUnit.Units;
using CYVEVIAMessagesUnit.Units;
using HelpSystemUnit.Units;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using CyveviaSystemTypes.Units;
using CaseLimiterXmlUnit.Units;

namespace CaseLimiterDeleteFormUnit.Units
{
	public sealed class CaseLimiterDeleteFormUnit
	{

        /// <summary>
        /// Declares one private static field of the form type, which only code inside this nested
        /// class can reach.
        /// </summary>
        private static class CaseLimiterDeleteFormTypes
		{
			
			private static TCaseLimiterDeleteForm TCaseLimiterDeleteForm;
		}

        static CaseLimiterDeleteFormUnit()
        {
            // This names the class itself, whose initializer is already running on this thread, so
            // the runtime returns at once instead of recursing.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CaseLimiterDeleteFormUnit).TypeHandle);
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
            // The core case-limiter unit starts the case-limiter form unit, which starts this
            // unit. If the chain began there, this call returns without waiting and finds that
            // unit only partly initialized.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CaseLimiterUnit.Units.CaseLimiterUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CaseLimiterXmlUnit.Units.CaseLimiterXmlUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Licensestrings.Units.Licensestrings).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemTypes.Units.CyveviaSystemTypes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(HelpSystemUnit.Units.HelpSystemUnit).TypeHandle);
            ay();
        }
        
        /// <summary>
        /// Empty, and called as the final step, so code placed here would run after every unit
        /// above. Calling it from another type first triggers the static constructor and with it
        /// the whole chain.
        /// </summary>
        public static void ay()
		{
		}
	}
}
