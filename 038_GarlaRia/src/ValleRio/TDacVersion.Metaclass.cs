/*
 * Defines the class reference for TDacVersion as a nested __TClass derived from
 * __na21253d601aa31a4612b438b. The constructor records TDacVersion's type handle in
 * FInstanceTypeHandle. The static constructor fills __VmtStaticBlock before forcing TDacVersion's
 * class constructor, and __CreateInstance returns a new TDacVersion.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace ValleRio
{
    [TUnitName("ValleRio")]
    public partial class TDacVersion
    {
        [CLSCompliant(false)][ComVisible(false)]
        public partial class __TClass : __na21253d601aa31a4612b438b
        {
            public __TClass() : base()
            {
                FInstanceTypeHandle = typeof(TDacVersion).TypeHandle;
            }

            static __TClass()
            {
                __VmtStaticBlock = new __TClass();
                RuntimeHelpers.RunClassConstructor(typeof(TDacVersion).TypeHandle);
            }

            public virtual object __CreateInstance()
            {
                return new TDacVersion();
            }
        }
    }
}
