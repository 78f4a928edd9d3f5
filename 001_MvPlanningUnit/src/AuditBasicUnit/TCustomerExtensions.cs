/*
 * Metaclass for TCustomerExtensions: its static constructor stores one instance in bpl and then
 * forces TCustomerExtensions' static constructor, and its parameterless factory hands back a new
 * TCustomerExtensions as object.
 */
using System;

namespace AuditBasicUnit
{
    [Borland.Delphi.TUnitName("AuditBasicUnit")]
    public partial class TCustomerExtensions
    {
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public new partial class MetaTCustomerExtensions : Borland.Delphi.__na21253d601aa31a4612b438b
        {
            public MetaTCustomerExtensions()
            {
                this.FInstanceTypeHandle = typeof(TCustomerExtensions).TypeHandle;
            }

            static MetaTCustomerExtensions()
            {
bpl = new TCustomerExtensions.MetaTCustomerExtensions();
// RunClassConstructor runs a type's static constructor at most once; if it has already run, this
// call does nothing, and bpl is set either way.
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TCustomerExtensions).TypeHandle);
            }

            public virtual object __n44d8890f883820620ec58307()
            {
                return new TCustomerExtensions();
            }
        }
    }
}
