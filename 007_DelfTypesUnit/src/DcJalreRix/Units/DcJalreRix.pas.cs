/*
 * Registers the DC engine's address factory with the shared address manager when this unit
 * initializes, and removes it again on finalization. The static constructor first runs its
 * dependency units, then hands Finalization to the System unit as a finalize handler, then calls
 * Initialization. Both methods look the manager up through GetInstance each time rather than
 * keeping a reference to it.
 */
namespace DcJalreRix.Units
{
    using Borland.Delphi;
    using Borland.Vcl.Units;

    public sealed class DcJalreRix
    {
        /// <summary>
        /// The manager unit is initialized here before Initialization calls GetInstance.
        /// DcNorteRen runs this type's constructor back. On the same thread that call
        /// returns at once, so it may see this unit partly initialized.
        /// </summary>
        static DcJalreRix()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DcJalreRix).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Forms).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IxreVo.Units.IxreVo).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(JalreRix.Units.JalreRix).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NorvaTor.Units.NorvaTor).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DcNorteRen.Units.DcNorteRen).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DcCyveviaAddressFrameUnit.Units.DcCyveviaAddressFrameUnit).TypeHandle);
            // The handler is registered before Initialization runs, so it is already in place even
            // if registering the factory throws.
            Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new Borland.Delphi._FinalizeHandler(Finalization));
            Initialization();
        }

        public static void Finalization()
        {
            NorvaTor.TCyveviaAddressManager manager = NorvaTor.TCyveviaAddressManager.GetInstance();
            // Removal goes by the id from the static FactoryId, so no reference to the instance
            // created in Initialization is needed.
            manager.UnregisterAddressFactory(TDcCyveviaAddressFactory.FactoryId());
        }

        public static void Initialization()
        {
            NorvaTor.TCyveviaAddressManager manager = NorvaTor.TCyveviaAddressManager.GetInstance();
            // A new factory object is created on every call, so calling Initialization twice hands
            // the manager two factory instances.
            manager.RegisterAddressFactory(new TDcCyveviaAddressFactory("DC engine (Delf/Viper)"));
        }
    }
}
