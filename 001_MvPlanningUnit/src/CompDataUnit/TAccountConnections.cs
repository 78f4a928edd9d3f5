/*
 * Metaclass for TAccountConnections: the static constructor stores one instance in bpg before
 * forcing TAccountConnections' static constructor, and the parameterless factory returns a fresh
 * TAccountConnections typed as object.
 */
using System;
using ReTypes;

namespace CompDataUnit
{
    [Borland.Delphi.TUnitName("CompDataUnit")]
    public partial class TAccountConnections
    {
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public new partial class MetaTAccountConnections : Borland.Delphi.__na21253d601aa31a4612b438b
        {
            public MetaTAccountConnections()
            {
                this.FInstanceTypeHandle = typeof(TAccountConnections).TypeHandle;
            }

            static MetaTAccountConnections()
            {
bpg = new TAccountConnections.MetaTAccountConnections();
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TAccountConnections).TypeHandle);
            }

            public virtual object __n44d8890f883820620ec58307()
            {
                // Each call yields a distinct new object; nothing is cached here apart from the
                // metaclass itself in bpg.
                return new TAccountConnections();
            }
        }
    }
}
