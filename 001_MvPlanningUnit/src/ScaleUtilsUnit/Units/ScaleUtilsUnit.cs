/*
 * Forces the static setup of the Borland runtime and the VCL windowing, control, graphics, math
 * and image-list units, then calls the empty Initialize hook. It lists no application units, only
 * Borland ones.
 */
namespace ScaleUtilsUnit.Units {
    
    
    public sealed class ScaleUtilsUnit {
        
        /// <summary>
        /// Runs once per application domain on first static access. Each RunClassConstructor call
        /// initializes its type only if that has not already happened, and a throwing dependency
        /// surfaces as a TypeInitializationException.
        /// </summary>
        static ScaleUtilsUnit() {
            // Returns at once, because this constructor is already in progress.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ScaleUtilsUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Buttons).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ImgList).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            // Reached once all fourteen listed types are initialized.
            Initialize();
        }
        
        public static void Initialize() {
        }
        
        private sealed class UnitTypes {
            
            /// <summary>
            /// Sole field of the private nested class, typed TScaleUtils.
            /// </summary>
            private TScaleUtils TScaleUtils;
        }
    }
}
