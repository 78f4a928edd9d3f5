/*
 * Prepares the external group frame unit by forcing its dependencies' type initializers to run, in
 * a set order, on first access to the class. The static constructor works through the Delphi
 * system, VCL, XML, style, address, picture, stream and node settings units, and the container
 * unit is last. It then calls the no-op InitializeUnit hook.
 */
namespace ExternalGroupFrameUnit.Units
{
    using Borland.Delphi;
    using Borland.Vcl;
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
    using NjXMLStyleManagerUnit.Units;
    using NjXMLAddressManagerUnit.Units;
    using DGDStreamUnit.Units;
    using Borland.Vcl.ExtCtrls;
    using Borland.Vcl.XmlIntf;
    using TreeNodeExternalGroupDataUnit.Units;
    using NjXMLPictureManagerUnit.Units;
    using NodeSettingsFrameUnit.Units;
    using DocumentGeneratorTypes.Units;
    using DgdFrameFactoryUnit.Units;
    using Borland.Vcl.Contnrs;
    using WPXMLUnit.Units;
    using IdBaseFrameUnit.Units;
    using Borland.Vcl.StdCtrls;

    public sealed class ExternalGroupFrameUnit
    {
        /// <summary>
        /// Each request returns once the named type is initialized; a type that is already
        /// initialized costs only a check. Reordering the list matters only when some dependency's
        /// initializer reads another unit's static state that has not been initialized yet.
        /// </summary>
        static ExternalGroupFrameUnit()
        {
            // Own-type request issued from inside the running initializer; the runtime sees it as
            // in progress on this thread and returns straight away.
            RuntimeHelpers.RunClassConstructor(typeof(ExternalGroupFrameUnit).TypeHandle);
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
            // The ID base frame unit is requested right after the dialogs unit, before the XML
            // interface and tree node data units.
            RuntimeHelpers.RunClassConstructor(typeof(global::IdBaseFrameUnit.Units.IdBaseFrameUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.XmlIntf).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TreeNodeDataUnit.Units.TreeNodeDataUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::NjXMLStyleManagerUnit.Units.NjXMLStyleManagerUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::NjXMLAddressManagerUnit.Units.NjXMLAddressManagerUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::DGDStreamUnit.Units.DGDStreamUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.StdCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.ExtCtrls).TypeHandle);
            // The node settings frame unit is also requested by the head/foot group frame unit.
            // Whichever of the two is initialized first runs it, and the other gets a no-op.
            RuntimeHelpers.RunClassConstructor(typeof(global::NodeSettingsFrameUnit.Units.NodeSettingsFrameUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::DocumentGeneratorTypes.Units.DocumentGeneratorTypes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::NjXMLPictureManagerUnit.Units.NjXMLPictureManagerUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TreeNodeExternalGroupDataUnit.Units.TreeNodeExternalGroupDataUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::DgdFrameFactoryUnit.Units.DgdFrameFactoryUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::WPXMLUnit.Units.WPXMLUnit).TypeHandle);
            // The container unit is requested last, after the frame factory and WPXML units.
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Contnrs).TypeHandle);
            // Empty hook, reached only after the twenty-five requests above.
            InitializeUnit();
        }

        public static void InitializeUnit()
        {
        }

        /// <summary>
        /// Holds one private field typed TExternalGroupFrame.
        /// </summary>
        private sealed class UnitTypes
        {
            private TExternalGroupFrame TExternalGroupFrame;
        }
    }
}
