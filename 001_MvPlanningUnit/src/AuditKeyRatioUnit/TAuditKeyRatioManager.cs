/*
 * Provides the class-reference object for TAuditKeyRatioManager, with a shared fw instance in bnc
 * and a factory that builds a manager for a given TBaseAppStorageUnit.
 */
namespace AuditKeyRatioUnit
{
	using System;
	using System.Runtime.InteropServices;
	using Borland.Vcl;
	using Borland.Delphi;
	using AccountsManagerUnit;
	using AppStorageUnit = BaseAppStorageUnit;

	using SruRowAttributeUnit;

	[Borland.Delphi.TUnitNameAttribute("AuditKeyRatioUnit")]
	public partial class TAuditKeyRatioManager : System.IDisposable
	{
		#region / / /     D e s i g n e d   C l a s s   M e t a d a t a     / / / 
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public new partial class fw : Borland.Delphi.__na21253d601aa31a4612b438b
		{
			public fw()
			{
				// Records TAuditKeyRatioManager's TypeHandle; no parent metaclass is assigned.
				this.FInstanceTypeHandle = typeof(TAuditKeyRatioManager).TypeHandle;
			}
			static fw()
			{
				// Sets bnc before forcing TAuditKeyRatioManager's static constructor, so that
				// constructor can already read fw.bnc.
				TAuditKeyRatioManager.fw.bnc = new TAuditKeyRatioManager.fw();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TAuditKeyRatioManager).TypeHandle);
			}
			public virtual object __n44d8890f883820620ec58307(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
			{
				// The storage unit is passed unchanged to the TAuditKeyRatioManager constructor,
				// and the result comes back typed as object.
				return new TAuditKeyRatioManager(AppStorageUnit);
			}
		}
		#endregion / / /     D e s i g n e d   C l a s s   M e t a d a t a     / / / 
	}
}
