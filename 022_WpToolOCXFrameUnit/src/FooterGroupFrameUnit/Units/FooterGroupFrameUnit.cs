/*
 * Runs the type initializers of the footer group frame unit's dependencies once, in the listed
 * order, when the class is first accessed. The requests cover the Delphi system and VCL units,
 * then the ID base frame, tree node, XML, stream, footer data, frame factory, WPXML, help, style
 * manager and utility units. The static constructor ends by calling InitializeUnit, which has an
 * empty body.
 */
namespace FooterGroupFrameUnit.Units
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
    using TreeNodeFooterGroupDataUnit.Units;
    using WPXMLUnit.Units;
    using NjXMLStyleManagerUnit.Units;
    using DGDStreamUnit.Units;
    using CyveviaSystemTypes.Units;
    using Borland.Vcl.ExtCtrls;
    using Borland.Vcl.XmlIntf;
    using DocumentGeneratorTypes.Units;
    using DocumentGeneratorUtilsUnit.Units;
    using DGDPageSettingsFrameUnit.Units;
    using DgdFrameFactoryUnit.Units;
    using HelpSystemUnit.Units;
    using IdBaseFrameUnit.Units;
    using Borland.Vcl.XmlDoc;
    using Borland.Vcl.StdCtrls;

    public sealed class FooterGroupFrameUnit
    {
        /// <summary>
        /// Only types not yet initialized do any work here. If a dependency's initializer is
        /// already running higher up on the same thread, the call returns without waiting for it to
        /// finish.
        /// </summary>
        static FooterGroupFrameUnit()
        {
            // Asks for its own initializer from within it; the runtime returns immediately because
            // that initializer is already underway on this thread.
            RuntimeHelpers.RunClassConstructor(typeof(FooterGroupFrameUnit).TypeHandle);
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
            // Unlike the head/foot group unit, this list requests the ID base frame unit before
            // the tree node data unit.
            RuntimeHelpers.RunClassConstructor(typeof(global::IdBaseFrameUnit.Units.IdBaseFrameUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TreeNodeDataUnit.Units.TreeNodeDataUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.XmlIntf).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.StdCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::DGDStreamUnit.Units.DGDStreamUnit).TypeHandle);
            // The footer group tree node data unit is requested after the stream unit and before
            // the document generator types unit.
            RuntimeHelpers.RunClassConstructor(typeof(global::TreeNodeFooterGroupDataUnit.Units.TreeNodeFooterGroupDataUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::DocumentGeneratorTypes.Units.DocumentGeneratorTypes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::DgdFrameFactoryUnit.Units.DgdFrameFactoryUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::WPXMLUnit.Units.WPXMLUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::CyveviaSystemTypes.Units.CyveviaSystemTypes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::HelpSystemUnit.Units.HelpSystemUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::NjXMLStyleManagerUnit.Units.NjXMLStyleManagerUnit).TypeHandle);
            // The utility unit is requested last. It is the only dependency here that the page
            // settings frame unit also requests.
            RuntimeHelpers.RunClassConstructor(typeof(global::DocumentGeneratorUtilsUnit.Units.DocumentGeneratorUtilsUnit).TypeHandle);
            // Runs after all twenty-three requests; its body is empty.
            InitializeUnit();
        }

        public static void InitializeUnit()
        {
        }

        /// <summary>
        /// Its only field, private and typed TFooterGroupFrame, is the single mention of that type
        /// in this class.
        /// </summary>
        private sealed class UnitTypes
        {
            private TFooterGroupFrame TFooterGroupFrame;
        }
    }
}
