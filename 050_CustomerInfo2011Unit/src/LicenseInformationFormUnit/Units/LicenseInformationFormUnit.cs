/*
 * Initializes the license-information form unit and holds two static values shared by all its
 * users. The static constructor runs the class constructors of the system and VCL units, including
 * the toolbar, menu, buttons and string-utilities units, then the customer-info, cursor-stack,
 * license-string, module-info, customer-info 2011 and date units, and calls an empty hook.
 * ColumnClicked and AscendingSort live at class level, so every instance of the form reads and
 * writes the same pair for as long as the process runs.
 */
using Borland.Vcl;
using CustomerInfoUnit.Units;
using Licensestrings.Units;
using CertificateModuleInfoUnit.Units;
using CustomerInfo2011Unit.Units;
using CYVEVIADateUnit.Units;
using Borland.Delphi.Units;
using Borland.Vcl.Units;

namespace LicenseInformationFormUnit.Units
{
    public sealed class LicenseInformationFormUnit
    {
		/// <summary>
		/// A static int that holds 0 until something assigns it. Because it is static, a value set
		/// by one form instance is seen by the next one.
		/// </summary>
		internal static int ColumnClicked;
		
		/// <summary>
		/// A static bool that holds false until it is assigned, shared by all form instances just
		/// like ColumnClicked.
		/// </summary>
		internal static bool AscendingSort;

        /// <summary>
        /// Holds a private static field of the form type, visible only within this nested class.
        /// </summary>
        private static class LicenseInformationFormTypes
		{
			
			private static TLicenseInformationForm TLicenseInformationForm;
		}

        static LicenseInformationFormUnit()
        {
            // This names the class whose initializer is in progress, so the call returns at once.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LicenseInformationFormUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ToolWin).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Menus).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Buttons).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomerInfoUnit.Units.CustomerInfoUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.AppEvnts).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StrUtils).TypeHandle);
            // Named in full because no using directive covers it; it is started after the
            // string-utilities unit and before license strings.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ScreenCursorStackUnit.Units.ScreenCursorStackUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Licensestrings.Units.Licensestrings).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CertificateModuleInfoUnit.Units.CertificateModuleInfoUnit).TypeHandle);
            // This brings in the 2011 unit's long list, including the case-limiter and registry
            // units, unless they were already initialized.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomerInfo2011Unit.Units.CustomerInfo2011Unit).TypeHandle);
            // The date unit is also on the 2011 unit's list, so by this point it has usually run
            // already.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CYVEVIADateUnit.Units.CYVEVIADateUnit).TypeHandle);
            bd();
        }
        
        /// <summary>
        /// Empty final step; calling it from elsewhere first triggers this initializer and every
        /// unit it lists.
        /// </summary>
        public static void bd()
		{
		}
	}
}
