/*
 * Sets the start-up order for the customer-info form unit. The static constructor runs the class
 * constructors of the system and VCL units, including the extended-controls and buttons units,
 * then the system-type, help, show-path and variants units, and finally calls an empty hook. The
 * customer-info unit lists this class, so if that unit is touched first, this runs partway through
 * its initialization.
 */
using Borland.Vcl;
using Licensestrings.Units;
using HelpSystemUnit.Units;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using CyveviaSystemTypes.Units;
using ShowPathUnit.Units;

namespace CustomerInfoFormUnit.Units
{
	public sealed class CustomerInfoFormUnit
	{

        /// <summary>
        /// Holds one private static field of the form type, visible only inside this nested class.
        /// </summary>
        private static class CustomerInfoFormTypes
		{
			
			private static TCustomerInfoForm TCustomerInfoForm;
		}

        static CustomerInfoFormUnit()
        {
            // This names the class whose initializer is already running here, so the runtime
            // returns without doing anything.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomerInfoFormUnit).TypeHandle);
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
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Buttons).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemTypes.Units.CyveviaSystemTypes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(HelpSystemUnit.Units.HelpSystemUnit).TypeHandle);
            // The show-path unit starts after the help unit and before the variants unit. Moving
            // this line changes which of those units are ready when its initializer runs.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ShowPathUnit.Units.ShowPathUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            bb();
        }
        
        /// <summary>
        /// Empty final step; calling it from elsewhere first forces the initializer above and its
        /// list.
        /// </summary>
        public static void bb()
		{
		}
	}
}
