/*
 * Provides the class-reference type for TCaseLimiter, which has no form base. The metaclass
 * derives from __na21253d601aa31a4612b438b and sets only the instance type handle, with no
 * FClassParent.
 */
using System;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using CaseLimiterXmlUnit;
using CyveviaSystemTypes;

namespace CaseLimiterUnit {
    [TUnitName("CaseLimiterUnit")]
    public partial class TCaseLimiter {
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class TCaseLimiterClass : __na21253d601aa31a4612b438b {
            public TCaseLimiterClass() {
                FInstanceTypeHandle = typeof(TCaseLimiter).TypeHandle;
            }
            static TCaseLimiterClass() {
                TCaseLimiter.ak = new TCaseLimiter.TCaseLimiterClass();
                RuntimeHelpers.RunClassConstructor(typeof(TCaseLimiter).TypeHandle);
            }
            /// <summary>
            /// Virtual rather than an override; it passes the file name, maximum case count,
            /// application folder and ResetFile flag straight to the TCaseLimiter constructor.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307(System.String aFileName, int aMaxCasesCount, System.String ApplicationFolder, bool ResetFile) {
                return new TCaseLimiter(aFileName, aMaxCasesCount, ApplicationFolder, ResetFile);
            }
        }
    }
}
