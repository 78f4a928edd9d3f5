using Borland.Delphi.Units;

namespace DataModelRegisterComponents.Units
{
    using System.Runtime.CompilerServices;
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using CYVEVIAStorageUnitManagerComponentUnit;
    using ValsaRen;
    using ViewNavigatorUnit;

    /// <summary>
    /// >>> DataModelRegisterComponents
    /// </summary>
    public sealed class DataModelRegisterComponents
    {
        /// <summary>
        /// Every unit whose classes Register names must be initialized first so their metaclass
        /// instances exist when Register runs.
        /// </summary>
        static DataModelRegisterComponents()
        {
            // Initialize referenced units
            RuntimeHelpers.RunClassConstructor(typeof(DataModelRegisterComponents).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ActnList).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAStorageUnitManagerComponentUnit.Units.CYVEVIAStorageUnitManagerComponentUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ValsaRen.Units.ValsaRen).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ViewNavigatorUnit.Units.ViewNavigatorUnit).TypeHandle);

            InitializeUnit();
        }

        // Procedures and functions
        public static void Register()
        {
            // Puts the storage-unit manager and view manager on the "CYVEVIA" palette page at
            // design time.
            Borland.Vcl.Units.Classes.RegisterComponents("CYVEVIA", new _TClass[]
            {
                TMEPStorageUnitManagerComponent.MetaClass.Instance,
                TMEPViewManager.MetaClass.Instance
            });
            // Registers the view-navigation action under the "CYVEVIA DataModel" category; null
            // is passed for the resource argument.
            Borland.Vcl.Units.ActnList.RegisterActions("CYVEVIA DataModel", new TBasicAction.MetaClass[]
            {
                TViewNavigatorAction.MetaClass.Instance
            }, null);
        }

        // Initialization section
        public static void InitializeUnit()
        {
        }
    }
}
