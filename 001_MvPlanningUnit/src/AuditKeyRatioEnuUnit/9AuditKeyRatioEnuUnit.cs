/*
 * Adds a nested descriptor to TAuditKeyRatioEnu and another to this namespace's
 * TCalcFromBasKeyRatio. Each descriptor names the outer type through its type handle and creates
 * fresh outer objects through a factory method. Each static constructor stores one descriptor
 * instance in a static field before forcing the outer type's static setup.
 */
namespace AuditKeyRatioEnuUnit
{
	using System;
	
	using Borland.Delphi;
	using BaseAppStorageUnit;
	using AuditKeyRatioUnit;

	[TUnitNameAttribute("AuditKeyRatioEnuUnit")]
	public partial class TAuditKeyRatioEnu : TCountryKeyRatio
	{
        [CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
        public partial class tr : fy
        {
            public tr()
            {
                this.FInstanceTypeHandle = typeof(TAuditKeyRatioEnu).TypeHandle;
                this.FClassParent = TCountryKeyRatio.fy.bne;
            }
            
            static tr()
            {
                TAuditKeyRatioEnu.tr.cap = new TAuditKeyRatioEnu.tr();
                // Because cap is set before this call, TAuditKeyRatioEnu's static initialization
                // can read the descriptor without finding null. The outer class is initialized
                // here even if it was never used directly.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TAuditKeyRatioEnu).TypeHandle);
            }
            
            /// <summary>
            /// Passes the storage unit straight to the constructor, so every call yields a separate
            /// TAuditKeyRatioEnu.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307(TBaseAppStorageUnit AppStorageUnit)
            {
                return new TAuditKeyRatioEnu(AppStorageUnit);
            }
        }
    }
	
	[TUnitNameAttribute("AuditKeyRatioEnuUnit")]
	public partial class TCalcFromBasKeyRatio
	{
        [CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
        public partial class ts : __na21253d601aa31a4612b438b
        {
            public ts()
            {
                // Only the type handle is set here; this descriptor assigns no FClassParent,
                // unlike tr.
                this.FInstanceTypeHandle = typeof(TCalcFromBasKeyRatio).TypeHandle;
            }
            
            static ts()
            {
                TCalcFromBasKeyRatio.ts.caq = new TCalcFromBasKeyRatio.ts();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TCalcFromBasKeyRatio).TypeHandle);
            }
            
            public virtual object __n44d8890f883820620ec58307()
            {
                return new TCalcFromBasKeyRatio();
            }
        }
	}
}
