/*
 * Describes TAccountRowModelCollect at run time. The instance constructor records that class's
 * type handle. The static constructor keeps one shared metaclass instance in bpd and then forces
 * TAccountRowModelCollect's own static constructor. The parameterless factory returns a new
 * TAccountRowModelCollect typed as object.
 */
using System;

namespace AccountRowModelCollectUnit
{
    [Borland.Delphi.TUnitName("AccountRowModelCollectUnit")]
    public partial class TAccountRowModelCollect
    {
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public new partial class MetaTAccountRowModelCollect : Borland.Delphi.__na21253d601aa31a4612b438b
        {
            public MetaTAccountRowModelCollect()
            {
                this.FInstanceTypeHandle = typeof(TAccountRowModelCollect).TypeHandle;
            }

            static MetaTAccountRowModelCollect()
            {
bpd = new TAccountRowModelCollect.MetaTAccountRowModelCollect();
// Because bpd is assigned first, TAccountRowModelCollect's static initialization already finds it
// set.
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TAccountRowModelCollect).TypeHandle);
            }

            public virtual object __n44d8890f883820620ec58307()
            {
                return new TAccountRowModelCollect();
            }
        }
    }
}
