/*
 * Registers the key ratio engine's model classes with the shared model registry during start-up.
 * The static constructor first forces the class constructors of the units it depends on, including
 * MvModelUnit, which holds the registry type. Only then does it call Initialization, which hands
 * four model metaclasses to the registry's single instance. The registrations therefore happen
 * once, when this class is first touched, and after every listed unit has run its own setup.
 */
namespace KeyRatioEngineModelUnit.Units
{
    using System.Runtime.CompilerServices;

    public sealed class KeyRatioEngineModelUnit
    {
        /// <summary>
        /// Names the unit's four model types as private field types; nothing here sets or reads
        /// them.
        /// </summary>
        private sealed class UnitTypes
        {
            private TKeyRatioFinancialYearMd TKeyRatioFinancialYearMd;
            private TKeyRatioYearsModel TKeyRatioYearsModel;
            private TKeyRatioTermsModel TKeyRatioTermsModel;
            private TKeyRatioEngineModel TKeyRatioEngineModel;
        }

        /// <summary>
        /// Each call fetches the registry through GetInstance, passing the registry's own
        /// metaclass. It then passes one model's Meta.Instance, which is the class reference rather
        /// than an object of that class. The order is engine, years, terms, then financial year.
        /// Whether that order or a repeated call matters depends on RegisterModel.
        /// </summary>
        public static void Initialization()
        {
            global::MvModelUnit.TRegisteredModels.GetInstance(global::MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(TKeyRatioEngineModel.Meta.Instance);
            global::MvModelUnit.TRegisteredModels.GetInstance(global::MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(TKeyRatioYearsModel.Meta.Instance);
            global::MvModelUnit.TRegisteredModels.GetInstance(global::MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(TKeyRatioTermsModel.Meta.Instance);
            global::MvModelUnit.TRegisteredModels.GetInstance(global::MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(TKeyRatioFinancialYearMd.Meta.Instance);
        }

        /// <summary>
        /// Runs the dependency constructors in the listed order, and a dependency whose constructor
        /// is already running on this thread returns at once. KeyRatioComparativeValuesFrameUnit is
        /// listed here and lists this unit back. If that frame unit is touched first, this class
        /// completes its setup and registers its models before the frame unit does.
        /// </summary>
        static KeyRatioEngineModelUnit()
        {
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(KeyRatioEngineModelUnit).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);

            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Controls).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Classes).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Contnrs).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Forms).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.SysUtils).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.XmlDoc).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.XmlDom).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.XmlIntf).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Variants).TypeHandle);

            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::MvModelUnit.Units.MvModelUnit).TypeHandle);

            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::KeyRatioYearModelUnit.Units.KeyRatioYearModelUnit).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::KeyRatioVarAndConstUnit.Units.KeyRatioVarAndConstUnit).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::KeyRatioUtilityClassesUnit.Units.KeyRatioUtilityClassesUnit).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::KeyRatioComparativeFileModelUnit.Units.KeyRatioComparativeFileModelUnit).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::KeyRatioCalculatedValueModelUnit.Units.KeyRatioCalculatedValueModelUnit).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::KeyRatioComparativeValueModelUnit.Units.KeyRatioComparativeValueModelUnit).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::KeyRatioXml.Units.KeyRatioXml).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::KeyRatioTemplateModelUnit.Units.KeyRatioTemplateModelUnit).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);

            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::ScreenCursorStackUnit.Units.ScreenCursorStackUnit).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.DateUtils).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::CYVEVIADateUnit.Units.CYVEVIADateUnit).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::KeyRatioResourceStrings.Units.KeyRatioResourceStrings).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::KeyRatioComparativeFileImportUnit.Units.KeyRatioComparativeFileImportUnit).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::GradientMeterUnit.Units.GradientMeterUnit).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Types).TypeHandle);

            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::KeyRatioComparativeValuesFrameUnit.Units.KeyRatioComparativeValuesFrameUnit).TypeHandle);

            // Runs after every dependency call, so the MvModelUnit unit class has been initialized
            // before any model is registered.
            Initialization();
        }
    }
}
