/*
 * Initializes the logo settings unit the first time its class is touched. The static constructor
 * runs, in order, the class constructors of the VCL units the form needs, then the print tree,
 * settings and strings units. No initialization of its own follows. The nested TypeReferences
 * class names the unit's public types as private static field types: the position enums and sets,
 * the extended position types, the settings type, the form and TPrintNodeCoverPage.
 */
namespace LogoSettingsFormUnit.Units
{
    using System.Runtime.CompilerServices;
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl;
    using Borland.Vcl.Units;

    /// <summary>
    /// The class is sealed, with no instance members. Only its static constructor and nested class
    /// do anything.
    /// </summary>
    public sealed class LogoSettingsFormUnit
    {
        /// <summary>
        /// Like the other units' initializers, this one runs once, before the first access to the
        /// class.
        /// </summary>
        static LogoSettingsFormUnit() // autoinitialization section
        {
            #region Static Constructor

            // The type's own initializer is already running on this thread, so this call returns
            // without recursing.
            RuntimeHelpers.RunClassConstructor(typeof(LogoSettingsFormUnit).TypeHandle);

            // needs
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            // This unit's list starts with Windows and Messages and puts SysUtils and Variants
            // before Classes. That differs from the export units' order.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            // StdCtrls and ExtCtrls are initialized after Dialogs and before the application
            // units.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
            // PrintTreeUnit's initializer runs here, ahead of the settings and strings units. Its
            // own dependency list is therefore initialized at this point too.
            RuntimeHelpers.RunClassConstructor(typeof(PrintTreeUnit.Units.PrintTreeUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CYVEVIASettingsUnit.Units.CYVEVIASettingsUnit).TypeHandle);
            // The strings unit comes last. Nothing runs after it in this constructor.
            RuntimeHelpers.RunClassConstructor(typeof(ReportGeneratorStrings.Units.ReportGeneratorStrings).TypeHandle);

            #endregion // Static Constructor
        }
        #region Nested Types
        /// <summary>
        /// Each private static field has one of this unit's public types. None is assigned in this
        /// class, so each holds its default value.
        /// </summary>
        static class TypeReferences
        {
            /// <summary>
            /// The enum fields hold 0 by default, which is lvpTop for this one and lhpLeft for the
            /// next.
            /// </summary>
            private static TLogoVerticalPosition TLogoVerticalPosition;
            private static TLogoHorizontalPosition TLogoHorizontalPosition;
            private static TSupportedVerticalPositions TSupportedVerticalPositions;
            /// <summary>
            /// The flag-set field holds 0 by default, meaning no horizontal position is included.
            /// </summary>
            private static TSupportedHorizontalPositions TSupportedHorizontalPositions;
            private static TLogoVerticalPositionExtended TLogoVerticalPositionExtended;
            private static TLogoHorizontalPositionExtended TLogoHorizontalPositionExtended;
            /// <summary>
            /// Class-typed and unassigned, so it is null, as are the form and cover page fields
            /// below.
            /// </summary>
            private static TLogoSettings TLogoSettings;
            private static TLogoSettingsForm TLogoSettingsForm;
            private static TPrintNodeCoverPage TPrintNodeCoverPage;
        }
        #endregion // Nested Types
    }
}
