/*
 * Metaclass for TPostAccountList, kept as one shared instance in boz. Building that instance runs
 * the instance constructor, which records TPostAccountList's type handle. Only afterwards is
 * TPostAccountList's own static constructor forced, so it sees boz already set. The factory
 * creates lists from a storage unit, an update flag, a start year and a year count.
 */
using System;
using ReTypes;
using BaseAppStorageUnit;

namespace AccountUnit
{
    [Borland.Delphi.TUnitName("AccountUnit")]
    public partial class TPostAccountList : IPostAccountList, IDisposable
    {
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public new partial class MetaTPostAccountList : Borland.Delphi.__na21253d601aa31a4612b438b
        {
            public MetaTPostAccountList()
            {
                this.FInstanceTypeHandle = typeof(TPostAccountList).TypeHandle;
            }

            static MetaTPostAccountList()
            {
boz = new TPostAccountList.MetaTPostAccountList();
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TPostAccountList).TypeHandle);
            }

            public virtual object __n44d8890f883820620ec58307(TBaseAppStorageUnit AppStorageUnit, bool KeepUpdated, int StartYear, int NoOfYears)
            {
                // The four arguments reach the constructor unchanged and in the same order; the
                // caller has to cast the object result back to TPostAccountList or
                // IPostAccountList.
                return new TPostAccountList(AppStorageUnit, KeepUpdated, StartYear, NoOfYears);
            }
        }
    }
}
