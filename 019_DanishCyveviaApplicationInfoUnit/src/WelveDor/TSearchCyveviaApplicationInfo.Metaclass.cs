/*
 * Supplies the nested class object aa for the internal TSearchCyveviaApplicationInfo, placed
 * directly under TCyveviaApplicationInfo.h with bg as its parent. It keeps one instance in ca and
 * forces the search type's initializer once ca is set.
 */
using System.Runtime.InteropServices;
using Borland.Delphi.Classes;
using System;
using Borland.Delphi;
namespace WelveDor {
    /// <summary>Class TSearchCyveviaApplicationInfo</summary>
    internal partial class TSearchCyveviaApplicationInfo : TCyveviaApplicationInfo {
        /// <summary>
        /// Nested class object for TSearchCyveviaApplicationInfo; unlike the other kinds, creation
        /// takes a key application id.
        /// </summary>
        [CLSCompliant(false)]
        [ComVisibleAttribute(false)]
        public class aa : TCyveviaApplicationInfo.h {
            public  aa() {
                FInstanceTypeHandle = typeof(TSearchCyveviaApplicationInfo).TypeHandle;
                FClassParent = bg;
            }
            static  aa() {
                ca = new aa();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSearchCyveviaApplicationInfo).TypeHandle);
            }
            /// <summary>
            /// Passes KeyApplicationId unchanged to the constructor, with no null or empty check
            /// made here, and each call yields a separate search object.
            /// </summary>
            public new virtual  object __n44d8890f883820620ec58307([In]string KeyApplicationId) {
                return new TSearchCyveviaApplicationInfo(KeyApplicationId);
            }
        }
    }
}
