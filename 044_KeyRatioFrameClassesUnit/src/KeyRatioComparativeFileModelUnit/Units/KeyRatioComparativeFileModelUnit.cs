/*
 * Adds the two comparative-file model entries to the shared model registry once the units they
 * depend on are initialized. The static constructor forces, in listed order, the framework units
 * and the comparative value, utility, calculated-value and template model units, then import,
 * meter and frame units. After all of them it calls RegisterModules. That method registers
 * TKeyRatioComparativeFileModel and then TKeyRatioComparativeFileModels through the same
 * TRegisteredModels lookup. Because the runtime runs each static initializer at most once, only
 * the first touch of this class does any of this work.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using KeyRatioComparativeValueModelUnit.Units;
using KeyRatioUtilityClassesUnit.Units;
using KeyRatioYearModelUnit.Units;
using KeyRatioTemplateModelUnit.Units;
using MvModelUnit.Units;
using MvModelUnit;

namespace KeyRatioComparativeFileModelUnit.Units {
    public sealed class KeyRatioComparativeFileModelUnit {
        
        /// <summary>
        /// Ordering matters: every RunClassConstructor call finishes before RegisterModules, so the
        /// models registered by forced units are already in the registry when this unit's two
        /// entries are added. An exception from any forced initializer stops the sequence and
        /// leaves this type uninitialized.
        /// </summary>
        static KeyRatioComparativeFileModelUnit() {
            // This unit's own initializer is already running on this thread, so this call returns
            // without re-entering it.
            RuntimeHelpers.RunClassConstructor(typeof(KeyRatioComparativeFileModelUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDoc).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDom).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(KeyRatioComparativeValueModelUnit.Units.KeyRatioComparativeValueModelUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(KeyRatioUtilityClassesUnit.Units.KeyRatioUtilityClassesUnit).TypeHandle);
            // Forcing the calculated-value unit also pulls in the year-model unit that it forces.
            // Unless one of them is already mid-initialization on this thread, both finish
            // registering their entries before this unit's two entries go in.
            RuntimeHelpers.RunClassConstructor(typeof(KeyRatioCalculatedValueModelUnit.Units.KeyRatioCalculatedValueModelUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(KeyRatioTemplateModelUnit.Units.KeyRatioTemplateModelUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StrUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ScreenCursorStackUnit.Units.ScreenCursorStackUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(KeyRatioVarAndConstUnit.Units.KeyRatioVarAndConstUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(KeyRatioEngineModelUnit.Units.KeyRatioEngineModelUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(KeyRatioComparativeFileImportUnit.Units.KeyRatioComparativeFileImportUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(KeyRatioResourceStrings.Units.KeyRatioResourceStrings).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(GradientMeterUnit.Units.GradientMeterUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(KeyRatioComparativeValuesFrameUnit.Units.KeyRatioComparativeValuesFrameUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(KeyRatioComparativeSTFileImportUnit.Units.KeyRatioComparativeSTFileImportUnit).TypeHandle);
            RegisterModules();
        }
        
        #region Unit Registrations
        
        public static void RegisterModules() {
            // Both registrations pass the same argument to GetInstance, and they run in this
            // order. The file model's entry is added before the entry for the file model
            // collection.
            TRegisteredModels.GetInstance(TRegisteredModels.__ncfe382fed0df6903244c284a.__nb235c1e93c71e7796b98d39c).RegisterModel(TKeyRatioComparativeFileModel.ac.ev);
            TRegisteredModels.GetInstance(TRegisteredModels.__ncfe382fed0df6903244c284a.__nb235c1e93c71e7796b98d39c).RegisterModel(TKeyRatioComparativeFileModels.ab.eu);
        }
        #endregion Unit Registrations
        private static class NamespaceCleaner {
            private static TKeyRatioComparativeFileModel TKeyRatioComparativeFileModel;
            private static TKeyRatioComparativeFileModels TKeyRatioComparativeFileModels;
        }
    }
}
