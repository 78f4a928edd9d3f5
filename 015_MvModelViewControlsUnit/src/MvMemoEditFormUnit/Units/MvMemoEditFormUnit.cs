/*
 * Provides the static setup for the unit that declares TMvMemoEditForm. Apart from forcing its own
 * type, the static constructor forces only Borland System and VCL units, from Windows through
 * StdCtrls, in list order, and then calls an empty Initialization. No fields, shared state or
 * project units are involved.
 */
namespace MvMemoEditFormUnit.Units {
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using System.Drawing;
    using System.Windows.Forms;
    
    
    public sealed class MvMemoEditFormUnit {
        
        /// <summary>
        /// Units earlier in the list are set up first unless another caller has already set them
        /// up, because each static constructor runs at most once.
        /// </summary>
        static MvMemoEditFormUnit() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvMemoEditFormUnit).TypeHandle);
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
            Initialization();
        }
        
        /// <summary>
        /// Empty; it runs after every call above has returned.
        /// </summary>
        public static void Initialization() {
        }
        
        private sealed class TypeReferences {
        
            private TMvMemoEditForm TMvMemoEditForm;
        }
    }
}
