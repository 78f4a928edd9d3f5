/*
 * Declares the view result constants vrNone, vrOk and vrCancel. It also has a class constructor
 * that initializes System, Classes, Controls, Forms and SysUtils before its empty
 * __Module__Initialize.
 */
using System.Runtime.CompilerServices;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace DataModelTypes.Units
{
    public sealed class DataModelTypes
    {
        /// <summary>
        /// Holds one private field for each model, view and manager type, with each field named
        /// after its own type. That covers 14 types in all.
        /// </summary>
        private sealed class TypeDeclarations
        {
            private TViewResult TViewResult;

            private TViewResultConverter TViewResultConverter;

            private TFreeState TFreeState;

            private TModelManagerState TModelManagerState;

            private TStorageUnitState TStorageUnitState;

            private IMEPModelNotification IMEPModelNotification;

            private IMEPModel IMEPModel;

            private TMEPViewCommand TMEPViewCommand;

            private IMEPViewObserver IMEPViewObserver;

            private IMEPView IMEPView;

            private IMEPModelManagerInitializator IMEPModelManagerInitializator;

            private IMEPModelManager IMEPModelManager;

            private IMEPViewManagerForm IMEPViewManagerForm;

            private IViewManager IViewManager;
        }

        /// <summary>
        /// View result codes as bytes: 0 means no result, 1 means OK and 2 means cancel.
        /// </summary>
        public const byte vrNone = 0;

        public const byte vrOk = 1;

        public const byte vrCancel = 2;

        /// <summary>
        /// Unlike most units shown, this one lists its dependencies but adds no finalization step.
        /// </summary>
        static DataModelTypes()
        {
            RuntimeHelpers.RunClassConstructor(typeof(DataModelTypes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Controls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Forms).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
            __Module__Initialize();
        }

        public static void __Module__Initialize()
        {
        }
    }
}
