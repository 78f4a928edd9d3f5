/*
 * Defines the class reference for TCPlusPlusVersion as a nested __TClass derived from
 * __na21253d601aa31a4612b438b. Its constructor stores TCPlusPlusVersion's type handle in
 * FInstanceTypeHandle. Its static constructor fills __VmtStaticBlock before forcing
 * TCPlusPlusVersion's class constructor, and __CreateInstance returns a new TCPlusPlusVersion.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace PelveMex
{
    [TUnitName("PelveMex")]
    public partial class TCPlusPlusVersion
    {
        [ComVisible(false)][CLSCompliant(false)]
        public partial class __TClass : __na21253d601aa31a4612b438b
        {
            public __TClass() : base()
            {
                FInstanceTypeHandle = typeof(TCPlusPlusVersion).TypeHandle;
            }

            static __TClass()
            {
                __VmtStaticBlock = new __TClass();
                RuntimeHelpers.RunClassConstructor(typeof(TCPlusPlusVersion).TypeHandle);
            }

            public virtual object __CreateInstance()
            {
                return new TCPlusPlusVersion();
            }
        }
    }
}
