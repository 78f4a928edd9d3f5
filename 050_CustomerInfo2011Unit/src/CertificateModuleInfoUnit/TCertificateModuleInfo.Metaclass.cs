/*
 * Provides the class-reference type for TCertificateModuleInfo. It is based on
 * __na21253d601aa31a4612b438b and, like TCaseLimiter's, sets no FClassParent. Its three virtual
 * factory overloads mirror the module-info constructors: one takes an explicit code, name, expiry
 * string and limits, one takes a code, name and restrictions XML node, and one takes no arguments.
 */
using System;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using CertificateRightsXml;
using CyveviaSystemTypes;

namespace CertificateModuleInfoUnit {
    [TUnitName("CertificateModuleInfoUnit")]
    public partial class TCertificateModuleInfo {
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public class TCertificateModuleInfoClass : __na21253d601aa31a4612b438b {
            public TCertificateModuleInfoClass() {
                FInstanceTypeHandle = typeof(TCertificateModuleInfo).TypeHandle;
            }
            static TCertificateModuleInfoClass() {
                TCertificateModuleInfo.ag = new TCertificateModuleInfo.TCertificateModuleInfoClass();
                RuntimeHelpers.RunClassConstructor(typeof(TCertificateModuleInfo).TypeHandle);
            }
            public virtual object __n44d8890f883820620ec58307(System.String aCode, System.String aName, System.String anExpireDate, int aMaxUserCount, int aMaxCasesCount) {
                return new TCertificateModuleInfo(aCode, aName, anExpireDate, aMaxUserCount, aMaxCasesCount);
            }
            /// <summary>
            /// Here the limits come from an IXMLModuleRestrictionsType node instead of separate
            /// values, whereas the first overload takes the expiry date as a string.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307(System.String aCode, System.String aName, IXMLModuleRestrictionsType aRestrictions) {
                return new TCertificateModuleInfo(aCode, aName, aRestrictions);
            }
            public virtual object __n44d8890f883820620ec58307() {
                return new TCertificateModuleInfo();
            }
        }
    }
}
