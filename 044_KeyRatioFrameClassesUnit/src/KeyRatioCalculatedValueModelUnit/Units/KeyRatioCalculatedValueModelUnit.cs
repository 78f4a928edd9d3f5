/*
 * Adds the calculated-value model to the shared model registry. The static constructor first
 * forces the static initializers of the units this one relies on, in the listed order. Only then
 * does it call RegisterModules, which hands the TKeyRatioCalculatedValueModel entry to
 * TRegisteredModels. The runtime runs a type's static initializer at most once, so the first touch
 * of any static member does the whole sequence and later touches do nothing.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using SimpleObjects.Units;
using MvModelUnit.Units;
using MvModelUnit;
using KeyRatioXml.Units;
using KeyRatioYearModelUnit.Units;
using ComObj=Borland.Vcl.Units.ComObj;
using CYVEVIAMessagesUnit.Units;
using CyveviaSystemTypes.Units;
using HelpSystemUnit.Units;
using KeyRatioVarAndConstUnit.Units;
using ScreenCursorStackUnit.Units;
using KeyRatioResourceStrings.Units;
using KeyRatioTemplateModelUnit.Units;
using KeyRatioEngineModelUnit.Units;
using KeyRatioUtilityClassesUnit.Units;

namespace KeyRatioCalculatedValueModelUnit.Units {
    public sealed class KeyRatioCalculatedValueModelUnit {
        
        /// <summary>
        /// Dependencies are forced before RegisterModules so that their static state is in place
        /// when the registration runs. If a forced initializer throws, RunClassConstructor raises a
        /// TypeInitializationException here, and this type fails to initialize too; later accesses
        /// to it throw again.
        /// </summary>
        static KeyRatioCalculatedValueModelUnit() {
            // Asking for its own initializer from inside that initializer does not recurse: the
            // runtime sees it already in progress on this thread and returns at once.
            RuntimeHelpers.RunClassConstructor(typeof(KeyRatioCalculatedValueModelUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SimpleObjects.Units.SimpleObjects).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(KeyRatioXml.Units.KeyRatioXml).TypeHandle);
            // This unit and KeyRatioYearModelUnit force each other. Trace: if this class is
            // touched first, this call runs the year unit's initializer, and that unit's call back
            // here returns at once because this one is in progress. The year models are therefore
            // registered before this unit's entry. If the year unit is touched first, the order is
            // reversed.
            RuntimeHelpers.RunClassConstructor(typeof(KeyRatioYearModelUnit.Units.KeyRatioYearModelUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(EventObserverUnit.Units.EventObserverUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComObj).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StrUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(PsEval.Units.PsEval).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemTypes.Units.CyveviaSystemTypes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(HelpSystemUnit.Units.HelpSystemUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(KeyRatioVarAndConstUnit.Units.KeyRatioVarAndConstUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(KeyRatioResourceStrings.Units.KeyRatioResourceStrings).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(KeyRatioEngineModelUnit.Units.KeyRatioEngineModelUnit).TypeHandle);
            RegisterModules();
        }
        
        #region Unit KeyRatioCalculatedValueModelUnit
        
        internal static void Local_OutputDebugString(string Msg) {
        }
        #endregion Unit KeyRatioCalculatedValueModelUnit
        #region Unit Registrations
        
        public static void RegisterModules() {
            // Fetches the registry object that GetInstance returns for the given argument and adds
            // this unit's model entry to it.
            TRegisteredModels.GetInstance(TRegisteredModels.__ncfe382fed0df6903244c284a.__nb235c1e93c71e7796b98d39c).RegisterModel(TKeyRatioCalculatedValueModel.v.eo);
        }
        #endregion Unit Registrations
        private static class NamespaceCleaner {
            private static TFuncExtCalc TFuncExtCalc;
            private static TKRModelManager TKRModelManager;
            private static TKeyRatioCalculatedValueModel TKeyRatioCalculatedValueModel;
        }
    }
}
