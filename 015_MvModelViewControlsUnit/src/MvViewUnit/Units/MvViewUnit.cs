/*
 * Holds RegisterdHandlers, a static TRegisterdHandlers field, and manages its lifetime. The static
 * constructor nulls it, forces the listed VCL, model and SysUtils units in list order, passes
 * Finalization as a _FinalizeHandler to a System unit helper, and then calls an empty
 * Initialization. Finalization frees the field.
 */
namespace MvViewUnit.Units {
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using IxreVo;
    using MvModelUnit;
    using MvConversionUnit;
    using System.Windows.Forms;
    
    public sealed class MvViewUnit {
        
        /// <summary>
        /// Null after the static constructor unless other code assigns it. Finalization frees it
        /// and sets it back to null.
        /// </summary>
        internal static TRegisterdHandlers RegisterdHandlers;
        
        static MvViewUnit() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvViewUnit).TypeHandle);
            RegisterdHandlers = null;
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            // Handed over before Initialization, so the cleanup has already been passed on even if
            // a later step throws.
            Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new Borland.Delphi._FinalizeHandler(Finalization));
            Initialization();
        }
        
        /// <summary>
        /// Copies the field into an object local because FreeAndNil takes a ref object, then writes
        /// the local back with an as cast. The field is left holding whatever FreeAndNil left in
        /// the local.
        /// </summary>
        public static void Finalization() {
            object tmp_FreeObjectValue = RegisterdHandlers;
            Borland.Vcl.Units.SysUtils.FreeAndNil(ref tmp_FreeObjectValue);
            RegisterdHandlers = (tmp_FreeObjectValue as TRegisterdHandlers);
        }
        
        public static void Initialization() {
        }
        
        private sealed class TypeReferences {
        
            private IMvControl IMvControl;
            
            private TMvCtrlInterfaceAndAddress TMvCtrlInterfaceAndAddress;
            
            private TStandardControlHandler TStandardControlHandler;
            
            private TRegisterdHandlers TRegisterdHandlers;
        }
    }
}
