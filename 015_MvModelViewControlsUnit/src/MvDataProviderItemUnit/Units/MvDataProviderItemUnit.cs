/*
 * Provides the static setup for the unit that declares TMvDataProviderItem and TSectionDataEvent.
 * The static constructor forces the data provider, loop iterator, IxreVo, MvNorteRen, model,
 * TelriTix and MvJalreRix units in list order, then calls an empty Initialization. The class keeps
 * no fields and no shared state.
 */
namespace MvDataProviderItemUnit.Units {
    using Borland.Delphi;
    using Borland.Vcl;
    using DataProviderItemInterfaceUnit;
    using IxreVo;
    using LoopIteratorStackUnit;
    using LoopIteratorInterfaceUnit;
    using MvNorteRen;
    using ProviderDefaultListUnit;
    using TelriTix;
    using DataProviderTypesUnit;
    using MvLoopIteratorUnit;
    using MvJalreRix;
    using System.Windows.Forms;
    
    
    public sealed class MvDataProviderItemUnit {
        
        /// <summary>
        /// MvNorteRen comes before MvJalreRix in this list, and the two force each other. If
        /// neither has run yet, MvNorteRen's constructor triggers MvJalreRix, which registers the
        /// "Mv engine" address factory at that point, so the later MvJalreRix call does nothing.
        /// MvModelUnit is forced by its full name even though no using directive names it.
        /// </summary>
        static MvDataProviderItemUnit() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvDataProviderItemUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DataProviderItemInterfaceUnit.Units.DataProviderItemInterfaceUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IxreVo.Units.IxreVo).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LoopIteratorStackUnit.Units.LoopIteratorStackUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LoopIteratorInterfaceUnit.Units.LoopIteratorInterfaceUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvNorteRen.Units.MvNorteRen).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ProviderDefaultListUnit.Units.ProviderDefaultListUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TelriTix.Units.TelriTix).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DataProviderTypesUnit.Units.DataProviderTypesUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvLoopIteratorUnit.Units.MvLoopIteratorUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvJalreRix.Units.MvJalreRix).TypeHandle);
            Initialization();
        }
        
        /// <summary>
        /// Empty; it runs only after all the calls above have returned.
        /// </summary>
        public static void Initialization() {
        }
        
        private sealed class TypeReferences {
        
            private TSectionDataEvent TSectionDataEvent;

            private TMvDataProviderItem TMvDataProviderItem;
        }
    }
}
