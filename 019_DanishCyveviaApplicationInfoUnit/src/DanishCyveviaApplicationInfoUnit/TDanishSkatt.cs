/*
 * Supplies TDanishSkatt's nested class object x. One instance is kept in bw, the type's static
 * initializer is forced to run, and the factory method builds a new TDanishSkatt on each call.
 */
using Borland.Delphi;
using Borland.Delphi.Classes;
using System;
using System.Runtime.InteropServices;
namespace DanishCyveviaApplicationInfoUnit {
    /// <summary>Class TDanishSkatt</summary>
    [TUnitName("DanishCyveviaApplicationInfoUnit")]
    public partial class TDanishSkatt : TDanishCyveviaApplicationInfo {
        [ComVisibleAttribute(false)]
        [CLSCompliant(false)]
        public class x : TDanishCyveviaApplicationInfo.w {
            public  x() {
                FInstanceTypeHandle = typeof(TDanishSkatt).TypeHandle;
                FClassParent = bv;
            }
            static  x() {
                bw = new x();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDanishSkatt).TypeHandle);
            }
            /// <summary>
            /// Takes no arguments and never returns null, and it relies on TDanishSkatt having a
            /// reachable parameterless constructor.
            /// </summary>
            public new virtual  object __n44d8890f883820620ec58307() {
                return new TDanishSkatt();
            }
        }
    }
}
