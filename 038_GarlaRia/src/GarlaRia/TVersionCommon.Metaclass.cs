/*
 * Defines the class reference for TVersionCommon as a nested __TClass derived from
 * __na21253d601aa31a4612b438b. Its constructor records TVersionCommon's type handle in
 * FInstanceTypeHandle. Its static constructor stores one instance in __VmtStaticBlock before
 * forcing TVersionCommon's class constructor. __CreateInstance returns a new TVersionCommon.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace GarlaRia
{
    [TUnitName("GarlaRia")]
    public partial class TVersionCommon
    {
        [ComVisible(false)][CLSCompliant(false)]
        public partial class __TClass : __na21253d601aa31a4612b438b
        {
            public __TClass() : base()
            {
                FInstanceTypeHandle = typeof(TVersionCommon).TypeHandle;
            }

            static __TClass()
            {
                __VmtStaticBlock = new __TClass();
                RuntimeHelpers.RunClassConstructor(typeof(TVersionCommon).TypeHandle);
            }

            public virtual object __CreateInstance()
            {
                return new TVersionCommon();
            }
        }
    }
}
