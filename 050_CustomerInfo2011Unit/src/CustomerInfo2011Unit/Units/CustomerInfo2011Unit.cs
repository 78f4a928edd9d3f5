/*
 * Holds the customer-info unit's shared constants and start-up order, and reads one registry
 * switch. The static constructor runs the class constructors of the system, VCL, customer-info,
 * rights-XML, case-limiter, form, registry, date, settings, version and XML units in a fixed
 * order, then calls an empty hook. The constants give a folder name, a registry company name, a
 * culture name and two registry section paths. CustomerInfo2011FallbackEnabled opens one registry
 * key without creating it, reads a single string value and frees the registry object on every
 * path.
 */
using CaseLimiterUnit.Units;
using Borland.Vcl;
using CyveviaSystemTypes.Units;
using CustomerInfoUnit.Units;
using CertificateRightsXml.Units;
using CyveviaSystemUtils.Units;
using FsLibExe.Units;
using CYVEVIAMessagesUnit.Units;
using Licensestrings.Units;
using CertificateModuleInfoUnit.Units;
using CYVEVIASettingsUnit.Units;
using CYVEVIADateUnit.Units;
using VersionInfo.Units;
using Borland.Delphi.Units;
using Borland.Vcl.Units;

namespace CustomerInfo2011Unit.Units
{
    public sealed class CustomerInfo2011Unit
    {
		
		/// <summary>
		/// Public const, so its value is copied into every assembly that uses it. Changing this or
		/// the constants below takes effect only after those callers are rebuilt.
		/// </summary>
		public const string cDordarexCompanyAppDataFolder = "Contoso Software";
		
		public const string cCompanyNameRegistry = "Contoso Software";
		
		/// <summary>
		/// A standard language-region culture name for Swedish as used in Sweden.
		/// </summary>
		public const string CultureInfo = "sv-SE";
		
		/// <summary>
		/// Starts with a backslash, which TRegistry.OpenKey treats as a path from the root key
		/// rather than from the currently open key.
		/// </summary>
		public const string cDordarexCertificateCustomerInfo_Section = "\\Software\\Contoso Software\\Common settings\\CertificateCustomerInfo";
		
		/// <summary>
		/// A sibling of the section above under the same Common settings parent, in the same
		/// leading-backslash form.
		/// </summary>
		public const string cDordarexCustomerDataUpdate_Section = "\\Software\\Contoso Software\\Common settings\\CustomerDataUpdate";

        /// <summary>
        /// Declares private static fields typed as the record and the class, reachable only from
        /// inside this nested class.
        /// </summary>
        private static class CustomerInfo2011Types
		{
			
			private static TCustomerInfoRecord TCustomerInfoRecord;
			
			private static TCustomerInfo2011 TCustomerInfo2011;
		}

        static CustomerInfo2011Unit()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomerInfo2011Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomerInfoUnit.Units.CustomerInfoUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemTypes.Units.CyveviaSystemTypes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CertificateRightsXml.Units.CertificateRightsXml).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemUtils.Units.CyveviaSystemUtils).TypeHandle);
            // Starting the core case-limiter unit also starts its form and delete-form units
            // through its own list, so a large part of the chain runs at this step.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CaseLimiterUnit.Units.CaseLimiterUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.IniFiles).TypeHandle);
            // Named in full here. The list in that form unit does not name this class directly, so
            // this step does not loop back.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomerInfoFormUnit.Units.CustomerInfoFormUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.DateUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Registry).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FsLibExe.Units.FsLibExe).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Licensestrings.Units.Licensestrings).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CertificateModuleInfoUnit.Units.CertificateModuleInfoUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CYVEVIASettingsUnit.Units.CYVEVIASettingsUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CYVEVIADateUnit.Units.CYVEVIADateUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDom).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDoc).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(VersionInfo.Units.VersionInfo).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            bc();
        }
        
        public static void bc()
		{
		}
		
		/// <summary>
		/// Returns true only when the key exists, it holds a value named Fallback, and that value
		/// reads as the text 1 under a case-insensitive compare. Example: Fallback = "1" gives
		/// OpenKey true, ValueExists true, AnsiSameText("1", "1") true, so the result is true. A
		/// missing key, a missing value, or text such as "0", "2" or " 1" gives false.
		/// </summary>
		internal static bool CustomerInfo2011FallbackEnabled()
		{
			TRegistry vReg;
			// Starts false, so any path that skips the read, whether the key or the value is
			// missing, returns false.
			bool result = false;
			// A new TRegistry has its default root key, and the path below is resolved under that
			// root.
			vReg = new TRegistry();
			try
			{
				// The false argument stops OpenKey from creating the key; when the key is absent
				// it returns false and the read is skipped.
				if (vReg.OpenKey("Software\\Contoso Software\\Common settings\\CustomerInfo2011", false))
				{
					try
					{
						if (vReg.ValueExists("Fallback"))
						{
							// If ReadString raises, both finally blocks still close the key and
							// free the object, and the exception reaches the caller instead of a
							// false result.
							result = SysUtils.AnsiSameText(vReg.ReadString("Fallback"), "1");
						}
					}
					finally
					{
						// Runs only after OpenKey succeeded, and releases the key even when the
						// read fails.
						vReg.CloseKey();
					}
				}
			}
			finally
			{
				// Frees the registry object on every path, including a failed OpenKey and an
				// exception from the read.
				vReg.Free();
			}
			return result;
		}
		
	}
}
