/*
 * Provides two timing constants for spin controls and a static setup step that keeps no state of
 * its own. The static constructor forces the static constructors of the listed Borland units to
 * run in list order, then calls an empty Initialization, so code added there would run after all
 * of those calls have returned.
 */
namespace Borland.Vcl.Units {
    using Borland.Delphi;
    using System.Drawing;
    using System.Windows.Forms;
    
    
    public sealed class NJSpin {
        
        /// <summary>
        /// Declared ushort because 400 is beyond the byte range of 0 to 255, and at 400 it is four
        /// times RepeatPause. Because it is a const, its value is copied into callers when they are
        /// compiled, so a change takes effect in a caller only once that caller is rebuilt.
        /// </summary>
        public const ushort InitRepeatPause = 400;
        
        /// <summary>
        /// A byte, so any new value must stay within 0 to 255 or the type must be widened.
        /// </summary>
        public const byte RepeatPause = 100;
        
        static NJSpin() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NJSpin).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StdCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ExtCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Controls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Messages).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Forms).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Graphics).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Menus).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Buttons).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Themes).TypeHandle);
            Initialization();
        }
        
        public static void Initialization() {
        }
        
        private sealed class TypeReferences {
            
            private Borland.Vcl.TNumGlyphs TNumGlyphs;

            private Borland.Vcl.TSpinButton TSpinButton;
            
            private Borland.Vcl.TSpinEdit TSpinEdit;
            
            private Borland.Vcl.TTimeBtnState TTimeBtnState;
            
            private Borland.Vcl.TTimerSpeedButton TTimerSpeedButton;
        }
    }
}
