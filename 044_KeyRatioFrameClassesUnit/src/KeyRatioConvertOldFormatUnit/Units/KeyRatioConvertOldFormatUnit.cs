/*
 * Gets the old-format conversion unit ready by forcing, in order, the class constructors of its
 * dependencies, then running an empty Initialization. The dependencies include the XML units, the
 * engine and model manager units and the date unit. Nothing is registered here; touching the class
 * only makes sure those units are set up first.
 */
namespace KeyRatioConvertOldFormatUnit.Units
{
    using System.Runtime.CompilerServices;

    public sealed class KeyRatioConvertOldFormatUnit
    {
        public static void Initialization()
        {
        }

        /// <summary>
        /// Holds one private field typed as the converter class, the unit's only type; no code here
        /// sets or reads it.
        /// </summary>
        private sealed class UnitTypes
        {
            private TKeyRatioConvertOldFormat TKeyRatioConvertOldFormat;
        }

        /// <summary>
        /// A call on a type whose constructor is already running on this thread, such as this class
        /// itself, returns without waiting. KeyRatioModelManagerClassUnit appears in this list, and
        /// that unit lists this one in turn. So whichever of the two is touched first is the one
        /// that finishes its setup last.
        /// </summary>
        static KeyRatioConvertOldFormatUnit()
        {
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(KeyRatioConvertOldFormatUnit).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);

            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Classes).TypeHandle);

            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::KeyRatioModelManagerClassUnit.Units.KeyRatioModelManagerClassUnit).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::KeyRatioEngineModelUnit.Units.KeyRatioEngineModelUnit).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.XmlIntf).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.XmlDoc).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.SysUtils).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::KeyRatioCalculatedValueModelUnit.Units.KeyRatioCalculatedValueModelUnit).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::KeyRatioComparativeValueModelUnit.Units.KeyRatioComparativeValueModelUnit).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::MvModelUnit.Units.MvModelUnit).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::KeyRatioComparativeFileModelUnit.Units.KeyRatioComparativeFileModelUnit).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::CYVEVIADateUnit.Units.CYVEVIADateUnit).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Variants).TypeHandle);

            Initialization();
        }
    }
}
