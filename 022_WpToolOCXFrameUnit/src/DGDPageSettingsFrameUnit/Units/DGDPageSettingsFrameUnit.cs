/*
 * Brings the page settings frame's dependencies up to an initialized state in a fixed order, the
 * first time the unit class is accessed. The static constructor requests the type initializer of
 * each VCL, XML and application unit in turn, then calls InitializeUnit, which does nothing. There
 * is no shared state beyond the runtime's own record of which types are initialized.
 */
namespace DGDPageSettingsFrameUnit.Units
{
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Delphi.System;
    using System.Drawing;
    using Borland.Vcl.Classes;
    using Borland.Vcl.Messages;
    using TreeNodeDataUnit.Units;
    using Borland.Vcl.SysUtils;
    using Borland.Vcl.Dialogs;
    using Borland.Vcl.Controls;
    using DocumentGeneratorUtilsUnit.Units;
    using Borland.Vcl.Variants;
    using System.Runtime.CompilerServices;
    using Borland.Vcl.XmlIntf;
    using TreeNodePageSettingsDataUnit.Units;
    using DGDStreamUnit.Units;
    using NjXMLStyleManagerUnit.Units;
    using Borland.Vcl.StdCtrls;

    public sealed class DGDPageSettingsFrameUnit
    {
        /// <summary>
        /// Each RunClassConstructor call blocks until the named type's initializer has completed.
        /// It does not wait when that initializer is already running further up the same thread's
        /// call chain, and in that case the type may still be partly initialized when control
        /// returns here.
        /// </summary>
        static DGDPageSettingsFrameUnit()
        {
            // Self-request made from inside this class's own running initializer; the runtime
            // treats it as already in progress and returns immediately.
            RuntimeHelpers.RunClassConstructor(typeof(DGDPageSettingsFrameUnit).TypeHandle);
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
            // The application units start here, after the shared Delphi and VCL units. The tree
            // node data unit comes before the XML interface unit and the utility, stream and style
            // manager units that follow it.
            RuntimeHelpers.RunClassConstructor(typeof(global::TreeNodeDataUnit.Units.TreeNodeDataUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.XmlIntf).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::DocumentGeneratorUtilsUnit.Units.DocumentGeneratorUtilsUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TreeNodePageSettingsDataUnit.Units.TreeNodePageSettingsDataUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::DGDStreamUnit.Units.DGDStreamUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::NjXMLStyleManagerUnit.Units.NjXMLStyleManagerUnit).TypeHandle);
            // Called only after all eighteen requests above have returned; its body is empty.
            InitializeUnit();
        }

        public static void InitializeUnit()
        {
        }

        /// <summary>
        /// Its single private field is typed TDGDPageSettingsFrame, and this is the only place the
        /// class names that type.
        /// </summary>
        private sealed class UnitTypes
        {
            private TDGDPageSettingsFrame TDGDPageSettingsFrame;
        }
    }
}
