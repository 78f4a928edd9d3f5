/*
 * Runs a fixed list of library and application units' static initialization in order, then an
 * empty InitializeUnit hook, and holds no data of its own. One dependency,
 * AuditReportSveDocumentUnit, requests this unit back in its own static constructor, forming a
 * cycle. The runtime does not re-enter a static constructor already running on the same thread, so
 * one side of the cycle always proceeds with the other only partly initialized.
 */
namespace QualifiedOpininionHandlerUnit.Units
{
    using System.Runtime.CompilerServices;

    public sealed class QualifiedOpininionHandlerUnit
    {
        /// <summary>
        /// Runs once, before the first access to InitializeUnit. If a dependency throws, this type
        /// reports TypeInitializationException on that and every later access.
        /// </summary>
        static QualifiedOpininionHandlerUnit()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Registry).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ShellAPI).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditAppUnit.Units.AuditAppUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CompDataUnit.Units.CompDataUnit).TypeHandle);
            // When this unit is entered first, AuditReportSveDocumentUnit's request back for it
            // returns at once. The document unit, and AuditReportSveFrameUnit which it requests,
            // then complete before this list does.
            RuntimeHelpers.RunClassConstructor(typeof(AuditReportSveDocumentUnit.Units.AuditReportSveDocumentUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.WinUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemUtils.Units.CyveviaSystemUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDoc).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemTypes.Units.CyveviaSystemTypes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CYVEVIASettingsUnit.Units.CYVEVIASettingsUnit).TypeHandle);
            // Already-initialized units return immediately, so only the first load of the process
            // follows this exact order.
            RuntimeHelpers.RunClassConstructor(typeof(CountrySpecificSveUnit.Units.CountrySpecificSveUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditStrings.Units.AuditStrings).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditBasicUnit.Units.AuditBasicUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvNavigationTreeUnit.Units.MvNavigationTreeUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditUtilsUnit.Units.AuditUtilsUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AttachedFileExtenderUnit.Units.AttachedFileExtenderUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvUtilsUnit.Units.MvUtilsUnit).TypeHandle);
            // The final dependency, requested after every other unit above has returned.
            RuntimeHelpers.RunClassConstructor(typeof(MainFormInterface.Units.MainFormInterface).TypeHandle);
            // Runs after the whole list, so code added to InitializeUnit can assume each
            // dependency has at least begun initialization.
            InitializeUnit();
        }

        /// <summary>
        /// An outside first call triggers the static constructor, which also calls this method, so
        /// any code placed here would run twice on that call.
        /// </summary>
        public static void InitializeUnit()
        {
        }
        
    }
}
