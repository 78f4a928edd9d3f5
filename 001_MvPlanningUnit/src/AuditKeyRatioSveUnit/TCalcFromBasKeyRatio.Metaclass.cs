/*
 * Gives the Sve namespace's TCalcFromBasKeyRatio a nested descriptor tm. When the class is first
 * initialized, tm records the outer type handle and stores one instance in cak. Its parameterless
 * factory method builds a fresh TCalcFromBasKeyRatio on each call.
 */
namespace AuditKeyRatioSveUnit
{
	using System;
	
	using Borland.Delphi;
	
	[TUnitNameAttribute("AuditKeyRatioSveUnit")]
	public partial class TCalcFromBasKeyRatio
	{
        [CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
        public partial class tm : __na21253d601aa31a4612b438b
        {
            public tm()
            {
                this.FInstanceTypeHandle = typeof(TCalcFromBasKeyRatio).TypeHandle;
            }
            
            static tm()
            {
                TCalcFromBasKeyRatio.tm.cak = new TCalcFromBasKeyRatio.tm();
                // Forces the outer class's static setup only after cak is set.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TCalcFromBasKeyRatio).TypeHandle);
            }
            
            public virtual object __n44d8890f883820620ec58307()
            {
                return new TCalcFromBasKeyRatio();
            }
        }
	}
}
