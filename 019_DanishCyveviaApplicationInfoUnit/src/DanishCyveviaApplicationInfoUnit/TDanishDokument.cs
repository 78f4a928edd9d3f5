/*
 * Supplies TDanishDokument's nested class object z. Its static constructor stores one instance in
 * bz before forcing TDanishDokument's type initializer to run, and each call of its factory method
 * returns a fresh TDanishDokument.
 */
using System.Runtime.InteropServices;
using System;
using Borland.Delphi.Classes;
using Borland.Delphi;
namespace DanishCyveviaApplicationInfoUnit {
    /// <summary>Class TDanishDokument</summary>
    [TUnitName("DanishCyveviaApplicationInfoUnit")]
    public partial class TDanishDokument : TDanishCyveviaApplicationInfo {
        [CLSCompliant(false)]
        [ComVisibleAttribute(false)]
        public class z : TDanishCyveviaApplicationInfo.w {
            /// <summary>
            /// Each instance, including the shared one, gets the document's type handle and parent
            /// link at construction.
            /// </summary>
            public  z() {
                FInstanceTypeHandle = typeof(TDanishDokument).TypeHandle;
                FClassParent = bv;
            }
            static  z() {
                bz = new z();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDanishDokument).TypeHandle);
            }
            public new virtual  object __n44d8890f883820620ec58307() {
                return new TDanishDokument();
            }
        }
    }
}
