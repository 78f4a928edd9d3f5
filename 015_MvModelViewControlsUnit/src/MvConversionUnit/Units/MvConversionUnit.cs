/*
 * Supplies SortVersion, which orders TCnvVersion objects by their FFromVersion field, along with a
 * static setup step. The static constructor forces the listed System, XML, variant, model, dialog
 * and SysUtils units' static constructors in list order and then calls an empty Initialization.
 * SortVersion reads only its two arguments and no fields of this class.
 */
namespace MvConversionUnit.Units {
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using MvModelUnit;
    using SortedObjectListUnit;
    using System.Windows.Forms;
    
    
    public sealed class MvConversionUnit {
        
        static MvConversionUnit() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvConversionUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDoc).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDom).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            Initialization();
        }
        
        /// <summary>
        /// Returns -1, 1 or 0 from the sign of the helper's comparison of the two FFromVersion
        /// values, so only the sign matters: a helper result of -7 gives -1, 12 gives 1 and 0 gives
        /// 0. Both arguments must be TCnvVersion instances, because each as cast yields null
        /// otherwise and reading FFromVersion then throws NullReferenceException.
        /// </summary>
        internal static int SortVersion(object Item1, object Item2) {
            int Result;
            if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747((Item1 as TCnvVersion).FFromVersion, (Item2 as TCnvVersion).FFromVersion) < 0) {
                Result = -1;
            }
            else {
                // Reached only when the first comparison was not negative. The helper runs again
                // on the same pair, and equal versions fall through to 0.
                if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747((Item1 as TCnvVersion).FFromVersion, (Item2 as TCnvVersion).FFromVersion) > 0) {
                    Result = 1;
                }
                else {
                    Result = 0;
                }
            }
            return Result;
        }
        
        public static void Initialization() {
        }
        
        private sealed class TypeReferences {
        
            private TCnvVersion TCnvVersion;
        }
    }
}
