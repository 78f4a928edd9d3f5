/*
 * Provides the static setup for the unit that declares TMvCyveviaAddress. The static constructor
 * forces the XML, IxreVo, NorteRen, SysUtils and MvJalreRix units in list order, then calls an
 * empty Initialization.
 */
namespace MvNorteRen.Units {
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using IxreVo;
    using NorteRen;
    using MvJalreRix;
    using System.Windows.Forms;
    
    
    public sealed class MvNorteRen {
        
        static MvNorteRen() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvNorteRen).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDoc).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDom).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IxreVo.Units.IxreVo).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NorteRen.Units.NorteRen).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            // MvJalreRix forces this type back. If this constructor is reached first, MvJalreRix's
            // whole setup, including the "Mv engine" factory registration, completes here before
            // this type's Initialization runs.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvJalreRix.Units.MvJalreRix).TypeHandle);
            Initialization();
        }
        
        /// <summary>
        /// Runs after MvJalreRix's setup whenever this type's constructor is entered first.
        /// </summary>
        public static void Initialization() {
        }
        
        private sealed class TypeReferences {
        
            private TMvCyveviaAddress TMvCyveviaAddress;
        }
    }
}
