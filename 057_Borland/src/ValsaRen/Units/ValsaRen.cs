/*
 * Owns a static modal stack shared by TMEPViewManager. On first use it initializes its dependency
 * units and registers Finalization with the runtime system unit, then creates FModalStack in
 * InitializeUnit. At shutdown, Finalization frees the stack and leaves the field null. The unit
 * also declares CM_DoRealign, and its type section lists the view-manager delegates and class.
 */
using Borland.Delphi.Units;

namespace ValsaRen.Units
{
    using System;
    using System.Runtime.CompilerServices;
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl;
    using Borland.Vcl.Units;

    /// <summary>
    /// >>> ValsaRen
    /// </summary>
    public sealed class ValsaRen
    {
        /// <summary>
        /// &gt;&gt;&gt; ValsaRen.CM_DoRealign
        /// </summary>
        public const ushort CM_DoRealign = 0x5400;

        /// <summary>
        /// ValsaRen depends on ViewNavigatorUnit, DataModelTypes and the form and event units, so
        /// those initialize first; the modal stack is created only after all of them.
        /// </summary>
        static ValsaRen()
        {
            // Initialize referenced units
            RuntimeHelpers.RunClassConstructor(typeof(ValsaRen).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(DataModelTypes.Units.DataModelTypes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAEventUnit.Units.CYVEVIAEventUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Themes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.UxTheme).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CyreRia.Units.CyreRia).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SimpleObjects.Units.SimpleObjects).TypeHandle);
            // ViewNavigatorUnit initializes this unit in turn. Because this constructor is already
            // running, that nested call returns at once, so ViewNavigatorUnit finishes before this
            // unit does.
            RuntimeHelpers.RunClassConstructor(typeof(ViewNavigatorUnit.Units.ViewNavigatorUnit).TypeHandle);

            // Register finalization section
            Borland.Delphi.Units.System.AddFinalization(new _FinalizeHandler(Finalization));

            InitializeUnit();
        }

        // Finalization section
        public static void Finalization()
        {
            // FreeAndNil needs an object variable passed by ref, so the field is copied out, freed
            // and cleared, then written back. The as cast turns the cleared null back into a null
            // TStack.
            object refVar0 = TMEPViewManager.FModalStack;
            SysUtils.FreeAndNil(ref refVar0);
            TMEPViewManager.FModalStack = refVar0 as TStack;
        }

        // Initialization section
        public static void InitializeUnit()
        {
            // A single stack held in a static field for all TMEPViewManager use, created here and
            // freed by Finalization.
            TMEPViewManager.FModalStack = new TStack();
        }

        // Type section
        private class TypeSection
        {
            /// <summary>
            /// These type-section entries name the delegates declared in the ValsaRen namespace.
            /// </summary>
            private TCloseModal TCloseModal;
            private TUpdateTitle TUpdateTitle;
            private TViewClosed TViewClosed;
            private TOnShowView TOnShowView;

            // Class TMEPViewManager
            private TMEPViewManager TMEPViewManager;
        }
    }
}
