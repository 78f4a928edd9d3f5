using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Classes;
using WelveDor;
namespace SwedishCyveviaApplicationInfoUnit {
    /// <summary>Class TSwedishCyveviaApplicationInfo</summary>
    [TUnitName("SwedishCyveviaApplicationInfoUnit")]
    public partial class TSwedishCyveviaApplicationInfo : WelveDor.TCyveviaApplicationInfo {
        /// <summary>
        /// Nested class object for TSwedishCyveviaApplicationInfo; TSwedishBureau's class object
        /// derives from it.
        /// </summary>
        [ComVisibleAttribute(false)]
        [CLSCompliant(false)]
        public partial class ab : WelveDor.TCyveviaApplicationInfo.h {
            public  ab() {
                FInstanceTypeHandle = typeof(TSwedishCyveviaApplicationInfo).TypeHandle;
                // The parent is the general TCyveviaApplicationInfo class object, so the Swedish kind
                // sits directly under the shared base.
                FClassParent = WelveDor.TCyveviaApplicationInfo.h.bg;
            }
            static  ab() {
                // Assigned here so ac can later use cb as its parent.
                cb = new ab();
                // Runs the outer type's static constructor first, before any instance is made.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSwedishCyveviaApplicationInfo).TypeHandle);
            }
            public new virtual  object __n44d8890f883820620ec58307() {
                return new TSwedishCyveviaApplicationInfo();
            }
        }
    }
}
