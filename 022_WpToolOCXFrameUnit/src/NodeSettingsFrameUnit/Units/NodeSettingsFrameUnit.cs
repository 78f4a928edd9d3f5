/*
 * Brings the node settings frame unit's dependencies to an initialized state in a fixed order on
 * first access, and declares two frame-related types in a nested holder class. The static
 * constructor requests the Delphi system and VCL units, including the buttons unit, then the
 * MideRex, types, section field form, tree node, address manager and expression form units. It
 * finishes with a call to the empty InitializeUnit hook.
 */
namespace NodeSettingsFrameUnit.Units
{
    using Borland.Delphi;
    using Borland.Vcl;
    using MideRex.Units;
    using Borland.Delphi.System;
    using System.Drawing;
    using Borland.Vcl.Forms;
    using Borland.Vcl.Classes;
    using Borland.Vcl.Messages;
    using TreeNodeDataUnit.Units;
    using Borland.Vcl.SysUtils;
    using Borland.Vcl.Dialogs;
    using Borland.Vcl.Controls;
    using Borland.Vcl.Variants;
    using System.Runtime.CompilerServices;
    using NjXMLAddressManagerUnit.Units;
    using Borland.Vcl.ExtCtrls;
    using Borland.Vcl.StdCtrls;
    using ExpressionFormUnit.Units;
    using Borland.Vcl.Buttons;

    public sealed class NodeSettingsFrameUnit
    {
        /// <summary>
        /// Each RunClassConstructor call either runs a type's initializer once or finds it already
        /// done. The one exception is a type whose initializer is running further up this thread,
        /// where the call returns immediately.
        /// </summary>
        static NodeSettingsFrameUnit()
        {
            // Self-request during its own initialization; the runtime returns at once because the
            // initializer is in progress on this thread.
            RuntimeHelpers.RunClassConstructor(typeof(NodeSettingsFrameUnit).TypeHandle);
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
            // The buttons unit is listed here, but none of the other frame units in this group
            // request it.
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Buttons).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.ExtCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::MideRex.Units.MideRex).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::DocumentGeneratorTypes.Units.DocumentGeneratorTypes).TypeHandle);
            // The section field form unit is named by its fully qualified global path, so it needs
            // no using directive.
            RuntimeHelpers.RunClassConstructor(typeof(global::SectionFieldFormUnit.Units.SectionFieldFormUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TreeNodeDataUnit.Units.TreeNodeDataUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::NjXMLAddressManagerUnit.Units.NjXMLAddressManagerUnit).TypeHandle);
            // The expression form unit is the last dependency requested, after the address manager
            // unit.
            RuntimeHelpers.RunClassConstructor(typeof(global::ExpressionFormUnit.Units.ExpressionFormUnit).TypeHandle);
            // Reached only after every request above has returned; it does nothing.
            InitializeUnit();
        }

        public static void InitializeUnit()
        {
        }

        /// <summary>
        /// Holds two private fields, one typed TNodeSettingsFrameViewOptions and one typed
        /// TNodeSettingsFrame.
        /// </summary>
        private sealed class UnitTypes
        {
            private TNodeSettingsFrameViewOptions TNodeSettingsFrameViewOptions;
            private TNodeSettingsFrame TNodeSettingsFrame;
        }
    }
}
