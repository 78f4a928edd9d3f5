/*
 * Provides the static setup for the unit that declares TMvCyveviaAddressFrame. Its static
 * constructor forces the static constructors of the Borland System and VCL units, then the
 * address-frame interface, IxreVo, MvNorteRen and NorteRen units, in list order. It finally calls
 * an empty Initialization and keeps no fields or shared state.
 */
namespace MvCyveviaAddressFrameUnit.Units {
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using AddressFrameInterfaceUnit;
    using IxreVo;
    using MvNorteRen;
    using System.Drawing;
    using System.Windows.Forms;
    
    
    public sealed class MvCyveviaAddressFrameUnit {
        
        /// <summary>
        /// Each RunClassConstructor call runs a type's static constructor at most once. A unit
        /// already set up by an earlier caller is therefore skipped, and list order decides only
        /// the order of units not yet set up.
        /// </summary>
        static MvCyveviaAddressFrameUnit() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvCyveviaAddressFrameUnit).TypeHandle);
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
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AddressFrameInterfaceUnit.Units.AddressFrameInterfaceUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IxreVo.Units.IxreVo).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvNorteRen.Units.MvNorteRen).TypeHandle);
            // Usually does nothing by this point, because MvNorteRen, forced just before, forces
            // NorteRen from its own static constructor.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NorteRen.Units.NorteRen).TypeHandle);
            Initialization();
        }
        
        /// <summary>
        /// Left empty; it runs after every call above has returned.
        /// </summary>
        public static void Initialization() {
        }
        
        /// <summary>
        /// Type fields exist only to keep TMvCyveviaAddressFrame referenced; they are never read.
        /// </summary>
        private sealed class TypeReferences {
            
            private TMvCyveviaAddressFrame TMvCyveviaAddressFrame;
        }
    }
}
