/*
 * Declares a shared TSentenceMenuBuilder reference. On first use of SentenceMenuBuilderUnit, the
 * static constructor clears that reference and then initializes the menu, VCL and sentence types
 * it lists, one RunClassConstructor call each, in order.
 */
namespace SentenceMenuBuilderUnit.Units {
    using System;
    
    
    public sealed class SentenceMenuBuilderUnit {
        
        internal static TSentenceMenuBuilder SentenceMenuBuilder;
        
        static SentenceMenuBuilderUnit() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SentenceMenuBuilderUnit).TypeHandle);
            // Set to null before SentenceHandlerUnit and SentenceEditFormUnit are initialized, so
            // it holds no builder while their class constructors run.
            SentenceMenuBuilder = null;
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Menus).TypeHandle);
            // SentenceHandlerUnit runs before SentenceEditFormUnit. When SentenceEditFormUnit's
            // constructor asks for it again, the runtime skips it as already initialized.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SentenceHandlerUnit.Units.SentenceHandlerUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SentenceEditFormUnit.Units.SentenceEditFormUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            // Classes comes last here, although SentenceHandlerUnit's constructor may already have
            // initialized it, in which case this call returns at once.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
        }
    }
}
