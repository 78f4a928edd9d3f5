/*
 * Supplies TDanishClientView's nested class object ae. It records the view's type handle and
 * parent link, keeps one shared instance in ce, and creates new views on request.
 */
using System.Runtime.InteropServices;
using DanishCyveviaApplicationInfoUnit;
using System;
using Borland.Delphi.Classes;
using Borland.Delphi;
namespace DanishCyveviaApplicationInfoUnit {
    /// <summary>Class TDanishClientView</summary>
    [TUnitName("DanishCyveviaApplicationInfoUnit")]
    public partial class TDanishClientView : TDanishCyveviaApplicationInfo {
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class ae : TDanishCyveviaApplicationInfo.w {
            public  ae() {
                FInstanceTypeHandle = typeof(TDanishClientView).TypeHandle;
                FClassParent = bv;
            }
            static  ae() {
                ce = new ae();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDanishClientView).TypeHandle);
            }
            /// <summary>
            /// Declared new, not override, so a call through a reference typed as the base class
            /// object runs the base method instead of this one.
            /// </summary>
            public new virtual  object __n44d8890f883820620ec58307() {
                return new TDanishClientView();
            }
        }
    }
}
