/*
 * Forces the largest dependency list among these units to initialize before the head/foot group
 * frame unit is used. Its static constructor requests the Delphi system and VCL units first, then
 * the tree node, ID base frame, XML, stream, page settings frame, node settings frame, address,
 * types, data, factory, help, style, container, message and string units. It then calls the empty
 * InitializeUnit hook. The document info frame unit requests this unit itself, so any of these not
 * yet initialized may also be run during that unit's startup.
 */
namespace HeadFootGroupFrameUnit.Units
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
    using Borland.Vcl.ExtCtrls;
    using WPXMLUnit.Units;
    using NjXMLStyleManagerUnit.Units;
    using DGDStreamUnit.Units;
    using Borland.Vcl.Contnrs;
    using CyveviaSystemTypes.Units;
    using Borland.Vcl.XmlIntf;
    using DocumentGeneratorStrings.Units;
    using CYVEVIAMessagesUnit.Units;
    using NodeSettingsFrameUnit.Units;
    using DGDPageSettingsFrameUnit.Units;
    using TreeNodeHeadFootGroupDataUnit.Units;
    using DgdFrameFactoryUnit.Units;
    using HelpSystemUnit.Units;
    using IdBaseFrameUnit.Units;
    using Borland.Vcl.XmlDoc;
    using Borland.Vcl.StdCtrls;
    using NjXMLAddressManagerUnit.Units;
    using DocumentGeneratorTypes.Units;

    public sealed class HeadFootGroupFrameUnit
    {
        /// <summary>
        /// Runs once per application domain. A call for a type that is already initialized returns
        /// without rerunning it, and a call for a type whose initializer is in progress on the same
        /// thread returns without waiting.
        /// </summary>
        static HeadFootGroupFrameUnit()
        {
            // Its own initializer is already executing, so this request returns immediately.
            RuntimeHelpers.RunClassConstructor(typeof(HeadFootGroupFrameUnit).TypeHandle);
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
            // The tree node data unit is requested before the ID base frame unit, which is the
            // reverse of the order in the external and footer group units. For a unit not yet
            // initialized, this order decides which of the two runs first.
            RuntimeHelpers.RunClassConstructor(typeof(global::TreeNodeDataUnit.Units.TreeNodeDataUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::IdBaseFrameUnit.Units.IdBaseFrameUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.XmlIntf).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::DGDStreamUnit.Units.DGDStreamUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.StdCtrls).TypeHandle);
            // The page settings frame unit is initialized before the node settings frame unit.
            // When the document info frame unit triggers this constructor, the page settings unit
            // is already finished and this call is a no-op.
            RuntimeHelpers.RunClassConstructor(typeof(global::DGDPageSettingsFrameUnit.Units.DGDPageSettingsFrameUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.ExtCtrls).TypeHandle);
            // Initializing the node settings frame unit in turn requests the address manager unit,
            // the expression form unit and the section field form unit. The address manager unit
            // is therefore ready before the explicit request for it that follows.
            RuntimeHelpers.RunClassConstructor(typeof(global::NodeSettingsFrameUnit.Units.NodeSettingsFrameUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::NjXMLAddressManagerUnit.Units.NjXMLAddressManagerUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::DocumentGeneratorTypes.Units.DocumentGeneratorTypes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TreeNodeHeadFootGroupDataUnit.Units.TreeNodeHeadFootGroupDataUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::DgdFrameFactoryUnit.Units.DgdFrameFactoryUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.XmlDoc).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::WPXMLUnit.Units.WPXMLUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::CyveviaSystemTypes.Units.CyveviaSystemTypes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::HelpSystemUnit.Units.HelpSystemUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::NjXMLStyleManagerUnit.Units.NjXMLStyleManagerUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Contnrs).TypeHandle);
            // The message and strings units are the last two dependencies requested, after the
            // container unit.
            RuntimeHelpers.RunClassConstructor(typeof(global::CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::DocumentGeneratorStrings.Units.DocumentGeneratorStrings).TypeHandle);
            // Called once every listed unit's initializer has returned; the hook has no body.
            InitializeUnit();
        }

        public static void InitializeUnit()
        {
        }

        /// <summary>
        /// Declares one private field typed THeadFootGroupFrame.
        /// </summary>
        private sealed class UnitTypes
        {
            private THeadFootGroupFrame THeadFootGroupFrame;
        }
    }
}
