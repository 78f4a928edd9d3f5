namespace SelectKeyRatioTermsFormUnit.Units
{
    using System;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Start-up holder for the key-ratio terms selection form. It does no registration; its static
    /// constructor only sequences the units the form uses.
    /// </summary>
    public sealed class SelectKeyRatioTermsFormUnit
    {
        /// <summary>
        /// Empty hook, kept so the static constructor has a fixed last step. Code here runs after
        /// the form, math and model units have started.
        /// </summary>
        public static void Initialization()
        {
        }

        /// <summary>
        /// Never instantiated. The field only ties the form type to this unit.
        /// </summary>
        private sealed class UnitTypes
        {
            private TSelectKeyRatioTermsForm TSelectKeyRatioTermsForm;
        }

        /// <summary>
        /// The form's UI units come first, then the engine and model units. Each call is a no-op
        /// when that unit has already started elsewhere.
        /// </summary>
        static SelectKeyRatioTermsFormUnit()
        {
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(SelectKeyRatioTermsFormUnit).TypeHandle);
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
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.ComCtrls).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.StdCtrls).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::KeyRatioEngineModelUnit.Units.KeyRatioEngineModelUnit).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Math).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::MvModelUnit.Units.MvModelUnit).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::KeyRatioCalculatedValueModelUnit.Units.KeyRatioCalculatedValueModelUnit).TypeHandle);

            // Runs after every listed dependency has started.
            Initialization();
        }
    }
}
