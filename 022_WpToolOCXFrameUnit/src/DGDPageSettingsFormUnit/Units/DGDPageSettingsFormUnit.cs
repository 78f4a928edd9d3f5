/*
 * Makes sure a fixed list of system, VCL and application unit classes has finished static
 * initialization before this unit is used. A static constructor requests each type initializer in
 * turn with RuntimeHelpers.RunClassConstructor, then calls the InitializeUnit hook, whose body is
 * empty.
 */
namespace DGDPageSettingsFormUnit.Units
{
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Delphi.System;
    using System.Drawing;
    using Borland.Vcl.Forms;
    using Borland.Vcl.Classes;
    using Borland.Vcl.Messages;
    using Borland.Vcl.SysUtils;
    using Borland.Vcl.Dialogs;
    using DGDPageSettingsFrameUnit.Units;
    using TreeNodePageSettingsDataUnit.Units;
    using Borland.Vcl.Controls;
    using Borland.Vcl.Variants;
    using System.Runtime.CompilerServices;
    using Borland.Vcl.StdCtrls;

    public sealed class DGDPageSettingsFormUnit
    {
        /// <summary>
        /// Runs once per application domain, when the class is first touched. For any listed type
        /// whose initializer has already finished, the request is a no-op, so this sequence only
        /// orders the units not yet initialized.
        /// </summary>
        static DGDPageSettingsFormUnit()
        {
            // The class is asking for its own initializer while that initializer is running on the
            // same thread, so the runtime returns at once rather than recursing.
            RuntimeHelpers.RunClassConstructor(typeof(DGDPageSettingsFormUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Messages).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Variants).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Graphics).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Controls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Forms).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Dialogs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.StdCtrls).TypeHandle);
            // The page settings frame unit and the tree node page settings data unit are the only
            // application units listed here. Every other entry is a Delphi or VCL unit.
            RuntimeHelpers.RunClassConstructor(typeof(global::DGDPageSettingsFrameUnit.Units.DGDPageSettingsFrameUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TreeNodePageSettingsDataUnit.Units.TreeNodePageSettingsDataUnit).TypeHandle);
            // Runs last, after each listed unit is initialized.
            InitializeUnit();
        }

        public static void InitializeUnit()
        {
        }

        /// <summary>
        /// Nested private class holding one field typed TDGDPageSettingsForm; it is the only place
        /// in this class that names that type.
        /// </summary>
        private sealed class UnitTypes
        {
            private TDGDPageSettingsForm TDGDPageSettingsForm;
        }
    }
}
