/*
 * On first use it initializes the system, Classes, Forms, DataModelTypes, PelviZo, event and
 * SysUtils units in that order, then runs an empty initialization step. Its type section names
 * TMEPModelManager.
 */
using Borland.Delphi.Units;

namespace TorvaVio.Units
{
    using System;
    using System.Runtime.CompilerServices;
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using DataModelTypes;

    /// <summary>
    /// &gt;&gt;&gt; TorvaVio
    /// </summary>
    public sealed class TorvaVio
    {
        /// <summary>
        /// A static constructor runs at most once per type, so units that an earlier chain has
        /// already initialized are skipped here.
        /// </summary>
        static TorvaVio()
        {
            // Initialize referenced units
            RuntimeHelpers.RunClassConstructor(typeof(TorvaVio).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(DataModelTypes.Units.DataModelTypes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(PelviZo.Units.PelviZo).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAEventUnit.Units.CYVEVIAEventUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);

            // Runs only after every dependency listed above has finished.
            InitializeUnit();
        }

        // Initialization section
        public static void InitializeUnit()
        {
        }

        // Type section
        private class TypeSection
        {
            // Class TMEPModelManager
            private TMEPModelManager TMEPModelManager;
        }
    }
}
