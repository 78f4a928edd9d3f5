/*
 * Holds one shared static reference, DocGenXbrlProject, and brings about thirty system, VCL and
 * application units to an initialized state before the document info frame unit is used. The
 * static constructor first clears that field, then asks the runtime to run each dependency's type
 * initializer in the listed order, and finally calls an empty InitializeUnit hook. Units that are
 * already initialized are skipped by the runtime, so the order only matters for those not yet run.
 */
namespace DocumentInfoFrameUnit.Units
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
    using NjXMLFieldFormatManagerUnit.Units;
    using DocumentGeneratorTypes.Units;
    using Borland.Vcl.XmlIntf;
    using XbrlProjectUnit;
    using XbrlValueDefinitionUnit.Units;
    using DGDStreamUnit.Units;
    using TreeNodeDocumentInfoDataUnit.Units;
    using WPXMLUnit.Units;
    using NjXMLStyleManagerUnit.Units;
    using DGDPageSettingsFrameUnit.Units;
    using DgdFrameFactoryUnit.Units;
    using HelpSystemUnit.Units;
    using CyveviaSystemTypes.Units;
    using IdBaseFrameUnit.Units;
    using Borland.Vcl.XmlDoc;
    using XbrlDefinitionEditFormUnit.Units;
    using HeadFootGroupFrameUnit.Units;
    using Borland.Vcl.ExtCtrls;
    using Borland.Vcl.StdCtrls;

    public sealed class DocumentInfoFrameUnit
    {
        /// <summary>
        /// Public static project object shared through the class rather than through an instance.
        /// It is null until code outside this class assigns it.
        /// </summary>
        public static TXbrlProject DocGenXbrlProject;

        /// <summary>
        /// Runs once, on first access to the class. From then on, DocGenXbrlProject keeps whatever
        /// value code assigns to it, because nothing in this constructor runs again.
        /// </summary>
        static DocumentInfoFrameUnit()
        {
            // Requests this class's own initializer while it is already executing, which the
            // runtime answers by returning immediately.
            RuntimeHelpers.RunClassConstructor(typeof(DocumentInfoFrameUnit).TypeHandle);
            // A static reference field already starts as null, so this line changes nothing on
            // first entry. Because it runs before any dependency is initialized, a value stored
            // into the field by code running during those dependency initializers is not
            // overwritten afterwards.
            DocumentInfoFrameUnit.DocGenXbrlProject = null;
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
            // The ID base frame unit is requested ahead of the standard controls unit and all
            // other application units. Any frame unit that it pulls in is therefore initialized
            // before the tree node, XML and stream units that follow.
            RuntimeHelpers.RunClassConstructor(typeof(global::IdBaseFrameUnit.Units.IdBaseFrameUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.StdCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TreeNodeDataUnit.Units.TreeNodeDataUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::NjXMLFieldFormatManagerUnit.Units.NjXMLFieldFormatManagerUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::DGDStreamUnit.Units.DGDStreamUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.XmlIntf).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.ExtCtrls).TypeHandle);
            // The page settings frame unit is requested before the head/foot group frame unit
            // further down. By the time that unit's own constructor asks for it, the request is
            // already a no-op.
            RuntimeHelpers.RunClassConstructor(typeof(global::DGDPageSettingsFrameUnit.Units.DGDPageSettingsFrameUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::DocumentGeneratorTypes.Units.DocumentGeneratorTypes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::XbrlProjectUnit.Units.XbrlProjectUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::XbrlValueDefinitionUnit.Units.XbrlValueDefinitionUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TreeNodeDocumentInfoDataUnit.Units.TreeNodeDocumentInfoDataUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::DgdFrameFactoryUnit.Units.DgdFrameFactoryUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::WPXMLUnit.Units.WPXMLUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::CyveviaSystemTypes.Units.CyveviaSystemTypes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::HelpSystemUnit.Units.HelpSystemUnit).TypeHandle);
            // Requesting the head/foot group frame unit from here also runs every unit on that
            // unit's list that has not been initialized yet. That includes the node settings frame
            // unit and the address manager unit, which this class does not name itself.
            RuntimeHelpers.RunClassConstructor(typeof(global::HeadFootGroupFrameUnit.Units.HeadFootGroupFrameUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::XbrlDefinitionEditFormUnit.Units.XbrlDefinitionEditFormUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.XmlDoc).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::NjXMLStyleManagerUnit.Units.NjXMLStyleManagerUnit).TypeHandle);
            // Runs last, once every dependency above has returned; it currently does nothing.
            InitializeUnit();
        }

        public static void InitializeUnit()
        {
        }

        /// <summary>
        /// Its one private field is typed TDocumentInfoFrame.
        /// </summary>
        private sealed class UnitTypes
        {
            private TDocumentInfoFrame TDocumentInfoFrame;
        }
    }
}
