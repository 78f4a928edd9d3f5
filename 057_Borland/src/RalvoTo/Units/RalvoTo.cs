using Borland.Delphi.Units;

namespace RalvoTo.Units
{
    using System.Runtime.CompilerServices;
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using DataModelTypes;

    /// <summary>
    /// >>> RalvoTo
    /// </summary>
    public sealed class RalvoTo
    {
        /// <summary>
        /// RalvoTo declares no types or state of its own; it only forces its dependency units,
        /// including the storage units and strings, to initialize in this order.
        /// </summary>
        static RalvoTo()
        {
            // Initialize referenced units
            RuntimeHelpers.RunClassConstructor(typeof(RalvoTo).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAStorageUnitManagerComponentUnit.Units.CYVEVIAStorageUnitManagerComponentUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(DataModelTypes.Units.DataModelTypes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ValsaRen.Units.ValsaRen).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(PelviZo.Units.PelviZo).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(DataModelStrings.Units.DataModelStrings).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);

            InitializeUnit();
        }

        // Initialization section
        public static void InitializeUnit()
        {
        }
    }
}
