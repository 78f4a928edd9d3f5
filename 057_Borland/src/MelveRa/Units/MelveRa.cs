/*
 * Forces its dependency units to initialize in a fixed order when the type is first touched: the
 * runtime system unit, Contnrs, DataModelTypes, SysUtils, the messages, event and strings units,
 * then Classes. After that it runs an empty initialization step. Its type section names
 * TMEPModelUtil and TMEPModel.
 */
using Borland.Delphi.Units;

namespace MelveRa.Units
{
    using System;
    using System.Runtime.CompilerServices;
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using DataModelTypes;
    using CYVEVIAModelUnit;

    /// <summary>
    /// >>> MelveRa
    /// </summary>
    public sealed class MelveRa
    {
        /// <summary>
        /// The call on its own type returns at once because this constructor is already running on
        /// the thread, so only the listed units actually get initialized here.
        /// </summary>
        static MelveRa()
        {
            // Initialize referenced units
            RuntimeHelpers.RunClassConstructor(typeof(MelveRa).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(DataModelTypes.Units.DataModelTypes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAEventUnit.Units.CYVEVIAEventUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(DataModelStrings.Units.DataModelStrings).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);

            // Runs last, so any initialization code placed there can rely on every unit above
            // having finished.
            InitializeUnit();
        }

        // Initialization section
        public static void InitializeUnit()
        {
        }

        // Type section
        private class TypeSection
        {
            // Class TMEPModelUtil
            private TMEPModelUtil TMEPModelUtil;

            // Class TMEPModel
            private TMEPModel TMEPModel;
        }
    }
}
