/*
 * Gives TAuditKeyRatioDan and this namespace's TCalcFromBasKeyRatio a nested descriptor class
 * each. Every descriptor records the outer type's handle, keeps one instance of itself in a static
 * field, and builds new outer objects on request. Each static constructor first stores its
 * instance and then forces the outer type's static initialization.
 */
namespace AuditKeyRatioDanUnit
{
	using System;
	
	using Borland.Delphi;
	using BaseAppStorageUnit;
	using AuditKeyRatioUnit;

	[TUnitNameAttribute("AuditKeyRatioDanUnit")]
	public partial class TAuditKeyRatioDan : TCountryKeyRatio
	{
        [CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
        public partial class tp : fy
        {
            public tp()
            {
                this.FInstanceTypeHandle = typeof(TAuditKeyRatioDan).TypeHandle;
                this.FClassParent = TCountryKeyRatio.fy.bne;
            }
            
            static tp()
            {
                TAuditKeyRatioDan.tp.can = new TAuditKeyRatioDan.tp();
                // This runs only after can is assigned. TAuditKeyRatioDan's static initialization
                // is forced even if nothing else has touched the class yet, and any read of can
                // from there finds the instance, not null.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TAuditKeyRatioDan).TypeHandle);
            }
            
            /// <summary>
            /// Each call returns a new TAuditKeyRatioDan built from the given storage unit. Only
            /// the descriptor is shared; the objects it creates are not.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307(TBaseAppStorageUnit AppStorageUnit)
            {
                return new TAuditKeyRatioDan(AppStorageUnit);
            }
        }
    }
	
	[TUnitNameAttribute("AuditKeyRatioDanUnit")]
	public partial class TCalcFromBasKeyRatio
	{
        [CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
        public partial class tq : __na21253d601aa31a4612b438b
        {
            public tq()
            {
                // Unlike tp, this descriptor sets no FClassParent of its own.
                this.FInstanceTypeHandle = typeof(TCalcFromBasKeyRatio).TypeHandle;
            }
            
            static tq()
            {
                TCalcFromBasKeyRatio.tq.cao = new TCalcFromBasKeyRatio.tq();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TCalcFromBasKeyRatio).TypeHandle);
            }
            
            public virtual object __n44d8890f883820620ec58307()
            {
                return new TCalcFromBasKeyRatio();
            }
        }
	}
}
