/*
 * Supplies TSwedishBureau's nested class object ac, which derives from
 * TSwedishCyveviaApplicationInfo.ab and links to the shared cb instance of that class as its
 * parent, so a bureau is placed under the Swedish kind.
 */
using Borland.Delphi.Classes;
using System.Runtime.InteropServices;
using System;
using Borland.Delphi;
namespace SwedishCyveviaApplicationInfoUnit {
    /// <summary>Class TSwedishBureau</summary>
    [TUnitName("SwedishCyveviaApplicationInfoUnit")]
    public partial class TSwedishBureau : TSwedishCyveviaApplicationInfo {
        [CLSCompliant(false)]
        [ComVisibleAttribute(false)]
        public class ac : TSwedishCyveviaApplicationInfo.ab {
            public  ac() {
                FInstanceTypeHandle = typeof(TSwedishBureau).TypeHandle;
                FClassParent = TSwedishCyveviaApplicationInfo.ab.cb;
            }
            static  ac() {
                cc = new ac();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSwedishBureau).TypeHandle);
            }
            /// <summary>
            /// Returns a new TSwedishBureau on each call, while the shared cc instance stays the
            /// class object, not a bureau.
            /// </summary>
            public new virtual  object __n44d8890f883820620ec58307() {
                return new TSwedishBureau();
            }
        }
    }
}
