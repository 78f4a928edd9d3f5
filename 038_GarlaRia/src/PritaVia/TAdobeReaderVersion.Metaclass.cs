/*
 * Defines the class reference for TAdobeReaderVersion as a nested __TClass derived from
 * __na21253d601aa31a4612b438b. The constructor records TAdobeReaderVersion's type handle in
 * FInstanceTypeHandle. The static constructor stores one instance in __VmtStaticBlock before
 * forcing TAdobeReaderVersion's class constructor, and __CreateInstance returns a new
 * TAdobeReaderVersion.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace PritaVia
{
    [TUnitName("PritaVia")]
    public partial class TAdobeReaderVersion
    {
        [CLSCompliant(false)][ComVisible(false)]
        public partial class __TClass : __na21253d601aa31a4612b438b
        {
            public __TClass() : base()
            {
                FInstanceTypeHandle = typeof(TAdobeReaderVersion).TypeHandle;
            }

            static __TClass()
            {
                __VmtStaticBlock = new __TClass();
                RuntimeHelpers.RunClassConstructor(typeof(TAdobeReaderVersion).TypeHandle);
            }

            public virtual object __CreateInstance()
            {
                return new TAdobeReaderVersion();
            }
        }
    }
}
