/*
 * Forces static initialization of the Borland runtime and the VCL form, control, button and
 * extended control units, then calls the empty Initialize hook. The nested UnitTypes class
 * declares one field each of TWorkPaperPrintoutOptions and TSelectWorkPaperPrintoutOptions.
 */
namespace SelectWokPaperPrintoutOptionsFormUnit.Units {
    
    
    public sealed class SelectWokPaperPrintoutOptionsFormUnit {
        
        /// <summary>
        /// Runs once per application domain. Every listed dependency is a Borland unit, initialized
        /// in this order only if not already done.
        /// </summary>
        static SelectWokPaperPrintoutOptionsFormUnit() {
            // Already running on this thread, so this request returns at once.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SelectWokPaperPrintoutOptionsFormUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Buttons).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
            // Reached only if none of the listed class constructors threw.
            Initialize();
        }
        
        public static void Initialize() {
        }
        
        /// <summary>
        /// Private, with two fields typed TWorkPaperPrintoutOptions and
        /// TSelectWorkPaperPrintoutOptions.
        /// </summary>
        private sealed class UnitTypes {
            
            private TWorkPaperPrintoutOptions TWorkPaperPrintoutOptions;
            
            private TSelectWorkPaperPrintoutOptions TSelectWorkPaperPrintoutOptions;
        }
    }
}
