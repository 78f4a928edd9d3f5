/*
 * Provides nested descriptors for TAuditKeyRatioNor and for this namespace's TCalcFromBasKeyRatio.
 * A descriptor's constructor records which type it builds, its static constructor stores one
 * instance and then runs the outer type's static initialization, and its factory method returns a
 * new outer object on every call.
 */
namespace AuditKeyRatioNorUnit
{
	using System;
	
	using Borland.Delphi;
	using BaseAppStorageUnit;
	using AuditKeyRatioUnit;

	[TUnitNameAttribute("AuditKeyRatioNorUnit")]
	public partial class TAuditKeyRatioNor : TCountryKeyRatio
	{
        [CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
        public partial class tn : fy
        {
            public tn()
            {
                this.FInstanceTypeHandle = typeof(TAuditKeyRatioNor).TypeHandle;
                this.FClassParent = TCountryKeyRatio.fy.bne;
            }
            
            static tn()
            {
                TAuditKeyRatioNor.tn.cal = new TAuditKeyRatioNor.tn();
                // The order matters. cal is assigned first, so any code in TAuditKeyRatioNor's
                // static setup that reads it sees the stored descriptor.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TAuditKeyRatioNor).TypeHandle);
            }
            
            /// <summary>
            /// Creates a new TAuditKeyRatioNor for the given storage unit each time; nothing is
            /// cached on the descriptor.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307(TBaseAppStorageUnit AppStorageUnit)
            {
                return new TAuditKeyRatioNor(AppStorageUnit);
            }
        }
    }
	
	[TUnitNameAttribute("AuditKeyRatioNorUnit")]
	public partial class TCalcFromBasKeyRatio
	{
        [CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
        public partial class to : __na21253d601aa31a4612b438b
        {
            public to()
            {
                // Unlike tn, no FClassParent is assigned by this descriptor.
                this.FInstanceTypeHandle = typeof(TCalcFromBasKeyRatio).TypeHandle;
            }
            
            static to()
            {
                TCalcFromBasKeyRatio.to.cam = new TCalcFromBasKeyRatio.to();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TCalcFromBasKeyRatio).TypeHandle);
            }
            
            public virtual object __n44d8890f883820620ec58307()
            {
                return new TCalcFromBasKeyRatio();
            }
        }
	}
}
