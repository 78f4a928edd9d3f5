/*
 * Adds the year models to the shared model registry. The static constructor forces the framework,
 * evaluator and engine units, and then the calculated-value unit. It then calls RegisterModules,
 * which adds TKeyRatioYearModel before TKeyRatioYearValuesModel. The whole sequence runs at most
 * once.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using MvModelUnit.Units;
using MvModelUnit;
using KeyRatioVarAndConstUnit.Units;
using KeyRatioEngineModelUnit.Units;
using KeyRatioCalculatedValueModelUnit.Units;

namespace KeyRatioYearModelUnit.Units {
    public sealed class KeyRatioYearModelUnit {
        
        static KeyRatioYearModelUnit() {
            RuntimeHelpers.RunClassConstructor(typeof(KeyRatioYearModelUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(PsEval.Units.PsEval).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StrUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(KeyRatioVarAndConstUnit.Units.KeyRatioVarAndConstUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(KeyRatioEngineModelUnit.Units.KeyRatioEngineModelUnit).TypeHandle);
            // The calculated-value unit forces this one in return. If this class is touched first,
            // that unit's call back here returns immediately, so the calculated-value entry is
            // registered before the year models. If the calculated-value unit started first, this
            // call returns at once and the year models go in first.
            RuntimeHelpers.RunClassConstructor(typeof(KeyRatioCalculatedValueModelUnit.Units.KeyRatioCalculatedValueModelUnit).TypeHandle);
            RegisterModules();
        }
        
        #region Unit Registrations
        
        public static void RegisterModules() {
            // Both entries go through the registry object that GetInstance returns for the same
            // argument, with the year model added first.
            TRegisteredModels.GetInstance(TRegisteredModels.__ncfe382fed0df6903244c284a.__nb235c1e93c71e7796b98d39c).RegisterModel(TKeyRatioYearModel.z.es);
            TRegisteredModels.GetInstance(TRegisteredModels.__ncfe382fed0df6903244c284a.__nb235c1e93c71e7796b98d39c).RegisterModel(TKeyRatioYearValuesModel.w.ep);
        }
        #endregion Unit Registrations
        private static class NamespaceCleaner {
            private static TKeyRatioYearValuesModel TKeyRatioYearValuesModel;
            private static TKeyRatioYearModel TKeyRatioYearModel;
        }
    }
}
