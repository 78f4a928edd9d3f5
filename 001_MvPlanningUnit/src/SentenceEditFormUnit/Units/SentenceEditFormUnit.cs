/*
 * Makes sure the VCL control types, SentenceHandlerUnit and HelpSystemUnit have run their class
 * constructors, in the listed order, the first time SentenceEditFormUnit is used. The static
 * constructor is the class's only member, and each call initializes one type at most once per
 * process.
 */
namespace SentenceEditFormUnit.Units {
    public sealed class SentenceEditFormUnit {
        
        /// <summary>
        /// An exception from any listed class constructor makes this one fail with
        /// TypeInitializationException, and the type cannot be used afterwards.
        /// </summary>
        static SentenceEditFormUnit() {
            // Requesting the type's own initialization from inside its constructor has no further
            // effect.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SentenceEditFormUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
            // SentenceHandlerUnit is initialized after ComCtrls. When SentenceMenuBuilderUnit has
            // already initialized it, this call finds it done and returns.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SentenceHandlerUnit.Units.SentenceHandlerUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(HelpSystemUnit.Units.HelpSystemUnit).TypeHandle);
        }
    }
}
