namespace KeyRatioComparativeValuesFrameUnit.Units
{
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Holds start-up for the comparative-values frame unit. Nothing here registers anything, so
    /// the static constructor exists only to bring its dependencies up in a fixed order.
    /// </summary>
    public sealed class KeyRatioComparativeValuesFrameUnit
    {
        /// <summary>
        /// Left empty and kept public so the static constructor can call it last, after every
        /// dependency has started. Code added here may rely on those units being ready.
        /// </summary>
        public static void Initialization()
        {
        }

        /// <summary>
        /// Never instantiated. The fields only name the unit's types so they are tied to this unit.
        /// </summary>
        private sealed class UnitTypes
        {
            private TComparativeActiveFileChanged TComparativeActiveFileChanged;
            private TComparativeValuesFrame TComparativeValuesFrame;
        }

        /// <summary>
        /// Forcing dependency class constructors in this order makes start-up run in a set
        /// sequence. RunClassConstructor is a no-op for a type whose constructor has already run,
        /// so repeats are harmless. A cycle does not deadlock on one thread; the runtime returns
        /// early, and the other unit may then still be half set up.
        /// </summary>
        static KeyRatioComparativeValuesFrameUnit()
        {
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(KeyRatioComparativeValuesFrameUnit).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);

            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Windows).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Messages).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.SysUtils).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Variants).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Classes).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Graphics).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Controls).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Forms).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Dialogs).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.StdCtrls).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Contnrs).TypeHandle);

            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::MvModelUnit.Units.MvModelUnit).TypeHandle);

            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.ActnList).TypeHandle);

            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::MvModelViewControlsUnit.Units.MvModelViewControlsUnit).TypeHandle);

            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Buttons).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.ExtCtrls).TypeHandle);

            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::MvViewUnit.Units.MvViewUnit).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::KeyRatioCalculatedValueModelUnit.Units.KeyRatioCalculatedValueModelUnit).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::KeyRatioEngineModelUnit.Units.KeyRatioEngineModelUnit).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::KeyRatioComparativeFileModelUnit.Units.KeyRatioComparativeFileModelUnit).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::KeyRatioUtilityClassesUnit.Units.KeyRatioUtilityClassesUnit).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::GradientMeterUnit.Units.GradientMeterUnit).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::KeyRatioModelManagerClassUnit.Units.KeyRatioModelManagerClassUnit).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::KeyRatioVarAndConstUnit.Units.KeyRatioVarAndConstUnit).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::KeyRatioResourceStrings.Units.KeyRatioResourceStrings).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::KeyRatioFrameUtilsUnit.Units.KeyRatioFrameUtilsUnit).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::KeyRatioComparativeValueModelUnit.Units.KeyRatioComparativeValueModelUnit).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::KeyRatioYearModelUnit.Units.KeyRatioYearModelUnit).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::KeyRatioTemplateModelUnit.Units.KeyRatioTemplateModelUnit).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::ScreenCursorStackUnit.Units.ScreenCursorStackUnit).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Types).TypeHandle);

            // Runs only after every listed dependency has been started, so this unit's start-up
            // code can use them.
            Initialization();
        }
    }
}
