/*
 * Initializes the customer info, debug activation, certificate, date, path, message, ini-file and
 * XML rights units in the listed order, then calls InitializeUnit, before its three customer info
 * types are used. Each request runs a dependency's class constructor at most once. Units already
 * initialized elsewhere are skipped, so this list fixes the order only for those not yet started.
 */
namespace ReCustomerinfoUnit.Units {
    using System.Runtime.CompilerServices;
    public sealed class ReCustomerinfoUnit {
        static ReCustomerinfoUnit() {
            // The runtime already has this initializer in progress on this thread, so the call
            // returns without rerunning it.
            RuntimeHelpers.RunClassConstructor(typeof(ReCustomerinfoUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CustomerInfoUnit.Units.CustomerInfoUnit).TypeHandle);
            // CustomerInfo2011Unit follows CustomerInfoUnit, so CustomerInfoUnit is initialized
            // before CustomerInfo2011Unit when neither has started.
            RuntimeHelpers.RunClassConstructor(typeof(CustomerInfo2011Unit.Units.CustomerInfo2011Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(DebugModuleActivationUnit.Units.DebugModuleActivationUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemTypes.Units.CyveviaSystemTypes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemUtils.Units.CyveviaSystemUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CertificateModuleInfoUnit.Units.CertificateModuleInfoUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CYVEVIADateUnit.Units.CYVEVIADateUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(RePaths.Units.RePaths).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditBasicUnit.Units.AuditBasicUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.IniFiles).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CertificateRightsXml.Units.CertificateRightsXml).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.DateUtils).TypeHandle);
            InitializeUnit();
        }
        
        public static void InitializeUnit() {
        }
        
        /// <summary>
        /// Holds one field each for TAppCustomerInfo, TReCustomerInfo and TTaCustomerInfo, each
        /// named as its type and left null.
        /// </summary>
        private static class UnitTypes {
            
            private static TAppCustomerInfo TAppCustomerInfo;
            
            private static TReCustomerInfo TReCustomerInfo;
            
            private static TTaCustomerInfo TTaCustomerInfo;
        }
    }
}
