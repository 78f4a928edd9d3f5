/*
 * Provides the static setup for the unit that declares TMvLoopType. The static constructor forces
 * the model, data provider, loop iterator, MvNorteRen, expression evaluation, ZalneVex and
 * SysUtils units in list order, then calls an empty Initialization. There are no fields and no
 * shared state.
 */
namespace MvLoopIteratorUnit.Units {
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using MvModelUnit;
    using IxreVo;
    using DataProviderItemInterfaceUnit;
    using LoopIteratorInterfaceUnit;
    using MvNorteRen;
    using CyveviaExprEvalUnit;
    using PsEval;
    using DataProviderTypesUnit;
    using ZalneVex;
    using System.Windows.Forms;
    
    
    public sealed class MvLoopIteratorUnit {
        
        /// <summary>
        /// If neither MvNorteRen nor MvJalreRix has run yet, forcing MvNorteRen here also runs
        /// MvJalreRix's setup, so the "Mv engine" address factory is registered during this
        /// constructor. Units already set up by an earlier caller are skipped, since each static
        /// constructor runs at most once.
        /// </summary>
        static MvLoopIteratorUnit() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvLoopIteratorUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IxreVo.Units.IxreVo).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DataProviderItemInterfaceUnit.Units.DataProviderItemInterfaceUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LoopIteratorInterfaceUnit.Units.LoopIteratorInterfaceUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvNorteRen.Units.MvNorteRen).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CyveviaExprEvalUnit.Units.CyveviaExprEvalUnit).TypeHandle);
            // PsEval is initialized after CyveviaExprEvalUnit, following the order of this list.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PsEval.Units.PsEval).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DataProviderTypesUnit.Units.DataProviderTypesUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZalneVex.Units.ZalneVex).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            Initialization();
        }
        
        /// <summary>
        /// Empty; it runs only after every call above has returned.
        /// </summary>
        public static void Initialization() {
        }
        
        private sealed class TypeReferences {
        
            private TMvLoopType TMvLoopType;
        }
    }
}
